/*
 * Builds SQL query text for the GE06 data layer from table names held in instance fields, without
 * running anything against a database. A constructor calls init, which sets every table name from
 * a schema or database prefix. addSuffix can then append a service-section and BRIFIC suffix to a
 * subset of those names, so later queries read numbered table copies. Each query method
 * concatenates these names with literals, caller-supplied filters and values passed through
 * EscapeSqlLiteral, and returns the string. The public EXTRAFILTER field is shared state that some
 * methods append to their WHERE clause.
 */
#region
using System.Collections.Generic;

#endregion

namespace sqlQueryProvider
{
    /// <summary>
    /// cette classe peut etre utilisee pour fournir les requetes requises pour la couche donnees pour application ge06
    /// </summary>
    public partial class sqlQuery
    {
        #region Fields

        /// <summary>
        /// SQL LIKE match-any character, so callers can pass it to the LIKE-based counts such as
        /// retrieveQueryOSCategories to match every value.
        /// </summary>
        public const string WildCard = "%";
        private const int QUERY_TOO_LONG_LIMIT = 1200;

        /// <summary>
        /// Extra condition text appended after an existing WHERE clause by methods that check
        /// DoesWeHaveExtraFilter. It must be text that can follow those conditions directly, such
        /// as one starting with AND. It may use the "t." alias, which is stripped where a query has
        /// no alias. Keep it non-null, because DoesWeHaveExtraFilter reads its Length.
        /// </summary>
        public string EXTRAFILTER = "";

        protected bool isOS;
        protected string terrakey_set_for_export;
        protected string geokey_set_for_export_partial;
        protected string terrakey_set_for_export_notices;

        protected bool isLFMF;
        /// <summary>
        /// Copied from the constructor arguments by init; m_isSqlServ decides whether the filter
        /// strings below are built, and m_isIngres picks the shorter conformity table name.
        /// </summary>
        public bool m_isSqlServ;
        public bool m_isIngres;

        public string m_ge06_adm_affected_broad;
        public string m_ge06_adm_in_1000;
        public string m_ge06_affected_os;
        public string m_ge06_allot_coord;
        public string m_ge06_allot_plan_rmks;
        public string m_ge06_allot_pub_hist;
        public string m_ge06_allot_rmks;
        public string m_ge06_allot_status;
        public string m_ge06_allot_sub_area_xref;
        public string m_ge06_allot_terra;
        public string m_ge06_allot_target;
        public string m_ge06_conformity_calc_pt;
        public string m_ge06_conformity_potentially_affected_os;
        /// <summary>
        /// Set by init only when the target is not SQL Server; on SQL Server they stay null. Each
        /// holds its own leading WHERE with the VHF band 174-230 and the UHF band 470-862.
        /// </summary>
        protected string m_ge06_filter_digital;
        protected string m_ge06_filter_os;
        public string m_ge06_fs_contour;
        /// <summary>
        /// Set by init and suffixed by addSuffix like its m_ neighbours.
        /// </summary>
        public string ge06_fs_contour_pt;
        public string m_ge06_geom_contour;
        public string m_ge06_geom_contour_pt;
        public string m_ge06_log;
        public string m_ge06_maestro;
        public string m_ge06_notice_group;
        public string m_ge06_ref_pt;
        public string m_ge06_sub_area;
        public string m_ge06_sub_area_adm;
        public string m_ge06_sub_area_pt;
        public string m_ge06_sub_area_rmks;
        /// <summary>
        /// These table names are fixed. init gives them no prefix and addSuffix gives them no
        /// suffix, so they are the same for every instance.
        /// </summary>
        public string m_ge06_tests_schedule = "GE06_tests_schedule";
        public string m_ge06_tests_schedule_x_ref = "GE06_tests_schedule_x_ref";
        public string m_ge06L_tests_schedule_x_ref = "GE06L_tests_schedule_x_ref";
        public string m_GE06compat_tests_schedule_x_ref = "GE06compat_tests_schedule_x_ref";
        public string m_ge06SSLog = "GE06_SS_log";
        public string m_BroadcastingPubSSLog = "BCBT_SS_log";

        public string m_circ;
        public string m_fmtv_ant_diag;
        public string m_fmtv_ant_hgt;
        public string m_fmtv_coord;
        public string m_fmtv_ge06_plan_rmks;
        public string m_fmtv_history;
        public string m_fmtv_pub_hist;
        public string m_fmtv_rmks;
        public string m_fmtv_sound;
        public string m_fmtv_status;
        public string m_fmtv_target;
        public string m_fmtv_terra;
        public string m_lfmf_coord;
        public string m_lfmf_fdg;
        public string m_lfmf_fdg_act;
        public string m_lfmf_fdg_ref;
        public string m_lfmf_gain;
        public string m_lfmf_history;
        public string m_lfmf_augs;
        public string m_lfmf_oper_r13;
        public string m_lfmf_oper_r2;
        public string m_lfmf_pub_hist;
        public string m_lfmf_ref;
        public string m_lfmf_rmks;
        public string m_lfmf_status;
        public string m_lfmf_terra;
        public string m_lfmf_top_qrm;
        public string m_lfmf_towers;

