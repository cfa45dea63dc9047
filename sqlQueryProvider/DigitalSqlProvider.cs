/*
 * Builds INSERT ... SELECT statements that copy assignment data, table by table, for the terrakeys
 * listed in TerRaKeyForExport: fmtv_terra, antenna heights and diagrams, coordination lists,
 * remarks, allotments and sub-areas. Each statement appends the base class's static newMDB
 * directly after its FROM table list. Contours are reached in two steps.
 * retrieveQueryStringTempContourKeys makes rrc_aux_keys from the sub-areas of exported allotments,
 * and the contour and contour-point queries then join on that table, so it must run before them.
 * The builders are static and only return text; the caller executes it.
 */
using System.Data.OleDb;
using sqlQueryProvider;
namespace sqlQueryProvider 
{
    /// <summary>
    /// The constructor only passes srcDB to queryProviderForExport. None of the static query
    /// builders reads instance state.
    /// </summary>
    public class DigitalSqlProvider : queryProviderForExport
    {

        //************Public Methods**************
        public DigitalSqlProvider(string srcDB): 
            base(srcDB)
        {
        }


        /// <summary>
        /// The comma join plus the WHERE equality acts as an inner join. Each fmtv_terra row is
        /// copied once for every TerRaKeyForExport row with its terrakey, so a key listed twice
        /// copies its row twice. The INSERT and SELECT lists pair columns by position and must stay
        /// in the same order.
        /// </summary>
        public static string retrieveQueryStringFmtvTerra()
        {

            string SQLsel = "INSERT INTO fmtv_terra (terrakey, intent,fragment, assgn_id, adm_ref_id, notice_typ, adm, ctry, call_sign, stn_id, addr_code, op_agcy, d_adm_ntc, d_inuse, d_rcv, prov, region, freq_assgn, freq_vcarr, freq_scarr, tv_chan, freq_stabl,  oset_v_12, oset_v_khz, oset_s_12, oset_s_khz, stn_cls, tran_sys, color, emi_cls, bdwdth, hgt_agl, eff_hgtmax, erp_dbw, erp_kw, erp_h_dbw, erp_h_kw, erp_v_dbw, erp_v_kw,  polar, ant_dir, azm_max_e, pwr_ratio, site_name, long_deg, long_ew, long_min, long_sec,  lat_deg, lat_ns, lat_min, lat_sec, long_dec, lat_dec, long_rdn, lat_rdn, site_alt, eu_ref, eu, fdg_observ, d_recog, src_notice, d_updated, src_update, stage, amend_type, is_notice, is_public, is_resub, is_digital, is_pub_req, d_pub_req, target, freq_min, freq_max)  ";
            SQLsel += "SELECT fmtv_terra.terrakey, fmtv_terra.intent, fmtv_terra.fragment, fmtv_terra.assgn_id, fmtv_terra.adm_ref_id, fmtv_terra.notice_typ, fmtv_terra.adm, fmtv_terra.ctry, fmtv_terra.call_sign, fmtv_terra.stn_id, fmtv_terra.addr_code, fmtv_terra.op_agcy, fmtv_terra.d_adm_ntc, fmtv_terra.d_inuse, fmtv_terra.d_rcv, fmtv_terra.prov, fmtv_terra.region, fmtv_terra.freq_assgn, fmtv_terra.freq_vcarr, fmtv_terra.freq_scarr, fmtv_terra.tv_chan, fmtv_terra.freq_stabl, fmtv_terra.oset_v_12, fmtv_terra.oset_v_khz, fmtv_terra.oset_s_12, fmtv_terra.oset_s_khz, fmtv_terra.stn_cls, fmtv_terra.tran_sys, fmtv_terra.color, fmtv_terra.emi_cls, fmtv_terra.bdwdth, fmtv_terra.hgt_agl,fmtv_terra.eff_hgtmax, fmtv_terra.erp_dbw, fmtv_terra.erp_kw, fmtv_terra.erp_h_dbw, fmtv_terra.erp_h_kw, fmtv_terra.erp_v_dbw, fmtv_terra.erp_v_kw, fmtv_terra.polar, fmtv_terra.ant_dir, fmtv_terra.azm_max_e, fmtv_terra.pwr_ratio, fmtv_terra.site_name, fmtv_terra.long_deg, fmtv_terra.long_ew, fmtv_terra.long_min, fmtv_terra.long_sec, fmtv_terra.lat_deg, fmtv_terra.lat_ns, fmtv_terra.lat_min, fmtv_terra.lat_sec, fmtv_terra.long_dec, fmtv_terra.lat_dec, fmtv_terra.long_rdn, fmtv_terra.lat_rdn, fmtv_terra.site_alt, fmtv_terra.eu_ref, fmtv_terra.eu, fmtv_terra.fdg_observ, fmtv_terra.d_recog, fmtv_terra.src_notice, fmtv_terra.d_updated, fmtv_terra.src_update, fmtv_terra.stage, fmtv_terra.amend_type, fmtv_terra.is_notice, fmtv_terra.is_public, fmtv_terra.is_resub, fmtv_terra.is_digital, fmtv_terra.is_pub_req, fmtv_terra.d_pub_req, fmtv_terra.target, fmtv_terra.freq_min, fmtv_terra.freq_max  ";
            SQLsel += "FROM fmtv_terra, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += " WHERE fmtv_terra.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }

