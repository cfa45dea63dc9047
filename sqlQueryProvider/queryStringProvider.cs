/*
 * Builds Access (Jet) SQL statements as strings; each copies the rows tied to a set of keys from a
 * source database into the database of whatever connection runs the statement. Constructing either
 * provider stores the quoted source path in the shared static newMDB. Every static retrieve method
 * then splices that IN clause into its SQL, so a provider must be constructed before any string is
 * requested. Most statements join a data table with TerRaKeyForExport on terrakey. The geographic
 * tables instead go through a staged key list, built by four statements that must run in order
 * before the three geo copies.
 */
using System;

namespace sqlQueryProvider
{
	/// <summary>
	/// Base class that only produces the IN clause; it has no instance fields, and all of its
	/// output goes into the static newMDB.
	/// </summary>
	public class queryProviderForExport
	{
        /// <summary>
        /// Shared by every instance and by both subclasses, so the most recent constructor call
        /// decides the source database for all later strings, whichever provider class made it.
        /// Until a constructor runs it is null, and a string built then carries no IN clause at
        /// all.
        /// </summary>
        public static string newMDB;
        /// <summary>
        /// The constructor writes static state rather than instance state, so the object it returns
        /// is only useful for its side effect on newMDB.
        /// </summary>
        public queryProviderForExport(string srcDB)
        {
            init(srcDB);
        }
        private void init(string srcDB)
        {
            // Doubling each single quote keeps the path a valid SQL string literal: a path
            // C:\o'k.mdb becomes  IN 'C:\o''k.mdb' . The leading and trailing spaces let the
            // retrieve methods place the clause directly between table names and keywords such as
            // WHERE without adding their own separators.
            newMDB = " IN '" + (srcDB == null ? null : srcDB.Replace("'", "''")) + "' ";
        }
    }