        public string m_fxm_ant;
        public string m_fxm_ant_diag;
        public string m_fxm_ant_hgt;
        public string m_fxm_call_sign;
        public string m_fxm_coord;

        public string m_fxm_fdg;

        public string m_fxm_fdg_act;

        public string m_fxm_fdg_ref;

        public string m_fxm_geo;

        public string m_fxm_geo_pt;

        public string m_fxm_OS_index;

        public string m_fxm_nat_serv;

        public string m_fxm_op_agcy;

        public string m_fxm_pub_hist;

        public string m_fxm_region;

        public string m_fxm_rmks;

        public string m_fxm_rot;

        public string m_fxm_rx;

        public string m_fxm_service_type;
        public string m_fxm_target;

        public string m_fxm_terra;

        public string m_fxm_tx;

        public string m_next_fs_contourkey;

        public string m_next_geom_contourkey;

        public string m_next_groupkey;

        public string m_org_and_admin;

        public string m_plans_and_admin;

        public string m_pub;

        public string m_pub_current_circ;

        public string m_pub_queue;

        public string m_pub_totals;

        protected string m_rrc_admin_decla;

        public string m_rrc_allotment;

        public string m_rrc_ant_diag;

        public string m_rrc_ant_hgt;

        public string m_rrc_border_contour;

        public string m_rrc_border_contour_pt;

        public string m_rrc_contour;

        public string m_rrc_contour_pt;

        public string m_rrc_contour_shape;

        public string m_rrc_coord;

        public string m_rrc_fmtv_fdg;

        public string m_rrc_fmtv_fdg_act;

        public string m_rrc_fmtv_fdg_ref;

        public string m_rrc_fmtv_rmks;

        public string m_rrc_fmtv_terra;

        public string m_rrc_op_prd;

        protected string m_rrc_result_avail_channels_u;

        protected string m_rrc_result_avail_channels_v;
        protected string m_rrc_result_dig_incompat_UHF;
        protected string m_rrc_result_dig_incompat_VHF;

        protected string m_rrc_result_OS_incompat_UHF;

        protected string m_rrc_result_OS_incompat_VHF;

        public string m_rrc_rrc_rmks;

        public string m_rrc_sub_area;

        protected string m_result_cov_digital_u;

        protected string m_result_cov_digital_v;

        protected string m_result_cov_os_u;

        protected string m_result_cov_os_v;

        /// <summary>
        /// Fixed statistics table names; init does not prefix them and addSuffix does not suffix
        /// them.
        /// </summary>
        public string m_test_DB_stats = "GE06TestDBStats";

        public string m_roc_infos = "ROC_infos";
        public string m_roc_monthly_stats = "ROC_monthly_stats";
        public string m_roc_X_monthly_stats = "ROC_X_monthly_stats";
        public string m_roc_ref_stats_frag = "ROC_ref_stats_frag";
        public string m_roc_ref_stats_type = "ROC_ref_stats_type";
        public string m_PlanStats = "plan_stats";
        public string m_MifrStats = "mifr_stats";
        #endregion Fields


        #region Constructors

        /// <summary>
        /// With SQL Server the schema is always "dbo.". The last argument is then a BRIFIC number
        /// only when lowering and upper-casing it give the same text, meaning it has no cased
        /// letters. For example, "1234" passes and every suffixed table becomes name_9999_1234,
        /// while "abc" passes nothing and the plain dbo tables are used. For other engines the
        /// argument is used directly as the table-name prefix.
        /// </summary>
        public sqlQuery(bool isSqlServ, bool isIngres, string brific_no_or_prefix)
        {
            if (isSqlServ)
            {
                init(isSqlServ, isIngres, "dbo.");
                if (brific_no_or_prefix.ToLower().Equals(brific_no_or_prefix.ToUpper()))
                {
                    addSuffix("9999", brific_no_or_prefix);
                }
            }
            else
            {
                init(isSqlServ, isIngres, brific_no_or_prefix);
            }
        }


        /// <summary>
        /// Always targets "dbo." tables and suffixes them with the given section and BRIFIC
        /// numbers. For example, ss_no "12" and brific_no "2801" turn dbo.fmtv_terra into
        /// dbo.fmtv_terra_12_2801.
        /// </summary>
        public sqlQuery(bool isSqlServ, bool isIngres, string brific_no, string ss_no)
        {
            init(isSqlServ, isIngres, "dbo.");
            addSuffix(ss_no, brific_no);
        }