        /// <summary>
        /// Copies every azimuth row of fmtv_ant_hgt for the exported keys, using the same key join
        /// as the fmtv_terra copy.
        /// </summary>
        public static string retrieveQueryStringFmtvAntHeight()
        {

            string SQLsel = "INSERT INTO fmtv_ant_hgt (terrakey, azm, eff_hgt) ";
            SQLsel += "SELECT fmtv_ant_hgt.terrakey, fmtv_ant_hgt.azm, fmtv_ant_hgt.eff_hgt  ";
            SQLsel += "FROM fmtv_ant_hgt, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += " WHERE fmtv_ant_hgt.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }

        /// <summary>
        /// Same key-join copy for fmtv_ant_diag, keeping each azimuth and polarization row.
        /// </summary>
        public static string retrieveQueryStringFmtvAntDiag()
        {

            string SQLsel = "INSERT INTO fmtv_ant_diag (terrakey, azm, polar, attn) ";
            SQLsel += "SELECT fmtv_ant_diag.terrakey, fmtv_ant_diag.azm, fmtv_ant_diag.polar, fmtv_ant_diag.attn  ";
            SQLsel += "FROM fmtv_ant_diag, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += " WHERE fmtv_ant_diag.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;

        }

        /// <summary>
        /// Copies the fmtv_coord status rows of exported assignments, one inserted row per source
        /// row per matching key row.
        /// </summary>
        public static string retrieveQueryStringFmtvCoord()
        {
            string SQLsel = "INSERT INTO fmtv_coord (terrakey, adm, coord_prov, coord_st, src_status, d_coord_st, decl_affct ) ";
            SQLsel += "SELECT fmtv_coord.terrakey, fmtv_coord.adm, fmtv_coord.coord_prov,  fmtv_coord.coord_st, fmtv_coord.src_status, fmtv_coord.d_coord_st, fmtv_coord.decl_affct  ";
            SQLsel += "FROM fmtv_coord, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE fmtv_coord.terrakey=TerRaKeyForExport.terrakey";
        
            return SQLsel;
        }