    /// <summary>
    /// Holds one copy statement per fxm_ table, the geo key staging statements and two coverage
    /// result copies. Each method only returns a new string and runs nothing, so the caller decides
    /// execution order and owns the connection.
    /// </summary>
    public class FXMSqlProvider : queryProviderForExport
    {
        public FXMSqlProvider(string srcDB) : base(srcDB) { }        
        /// <summary>
        /// The comma join plus the WHERE equality acts as an inner join. Only rows whose terrakey
        /// appears in TerRaKeyForExport are copied, and a key listed twice there copies its rows
        /// twice. The same pattern repeats in most methods below.
        /// </summary>
        public static string retrieveQueryStringCallSign()
        {
            string str = "INSERT INTO fxm_call_sign (terrakey, call_sign) " +
                "SELECT fxm_call_sign.terrakey, fxm_call_sign.call_sign " +
                " FROM fxm_call_sign, TerRaKeyForExport" + queryProviderForExport.newMDB +
                "WHERE fxm_call_sign.terrakey=TerRaKeyForExport.terrakey;";
            return str;
        }
        /// <summary>
        /// INSERT ... SELECT pairs columns by position, not by name, so a column added here must go
        /// into both lists at the same place. The geo_key copied here is also what
        /// retrieveQueryStringforTempGeoKeyTable1 collects, so geo rows for these stations depend
        /// on it.
        /// </summary>
        public static string retrieveQueryStringTerRa()
        {
            string str = "INSERT INTO fxm_terra " +
                "(terrakey, fragment, adm, addr_code, freq_assgn, chn_no, op_hh_fr, op_hh_to, op_prd_cde, traffic, " +
                "stn_cls, op_cls, emi_cls, bdwdth, bdwdth_cde, geo_key, freq_carr, d_inuse, notice_typ, stn_id, " +
                "stn_type, intent, prov, d_rcv, d_updated, src_update, stage, amend_type, is_notice, is_public, is_resub, is_allot, is_pub_req, d_pub_req, src_notice, assgn_id, adm_ref_id, d_adm_ntc, fdg_observ, d_recog, target, band_pref, chn_pref, chn_alt, freq_dev, energy_dsp, freq_rng_u, freq_min, freq_max, is_restricted, exam_category ) " +
                "SELECT [fxm_terra].[terrakey], [fxm_terra].[fragment],[fxm_terra].[adm], [fxm_terra].[addr_code], " +
                "[fxm_terra].[freq_assgn],[fxm_terra].[chn_no], [fxm_terra].[op_hh_fr], [fxm_terra].[op_hh_to]," +
                "[fxm_terra].[op_prd_cde], [fxm_terra].[traffic], [fxm_terra].[stn_cls], [fxm_terra].[op_cls], " +
                "[fxm_terra].[emi_cls], [fxm_terra].[bdwdth],[fxm_terra].[bdwdth_cde], [fxm_terra].[geo_key], " +
                "[fxm_terra].[freq_carr],[fxm_terra].[d_inuse], [fxm_terra].[notice_typ], [fxm_terra].[stn_id], " +
                "[fxm_terra].[stn_type], [fxm_terra].[intent], [fxm_terra].[prov],[fxm_terra].[d_rcv], " +
                "[fxm_terra].[d_updated], [fxm_terra].[src_update], [fxm_terra].[stage], [fxm_terra].[amend_type]," +
                " [fxm_terra].[is_notice], [fxm_terra].[is_public], [fxm_terra].[is_resub], [fxm_terra].[is_allot], " +
                "[fxm_terra].[is_pub_req], [fxm_terra].[d_pub_req], [fxm_terra].[src_notice],[fxm_terra].[assgn_id], " +
                "[fxm_terra].[adm_ref_id], [fxm_terra].[d_adm_ntc],[fxm_terra].[fdg_observ], [fxm_terra].[d_recog], " +
                "[fxm_terra].[target],[fxm_terra].[band_pref], [fxm_terra].[chn_pref], [fxm_terra].[chn_alt], " +
                "[fxm_terra].[freq_dev], [fxm_terra].[energy_dsp], [fxm_terra].[freq_rng_u], " +
                "[fxm_terra].[freq_min], [fxm_terra].[freq_max], [fxm_terra].[is_restricted], [fxm_terra].[exam_category] " +
                " FROM fxm_terra, TerRaKeyForExport " + queryProviderForExport.newMDB + "WHERE " +
                "[fxm_terra].[terrakey]=TerRaKeyForExport.terrakey";
            return str;
        }
        /// <summary>
        /// Copies every antenna row of each exported key. The filter is on terrakey alone, so all
        /// ant_key values under that terrakey come across.
        /// </summary>
        public static string retrieveQueryStringAnt()
        {
            string str = "INSERT INTO fxm_ant (terrakey, ant_key, pwr_xyz, " +
            "pwr_ant, pwr_dbw, pwr_eiv, ant_dir, " +
            "azm_max_e, gain_max, gain_type, bmwdth, " +
            "ant_ref, elev, polar, hgt_agl, " +
            "dist_max, is_rot, pwr_dens, pwr_range " +
            " ) " +
            "SELECT [fxm_ant].[terrakey], [fxm_ant].[ant_key], [fxm_ant].[pwr_xyz]," +
            "[fxm_ant].[pwr_ant], [fxm_ant].[pwr_dbw], [fxm_ant].[pwr_eiv], [fxm_ant].[ant_dir]," +
            "[fxm_ant].[azm_max_e], [fxm_ant].[gain_max], [fxm_ant].[gain_type], [fxm_ant].[bmwdth]," +
            "[fxm_ant].[ant_ref], [fxm_ant].[elev], [fxm_ant].[polar], [fxm_ant].[hgt_agl], " +
            "[fxm_ant].[dist_max],[fxm_ant].[is_rot], [fxm_ant].[pwr_dens], [fxm_ant].[pwr_range] " +
            "FROM fxm_ant, TerRaKeyForExport " + queryProviderForExport.newMDB + 
            "WHERE [fxm_ant].[terrakey]=TerRaKeyForExport.terrakey ";
            return str;
        }
        /// <summary>
        /// Like the other child tables, this may hold several rows per terrakey, and all of them
        /// are copied because nothing narrows the match beyond terrakey.
        /// </summary>
        public static string retrieveQueryStringCoord()
        { 
        string str = "INSERT INTO fxm_coord (terrakey, " +
        "coord_prov, adm, coord_st, decl_affct, d_coord_st, src_status) " +
        "SELECT fxm_coord.terrakey, fxm_coord.coord_prov, fxm_coord.adm, fxm_coord.coord_st," +
        "fxm_coord.decl_affct, fxm_coord.d_coord_st, fxm_coord.src_status " +
        " FROM fxm_coord, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_coord.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Same join shape as the coord copy, for the fxm_fdg_act table.
        /// </summary>
        public static string retrieveQueryStringFdgAct()
        {
            string str = "INSERT INTO fxm_fdg_act (terrakey, fdg_act, d_fdg_act) " +
        "SELECT fxm_fdg_act.terrakey, fxm_fdg_act.fdg_act, fxm_fdg_act.d_fdg_act " +
        " FROM fxm_fdg_act, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_fdg_act.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// The fxm_fdg copy; its column lists must stay aligned by position with each other.
        /// </summary>
        public static string retrieveQueryStringFdg()
        {
            string str = "INSERT INTO fxm_fdg (terrakey, fdg_type, fdg_status," +
        "is_favorbl, d_updated, src_fdg ) " +
        "SELECT fxm_fdg.terrakey, fxm_fdg.fdg_type, fxm_fdg.fdg_status, fxm_fdg.is_favorbl, " +
        "fxm_fdg.d_updated, fxm_fdg.src_fdg " +
        " FROM fxm_fdg, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_fdg.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        public static string retrieveQueryStringFdgRef()
        {
            string str = "INSERT INTO fxm_fdg_ref (terrakey, fdg_ref ) " +
        "SELECT fxm_fdg_ref.terrakey, fxm_fdg_ref.fdg_ref " +
        " FROM fxm_fdg_ref, TerRaKeyForExport " + queryProviderForExport.newMDB +
        "WHERE fxm_fdg_ref.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// The column is named nat_srv in both lists although the table is fxm_nat_serv, so keep
        /// that spelling when editing.
        /// </summary>
        public static string retrieveQueryStringNatServ()
        {
            string str = "INSERT INTO fxm_nat_serv (terrakey, nat_srv ) " +
            "SELECT fxm_nat_serv.terrakey, fxm_nat_serv.nat_srv  " +
            " FROM fxm_nat_serv, TerRaKeyForExport " + queryProviderForExport.newMDB + 
            "WHERE fxm_nat_serv.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        public static string retrieveQueryStringOpAgcy()
        {
            string str = "INSERT INTO fxm_op_agcy (terrakey, op_agcy ) " +
        "SELECT fxm_op_agcy.terrakey, fxm_op_agcy.op_agcy " +
        " FROM fxm_op_agcy, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_op_agcy.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Reads and writes the table fxm_peak; search by that table name, not by the method name,
        /// when tracing where it is used.
        /// </summary>
        public static string retrieveQueryStringPeek()
        {
            string str = "INSERT INTO fxm_peak (terrakey, peak_hh_fr, peak_hh_to ) " +
        "SELECT fxm_peak.terrakey, fxm_peak.peak_hh_fr, fxm_peak.peak_hh_to " +
        " FROM fxm_peak, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_peak.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        public static string retrieveQueryStringPubHist()
        {
            string str = "INSERT INTO fxm_pub_hist (terrakey, pub_no, pub_prefix, pub_part  ) " +
        "SELECT fxm_pub_hist.terrakey, fxm_pub_hist.pub_no, fxm_pub_hist.pub_prefix, " +
        " fxm_pub_hist.pub_part " +
        " FROM fxm_pub_hist, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_pub_hist.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Only terrakey decides which rows come across. assgn_id and geo_key are copied as plain
        /// values, and this geo_key is not added to the geo key staging list.
        /// </summary>
        public static string retrieveQueryStringRefAssgn()
        {
            string str = "INSERT INTO fxm_ref_assgn (terrakey, assgn_id, geo_key, assgn_id_related  " +
        ") " +
        "SELECT fxm_ref_assgn.terrakey, fxm_ref_assgn.assgn_id, fxm_ref_assgn.geo_key, " +
        "fxm_ref_assgn.assgn_id_related " +
        "FROM fxm_ref_assgn, TerRaKeyForExport " + queryProviderForExport.newMDB +
        "WHERE fxm_ref_assgn.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        public static string retrieveQueryStringRefEntry()
        {
            string str = "INSERT INTO fxm_ref_entry (terrakey, assgn_id, entry_seq_nbr, freq_carr  " +
        ") " +
        "SELECT fxm_ref_entry.terrakey, fxm_ref_entry.assgn_id, fxm_ref_entry.entry_seq_nbr, " +
        " fxm_ref_entry.freq_carr " +
        " FROM fxm_ref_entry, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_ref_entry.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Copies every remark row of each exported key, whatever its rmk_type or rmk_seq_no.
        /// </summary>
        public static string retrieveQueryStringRmks()
        {
            string str = "INSERT INTO fxm_rmks (terrakey, rmk_type, rmk_seq_no, rmk_code, rmk_text  " +
        ") " +
        "SELECT fxm_rmks.terrakey, fxm_rmks.rmk_type, fxm_rmks.rmk_seq_no, " +
        " fxm_rmks.rmk_code, fxm_rmks.rmk_text " +
        " FROM fxm_rmks, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_rmks.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        public static string retrieveQueryStringRot()
        {
            string str = "INSERT INTO fxm_rot (terrakey,ant_key, azm_fr, azm_to) " +
        "SELECT fxm_rot.terrakey, fxm_rot.ant_key, fxm_rot.azm_fr, " +
        " fxm_rot.azm_to " +
        " FROM fxm_rot, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_rot.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// The target and source table is fxm_system_type, whatever the method name says.
        /// </summary>
        public static string retrieveQueryStringServiceType()
        {
            string str = "INSERT INTO fxm_system_type (terrakey, system_type) " +
        "SELECT fxm_system_type.terrakey, fxm_system_type.system_type  " +
        " FROM fxm_system_type, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_system_type.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// The geo_key values of these receiver rows are also gathered by
        /// retrieveQueryStringforTempGeoKeyTable2, so receiver sites get their fxm_geo rows copied
        /// too.
        /// </summary>
        public static string retrieveQueryStringRX()
        {
            string str = "INSERT INTO fxm_rx (terrakey, ant_key, geo_key, noise_temp) " +
        "SELECT fxm_rx.terrakey, fxm_rx.ant_key, fxm_rx.geo_key, " +
        " fxm_rx.noise_temp " +
        " FROM fxm_rx, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        "WHERE fxm_rx.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Its geo_key values feed retrieveQueryStringforTempGeoKeyTable3 in the same way.
        /// </summary>
        public static string retrieveQueryStringTX()
        {
            string str = "INSERT INTO fxm_tx (terrakey, ant_key, geo_key) " +
        "SELECT fxm_tx.terrakey, fxm_tx.ant_key, fxm_tx.geo_key  " +
        " FROM fxm_tx, TerRaKeyForExport " + queryProviderForExport.newMDB +
        "WHERE fxm_tx.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }

        /// <summary>
        /// This is the first staging step. SELECT ... INTO with an IN clause creates
        /// fxm_geokey_temp in the source database and fills it with the distinct geo_key values of
        /// the exported fxm_terra rows. It must run before the two steps below, which append to
        /// this table.
        /// </summary>
        public static string retrieveQueryStringforTempGeoKeyTable1()
        {
        string str = "SELECT DISTINCT [fxm_terra].[geo_key] INTO fxm_geokey_temp " 
            + " " + queryProviderForExport.newMDB +
        "FROM fxm_terra, TerRaKeyForExport " + queryProviderForExport.newMDB +
        "WHERE [fxm_terra].[terrakey]=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// DISTINCT applies only within this SELECT, so a key already added from fxm_terra is added
        /// again. If fxm_terra gave 5 and fxm_rx gives 5 and 7, the temp table holds 5, 5, 7.
        /// </summary>
        public static string retrieveQueryStringforTempGeoKeyTable2()
        {//fxm_geokey_temp table 에 SELECT된 결과를 insert 하여 중복된 geo_key를 복사하게 됨
            string str = "INSERT INTO fxm_geokey_temp ( geo_key ) " + queryProviderForExport.newMDB + 
            " SELECT DISTINCT [fxm_rx].[geo_key] "+
        " FROM fxm_rx, TerRaKeyForExport " + queryProviderForExport.newMDB + 
        " WHERE[fxm_rx].[terrakey]=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// This is the fxm_tx version of the receiver step. Continuing the example, if fxm_tx gives
        /// 7, the temp table ends up with 5, 5, 7, 7.
        /// </summary>
        public static string retrieveQueryStringforTempGeoKeyTable3()
        {
            string str = "INSERT INTO fxm_geokey_temp ( geo_key ) " + queryProviderForExport.newMDB +
            " SELECT DISTINCT [fxm_tx].[geo_key] "+
        " FROM fxm_tx, TerRaKeyForExport " + queryProviderForExport.newMDB +
        " WHERE[fxm_tx].[terrakey]=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// This DISTINCT is the only one that removes duplicates across the three sources: 5, 5, 7,
        /// 7 becomes 5, 7. It must run after all three temp steps and before the geo, geo point and
        /// region copies that join on fxm_geokey_RRC06.
        /// </summary>
        public static string retrieveQueryStringforDistinctGeoKey()
        {
        //fxm_geokey_temp table 에서 geo_key를 distinctrow로 SELECT할 때 
        //SELECT한 결과를 fxm_geokey_RRC06 Table 에 INSERT
        string str ="SELECT DISTINCT [fxm_geokey_temp].[geo_key] " +
        " INTO fxm_geokey_RRC06  " + queryProviderForExport.newMDB +
        "FROM fxm_geokey_temp " + queryProviderForExport.newMDB;
        return str;
        }
        /// <summary>
        /// Joins fxm_geo to the key list without duplicates rather than to TerRaKeyForExport. A
        /// site shared by several stations is therefore copied once, not once per station.
        /// </summary>
        public static string retrieveQueryStringforGeo()
        {
            string str ="INSERT INTO fxm_geo (geo_key, geo_type, ctry, site_name, zone_id, " +
        "radius, d_updated, src_update" +
        " ) " +
        "SELECT [fxm_geo].[geo_key], [fxm_geo].[geo_type], [fxm_geo].[ctry], " +
        "[fxm_geo].[site_name], [fxm_geo].[zone_id], " +
        "[fxm_geo].[radius], [fxm_geo].[d_updated], [fxm_geo].[src_update] " +
       "FROM  fxm_geo, fxm_geokey_RRC06 " + queryProviderForExport.newMDB + 
       "WHERE [fxm_geo].[geo_key] = fxm_geokey_RRC06.geo_key";
       return str;
        }
        /// <summary>
        /// fxm_geo_pt may hold several points per geo_key, and all of them are copied. The same
        /// positional pairing of the two column lists applies.
        /// </summary>
        public static string retrieveQueryStringforGeoPt()
        {  
            string str = "INSERT INTO fxm_geo_pt (geo_key, geo_pt, long_deg, long_ew, " +
        "long_min, long_sec, lat_deg, lat_ns, " +
            "lat_min, lat_sec,  " +
        "long_rdn, lat_rdn, long_dec, lat_dec, " +
        "site_alt " +
        ") " +
        "SELECT [fxm_geo_pt].[geo_key],[fxm_geo_pt].[geo_pt], " +
        " [fxm_geo_pt].[long_deg], [fxm_geo_pt].[long_ew]," +
        "[fxm_geo_pt].[long_min], [fxm_geo_pt].[long_sec], [fxm_geo_pt].[lat_deg], " +
        "[fxm_geo_pt].[lat_ns],[fxm_geo_pt].[lat_min], [fxm_geo_pt].[lat_sec], " +
        "[fxm_geo_pt].[long_rdn], [fxm_geo_pt].[lat_rdn], [fxm_geo_pt].[long_dec], " +
        "[fxm_geo_pt].[lat_dec], " +
        "[fxm_geo_pt].[site_alt] " +
        "FROM  fxm_geo_pt, fxm_geokey_RRC06 " + queryProviderForExport.newMDB + 
        "WHERE [fxm_geo_pt].[geo_key] = fxm_geokey_RRC06.geo_key";
        return str;
        }
        /// <summary>
        /// Depends on fxm_geokey_RRC06 just like the two geo copies above, so the staging steps
        /// must have run first.
        /// </summary>
        public static string retrieveQueryStringforRegion()
        {
            string str = 
                "INSERT INTO fxm_region (geo_key, region ) " +
                "SELECT [fxm_region].[geo_key], [fxm_region].[region] " +
                "FROM  fxm_region, fxm_geokey_RRC06 " + queryProviderForExport.newMDB + 
                "WHERE [fxm_region].[geo_key] = fxm_geokey_RRC06.geo_key";
            return str;
        }
        /// <summary>
        /// Copies coverage result rows for the exported keys. Its column lists are the same as
        /// those in retrieve_cov_OS01_v, so keep the two in step when editing either.
        /// </summary>
        public static string retrieve_cov_OS01_u()
        {
            string str =
                "INSERT INTO rrc_result_cov_OS01_u " +
                "(terrakey, os_type, common_tx_pts_obj, common_tx_shps_obj, calculated_tx_pts_obj, " +
                " calculated_tx_shps_obj, notice_tx_shps_obj, common_rx_pts_obj, common_rx_shps_obj, calculated_rx_pts_obj, " +
                " calculated_rx_shps_obj, notice_rx_shps_obj, long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn) " +
                "SELECT  " +
                "[rrc_result_cov_OS01_u].terrakey, [rrc_result_cov_OS01_u].os_type, [rrc_result_cov_OS01_u].common_tx_pts_obj, " +
                "[rrc_result_cov_OS01_u].common_tx_shps_obj, [rrc_result_cov_OS01_u].calculated_tx_pts_obj, " +
                " [rrc_result_cov_OS01_u].calculated_tx_shps_obj, [rrc_result_cov_OS01_u].notice_tx_shps_obj, [rrc_result_cov_OS01_u].common_rx_pts_obj, " +
                "[rrc_result_cov_OS01_u].common_rx_shps_obj, [rrc_result_cov_OS01_u].calculated_rx_pts_obj, " +
                " [rrc_result_cov_OS01_u].calculated_rx_shps_obj, [rrc_result_cov_OS01_u].notice_rx_shps_obj, [rrc_result_cov_OS01_u].long_min_rdn, " +
                "[rrc_result_cov_OS01_u].long_max_rdn, [rrc_result_cov_OS01_u].lat_min_rdn, [rrc_result_cov_OS01_u].lat_max_rdn " +
                " FROM  rrc_result_cov_OS01_u, TerRaKeyForExport " + queryProviderForExport.newMDB +
                "WHERE [rrc_result_cov_OS01_u].[terrakey]=TerRaKeyForExport.terrakey";
            return str;
        }
        /// <summary>
        /// Identical to retrieve_cov_OS01_u except for the table name.
        /// </summary>
        public static string retrieve_cov_OS01_v()
        {
            string str =
                "INSERT INTO rrc_result_cov_OS01_v " +
                "(terrakey, os_type, common_tx_pts_obj, common_tx_shps_obj, calculated_tx_pts_obj, " +
                " calculated_tx_shps_obj, notice_tx_shps_obj, common_rx_pts_obj, common_rx_shps_obj, calculated_rx_pts_obj, " +
                " calculated_rx_shps_obj, notice_rx_shps_obj, long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn) " +
                "SELECT  " +
                "[rrc_result_cov_OS01_v].terrakey, [rrc_result_cov_OS01_v].os_type, [rrc_result_cov_OS01_v].common_tx_pts_obj, " +
                "[rrc_result_cov_OS01_v].common_tx_shps_obj, [rrc_result_cov_OS01_v].calculated_tx_pts_obj, " +
                " [rrc_result_cov_OS01_v].calculated_tx_shps_obj, [rrc_result_cov_OS01_v].notice_tx_shps_obj, [rrc_result_cov_OS01_v].common_rx_pts_obj, " +
                "[rrc_result_cov_OS01_v].common_rx_shps_obj, [rrc_result_cov_OS01_v].calculated_rx_pts_obj, " +
                " [rrc_result_cov_OS01_v].calculated_rx_shps_obj, [rrc_result_cov_OS01_v].notice_rx_shps_obj, [rrc_result_cov_OS01_v].long_min_rdn, " +
                "[rrc_result_cov_OS01_v].long_max_rdn, [rrc_result_cov_OS01_v].lat_min_rdn, [rrc_result_cov_OS01_v].lat_max_rdn " +
                " FROM  rrc_result_cov_OS01_v, TerRaKeyForExport " + queryProviderForExport.newMDB +
                "WHERE [rrc_result_cov_OS01_v].[terrakey]=TerRaKeyForExport.terrakey";
            return str;
        }
    }

    /// <summary>
    /// Follows the FXMSqlProvider pattern for the fmtv tables whose names end in 1 and for the
    /// analogue coverage results. It reads the same static newMDB, so constructing this provider
    /// also changes the source used by FXMSqlProvider strings.
    /// </summary>
    public class AnalogueSqlProvider : queryProviderForExport
    { 
        public AnalogueSqlProvider(string srcDB) : base(srcDB) { }       
        /// <summary>
        /// Site name and coordinates are columns of this table itself, and no geo key staging runs
        /// for the analogue tables. The long column lists must stay paired by position when a
        /// column is added or removed.
        /// </summary>
        public static string retrieveQueryStringFmtvTerra()
        {
            string str ="INSERT INTO fmtv_terra1 (terrakey, intent," +
        "fragment, assgn_id, adm_ref_id, notice_typ, adm, ctry, call_sign, stn_id, " +
        "addr_code, op_agcy, d_adm_ntc, d_inuse, d_rcv, prov, region, freq_assgn, freq_vcarr, " +
        "freq_scarr, tv_chan, freq_stabl, " +
        " oset_v_12, oset_v_khz, oset_s_12, oset_s_khz, stn_cls, tran_sys, color, emi_cls, bdwdth, hgt_agl, " +
        "eff_hgtmax, erp_dbw, erp_kw, erp_h_dbw, erp_h_kw, erp_v_dbw, erp_v_kw, " +
        " polar, ant_dir, azm_max_e, pwr_ratio, site_name, long_deg, long_ew, long_min, long_sec, " +
        " lat_deg, lat_ns, lat_min, lat_sec, long_dec, lat_dec, long_rdn, lat_rdn, site_alt, eu_ref, eu, fdg_observ, d_recog, src_notice, d_updated, src_update, stage, amend_type, is_notice, is_public, is_resub, is_digital, is_pub_req, d_pub_req, target, freq_min, freq_max)  " +
        "SELECT fmtv_terra1.terrakey, fmtv_terra1.intent, " +
        "fmtv_terra1.fragment, fmtv_terra1.assgn_id, fmtv_terra1.adm_ref_id, fmtv_terra1.notice_typ, " +
        "fmtv_terra1.adm, fmtv_terra1.ctry, fmtv_terra1.call_sign, fmtv_terra1.stn_id, fmtv_terra1.addr_code, " +
        "fmtv_terra1.op_agcy, fmtv_terra1.d_adm_ntc, fmtv_terra1.d_inuse, fmtv_terra1.d_rcv, " +
        "fmtv_terra1.prov, fmtv_terra1.region, fmtv_terra1.freq_assgn, fmtv_terra1.freq_vcarr, fmtv_terra1.freq_scarr, " +
        "fmtv_terra1.tv_chan, fmtv_terra1.freq_stabl, fmtv_terra1.oset_v_12, fmtv_terra1.oset_v_khz, " +
        "fmtv_terra1.oset_s_12, fmtv_terra1.oset_s_khz, fmtv_terra1.stn_cls, fmtv_terra1.tran_sys, fmtv_terra1.color, " +
        "fmtv_terra1.emi_cls, fmtv_terra1.bdwdth, fmtv_terra1.hgt_agl,fmtv_terra1.eff_hgtmax, fmtv_terra1.erp_dbw, " +
        "fmtv_terra1.erp_kw, fmtv_terra1.erp_h_dbw, fmtv_terra1.erp_h_kw, fmtv_terra1.erp_v_dbw, fmtv_terra1.erp_v_kw, " +
        "fmtv_terra1.polar, fmtv_terra1.ant_dir, fmtv_terra1.azm_max_e, fmtv_terra1.pwr_ratio, fmtv_terra1.site_name, " +
        "fmtv_terra1.long_deg, fmtv_terra1.long_ew, fmtv_terra1.long_min, fmtv_terra1.long_sec, fmtv_terra1.lat_deg, " +
        "fmtv_terra1.lat_ns, fmtv_terra1.lat_min, fmtv_terra1.lat_sec, fmtv_terra1.long_dec, fmtv_terra1.lat_dec, " +
        "fmtv_terra1.long_rdn, fmtv_terra1.lat_rdn, fmtv_terra1.site_alt, fmtv_terra1.eu_ref, fmtv_terra1.eu, " +
        "fmtv_terra1.fdg_observ, fmtv_terra1.d_recog, fmtv_terra1.src_notice, fmtv_terra1.d_updated, " +
        "fmtv_terra1.src_update, fmtv_terra1.stage, fmtv_terra1.amend_type, fmtv_terra1.is_notice, " +
        "fmtv_terra1.is_public, fmtv_terra1.is_resub, fmtv_terra1.is_digital, fmtv_terra1.is_pub_req, " +
        "fmtv_terra1.d_pub_req, fmtv_terra1.target, fmtv_terra1.freq_min, fmtv_terra1.freq_max " +
        " FROM fmtv_terra1, TerRaKeyForExport " + queryProviderForExport.newMDB +
        " WHERE fmtv_terra1.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Copies every azimuth row of each exported key. The filter is on terrakey alone.
        /// </summary>
        public static string retrieveQueryStringFmtvAntHeight()
        {
            string str ="INSERT INTO fmtv_ant_hgt1 (terrakey, azm, eff_hgt) " +
        "SELECT fmtv_ant_hgt1.terrakey, fmtv_ant_hgt1.azm, fmtv_ant_hgt1.eff_hgt " +
        " FROM fmtv_ant_hgt1, TerRaKeyForExport " + queryProviderForExport.newMDB +
        " WHERE fmtv_ant_hgt1.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Copies every azimuth and polarisation row of each exported key, with the same
        /// terrakey-only filter.
        /// </summary>
        public static string retrieveQueryStringFmtvAntDiag()
        {
            string str = "INSERT INTO fmtv_ant_diag1 (terrakey, azm, polar, attn) " +
        "SELECT fmtv_ant_diag1.terrakey, fmtv_ant_diag1.azm, fmtv_ant_diag1.polar, fmtv_ant_diag1.attn " +
        " FROM fmtv_ant_diag1, TerRaKeyForExport " + queryProviderForExport.newMDB +
        " WHERE fmtv_ant_diag1.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// The column order here differs from the fxm_coord statement. Only the pairing between
        /// this statement's own two lists matters.
        /// </summary>
        public static string retrieveQueryStringFmtvCoord()
        {
            string str = "INSERT INTO fmtv_coord1 (terrakey, adm, coord_prov, coord_st, src_status, " +
        "d_coord_st, decl_affct " +
        ") " +
        "SELECT fmtv_coord1.terrakey, fmtv_coord1.adm, fmtv_coord1.coord_prov, " +
        " fmtv_coord1.coord_st, fmtv_coord1.src_status, fmtv_coord1.d_coord_st, fmtv_coord1.decl_affct " +
        " FROM fmtv_coord1, TerRaKeyForExport " + queryProviderForExport.newMDB +
        "WHERE fmtv_coord1.terrakey=TerRaKeyForExport.terrakey";
        return str;
        }
        /// <summary>
        /// Copies analogue coverage rows for every ch_idx of each exported key. The columns are the
        /// same as those in retrieve_cov_analog_v.
        /// </summary>
        public static string retrieve_cov_analog_u()
        {
            string str =
                "INSERT INTO rrc_result_cov_analog_u " +
                "(terrakey, ch_idx, tx_pt_obj, rx_shp1_obj, rx_shp2_obj, rx_shp3_obj)  " +
                "SELECT  " +
                "[rrc_result_cov_analog_u].terrakey, [rrc_result_cov_analog_u].ch_idx, [rrc_result_cov_analog_u].tx_pt_obj, " +
                "[rrc_result_cov_analog_u].rx_shp1_obj, [rrc_result_cov_analog_u].rx_shp2_obj, [rrc_result_cov_analog_u].rx_shp3_obj " +
                " FROM  rrc_result_cov_analog_u, TerRaKeyForExport " + queryProviderForExport.newMDB +
                "WHERE [rrc_result_cov_analog_u].[terrakey]=TerRaKeyForExport.terrakey";
            return str;
        }
        /// <summary>
        /// Identical to retrieve_cov_analog_u except for the table name, so edit both together.
        /// </summary>
        public static string retrieve_cov_analog_v()
        {
            string str =
                "INSERT INTO rrc_result_cov_analog_v " +
                "(terrakey, ch_idx, tx_pt_obj, rx_shp1_obj, rx_shp2_obj, rx_shp3_obj)  " +
                "SELECT  " +
                "[rrc_result_cov_analog_v].terrakey, [rrc_result_cov_analog_v].ch_idx, [rrc_result_cov_analog_v].tx_pt_obj, " +
                "[rrc_result_cov_analog_v].rx_shp1_obj, [rrc_result_cov_analog_v].rx_shp2_obj, [rrc_result_cov_analog_v].rx_shp3_obj " +
                " FROM  rrc_result_cov_analog_v, TerRaKeyForExport " + queryProviderForExport.newMDB +
                "WHERE [rrc_result_cov_analog_v].[terrakey]=TerRaKeyForExport.terrakey";
            return str;
        }
    }
}