        /// <summary>
        /// Must run after init. A field that is still null would become just the suffix, because
        /// null concatenated with a string yields that string. The lfmf, ge06_allot, ge06_sub_area,
        /// log and admin tables, and some fxm and rrc ones, are left unsuffixed, so queries on them
        /// still read the base tables.
        /// </summary>
        private void addSuffix(string ss_no, string brific_no)
        {
            string sufx = "_" + ss_no + "_" + brific_no;
            m_fmtv_terra += sufx;
            m_fmtv_ant_hgt += sufx;
            m_fmtv_ant_diag += sufx;
            m_fmtv_coord += sufx;
            m_fmtv_history += sufx;
            m_fmtv_sound += sufx;
            // init gave this field the same text as m_fmtv_terra. Appending to each field
            // separately keeps them equal, with one suffix each, because strings are immutable.
            m_rrc_fmtv_terra += sufx;
            m_rrc_allotment += sufx;
            m_rrc_sub_area += sufx;
            m_rrc_contour += sufx;
            m_rrc_contour_pt += sufx;
            m_rrc_ant_hgt += sufx;
            m_rrc_ant_diag += sufx;
            m_rrc_coord += sufx;
            m_rrc_border_contour += sufx;
            m_rrc_border_contour_pt += sufx;
            m_rrc_fmtv_rmks += sufx;
            m_rrc_rrc_rmks += sufx;
            m_pub_current_circ += sufx;
            m_fmtv_pub_hist += sufx;
            m_fmtv_status += sufx;
            m_fmtv_rmks += sufx;
            m_pub += sufx;
            m_pub_totals += sufx;
            m_ge06_notice_group += sufx;
            m_ge06_ref_pt += sufx;
            m_ge06_fs_contour += sufx;
            ge06_fs_contour_pt += sufx;
            m_ge06_affected_os += sufx;
            m_ge06_conformity_potentially_affected_os += sufx;
            m_ge06_geom_contour += sufx;
            m_ge06_geom_contour_pt += sufx;
            m_ge06_adm_in_1000 += sufx;
            m_ge06_adm_affected_broad += sufx;
            m_circ += sufx;
            m_rrc_fmtv_fdg += sufx;
            m_rrc_fmtv_fdg_ref += sufx;
            m_rrc_fmtv_fdg_act += sufx;
            m_rrc_op_prd += sufx;
            m_ge06_conformity_calc_pt += sufx;
            m_fxm_tx += sufx;
            m_fxm_rx += sufx;
            m_fxm_terra += sufx;
            m_fxm_geo += sufx;
            m_fxm_geo_pt += sufx;
            m_fxm_service_type += sufx;
            m_fxm_pub_hist += sufx;
            m_fxm_ant += sufx;
            m_fxm_coord += sufx;
            m_next_groupkey += sufx;
            m_next_fs_contourkey += sufx;
            m_next_geom_contourkey += sufx;
            m_fxm_ant_diag += sufx;
            m_fxm_ant_hgt += sufx;
            m_fxm_fdg_act += sufx;
            m_fxm_rot += sufx;
            m_fxm_call_sign += sufx;
            m_fxm_target += sufx;
        }