        /// <summary>
        /// Copies the terrakey and adm pairs in rrc_coord_analog_BCBT for exported assignments.
        /// </summary>
        public static string retrieveQueryStringFmtvCoordAnalog()
        {
            string SQLsel = "INSERT INTO rrc_coord_analog_BCBT (terrakey, adm) ";
            SQLsel += "SELECT rrc_coord_analog_BCBT.terrakey, rrc_coord_analog_BCBT.adm  ";
            SQLsel += "FROM rrc_coord_analog_BCBT, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE rrc_coord_analog_BCBT.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }

        /// <summary>
        /// Copies the terrakey and adm pairs in rrc_coord_other_service for exported assignments.
        /// </summary>
        public static string retrieveQueryStringFmtvCoordOS()
        {
            string SQLsel = "INSERT INTO rrc_coord_other_service (terrakey, adm) ";
            SQLsel += "SELECT rrc_coord_other_service.terrakey, rrc_coord_other_service.adm  ";
            SQLsel += "FROM rrc_coord_other_service, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE rrc_coord_other_service.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }

        /// <summary>
        /// Copies the three remark slots of each exported assignment, each with its all_adms value.
        /// </summary>
        public static string retrieveQueryStringRrcRmks()
        {
            string SQLsel = "INSERT INTO rrc_rmks (terrakey, all_adms_1, remark_1, all_adms_2, remark_2, all_adms_3, remark_3) ";
            SQLsel += "SELECT rrc_rmks.terrakey, rrc_rmks.all_adms_1,rrc_rmks.remark_1,rrc_rmks.all_adms_2,rrc_rmks.remark_2,rrc_rmks.all_adms_3,rrc_rmks.remark_3   ";
            SQLsel += "FROM rrc_rmks, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE rrc_rmks.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }




        /// <summary>
        /// terrakey is qualified because both tables in the FROM list carry it. The other columns
        /// are left bare and resolve by name.
        /// </summary>
        public static string retrieveQueryStringAllotment()
        {
            string SQLsel = "INSERT INTO rrc_allotment (terrakey, allotkey, allot_name, geo_area, nb_sub_areas ) ";
            SQLsel += "SELECT rrc_allotment.terrakey, allotkey, allot_name, geo_area, nb_sub_areas  ";
            SQLsel += "FROM rrc_allotment, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE rrc_allotment.terrakey=TerRaKeyForExport.terrakey";

            return SQLsel;
        }


        /// <summary>
        /// Sub-areas have no terrakey, so they are reached through rrc_allotment: a sub-area row is
        /// copied when its allotkey belongs to an allotment of an exported assignment.
        /// </summary>
        public static string retrieveQueryStringSubArea()
        {


            string SQLsel = "INSERT INTO rrc_sub_area (allotkey,contourkey) ";
            SQLsel += "SELECT rrc_sub_area.allotkey, rrc_sub_area.contourkey ";
            SQLsel += "FROM rrc_sub_area, rrc_allotment, TerRaKeyForExport " + queryProviderForExport.newMDB;
            SQLsel += "WHERE rrc_allotment.terrakey=TerRaKeyForExport.terrakey ";
            SQLsel += "AND rrc_allotment.allotkey = rrc_sub_area.allotkey ";

            return SQLsel;
        }


        //necessário pois há contours associados a allotments de outros concursos - 26/01/06
        public static string retrieveQueryStringTempContourKeys()
        {
            // Make-table step: SELECT DISTINCT ... INTO creates rrc_aux_keys, listing once each
            // contourkey used by a sub-area of an exported allotment, even when several allotments
            // share it. newMDB is inserted after the INTO target as well as after the FROM list.
            string SQLTemp = "SELECT DISTINCT rrc_sub_area.contourkey INTO rrc_aux_keys  ";

            SQLTemp += newMDB;

            SQLTemp += "FROM rrc_sub_area, rrc_allotment, TerRaKeyForExport ";
            SQLTemp += newMDB;

            SQLTemp += "WHERE rrc_allotment.terrakey = TerRaKeyForExport.terrakey AND ";
            SQLTemp += " rrc_allotment.allotkey = rrc_sub_area.allotkey";

            return SQLTemp;
        }



        /// <summary>
        /// Copies each contour whose key is in rrc_aux_keys, so retrieveQueryStringTempContourKeys
        /// must have run first. DISTINCT drops fully identical rows.
        /// </summary>
        public static string retrieveQueryStringContour()
        {
            string SQLsel = "INSERT INTO rrc_contour (contourkey, contour_id, adm, ctry, nb_test_pts, remarks) ";
            SQLsel += "SELECT DISTINCT rrc_contour.contourkey, contour_id, adm, ctry, nb_test_pts, remarks ";
            SQLsel += "FROM rrc_contour, rrc_aux_keys " + newMDB;
            SQLsel += "WHERE rrc_contour.contourkey = rrc_aux_keys.contourkey ";

            return SQLsel;
        }

        /// <summary>
        /// Copies the test points of the same contours through rrc_aux_keys, with the same
        /// dependency on retrieveQueryStringTempContourKeys running first.
        /// </summary>
        public static string retrieveQueryStringContourPt()
        {
            string SQLsel = "INSERT INTO rrc_contour_pt (contourkey, test_pt, long_deg, long_min, long_sec, long_ew, lat_deg, lat_min, lat_sec, lat_ns) ";
            SQLsel += "SELECT DISTINCT rrc_contour_pt.contourkey, test_pt, long_deg, long_min, long_sec, long_ew, lat_deg, lat_min, lat_sec, lat_ns ";
            SQLsel += "FROM rrc_contour_pt, rrc_aux_keys " + newMDB;
            SQLsel += "WHERE rrc_contour_pt.contourkey = rrc_aux_keys.contourkey ";

            return SQLsel;
        }


        
    }
}
