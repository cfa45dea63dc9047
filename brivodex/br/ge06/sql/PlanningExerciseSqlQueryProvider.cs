/*
 * Builds SQL text for two groups of queries and runs none of it itself. The fixed-service group is
 * a pipeline. The T11/T12 and T13/T14 extraction queries each make a table of fxm_terra
 * assignments with their site, antenna and second-site data. The first fixed-format query copies
 * the T11/T12 table into tOS_fixed_format, the second appends the T13/T14 table to it, and the
 * final query reads the merged table back with its system type, so the caller must run them in
 * that order. The required-assignment group reads fmtv_terra, contour and antenna rows limited to
 * keys in tks_filtred or rrc_filtred, which must be filled beforehand.
 */
using sqlQueryProvider;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Holds no fields, so every instance returns the same SQL for the same arguments and the empty
    /// constructor has nothing to set up.
    /// </summary>
    public class PlanningExerciseSqlQueryProvider
    {
        #region Constructors
        
        public PlanningExerciseSqlQueryProvider()
        {
        }

        #endregion

        #region Fixed Query methods

        #region SQLs

        /// <summary>
        /// Make-table query: SELECT ... INTO creates tOS_fixed_format from tT11_T12_fixed_format.
        /// It needs the table built by retrieveOST11T12DataQuery and a database where
        /// tOS_fixed_format does not exist yet. Rows whose adm is null are left out. The fxm_geo_*
        /// and fxm_geo_pt_1_* column names set here fix the schema that retrieveOSFixedFormat2Query
        /// appends to.
        /// </summary>
        public string retrieveOSFixedFormatQuery()
        {
            string SQLsel = @"SELECT t.[terrakey], t.[adm], t.[fxm_geo_ctry], t.[notice_typ], t.[stn_cls], t.[stn_type], t.[assgn_id], t.[fxm_geo_site_name], t.[fxm_geo_pt_lat_deg], t.[fxm_geo_pt_lat_ns], t.[fxm_geo_pt_lat_min], t.[fxm_geo_pt_lat_sec], t.[fxm_geo_pt_long_deg], t.[fxm_geo_pt_long_ew], t.[fxm_geo_pt_long_min], t.[fxm_geo_pt_long_sec], t.[fxm_geo_pt_site_alt], t.[freq_assgn], t.[bdwdth], t.[bdwdth_cde], t.[emi_cls], t.[ant_key], t.[pwr_eiv], t.[gain_max], t.[pwr_dbw], t.[hgt_agl], t.[polar], t.[azm_max_e], t.[azm_fr], t.[azm_to], t.[ant_dir], t.[elev], t.[bmwdth], t.[geo_type], t.[fxm_geo_zone_id], t.[fxm_geo_radius], t.[geo_key], t.[geo_pt], t.[fxm_geo_1_ctry], t.[fxm_geo_1_site_name], t.[fxm_geo_pt_1_lat_deg], t.[fxm_geo_pt_1_lat_ns], t.[fxm_geo_pt_1_lat_min], t.[fxm_geo_pt_1_lat_sec], t.[fxm_geo_pt_1_long_deg], t.[fxm_geo_pt_1_long_ew], t.[fxm_geo_pt_1_long_min], t.[fxm_geo_pt_1_long_sec], t.[fxm_geo_pt_1_site_alt], t.[fxm_geo_1_zone_id], t.[fxm_geo_1_radius], t.[d_recog], t.[d_inuse], t.[pwr_ant] INTO tOS_fixed_format  FROM tT11_T12_fixed_format t WHERE (((t.[adm]) Is Not Null))";
            return SQLsel;
        }

        /// <summary>
        /// Appends the T13/T14 rows to the tOS_fixed_format table made by
        /// retrieveOSFixedFormatQuery, again skipping null adm, so it must run after that query.
        /// The INSERT column list and the SELECT list pair up by position, so a column added to one
        /// must be added to the other at the same place.
        /// </summary>
        public string retrieveOSFixedFormat2Query()
        {
            string SQLsel = "INSERT INTO tOS_fixed_format ";
            SQLsel += "( terrakey, adm, fxm_geo_ctry, notice_typ, stn_cls, stn_type, assgn_id, fxm_geo_site_name, fxm_geo_pt_lat_deg, fxm_geo_pt_lat_ns, fxm_geo_pt_lat_min, fxm_geo_pt_lat_sec, fxm_geo_pt_long_deg, fxm_geo_pt_long_ew, fxm_geo_pt_long_min, fxm_geo_pt_long_sec, fxm_geo_pt_site_alt, freq_assgn, bdwdth, bdwdth_cde, emi_cls, ant_key, pwr_eiv, gain_max, pwr_dbw, hgt_agl, polar, azm_max_e, azm_fr, azm_to, ant_dir, elev, bmwdth, geo_type, fxm_geo_zone_id, fxm_geo_radius, geo_key, geo_pt, fxm_geo_1_ctry, fxm_geo_1_site_name, fxm_geo_pt_1_lat_deg, fxm_geo_pt_1_lat_ns, fxm_geo_pt_1_lat_min, fxm_geo_pt_1_lat_sec, fxm_geo_pt_1_long_deg, fxm_geo_pt_1_long_ew, fxm_geo_pt_1_long_min, fxm_geo_pt_1_long_sec, fxm_geo_pt_1_site_alt, fxm_geo_1_zone_id, fxm_geo_1_radius, d_recog, d_inuse, pwr_ant ) ";
            SQLsel += "SELECT t.[terrakey], t.[adm], t.[fxm_geo_ctry], t.[notice_typ], t.[stn_cls], t.[stn_type], t.[assgn_id], t.[fxm_geo_site_name], t.[fxm_geo_pt_lat_deg], t.[fxm_geo_pt_lat_ns], t.[fxm_geo_pt_lat_min], t.[fxm_geo_pt_lat_sec], t.[fxm_geo_pt_long_deg], t.[fxm_geo_pt_long_ew], t.[fxm_geo_pt_long_min], t.[fxm_geo_pt_long_sec], t.[fxm_geo_pt_site_alt], t.[freq_assgn], t.[bdwdth], t.[bdwdth_cde], t.[emi_cls], t.[ant_key], t.[pwr_eiv], t.[gain_max],t.[pwr_dbw], t.[hgt_agl], t.[polar], t.[azm_max_e], t.[azm_fr], t.[azm_to], t.[ant_dir], t.[elev], t.[bmwdth], t.[geo_type], t.[fxm_geo_zone_id], t.[fxm_geo_radius], t.[geo_key], t.[geo_pt], t.[fxm_geo_1_ctry], t.[fxm_geo_1_site_name], t.[fxm_geo_pt_1_lat_deg], t.[fxm_geo_pt_1_lat_ns], t.[fxm_geo_pt_1_lat_min], t.[fxm_geo_pt_1_lat_sec], t.[fxm_geo_pt_1_long_deg], t.[fxm_geo_pt_1_long_ew], t.[fxm_geo_pt_1_long_min], t.[fxm_geo_pt_1_long_sec], t.[fxm_geo_pt_1_site_alt], t.[fxm_geo_1_zone_id], t.[fxm_geo_1_radius], t.[d_recog], t.[d_inuse], t.[pwr_ant] FROM tT13_T14_fixed_format t WHERE (((t.[adm]) Is Not Null) )";

            return SQLsel;
        }


        /// <summary>
        /// Reads the merged table plus one extra column, system_type. The inner join keeps only
        /// rows whose terrakey also appears in fxm_rrc06. The left join keeps rows that have no
        /// fxm_system_type match and returns system_type as null for them. A terrakey with two
        /// fxm_rrc06 rows, for example, comes back twice.
        /// </summary>
        public string retrieveOSFixedFormatFinalQuery()
        {
            string SQLsel = "SELECT tOS_fixed_format.terrakey, tOS_fixed_format.adm, tOS_fixed_format.fxm_geo_ctry, tOS_fixed_format.notice_typ, tOS_fixed_format.stn_cls, tOS_fixed_format.stn_type, tOS_fixed_format.assgn_id, tOS_fixed_format.fxm_geo_site_name, tOS_fixed_format.fxm_geo_pt_lat_deg, tOS_fixed_format.fxm_geo_pt_lat_ns, tOS_fixed_format.fxm_geo_pt_lat_min, tOS_fixed_format.fxm_geo_pt_lat_sec, tOS_fixed_format.fxm_geo_pt_long_deg, tOS_fixed_format.fxm_geo_pt_long_ew, tOS_fixed_format.fxm_geo_pt_long_min, tOS_fixed_format.fxm_geo_pt_long_sec, tOS_fixed_format.fxm_geo_pt_site_alt, tOS_fixed_format.freq_assgn, tOS_fixed_format.bdwdth, tOS_fixed_format.bdwdth_cde, tOS_fixed_format.emi_cls, tOS_fixed_format.ant_key, tOS_fixed_format.pwr_eiv, tOS_fixed_format.gain_max, tOS_fixed_format.pwr_dbw, tOS_fixed_format.hgt_agl, tOS_fixed_format.polar, tOS_fixed_format.azm_max_e, tOS_fixed_format.azm_fr, tOS_fixed_format.azm_to, tOS_fixed_format.ant_dir, tOS_fixed_format.elev, tOS_fixed_format.bmwdth, tOS_fixed_format.geo_type, tOS_fixed_format.fxm_geo_zone_id, tOS_fixed_format.fxm_geo_radius, tOS_fixed_format.geo_key, tOS_fixed_format.geo_pt, tOS_fixed_format.fxm_geo_1_ctry, tOS_fixed_format.fxm_geo_1_site_name, tOS_fixed_format.fxm_geo_pt_1_lat_deg, tOS_fixed_format.fxm_geo_pt_1_lat_ns, tOS_fixed_format.fxm_geo_pt_1_lat_min, tOS_fixed_format.fxm_geo_pt_1_lat_sec, tOS_fixed_format.fxm_geo_pt_1_long_deg, tOS_fixed_format.fxm_geo_pt_1_long_ew, tOS_fixed_format.fxm_geo_pt_1_long_min, tOS_fixed_format.fxm_geo_pt_1_long_sec, tOS_fixed_format.fxm_geo_pt_1_site_alt, tOS_fixed_format.fxm_geo_1_zone_id, tOS_fixed_format.fxm_geo_1_radius, tOS_fixed_format.d_recog, tOS_fixed_format.d_inuse, tOS_fixed_format.pwr_ant, fxm_system_type.system_type FROM fxm_rrc06 INNER JOIN (tOS_fixed_format LEFT JOIN fxm_system_type ON tOS_fixed_format.terrakey = fxm_system_type.terrakey) ON fxm_rrc06.terrakey = tOS_fixed_format.terrakey";
            return SQLsel;
        }


        /// <summary>
        /// Make-table query for assignments of notice types 1B1, T13, T14, 1C1 and G13, written to
        /// tT13_T14_fixed_format and ordered by adm. Site data comes from fxm_geo and fxm_geo_pt.
        /// The second site comes from fxm_tx through the aliases fxm_geo_1 and fxm_geo_pt_1,
        /// matched on both antenna key and terrakey. DISTINCT drops only rows that are identical in
        /// every selected column.
        /// </summary>
        public string retrieveOST13T14DataQuery(string filter, bool hasModifySuppress)
        {
            string SQLsel;
            SQLsel = "SELECT DISTINCT fxm_terra.terrakey, fxm_terra.adm, fxm_geo.ctry, fxm_terra.notice_typ, fxm_terra.stn_cls, fxm_terra.stn_type, fxm_terra.assgn_id, fxm_geo.site_name, fxm_geo_pt.lat_deg, fxm_geo_pt.lat_ns, fxm_geo_pt.lat_min, fxm_geo_pt.lat_sec, fxm_geo_pt.long_deg, fxm_geo_pt.long_ew, fxm_geo_pt.long_min, fxm_geo_pt.long_sec, fxm_geo_pt.site_alt, fxm_terra.freq_assgn, fxm_terra.bdwdth, fxm_terra.bdwdth_cde, fxm_terra.emi_cls, fxm_ant.ant_key, fxm_ant.pwr_eiv, fxm_ant.gain_max, fxm_ant.pwr_dbw, fxm_ant.hgt_agl, fxm_ant.polar, fxm_ant.azm_max_e, fxm_rot.azm_fr, fxm_rot.azm_to, fxm_ant.ant_dir, fxm_ant.elev, fxm_ant.bmwdth, fxm_geo.geo_type, fxm_geo.zone_id, fxm_geo.radius, fxm_tx.geo_key, fxm_geo_pt_1.geo_pt, fxm_geo_1.ctry, fxm_geo_1.site_name, fxm_geo_pt_1.lat_deg, fxm_geo_pt_1.lat_ns, fxm_geo_pt_1.lat_min, fxm_geo_pt_1.lat_sec, fxm_geo_pt_1.long_deg, fxm_geo_pt_1.long_ew, fxm_geo_pt_1.long_min, fxm_geo_pt_1.long_sec, fxm_geo_pt_1.site_alt, fxm_geo_1.zone_id, fxm_geo_1.radius, fxm_terra.d_recog, fxm_terra.d_inuse, fxm_ant.pwr_ant ";
            SQLsel += "INTO tT13_T14_fixed_format  ";
            SQLsel += "FROM ((((fxm_terra RIGHT JOIN fxm_geo ON fxm_terra.geo_key = fxm_geo.geo_key) LEFT JOIN fxm_ant ON fxm_terra.terrakey = fxm_ant.terrakey) LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key = fxm_geo_pt.geo_key) LEFT JOIN fxm_rot ON (fxm_ant.ant_key = fxm_rot.ant_key) AND (fxm_ant.terrakey = fxm_rot.terrakey)) LEFT JOIN ((fxm_tx LEFT JOIN fxm_geo AS fxm_geo_1 ON fxm_tx.geo_key = fxm_geo_1.geo_key) LEFT JOIN fxm_geo_pt AS fxm_geo_pt_1 ON fxm_geo_1.geo_key = fxm_geo_pt_1.geo_key) ON (fxm_ant.ant_key = fxm_tx.ant_key)  AND (fxm_ant.terrakey = fxm_tx.terrakey) ";
            SQLsel += "WHERE (((fxm_terra.notice_typ)= '1B1' OR (fxm_terra.notice_typ)='T13' OR (fxm_terra.notice_typ)='T14' OR (fxm_terra.notice_typ)='1C1' or  fxm_terra.notice_typ = 'G13') ";
            // Excludes suppressed assignments and rows whose antenna is RX. The T11/T12 query
            // applies only the intent test.
            SQLsel += "AND fxm_terra.intent <> 'SUPPRESS' AND fxm_ant.tx_rx <> 'RX' ";
            // When hasModifySuppress is true, any assignment named as the target of an fxm_terra
            // row with fragment GE06L is excluded. When it is false the clause is empty and no
            // such check is made.
            SQLsel += (hasModifySuppress ? "AND fxm_terra.terrakey NOT IN (SELECT target FROM fxm_terra WHERE fragment = 'GE06L') " : "");
            // The filter is spliced in raw, inside the outer WHERE parenthesis that the appended
            // ") " closes. It must therefore be empty or start with a connective such as AND, and
            // it must not carry its own ORDER BY. With an empty filter the clause just closes.
            SQLsel += filter + ") ";
            SQLsel += "ORDER BY fxm_terra.adm";

            return SQLsel;

        }

        /// <summary>
        /// Same make-table structure as retrieveOST13T14DataQuery, but for notice types 1A1, T11,
        /// T12, G11 and G12, written to tT11_T12_fixed_format. The second site comes from fxm_rx
        /// instead of fxm_tx, and there is no tx_rx condition, so no antenna is excluded by
        /// direction.
        /// </summary>
        public string retrieveOST11T12DataQuery(string filter, bool hasModifySuppress)
        {
            string SQLsel;
            SQLsel = "SELECT DISTINCT fxm_terra.terrakey, fxm_terra.adm, fxm_geo.ctry, fxm_terra.notice_typ,  fxm_terra.stn_cls, fxm_terra.stn_type, fxm_terra.assgn_id, fxm_geo.site_name, fxm_geo_pt.lat_deg, fxm_geo_pt.lat_ns, fxm_geo_pt.lat_min, fxm_geo_pt.lat_sec, fxm_geo_pt.long_deg, fxm_geo_pt.long_ew, fxm_geo_pt.long_min, fxm_geo_pt.long_sec, fxm_geo_pt.site_alt, fxm_terra.freq_assgn, fxm_terra.bdwdth, fxm_terra.bdwdth_cde, fxm_terra.emi_cls, fxm_ant.ant_key, fxm_ant.pwr_eiv, fxm_ant.gain_max, fxm_ant.pwr_dbw, fxm_ant.hgt_agl, fxm_ant.polar, fxm_ant.azm_max_e, fxm_rot.azm_fr, fxm_rot.azm_to, fxm_ant.ant_dir, fxm_ant.elev, fxm_ant.bmwdth, fxm_geo.geo_type, fxm_geo.zone_id, fxm_geo.radius, fxm_rx.geo_key, fxm_geo_pt_1.geo_pt, fxm_geo_1.ctry, fxm_geo_1.site_name, fxm_geo_pt_1.lat_deg, fxm_geo_pt_1.lat_ns, fxm_geo_pt_1.lat_min, fxm_geo_pt_1.lat_sec, fxm_geo_pt_1.long_deg, fxm_geo_pt_1.long_ew, fxm_geo_pt_1.long_min, fxm_geo_pt_1.long_sec, fxm_geo_pt_1.site_alt, fxm_geo_1.zone_id, fxm_geo_1.radius, fxm_terra.d_recog, fxm_terra.d_inuse, fxm_ant.pwr_ant ";
            SQLsel += "INTO tT11_T12_fixed_format ";
            SQLsel += "FROM ((((fxm_terra RIGHT JOIN fxm_geo ON fxm_terra.geo_key=fxm_geo.geo_key) LEFT JOIN fxm_ant ON fxm_terra.terrakey=fxm_ant.terrakey) LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key=fxm_geo_pt.geo_key) LEFT JOIN fxm_rot ON (fxm_ant.terrakey=fxm_rot.terrakey) AND (fxm_ant.ant_key=fxm_rot.ant_key)) LEFT JOIN ((fxm_rx LEFT JOIN fxm_geo AS fxm_geo_1 ON fxm_rx.geo_key=fxm_geo_1.geo_key) LEFT JOIN fxm_geo_pt AS  fxm_geo_pt_1 ON fxm_geo_1.geo_key=fxm_geo_pt_1.geo_key) ON (fxm_ant.terrakey=fxm_rx.terrakey) AND (fxm_ant.ant_key=fxm_rx.ant_key) ";
            SQLsel += "WHERE (((fxm_terra.notice_typ)='1A1' Or (fxm_terra.notice_typ)='T11' Or (fxm_terra.notice_typ)='T12' Or  fxm_terra.notice_typ = 'G11' or fxm_terra.notice_typ = 'G12') ";
            SQLsel += " AND fxm_terra.intent <> 'SUPPRESS' ";
            SQLsel += (hasModifySuppress ? "AND fxm_terra.terrakey NOT IN (SELECT target FROM fxm_terra WHERE fragment = 'GE06L') " : "");
            // Same raw filter splice as the T13/T14 query: the text must fit before the closing
            // parenthesis appended with it.
            SQLsel += filter + ") ";
            SQLsel += " ORDER BY fxm_terra.adm";

            return SQLsel;
        }
        #endregion

        #endregion

        #region Required Assignment methods

        /// <summary>
        /// Returns one row per fmtv_terra assignment whose terrakey is in tks_filtred, sorted by
        /// terrakey. The left join to rrc_allotment adds allotment columns. These are null when an
        /// assignment has no allotment, and an assignment with several allotments yields one row
        /// per allotment.
        /// </summary>
        public string retrieveReqDataQuery()
        {
            string selString;

            selString = "SELECT fmtv_terra.terrakey, fmtv_terra.intent, fmtv_terra.fragment, fmtv_terra.assgn_id, fmtv_terra.adm_ref_id, fmtv_terra.notice_typ, fmtv_terra.adm, fmtv_terra.ctry, fmtv_terra.d_adm_ntc, fmtv_terra.stn_cls, fmtv_terra.hgt_agl, fmtv_terra.eff_hgtmax, fmtv_terra.erp_h_dbw ";
            selString += ", fmtv_terra.erp_v_dbw, fmtv_terra.polar, fmtv_terra.ant_dir, fmtv_terra.site_name, fmtv_terra.long_deg, fmtv_terra.long_ew, fmtv_terra.long_min, fmtv_terra.long_sec, fmtv_terra.lat_deg";
            // tran_sys, assoc_allot_id and tv_chan are returned as sys_var, adm_allot_id and
            // channel, so readers of this result must use the alias names.
            selString += ", fmtv_terra.lat_ns, fmtv_terra.lat_min, fmtv_terra.lat_sec, fmtv_terra.site_alt, fmtv_terra.d_updated, fmtv_terra.src_update, fmtv_terra.tran_sys as sys_var, fmtv_terra.rx_mode, fmtv_terra.ref_plan_cfg";
            selString += ", rrc_allotment.typ_ref_netwk, fmtv_terra.sfn_id, fmtv_terra.assoc_allot_id as adm_allot_id, fmtv_terra.spect_mask, fmtv_terra.freq_block, fmtv_terra.tv_chan as channel, NULL as conv_freq_assgn";
            // The conv_* columns and email_addr are constant NULLs: the result carries those
            // names, but this query fills none of them.
            selString += ", NULL as conv_long_deg, NULL as conv_long_min, NULL as conv_long_sec, NULL as conv_long_ew, NULL as conv_lat_deg, NULL as conv_lat_min, NULL as conv_lat_sec, NULL as conv_lat_ns";

            selString += ", NULL as email_addr";
            selString += ", rrc_allotment.allotkey, rrc_allotment.allot_name, rrc_allotment.geo_area, rrc_allotment.nb_sub_areas ";
            selString += " FROM (fmtv_terra INNER JOIN tks_filtred";
            selString += " ON fmtv_terra.terrakey = tks_filtred.terrakey )";
            selString += " LEFT JOIN rrc_allotment ON fmtv_terra.terrakey = rrc_allotment.terrakey";

            selString += " ORDER BY fmtv_terra.terrakey;";
            return selString;


        }

        /// <summary>
        /// Lists the test points of every contour whose key is in rrc_filtred. Sorting by
        /// contourkey and then test_pt delivers each contour's points together and in point order.
        /// DISTINCT keeps a point once even when rrc_filtred repeats its contourkey.
        /// </summary>
        public string retrieveReqContourptsQuery()
        {
            string SQLsel;

            SQLsel = "SELECT DISTINCT t.contourkey, t.test_pt";
            SQLsel += ", t.long_deg, t.long_min";
            SQLsel += ", t.long_sec, t.long_ew";
            SQLsel += ",t.lat_deg, t.lat_min";
            SQLsel += ",t.lat_sec,t.lat_ns";
            SQLsel += " FROM (rrc_contour_pt t INNER JOIN rrc_filtred AS p ON t.contourkey = p.contourkey )";
            SQLsel += " ORDER BY t.contourkey, t.test_pt";

            return SQLsel;
        }

        /// <summary>
        /// Returns attenuation per azimuth and polarization for assignments in rrc_filtred, sorted
        /// by terrakey and then azimuth. rrc_filtred is matched on terrakey here but on contourkey
        /// in retrieveReqContourptsQuery, so it must carry both columns.
        /// </summary>
        public string retrieveReqAntDiagQuery()
        {
            string SQLsel = "SELECT  t.terrakey, t.azm, t.polar, t.attn FROM (fmtv_ant_diag t INNER JOIN rrc_filtred AS p ON t.terrakey = p.terrakey ) ORDER BY t.terrakey, t.azm";

            return SQLsel;
        }

        /// <summary>
        /// Returns effective antenna height per azimuth for the same rrc_filtred assignments, in
        /// the same terrakey-then-azimuth order as the diagram query.
        /// </summary>
        public string retrieveReqAntHgtQuery()
        {
            string SQLsel = "SELECT  t.terrakey, t.azm, t.eff_hgt FROM (fmtv_ant_hgt t INNER JOIN rrc_filtred AS p ON t.terrakey = p.terrakey ) ORDER BY t.terrakey, t.azm";

            return SQLsel;
        }

        /// <summary>
        /// Pairs each rrc_filtred assignment with the administrations listed for it in fmtv_coord,
        /// sorted by terrakey.
        /// </summary>
        public string retrieveReqCoordStatusQuery()
        {
            string SQLsel;

            SQLsel = "SELECT  t.terrakey, t.adm FROM (fmtv_coord t INNER JOIN rrc_filtred AS p ON t.terrakey = p.terrakey ) ORDER BY t.terrakey ";

            return SQLsel;
        }

        /// <summary>
        /// Unlike the other required-assignment queries, this reads fmtv_terra directly rather than
        /// through rrc_filtred. The filter goes between FROM and ORDER BY, so it must be a complete
        /// WHERE clause or empty; an empty filter returns every fmtv_terra row.
        /// </summary>
        public string retrieveReqCoordSelfQuery(string filter)
        {
            return "select fmtv_terra.terrakey, fmtv_terra.adm from fmtv_terra " + filter + " order by fmtv_terra.terrakey, fmtv_terra.adm";
        }
        #endregion

    }
}