        /// <summary>
        /// Sets the engine flags and then builds every prefixed table name. Calling it again
        /// overwrites all of them, which drops any suffix that addSuffix added earlier. The prefix
        /// is concatenated as is, so it must carry its own trailing separator, as "dbo." does.
        /// </summary>
        public void init(bool isSqlServ, bool isIngres, string prefix)
        {
            m_isSqlServ = isSqlServ;
            m_isIngres = isIngres;
            if (!m_isSqlServ)
            {
                m_ge06_filter_digital = " WHERE (freq_min >= 174 AND freq_max <= 230) OR  (freq_min >= 470 AND freq_max <= 862) ";
                m_ge06_filter_os = " WHERE (r.region = '1' OR t.adm = 'IRN') AND ((t.freq_min >= 174 AND t.freq_max <= 230) OR  (t.freq_min >= 470 AND t.freq_max <= 862)) ";
            }

            //fxm
            m_fxm_region = prefix + "fxm_region";
            m_fxm_tx = prefix + "fxm_tx";
            m_fxm_rx = prefix + "fxm_rx";
            m_fxm_terra = prefix + "fxm_terra";
            m_fxm_op_agcy = prefix + "fxm_op_agcy";
            m_fxm_nat_serv = prefix + "fxm_nat_serv";
            m_fxm_geo = prefix + "fxm_geo";
            m_fxm_geo_pt = prefix + "fxm_geo_pt";
            m_fxm_OS_index = prefix + "OS_refSit_index";
            m_fxm_ant_diag = prefix + "fxm_ant_diag";
            m_fxm_ant_hgt = prefix + "fxm_ant_hgt";
            m_fxm_fdg_act = prefix + "fxm_fdg_act";
            m_fxm_rot = prefix + "fxm_rot";
            m_fxm_call_sign = prefix + "fxm_call_sign";
            m_fxm_target = prefix + "fxm_target";

            //rrc
            m_rrc_allotment = prefix + "rrc_allotment";
            m_rrc_sub_area = prefix + "rrc_sub_area";
            // Several rrc names point at fmtv tables. m_rrc_ant_hgt, m_rrc_ant_diag, m_rrc_coord
            // and the rrc remark and fdg fields below therefore read the same tables as their fmtv
            // counterparts.
            m_rrc_ant_hgt = prefix + "fmtv_ant_hgt";
            m_rrc_ant_diag = prefix + "fmtv_ant_diag";
            m_rrc_contour = prefix + "rrc_contour";
            m_rrc_contour_pt = prefix + "rrc_contour_pt";
            m_rrc_coord = prefix + "fmtv_coord";
            m_rrc_contour_shape = prefix + "rrc_aux_contour_shape";
            m_rrc_border_contour = prefix + "rrc_aux_border_contour";
            m_rrc_border_contour_pt = prefix + "rrc_aux_border_contour_pt";

            //fmtv
            m_fmtv_terra = prefix + "fmtv_terra";
            // Starts equal to m_fmtv_terra, so both names address one table unless a suffix
            // changes them.
            m_rrc_fmtv_terra = m_fmtv_terra;
            m_fmtv_ant_hgt = prefix + "fmtv_ant_hgt";
            m_fmtv_ant_diag = prefix + "fmtv_ant_diag";
            m_fmtv_history = prefix + "fmtv_history";
            m_fmtv_sound = prefix + "fmtv_sound";
            m_fmtv_coord = prefix + "fmtv_coord";
            // The service-type field maps to the fxm_system_type table, not to a table named after
            // the field.
            m_fxm_service_type = prefix + "fxm_system_type";
            m_fxm_ant = prefix + "fxm_ant";
            m_fxm_rmks = prefix + "fxm_rmks";
            m_rrc_fmtv_rmks = prefix + "fmtv_rmks";
            m_rrc_rrc_rmks = prefix + "rrc_rmks";
            m_result_cov_os_u = prefix + "rrc_result_cov_OS01_u";
            m_result_cov_os_v = prefix + "rrc_result_cov_OS01_v";
            // for GE06
            m_result_cov_digital_u = prefix + "rrc_result_cov_digital_u";
            m_result_cov_digital_v = prefix + "rrc_result_cov_digital_v";
            m_rrc_result_dig_incompat_VHF = prefix + "rrc_result_dig_incompat_VHF";
            m_rrc_result_dig_incompat_UHF = prefix + "rrc_result_dig_incompat_UHF";
            m_rrc_result_OS_incompat_VHF = prefix + "rrc_result_os_incompat_VHF";
            m_rrc_result_OS_incompat_UHF = prefix + "rrc_result_os_incompat_UHF";
            m_rrc_result_avail_channels_u = prefix + "rrc_result_avail_channels_u";
            m_rrc_result_avail_channels_v = prefix + "rrc_result_avail_channels_v";
            //GE06
            m_pub_current_circ = prefix + "pub_current_circ";
            m_fmtv_pub_hist = prefix + "fmtv_pub_hist";
            m_pub_queue = prefix + "pub_queue";

            m_fmtv_status = prefix + "fmtv_status";
            m_fmtv_rmks = prefix + "fmtv_rmks";
            m_pub = prefix + "pub";
            m_pub_totals = prefix + "pub_totals";

            m_fxm_pub_hist = prefix + "fxm_pub_hist";
            m_fxm_coord = prefix + "fxm_coord";

            m_ge06_notice_group = prefix + "ge06_notice_group";
            m_ge06_ref_pt = prefix + "ge06_ref_pt";
            m_ge06_fs_contour = prefix + "ge06_fs_contour";
            ge06_fs_contour_pt = prefix + "ge06_fs_contour_pt";
            m_ge06_affected_os = prefix + "ge06_affected_os";
            // Ingres gets the shorter table name ge06_conf_pot_affected_os; the other engines use
            // the full name.
            if (m_isIngres)
            {
                m_ge06_conformity_potentially_affected_os = prefix + "ge06_conf_pot_affected_os";
            }
            else
            {
                m_ge06_conformity_potentially_affected_os = prefix + "ge06_conformity_potentially_affected_os";
            }
            m_ge06_geom_contour = prefix + "ge06_geom_contour";
            m_ge06_geom_contour_pt = prefix + "ge06_geom_contour_pt";
            m_ge06_adm_in_1000 = prefix + "ge06_adm_in_1000";
            m_ge06_adm_affected_broad = prefix + "ge06_adm_affected_broad";

            m_circ = prefix + "circ";

            m_rrc_fmtv_fdg = prefix + "fmtv_fdg";
            m_rrc_fmtv_fdg_ref = prefix + "fmtv_fdg_ref";
            m_rrc_fmtv_fdg_act = prefix + "fmtv_fdg_act";

            m_fxm_fdg = prefix + "fxm_fdg";
            m_fxm_fdg_ref = prefix + "fxm_fdg_ref";

            m_rrc_op_prd = prefix + "fmtv_op_prd";

            m_ge06_conformity_calc_pt = prefix + "ge06_conformity_calc_pt";

            m_ge06_log = prefix + "GE06_log";
            m_org_and_admin = prefix + "org_adm";
            m_plans_and_admin = prefix + "ref_adm_plan";
            m_ge06_maestro = prefix + "GE06_Maestro";
            m_fmtv_target = prefix + "fmtv_target";

            m_lfmf_coord = prefix + "lfmf_coord";
            m_lfmf_fdg = prefix + "lfmf_fdg";
            m_lfmf_fdg_act = prefix + "lfmf_fdg_act";
            m_lfmf_fdg_ref = prefix + "lfmf_fdg_ref";
            m_lfmf_history = prefix + "lfmf_history";
            m_lfmf_pub_hist = prefix + "lfmf_pub_hist";
            m_lfmf_rmks = prefix + "lfmf_rmks";
            m_lfmf_status = prefix + "lfmf_status";
            m_lfmf_terra = prefix + "lfmf_terra";
            m_lfmf_gain = prefix + "lfmf_gain";
            m_lfmf_oper_r13 = prefix + "lfmf_oper_r13";
            m_lfmf_ref = prefix + "lfmf_ref";
            m_lfmf_top_qrm = prefix + "lfmf_top_qrm";
            m_lfmf_augs = prefix + "lfmf_augs";
            m_lfmf_towers = prefix + "lfmf_towers";
            m_lfmf_oper_r2 = prefix + "lfmf_oper_r2";

            m_ge06_allot_terra = prefix + "ge06_allot_terra";
            m_ge06_allot_target = prefix + "ge06_allot_target";
            m_ge06_allot_coord = prefix + "ge06_allot_coord";
            m_ge06_allot_pub_hist = prefix + "ge06_allot_pub_hist";
            m_ge06_allot_plan_rmks = prefix + "ge06_allot_plan_rmks";
            m_ge06_allot_sub_area_xref = prefix + "ge06_allot_sub_area_xref";
            m_ge06_allot_rmks = prefix + "ge06_allot_rmks";
            m_ge06_allot_status = prefix + "ge06_allot_status";
            m_ge06_sub_area = prefix + "ge06_sub_area";
            m_ge06_sub_area_adm = prefix + "ge06_sub_area_adm";
            m_ge06_sub_area_pt = prefix + "ge06_sub_area_pt";
            m_ge06_sub_area_rmks = prefix + "ge06_sub_area_rmks";

            m_fmtv_ge06_plan_rmks = prefix + "fmtv_ge06_plan_rmks";
            m_next_groupkey = prefix + "trs_ge06_next_groupkey";
            m_next_fs_contourkey = prefix + "trs_next_fs_contourkey";
            m_next_geom_contourkey = prefix + "trs_next_geom_contourkey";
        }

        #endregion Constructors

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, for example O'Neil
        /// becomes O''Neil. A null input returns null, and a null concatenated into a query adds
        /// nothing between the quotes. Other characters, including LIKE wildcards, pass through
        /// unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string getWaitingQStats()
        {
            string query = "";
            // Counts notices per administration that are still at stage WAITING in the current
            // fmtv_terra table.
            query = "select adm,count(terrakey) as NoNotices from " + m_fmtv_terra + " where stage = 'WAITING' group by adm";
            return query;
        }

        /// <summary>
        /// Counts distinct notices published in one special section, identified by number, part and
        /// prefix. The GE06L fragment reads the fxm publication history and every other fragment
        /// reads the fmtv history. pub_no is an int, so it goes into the text unquoted.
        /// </summary>
        public string retrievePutTotalsFromPubHist(int pub_no, string pub_part, string fragment)
        {
            string pub_hist = m_fmtv_pub_hist;
            if (fragment == "GE06L")
                pub_hist = m_fxm_pub_hist;

            string query = "select count(distinct terrakey) from " + pub_hist + " where pub_no =" + pub_no + " and pub_part = '" + EscapeSqlLiteral(pub_part) + "' and pub_prefix = '" + EscapeSqlLiteral(fragment) + "'";
            if (DoesWeHaveExtraFilter)
            {
                // The query has no table alias, so every "t." in the extra filter is removed. For
                // example, " AND t.adm = 'F'" becomes " AND adm = 'F'".
                string extraFilterWithoutTableImplicitName = EXTRAFILTER.Replace("t.", "");
                query += extraFilterWithoutTableImplicitName;
            }

            return query;
        }

        public string GetNumberOfRecordsForPlanningExercise(bool isUHF, bool isOS)
        {
            // UHF selects the 470-862 range and VHF the 174-230 range, and the whole range of a
            // record must fall inside the band. The isOS parameter hides the field of the same
            // name, so only the argument picks the fxm or fmtv table.
            string planningDomainQueryPart = isUHF ? "(t.freq_min >= 470 AND t.freq_max <= 862)" : "(t.freq_min >= 174 AND t.freq_max <= 230)";
            string tableName = isOS ? m_fxm_terra : m_fmtv_terra;
            // Suppressed and withdrawn notices are left out, and only terrakeys below 10000 are
            // counted.
            string query = " select count(t.terrakey)    FROM " + tableName + " t WHERE " + planningDomainQueryPart + " AND t.intent <> 'SUPPRESS'  AND t.intent <> 'WITHDRAW' and t.terrakey < 10000";
            return query;
        }

        public string RetrieveNoticesForWhichCoordStatusMustBeOverridden(string coord_status, string adm, List<int> terrakeys)
        {
            string query = "select terrakey from " + m_fmtv_coord + " where coord_st = '" + EscapeSqlLiteral(coord_status) + "' and adm = '" + EscapeSqlLiteral(adm) + "'";
            // The result of prepareFilterInts is placed straight after IN, so it has to be a
            // parenthesised SQL list.
            query += " and terrakey in " + brivodex.br.ge06.util.prepareFilterInts(terrakeys);
            return query;
        }

        public string RetrieveSubmittingAdmsForNoticesInCoordForGivenSS(string pub_no, string pub_part)
        {
            // pub_no is converted with int.Parse, so text that is not a whole number throws
            // FormatException before any SQL is built. The WHERE conditions on y drop notices that
            // have no matching publication history row, even though the join is a LEFT JOIN.
            string query = " select distinct t.adm from " + m_fmtv_terra + " t  left join " + m_fmtv_pub_hist + " as y on y.terrakey = t.terrakey  where y.pub_part ='" + EscapeSqlLiteral(pub_part) + "' and y.pub_no = " + int.Parse(pub_no) + " and  t.stage = 'COORD'";
            return query;
        }

        public string RetrieveAdmsCoordRequiredForNoticesInCoordForGivenSS(string pub_no, string filter, string pub_part)
        {
            // filter is appended raw inside the subquery after the pub_no condition, so it must
            // begin with its own connector. It can refer to g for the publication history and u
            // for fmtv_terra.
            string query = "select distinct adm from " + m_fmtv_coord + " where coord_st = 'COORD REQUIRED' and terrakey in "
                            + " (select distinct g.terrakey from " + m_fmtv_pub_hist + " g left join " + m_fmtv_terra + " as u on u.terrakey = g.terrakey  where g.pub_part ='" + EscapeSqlLiteral(pub_part) + "' and g.pub_no = " + int.Parse(pub_no) + filter + " )";
            return query;
        }

        public string getAssignmentsInConformityReviewQFor30days()
        {
            // Selects notices whose PEX status is REVIEW and whose recognition date is at least 30
            // days before the server date. For example, a d_recog 31 days ago is returned and one
            // 29 days ago is not. The getdate() function and subtracting a datetime from it are
            // SQL Server syntax.
            int lookup_day_count = 30;
            string query = " select t.terrakey, t.adm_ref_id,t.d_recog from " + m_fmtv_terra + " t  left join " + m_fmtv_status + " as g on g.terrakey=t.terrakey  where status_typ= 'PEX' and status = 'REVIEW' and  (getdate() - t.d_recog) >=" + lookup_day_count;
            return query;
        }

        public string GetTerRaKeyAndIntent(string adm_ref_id)
        {
            // Looks up notices by the administration's reference id. An extra filter is added
            // without its "t." alias, as in retrievePutTotalsFromPubHist.
            string query = "select terrakey,intent from " + m_fmtv_terra + " where adm_ref_id = '" + EscapeSqlLiteral(adm_ref_id) + "'";
            if (DoesWeHaveExtraFilter)
            {
                string extraFilterWithoutTableImplicitName = EXTRAFILTER.Replace("t.", "");
                query += extraFilterWithoutTableImplicitName;
            }
            return query;
        }

        public string getAllOSExceptEquivT11Query(string filter)
        {
            // Selects GE06L other-service notices that are not T11 or G11 and are not a 1A1 with
            // class FX, with their geography joined through the notice's own geo_key. The filter
            // is appended raw after the closing bracket, so it must start with a connector such as
            // AND.
            string query =
                "select t.terrakey, t.geo_key, t.notice_typ, t.stn_cls, t.adm ,t.freq_min, t.freq_max,  f.geo_type, f.ctry, f.zone_id, f.site_name from " + m_fxm_terra + " t " +
                " LEFT JOIN " + m_fxm_geo + " AS f ON t.geo_key =f.geo_key where t.fragment = 'GE06L' and (notice_typ <> 'T11' and  notice_typ <> 'G11' " +
                " and (notice_typ <> '1A1' OR stn_cls <> 'FX') ) " + filter;
            return query;
        }

        public string getAllOSFromEquivT11PointQuery(string filter)
        {
            // This is the complement of getAllOSExceptEquivT11Query: the T11, G11 and 1A1-with-FX
            // notices. Their geography comes through the receiver row's geo_key rather than the
            // notice's. Only POINT geometries are kept, and filter follows directly with no space
            // added.
            string query =
                "select t.terrakey, t.geo_key, t.notice_typ, t.stn_cls, t.adm ,t.freq_min, t.freq_max,  f.geo_type, f.ctry, f.zone_id, f.site_name from " + m_fxm_terra + " t " +
                " LEFT JOIN " + m_fxm_rx + " AS g ON t.terrakey = g.terrakey " +
                " LEFT JOIN " + m_fxm_geo + " AS f ON f.geo_key = g.geo_key " +
                " where t.fragment = 'GE06L' and " +
                " (notice_typ = 'T11' or " +
                " notice_typ = 'G11' or " +
                "(notice_typ = '1A1' and stn_cls = 'FX') ) " +
                " and geo_type = 'POINT'" + filter;
            return query;
        }

        public string getAllOSFromEquivT11ButPointQuery()
        {
            // Same selection and joins as the point query, but keeps every geometry type other
            // than POINT and takes no filter. A row whose joined geo_type is NULL fails both the =
            // and <> tests, so it appears in neither query.
            string query =
                "select t.terrakey, t.geo_key, t.notice_typ, t.stn_cls, t.adm ,t.freq_min, t.freq_max,  f.geo_type, f.ctry, f.zone_id, f.site_name from " + m_fxm_terra + " t " +
                " LEFT JOIN " + m_fxm_rx + " AS g ON t.terrakey = g.terrakey " +
                " LEFT JOIN " + m_fxm_geo + " AS f ON f.geo_key = g.geo_key " +
                " where t.fragment = 'GE06L' and " +
                " (notice_typ = 'T11' or " +
                " notice_typ = 'G11' or " +
                "(notice_typ = '1A1' and stn_cls = 'FX') ) " +
                " and geo_type <> 'POINT'";
            return query;
        }

        public bool DoesWeHaveExtraFilter
        {
            get
            {
                // True for any non-empty text. Length throws if EXTRAFILTER has been set to null.
                return EXTRAFILTER.Length > 0;
            }
        }
		
		public string CurrentBRIFICQuery
        {
            get
            {
                // Reads the current circular number and publication date from the pub_current_circ
                // table, which is suffixed when a BRIFIC number was given.
                return "SELECT circ_no, d_pub FROM " + m_pub_current_circ;
            }
        }
		
		public string GetSpecSecNumber(int circ, string pub_prefix)
        {
            // Finds the special-section number for one circular and one publication prefix. The
            // trailing space lets callers append further conditions.
            return "SELECT pub_no FROM " + m_pub + " WHERE circ_no = " + circ + " AND pub_prefix = '" + EscapeSqlLiteral(pub_prefix) + "' ";
        }

        public string CurrentSpecSecGE06LNumber(int circ)
        {
            // Same query as GetSpecSecNumber with the prefix fixed to GE06L.
            return "SELECT pub_no FROM " + m_pub + " WHERE circ_no = " + circ + " AND pub_prefix = 'GE06L' ";
        }

        public string QueryAdmAndCoordStatus(int terrakey)
        {
            // m_rrc_coord names the fmtv_coord table, so this returns one row per administration
            // with its coordination status for the notice.
            return "select  adm, coord_st from " + m_rrc_coord + " where terrakey = " + terrakey;
        }

        /////////////////////////////////////////////////////////////////////////
        /// FEATURE QUERIES	
        ////////////////////////////////////////////////////////////////////////
        /// 

        public string retrieveQueryOSCategories(string admin, string category)
        {
            // Counts other-service index rows by pattern. Both values are used as LIKE patterns,
            // so passing WildCard matches every category or administration. Quotes are escaped but
            // % and _ keep their pattern meaning.
            return "SELECT COUNT(t.counterID) FROM " + m_fxm_OS_index + " t WHERE t.category LIKE '" + EscapeSqlLiteral(category) + "' AND t.adm LIKE '" + EscapeSqlLiteral(admin) + "'";
        }

        public string retrieveQueryOSTerra(int terrakey)
        {
            string query = "";
            // Fetches the main fields of one other-service notice by terrakey. mod_type is listed
            // twice, so the result has two columns with that name.
            query += "select adm, adm_ref_id,d_adm_ntc, notice_typ,d_rcv, fragment, assgn_id,is_pub_req, ";
            query += "d_expiry, intent, mod_type, amend_type,  mod_type,target  from ";
            query += m_fxm_terra + " where terrakey = " + terrakey;
            return query;
        }

        /// <summary>
        /// Builds the web feature query. A null filter is replaced by terrakey = -1, which keeps
        /// the query from running without a restriction.
        /// </summary>
        public string retrieveQueryOSFeaturesForWeb(string filter)
        {
            string query = "";
            if (filter != null)
            {
                query = " WHERE " + filter;
            }
            else
            {// any case there should be no reason to run ti with no arguments. This is server side resctriction
                query = " WHERE t.terrakey = -1";
            }

            // The optional joins are chosen by searching the filter text. Any filter containing
            // "pub_part" adds the publication history as y, and any containing "REQUIRED" adds the
            // coordination table as x, so the filter can refer to those aliases.
            bool joinPubHist = filter != null && filter.Contains("pub_part");
            bool joinCoord = filter != null && filter.Contains("REQUIRED");

            string toReturn;
            // Each join closes one bracket, nested in the bracketed-join style. The two base joins
            // need "((" and each optional join adds one more. For example, a filter mentioning
            // both pub_part and REQUIRED gives "((((" and four closing brackets.
            string brackets = "((";
            if (joinPubHist)
                brackets += "(";
            if (joinCoord)
                brackets += "(";

            toReturn = "SELECT t.terrakey, t.assgn_id, t.d_rcv, t.adm, t.notice_typ, t.freq_assgn, g.site_name, g.ctry, g.radius, g.zone_id,  p.long_deg, p.long_ew, p.long_min, p.long_sec,  p.lat_deg, p.lat_ns, p.lat_min, p.lat_sec,  t.stn_cls,t.bdwdth_cde, t.emi_cls , t.op_hh_fr, t.op_hh_to, t.adm_ref_id, t.d_recog FROM "
                + brackets + m_fxm_terra + " t  LEFT JOIN  " + m_fxm_geo + " AS g ON t.geo_key = g.geo_key )  LEFT JOIN " + m_fxm_geo_pt + " AS p ON  t.geo_key = p.geo_key) ";
            if (joinPubHist)
                toReturn += "LEFT JOIN  " + m_fxm_pub_hist + " AS y ON t.terrakey = y.terrakey )";
            if (joinCoord)
                toReturn += "LEFT JOIN  " + m_fxm_coord + " AS x ON t.terrakey = x.terrakey )";
            toReturn += query;
            toReturn += " order by t.adm, t.assgn_id, t.terrakey";
            return toReturn;
        }

        public string retrieveQueryOSFeatures(string _fields, string _filter, bool prepareShpData)
        {
            string toReturn;
            string p = prepareShpData ? "(((" : "((";
            // _fields is followed directly by "FROM", so it must end with a space. With
            // prepareShpData one more opening bracket is emitted, and _filter then has to supply
            // the join that closes it. _filter is appended raw, including any WHERE.
            toReturn = "SELECT " + _fields + "FROM " + p + m_fxm_terra +
            " t  LEFT JOIN  " + m_fxm_geo + " AS g ON t.geo_key = g.geo_key )  LEFT JOIN " + m_fxm_geo_pt + " AS p ON  t.geo_key = p.geo_key) ";
            toReturn += _filter;
            return toReturn;
        }

        public string GetOSRxTxAntGeoPt(string _fields, string _filter, bool isTx)
        {
            string toReturn;
            // isTx picks the transmitter or receiver table as x. The antenna is matched on both
            // terrakey and ant_key, and the geography is matched on the station's geo_key rather
            // than the notice's. The inner joins drop stations that lack an antenna or geography
            // row, while missing geo points still return with nulls. _fields must end with a
            // space.
            toReturn = "SELECT " + _fields + "FROM (((( " + m_fxm_terra + " AS t INNER JOIN " + (isTx ? m_fxm_tx : m_fxm_rx) + " AS x ON t.terrakey = x.terrakey ) INNER JOIN " + m_fxm_ant + " AS a ON x.terrakey = a.terrakey AND x.ant_key = a.ant_key )" +
            " INNER JOIN " + m_fxm_geo + " AS g ON x.geo_key = g.geo_key )  LEFT JOIN " + m_fxm_geo_pt + " AS p ON  x.geo_key = p.geo_key) ";
            toReturn += _filter;
            toReturn += " ORDER BY t.terrakey, x.ant_key, g.geo_key, p.geo_pt";
            return toReturn;
        }

        public string GetOSRxTxAntGeoPtG13Rx(string _fields, int terrakey)
        {
            string toReturn;
            // For G13 notices the antenna rows are joined on terrakey alone and kept only when
            // tx_rx is RX, and the geography is taken from the notice's own geo_key. Rows are
            // ordered so the points of each antenna and geometry come together.
            toReturn = "SELECT " + _fields +
                   "FROM ((( " + m_fxm_terra + " AS t INNER JOIN " + m_fxm_ant + " AS a ON t.terrakey = a.terrakey) INNER JOIN " + m_fxm_geo + " AS g ON t.geo_key = g.geo_key )  LEFT JOIN " + m_fxm_geo_pt + " AS p ON  t.geo_key = p.geo_key) WHERE a.tx_rx = 'RX' and t.terrakey = " + terrakey;
            toReturn += " ORDER BY t.terrakey, a.ant_key, g.geo_key, p.geo_pt";
            return toReturn;
        }

        /////////////////////////////////////////////////////////////////////////
        /// ANALOGUE FEATURE QUERIES	
        ////////////////////////////////////////////////////////////////////////
        /// 
        public string retrieveQueryAnalogFeatures(string _fields, string _filter)
        {
            // Passes null for the two extra arguments of the four-argument overload and returns
            // its result.
            return retrieveQueryAnalogFeatures(_fields, _filter, null, null);
        }
    }
}
