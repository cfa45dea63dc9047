/*
 * Exports radio-assignment records, and optionally allotment, remark and result records, from the
 * current database into an Access file at mdb by way of text files written to dir. It first lists
 * the destination table names and reads their specs from mdb. It then builds the record filter and
 * a key set that restricts every child table, as session temporary tables on Ingres or inline
 * subqueries elsewhere. Next it maps each destination table to one or more SELECT statements and
 * writes each table's rows to its own text file, with remarks dumped afterwards by dedicated
 * routines. Any temporary tables are dropped and the transaction committed in a finally block.
 * Only then are the written files imported into mdb, and an import failure raises an exception
 * carrying the import log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using brivodex.br.ge06;
using brivodex.br.ge06.utils;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// The three flags isArt5, isArt4AndArt5 and neither select which record families are
        /// exported; includeAnalog, includeResults, includeRmks and include_C7_F7 widen the
        /// selection within that mode, and adm, when not null, narrows it to one administration.
        /// </summary>
        public override void ExportMDBForDigitalBackwardCompatible(string dir, string mdb, string adm, bool isArt5, bool isArt4AndArt5, bool includeAnalog, bool includeResults, bool includeRmks, bool include_C7_F7)
        {
            // This equals isArt4AndArt5 || !isArt5, the same test that guards the rrc_* tables.
            // Example: isArt5 = true and isArt4AndArt5 = false give includeAllot = false, so no
            // allotment keys, temporary tables, allotment rows or rrc_* allotment queries are
            // produced.
            bool includeAllot = (isArt5) ? isArt4AndArt5 : true;
            // genId is passed to both spec discovery and each Txt2db2 writer, so the discovered
            // specs and the written files use the same setting.
            bool genId = true;
            // With this set to false, sqlNull is the literal NULL and the additional-spec
            // preparation before the import is skipped, so listadditional stays null.
            bool spaceInsteadOfNull = false;
            
            // sqlNull fills the text columns that allotments and contours have no source for; with
            // spaceInsteadOfNull set it would become a quoted single space instead.
            string sqlNull = (spaceInsteadOfNull) ? "' '" : "NULL";
            new sqlQuery(false, false, "");
            List<string> assgn_tabs = new List<string>();
            // The table names collected here are passed to spec discovery; the list can hold more
            // names than get written, because only tables that get a query end up in writtenSpecs.
            List<string> assgn_views = new List<string>();
            assgn_views.Add("circ");
            assgn_views.Add("fmtv_ant_diag");
            assgn_views.Add("fmtv_ant_hgt");
            assgn_views.Add("fmtv_coord");
            assgn_views.Add("fmtv_fdg");
            assgn_views.Add("fmtv_fdg_act");
            assgn_views.Add("fmtv_fdg_ref");
            assgn_views.Add("fmtv_op_prd");
            assgn_views.Add("fmtv_pub_hist");
            assgn_views.Add("fmtv_rmks");
            assgn_views.Add("fmtv_status");
            assgn_views.Add("fmtv_terra");
            // Result tables are listed only when the source has them and the caller asks for them;
            // the same double test guards their queries further down.
            if (HasResultsTables)
            {
                if (includeResults)
                {
                    assgn_views.Add("ge06_adm_affected_broad");
                    assgn_views.Add("ge06_adm_in_1000");
                    assgn_views.Add("ge06_affected_os");
                    assgn_views.Add("ge06_conformity_calc_pt");
                    assgn_views.Add("ge06_conformity_potentially_affected_os");
                    assgn_views.Add("ge06_fs_contour");
                    assgn_views.Add("ge06_fs_contour_pt");
                    assgn_views.Add("ge06_geom_contour");
                    assgn_views.Add("ge06_geom_contour_pt");
                    assgn_views.Add("ge06_notice_group");
                    assgn_views.Add("ge06_ref_pt");
                }
            }
            assgn_views.Add("pub");
            assgn_views.Add("pub_current_circ");
            assgn_views.Add("pub_totals");
            // The rrc_* tables go with the Art4AndArt5 and non-Art5 modes, which is exactly when
            // includeAllot is true.
            if (isArt4AndArt5 || !isArt5)
            {
                assgn_views.Add("rrc_allotment");
                assgn_views.Add("rrc_aux_border_contour");
                assgn_views.Add("rrc_aux_border_contour_pt");
                assgn_views.Add("rrc_contour");
                assgn_views.Add("rrc_contour_pt");
                assgn_views.Add("rrc_rmks");
                assgn_views.Add("rrc_sub_area");
            }
            // fmtv_target is listed in the two Art5 modes, the same condition under which its
            // query and the fdg queries are built.
            if (isArt4AndArt5 || isArt5)
            {
                assgn_views.Add("fmtv_target");
            }

            assgn_views.Add("rrc_aux_contour_shape");

            // Specs are discovered through a retriever opened on the destination file, and they
            // are looked up by the names in assgn_views.
            IDataRetriever msAccessDataRetriever = new msAccessDataRetriever(mdb);
            Dictionary<string, Txt2dbSpec2> specs = Txt2db2.DiscoverSpecs(msAccessDataRetriever, assgn_views, genId);
            // datacoll maps each destination table to the SELECT statements whose rows are written
            // to that table's one text file. writtenSpecs receives the spec of each table once its
            // file has been written.
            Dictionary<string, ITxt2dbSpec2> writtenSpecs = new Dictionary<string, ITxt2dbSpec2>();
            Dictionary<string, List<string>> datacoll = new Dictionary<string, List<string>>();

            // Single quotes are doubled so the value can sit inside a SQL string literal; for
            // example O'X becomes O''X.
            string admSql = (adm == null) ? null : adm.Replace("'", "''");
            // With adm null all adm filters are empty and every administration is exported.
            // filter_adm starts with where for queries that have none, and and_filter_adm starts
            // with and for queries that already have one.
            string filter_adm = (adm == null) ? "" : " where t.adm = '" + admSql + "'";
            string filter_adm_terra = "";
            string and_filter_adm = (adm == null) ? "" : " and t.adm = '" + admSql + "'";

            // filter_adm_terra begins with and because it is appended after extraWhereOnTerra,
            // which already holds the WHERE clause.
            if (adm != null)
            {
                if (!include_C7_F7)
                {
                    filter_adm_terra = " and t.adm = '" + admSql + "'";
                }
                else
                {
                    // With include_C7_F7 set, GE06D records whose tran_sys is C7 or F7 are kept
                    // for every administration as well as adm's own records. Example: adm = 'F'
                    // keeps all F records plus GE06D C7/F7 records of any adm. The outer brackets
                    // keep the OR inside one and-term.
                    filter_adm_terra = " and (t.adm = '" + admSql + "' OR (t.fragment = 'GE06D' and (t.tran_sys = 'C7' OR t.tran_sys = 'F7'))) ";
                }
            }

            // These three hold the text placed after FROM or JOIN to restrict child tables: a
            // session temporary table name on Ingres or a parenthesised subquery elsewhere. They
            // stay null when includeAllot is false, and in that case no allotment query uses them.
            string terraAssInSession = null;
            string terraAllotInSession = null;
            string terraAllotTargetsInSession = null;

            string extraWhereOnTerra = null;
              // A record passes when freq_min and freq_max lie entirely inside one of the two
              // windows and it is a GB1 notice, a BT station whose tran_sys is outside the listed
              // set (B1 and D1 only with an emission class starting with X), or a BC station whose
              // ref_plan_cfg starts with RPC.
              string FILTER_BANDA5 =   
     "     ((t.freq_min >= 174 AND t.freq_max <= 230) OR  (t.freq_min >= 470 AND t.freq_max <= 862)) and      " +
    "( t.notice_typ = 'GB1' OR        (         t.stn_cls = 'BT' AND          t.tran_sys NOT IN ('B', 'D', 'G', 'H', 'I', 'K', 'K1', 'L', 'M', 'T1') AND          (t.tran_sys NOT IN ('B1', 'D1') OR t.emi_cls Like 'X%')       ) OR        (t.stn_cls = 'BC' AND t.ref_plan_cfg Like 'RPC%')) ";

 	        // This is the opposite selection: non-GB1 BT stations whose tran_sys is in the listed
 	        // set, or B1/D1 with an emission class starting with C. It tests freq_assgn rather
 	        // than the freq_min/freq_max span, and its first window starts at 173.5 instead of
 	        // 174.
 	        string FILTER_BANDA5_ANALOG = " (t.notice_typ <> 'GB1')   AND        (t.stn_cls = 'BT')  AND        (t.tran_sys IN ('B', 'D', 'G', 'H', 'I', 'K', 'K1', 'L', 'M', 'T1') OR  (t.tran_sys IN ('B1', 'D1') and t.emi_cls Like 'C%'))  AND       (( t.freq_assgn >=  173.5 AND t.freq_assgn <= 230) OR  ( t.freq_assgn >=  470 AND t.freq_assgn <= 862))";



             // extraWhereOnTerra starts with the " t" alias and the WHERE keyword, so
             // filter_adm_terra must begin with " and". Wherever there is a top-level OR it is
             // bracketed as a whole, so the appended adm condition applies to every OR term.
             if (includeAnalog)
             {
                 // Art4AndArt5 keeps the NTFD_RR records that pass either band filter, the region
                 // '1' or IRN test and the long_dec range of -40 to 170, plus all GE06D and GE06A
                 // records.
                 if (isArt4AndArt5)
                 {
                     extraWhereOnTerra = " t where ((t.fragment = 'NTFD_RR' and  (   (" + FILTER_BANDA5 + "   ) or " +
                                                   "  (" + FILTER_BANDA5_ANALOG + "   ) ) and  (t.region = '1'  OR t.adm = 'IRN' ) and " +
                                                    " (t.long_dec >= -40.0 and t.long_dec <= 170.0) " +
                                                     " ) or t.fragment = 'GE06D' or t.fragment = 'GE06A')";
                 }
                 else if (isArt5)
                 {
                     // Art5 alone keeps only NTFD_RR records under the same band, region and
                     // longitude tests, with no GE06 fragments.
                     extraWhereOnTerra = " t where t.fragment = 'NTFD_RR' and  (   (" + FILTER_BANDA5 + "   ) or " +
                                                 "  (" + FILTER_BANDA5_ANALOG + "   ) ) and  (t.region = '1'  OR t.adm = 'IRN' ) and " +
                                                 " (t.long_dec >= -40.0 and t.long_dec <= 170.0) ";
                 }
                 else
                 {
                     // With neither article flag only GE06 fragments are kept; GE06A is included
                     // here because includeAnalog is set.
                     extraWhereOnTerra = " t where (t.fragment = 'GE06D' or t.fragment = 'GE06A')";
                 }
             }
             else
             {
                 if (isArt4AndArt5)
                 {
                     // Without analog records only FILTER_BANDA5 applies, and GE06A is left out in
                     // every mode.
                     extraWhereOnTerra = " t where ((t.fragment = 'NTFD_RR' and (" + FILTER_BANDA5 + ")  and  " +
                                                    "(t.region = '1'  OR t.adm = 'IRN' ) and  (t.long_dec >= -40.0 and t.long_dec <= 170.0)) or " +
                                                 " t.fragment = 'GE06D') ";
                 }
                 else if (isArt5)
                 {
                     extraWhereOnTerra = " t where t.fragment = 'NTFD_RR' and (" + FILTER_BANDA5 + " ) and  " +
                                                    "(t.region = '1'  OR t.adm = 'IRN' ) and  (t.long_dec >= -40.0 and t.long_dec <= 170.0) ";
                 }
                 else
                 {
                     extraWhereOnTerra = " t where t.fragment = 'GE06D' ";
                 }     
             }
         
            // On Ingres the key sets are stored once in session temporary tables that every later
            // join reads; on other databases the same select is embedded as a subquery in each
            // join.
            if (m_sqlQuery.m_isIngres)
            {


                // The transaction opened here is what the finally block checks through
                // HasTransaction before dropping these tables and committing. on commit preserve
                // rows keeps the stored keys available until then.
                m_dataRetriever.StartTransaction();
                // The key set uses exactly the filter of the fmtv_terra query below, so the child
                // tables receive rows only for the exported assignments.
                m_dataRetriever.Execute("declare global temporary table session.assgntks as (select t.terrakey from " + m_sqlQuery.m_rrc_fmtv_terra + extraWhereOnTerra + filter_adm_terra + ") on commit preserve rows with norecovery");
                terraAssInSession = "session.assgntks";
                if (includeAllot)
                {
                    if (adm != null)
                    {
                        // A separate allotment key table is needed only with an adm filter.
                        // Without one every allotment qualifies, so the allotment terra table
                        // itself serves as the key source.
                        m_dataRetriever.Execute("declare global temporary table session.allottks as (select t.terrakey from " + m_sqlQuery.m_ge06_allot_terra + " t " + filter_adm + ") on commit preserve rows with norecovery");
                        terraAllotInSession = "session.allottks";
                    }
                    else
                    {
                        terraAllotInSession = m_sqlQuery.m_ge06_allot_terra;
                    }
                    // Only target rows whose action is MODIFY are kept, and the action column name
                    // is wrapped in the retriever's delimiters. This table is declared whether or
                    // not adm is set, because the allotment fmtv_terra query left-joins it in both
                    // cases.
                    m_dataRetriever.Execute("declare global temporary table session.allottargets as (select * from " + m_sqlQuery.m_ge06_allot_target + " where " + m_dataRetriever.GetDelimiterOpening() + "action" + m_dataRetriever.GetDelimiterClosing() + " = 'MODIFY') on commit preserve rows with norecovery");
                    terraAllotTargetsInSession = "session.allottargets";



                }
            }
            else
            {
                // The parentheses let the subquery stand wherever a table name would, so the join
                // text below works the same in both database branches.
                terraAssInSession = "(select t.terrakey from " + m_sqlQuery.m_rrc_fmtv_terra + extraWhereOnTerra + filter_adm_terra + ")";
                if (includeAllot)
                {
                    if (adm != null)
                    {
                        terraAllotInSession = "(select t.terrakey from " + m_sqlQuery.m_ge06_allot_terra + " t " + filter_adm + ")";
                    }
                    else
                    {
                        terraAllotInSession = m_sqlQuery.m_ge06_allot_terra;
                    }
                    terraAllotTargetsInSession = " (select * from " + m_sqlQuery.m_ge06_allot_target + " where " + m_dataRetriever.GetDelimiterOpening() + "action" + m_dataRetriever.GetDelimiterClosing() + " = 'MODIFY') ";
                }
            }

            try
            {
                // Each block below starts a new list, sets key to the destination table and adds
                // the list to datacoll. Using a key twice would make Dictionary.Add throw
                // ArgumentException.
                string key = "fmtv_terra";
                assgn_tabs = new List<string>();
                assgn_tabs.Add(
                    " select t.terrakey, t.intent, t.mod_type, t.fragment, t.assgn_id, t.adm_ref_id, " +
                    " t.plan_adm_ref_id, " +
                    " t.notice_typ, " +
                    " t.adm, t.ctry, t.call_sign, t.stn_id, " +
                    " t.addr_code, t.op_agcy, " +
                    " t.d_adm_ntc, t.d_inuse, t.d_rcv, t.d_expiry, t.prov, t.region, t.freq_assgn, t.freq_vcarr, " +
                    " t.freq_scarr, t.tv_chan, t.freq_stabl, t.oset_v_12, t.oset_v_khz, t.oset_s_12, t.oset_s_khz, " +
                    " t.offset_khz, t.stn_cls, t.tran_sys, t.color, t.emi_cls, t.bdwdth, t.hgt_agl, t.eff_hgtmax, " +
                    " t.erp_dbw, t.erp_kw, t.erp_h_dbw, t.erp_h_kw, t.erp_v_dbw, t.erp_v_kw, t.erp_beam_tilt_dbw, " +
                    " t.beam_tilt_angle, t.polar, t.ant_dir, t.azm_max_e, t.pwr_ratio, t.site_name, t.long_deg, " +
                    " t.long_ew, t.long_min, t.long_sec, t.lat_deg, t.lat_ns, t.lat_min, t.lat_sec, t.long_dec, " +
                    " t.lat_dec, t.long_rdn, t.lat_rdn, t.site_alt, t.eu_ref, t.eu, t.fdg_observ, t.d_recog, " +
                    " t.src_notice, t.d_updated, t.src_update, t.stage, t.amend_type, t.is_notice, t.is_public, " +
                    " t.is_resub, t.is_digital, t.is_pub_req, t.d_pub_req, t.target, t.plan_entry, t.assgn_code, " +
                    " t.are_rmk_conds_met, t.has_signed_commitment, t.sfn_id, t.assoc_allot_id, t.assoc_allot_sfn_id, " +
                    " t.spect_mask, t.rx_mode, t.ref_plan_cfg, t.freq_block, t.pwr_dens, t.pwr_dens_reference, " +
                    " t.freq_min, t.freq_max " +
                    " from " + m_sqlQuery.m_rrc_fmtv_terra + extraWhereOnTerra + filter_adm_terra);
                if (includeAllot)
                {
                    // This repeats the assignment column list in the same order, so allotment rows
                    // go into the same fmtv_terra file. Columns that allotments lack are NULL,
                    // sqlNull or fixed values such as NORMAL and TRUE. The left join keeps
                    // allotments that have no MODIFY target, which get a null target.
                    assgn_tabs.Add(
                        " select t.terrakey, t.intent, t.mod_type, t.fragment, t.assgn_id, t.adm_ref_id, " +
                        sqlNull + " as plan_adm_ref_id, t.notice_typ, t.adm, t.ctry, " +
                        sqlNull + " as call_sign, " + sqlNull +
                        " as stn_id, " + sqlNull + " as addr_code, " + sqlNull +
                        " as op_agcy, NULL as d_adm_ntc, NULL as d_inuse, t.d_rcv, t.d_expiry, t.prov, t.region, " +
                        " t.freq_assgn, NULL as freq_vcarr, NULL as freq_scarr, t.tv_chan, 'NORMAL' as freq_stabl, " +
                        " NULL as oset_v_12, NULL as oset_v_khz, NULL as oset_s_12, NULL as oset_s_khz, " +
                        " t.offset_khz, t.stn_cls, " + sqlNull +
                        " as tran_sys, " + sqlNull + " as color, " + sqlNull +
                        " as emi_cls, " +
                        " t.bdwdth, NULL as hgt_agl, NULL as eff_hgtmax, " +
                        " NULL as erp_dbw, NULL as erp_kw, NULL as erp_h_dbw, NULL as erp_h_kw, NULL as erp_v_dbw, " +
                        " NULL as erp_v_kw, NULL as erp_beam_tilt_dbw, NULL as beam_tilt_angle, t.polar, " + sqlNull +
                        " as ant_dir, NULL as azm_max_e, NULL as pwr_ratio, " + sqlNull +
                        " as site_name, NULL as long_deg, " + sqlNull +
                        " as long_ew, NULL as long_min, NULL as long_sec, NULL as lat_deg, " + sqlNull +
                        " as lat_ns, NULL as lat_min, NULL as lat_sec, NULL as long_dec, NULL as lat_dec, " +
                        " NULL as long_rdn, NULL as lat_rdn, NULL as site_alt, NULL as eu_ref, NULL as eu, " + sqlNull +
                        " as fdg_observ, t.d_recog, t.src_notice, t.d_updated, t.src_update, t.stage, t.amend_type, " +
                        " t.is_notice, t.is_public, 'FALSE' as is_resub, 'TRUE' as is_digital, t.is_pub_req, " +
                        " t.d_pub_req, tt.target, t.plan_entry, " + sqlNull +
                        " as assgn_code, 'FALSE' as are_rmk_conds_met, 'FALSE' as has_signed_commitment, t.sfn_id, " +
                        sqlNull + " as assoc_allot_id, " + sqlNull +
                        " as assoc_allot_sfn_id, t.spect_mask, " + sqlNull +
                        " as rx_mode, t.ref_plan_cfg, t.freq_block, NULL as pwr_dens, " + sqlNull +
                        " as pwr_dens_reference, t.freq_min , t.freq_max " +
                        " from " + m_sqlQuery.m_ge06_allot_terra + " t left join " + terraAllotTargetsInSession + " tt on t.terrakey = tt.terrakey " + filter_adm);
                }
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "fmtv_status";
                // Inner-joining the key set limits status rows to the exported assignments.
                assgn_tabs.Add("select t.terrakey, t.status_typ, t.status, t.d_status_eff " +
                    " from " + m_sqlQuery.m_fmtv_status + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                if (includeAllot)
                {
                    if (adm != null)
                    {
                        assgn_tabs.Add("select t.terrakey, t.status_typ, t.status, t.d_status_eff " +
                        " from " + m_sqlQuery.m_ge06_allot_status + " t inner join " + terraAllotInSession + " s on t.terrakey = s.terrakey");
                    }
                    else
                    {
                        // Without adm the whole allotment status table is exported without a join,
                        // since every allotment is in scope; the coord and pub_hist blocks below
                        // follow the same pattern.
                        assgn_tabs.Add("select terrakey, status_typ, status, d_status_eff from " + m_sqlQuery.m_ge06_allot_status);
                    }
                }
                datacoll.Add(key, assgn_tabs);
                
                
                // The fdg, operating-period and target tables are exported only in the two Art5
                // modes, and only for assignments.
                if (isArt5 || isArt4AndArt5)
                {
                    assgn_tabs = new List<string>();
                    key = "fmtv_fdg_act";
                    assgn_tabs.Add("select t.terrakey, t.fdg_act, t.d_fdg_act from " + m_sqlQuery.m_rrc_fmtv_fdg_act + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "fmtv_fdg_ref";
                    assgn_tabs.Add("select t.terrakey, t.fdg_ref from " + m_sqlQuery.m_rrc_fmtv_fdg_ref + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "fmtv_fdg";
                    assgn_tabs.Add("select t.terrakey, t.fdg_type, t.fdg_status, t.is_favorbl, t.d_updated, t.src_fdg from " + m_sqlQuery.m_rrc_fmtv_fdg + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "fmtv_op_prd";
                    assgn_tabs.Add("select t.terrakey, t.op_hh_fr, t.op_hh_to from " + m_sqlQuery.m_rrc_op_prd + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "fmtv_target";
                    assgn_tabs.Add("select t.terrakey, t.target, t.action from " + m_sqlQuery.m_fmtv_target + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                    datacoll.Add(key, assgn_tabs);
                }
                assgn_tabs = new List<string>();
                key = "fmtv_coord";
                assgn_tabs.Add("select t.terrakey, t.adm, t.coord_prov, t.coord_st, t.src_status, t.d_coord_st, " +
                    " t.decl_affct from " + m_sqlQuery.m_fmtv_coord + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                if (includeAllot)
                {
                    if (adm != null)
                    {
                        assgn_tabs.Add("select t.terrakey, t.adm, t.coord_prov, t.coord_st, t.src_status, t.d_coord_st, " +
                        " t.decl_affct  from " + m_sqlQuery.m_ge06_allot_coord + " t inner join " + terraAllotInSession + " s on t.terrakey = s.terrakey");
                    }
                    else
                    {
                        assgn_tabs.Add("select terrakey, adm, coord_prov, coord_st, src_status, d_coord_st, decl_affct from " + m_sqlQuery.m_ge06_allot_coord);
                    }
                }
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "fmtv_pub_hist";
                assgn_tabs.Add("select t.terrakey, t.pub_no, t.pub_prefix, t.pub_part, " +
                    " t.addendum, t.corrigendum from " + m_sqlQuery.m_fmtv_pub_hist + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                if (includeAllot)
                {
                    if (adm != null)
                    {
                        assgn_tabs.Add("select t.terrakey, t.pub_no, t.pub_prefix, t.pub_part, " +
                        " t.addendum, t.corrigendum from " + m_sqlQuery.m_ge06_allot_pub_hist + " t inner join " + terraAllotInSession + " s on t.terrakey = s.terrakey");
                    }
                    else
                    {
                        assgn_tabs.Add("select terrakey, pub_no, pub_prefix, pub_part,  " +
                        " addendum, corrigendum  from " + m_sqlQuery.m_ge06_allot_pub_hist);
                    }
                }
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "fmtv_ant_diag";
                // Antenna diagram and height rows exist only for assignments, so no allotment
                // query is added here.
                assgn_tabs.Add("select t.terrakey, t.azm, t.polar, t.attn from " + m_sqlQuery.m_fmtv_ant_diag + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "fmtv_ant_hgt";
                assgn_tabs.Add("select t.terrakey, t.azm, t.eff_hgt from " + m_sqlQuery.m_fmtv_ant_hgt + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey");
                datacoll.Add(key, assgn_tabs);
                if (includeAllot)
                {
                    assgn_tabs = new List<string>();
                    key = "rrc_allotment";
                    string criteriaNull = "";
                    // Ingres and SQL Server use CASE, while the remaining path uses Access iif.
                    // nb_sub_areas is NULL when the sub area has a non-empty geo_area and
                    // otherwise is the row count of the group. Example: an allotment tied to three
                    // sub areas without geo_area gives a group with nb_sub_areas = 3.
                    if (m_sqlQuery.m_isIngres || m_sqlQuery.m_isSqlServ)
                    {
                        criteriaNull = "CASE WHEN sa.geo_area is not null and sa.geo_area <>''  THEN NULL ELSE count(*) END as nb_sub_areas";
                    }
                    else
                    {
                        criteriaNull = "iif(sa.geo_area is not null and sa.geo_area <>'', NULL, count(*)) as nb_sub_areas";
                    }

                    // allotkey repeats terrakey under a second column name. Grouping on geo_area
                    // gives one row per allotment for each distinct geo_area value.
                    assgn_tabs.Add("select t.terrakey, t.terrakey as allotkey, t.allot_name, sa.geo_area, "
                        + criteriaNull + ", t.typ_ref_netwk from (" + m_sqlQuery.m_ge06_allot_terra + " t inner join "
                        + m_sqlQuery.m_ge06_allot_sub_area_xref + " sax on t.terrakey = sax.terrakey)  inner join "
                        + m_sqlQuery.m_ge06_sub_area + " sa on sa.ge06_sub_area_key = sax.ge06_sub_area_key " + filter_adm
                        + " group by t.terrakey, t.allot_name, sa.geo_area, t.typ_ref_netwk");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_sub_area";
                    // Here alias t is the sub-area adm table, so filter_adm restricts the
                    // allotment-to-sub-area links by the sub area's administration.
                    assgn_tabs.Add("select sax.terrakey as allotkey, sax.ge06_sub_area_key as contourkey  from " + m_sqlQuery.m_ge06_allot_sub_area_xref + " sax inner join " +
                       m_sqlQuery.m_ge06_sub_area_adm + " t on t.ge06_sub_area_key = sax.ge06_sub_area_key " + filter_adm);
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_contour";
                    // nb_test_pts counts the points joined to each sub area; for example, a sub
                    // area with 12 points gives 12. Remarks, d_recog and intent have no source and
                    // are left empty.
                    assgn_tabs.Add("select t.ge06_sub_area_key as contourkey, t.contour_id, t.adm, t.ctry, count(*) as nb_test_pts, "
                        + sqlNull + " as remarks, NULL as d_recog, t.d_updated, "
                        + sqlNull + " as intent  from " + m_sqlQuery.m_ge06_sub_area_adm + " t inner join " +
                        m_sqlQuery.m_ge06_sub_area_pt + " pt on t.ge06_sub_area_key = pt.ge06_sub_area_key " + filter_adm +
                        " group by t.ge06_sub_area_key, t.contour_id, t.adm, t.ctry, t.d_updated");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_contour_pt";
                    assgn_tabs.Add("select pt.ge06_sub_area_key as contourkey, pt.geo_pt as test_pt, pt.long_deg, " +
                        " pt.long_min, pt.long_sec, pt.long_ew, pt.lat_deg, pt.lat_min, pt.lat_sec, pt.lat_ns from " +
                        m_sqlQuery.m_ge06_sub_area_pt + " pt inner join " +
                        m_sqlQuery.m_ge06_sub_area_adm + " t on t.ge06_sub_area_key = pt.ge06_sub_area_key " + filter_adm);
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_aux_border_contour";
                    // Only sub areas with a non-empty geo_area become auxiliary border contours,
                    // each with contour_id -1. and_filter_adm is used because this query already
                    // has a where clause.
                    assgn_tabs.Add("select sa.ge06_sub_area_key as contourkey, -1 as contour_id, t.adm, t.ctry, count(*) as nb_test_pts, "
                        + sqlNull + " as remarks  from ((" +
                        m_sqlQuery.m_ge06_sub_area + " sa inner join " +
                        m_sqlQuery.m_ge06_sub_area_pt + " pt on sa.ge06_sub_area_key = pt.ge06_sub_area_key) inner join " +
                        m_sqlQuery.m_ge06_allot_sub_area_xref + " sax on sa.ge06_sub_area_key = sax.ge06_sub_area_key) inner join " +
                        m_sqlQuery.m_ge06_allot_terra + " t on t.terrakey = sax.terrakey where sa.geo_area <> ''" +
                        " and  sa.geo_area is not null " + and_filter_adm + " group by sa.ge06_sub_area_key, t.adm, t.ctry");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_aux_border_contour_pt";
                    // Points are taken for every sub area with a non-empty geo_area, and no adm
                    // filter is applied to them.
                    assgn_tabs.Add("select pt.ge06_sub_area_key as contourkey, pt.geo_pt as test_pt, pt.long_deg, " +
                        " pt.long_min, pt.long_sec, pt.long_ew, pt.lat_deg, pt.lat_min, pt.lat_sec, pt.lat_ns from " +
                        m_sqlQuery.m_ge06_sub_area_pt + " pt inner join " +
                        m_sqlQuery.m_ge06_sub_area + " sa on pt.ge06_sub_area_key = sa.ge06_sub_area_key " +
                        " where sa.geo_area <> '' and sa.geo_area is not null");
                    datacoll.Add(key, assgn_tabs);
                    assgn_tabs = new List<string>();
                    key = "rrc_aux_contour_shape";
                    // The bounding values of each sub area are exported per allotment through the
                    // cross-reference table.
                    assgn_tabs.Add("select t.terrakey, sa.ge06_sub_area_key as contourkey, sa.long_min_rdn, sa.long_max_rdn, sa.lat_min_rdn, sa.lat_max_rdn from (" +
                        m_sqlQuery.m_ge06_sub_area + " sa inner join " +
                        m_sqlQuery.m_ge06_allot_sub_area_xref + " sax on sa.ge06_sub_area_key = sax.ge06_sub_area_key) inner join " +
                        m_sqlQuery.m_ge06_allot_terra + " t on t.terrakey = sax.terrakey " + filter_adm);
                    datacoll.Add(key, assgn_tabs);
                }
                assgn_tabs = new List<string>();
                key = "circ";
                // Art5 alone exports every circular, the non-Art5 mode only circ_no >= 2585, and
                // Art4AndArt5 every circular through the else branch.
                if (!isArt4AndArt5)
                {
                    assgn_tabs.Add("select circ_no, d_pub, pub_status, src_update, d_updated " +
                        " from " + m_sqlQuery.m_circ + ((isArt5)?"":"  where circ_no >= 2585")) ;
                }
                else
                {
                    assgn_tabs.Add("select circ_no, d_pub, pub_status, src_update, d_updated " +
                        " from " + m_sqlQuery.m_circ);
                }
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "pub";
                // A single mode restricts publications to its prefix, NTFD_RR for Art5 and GE06
                // otherwise, while Art4AndArt5 exports all prefixes.
                if (!isArt4AndArt5)
                {
                    assgn_tabs.Add("select pub_no, pub_prefix, circ_no, addendum, corrigendum " +
                        " from " + m_sqlQuery.m_pub +
                        "  where pub_prefix = '" + ((isArt5) ? "NTFD_RR" : "GE06") + "' ");
                }
                else
                {
                    assgn_tabs.Add("select pub_no, pub_prefix, circ_no, addendum, corrigendum " +
                        " from " + m_sqlQuery.m_pub);
                }
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "pub_current_circ";
                // The current circular is exported unfiltered in every mode.
                assgn_tabs.Add("select circ_no, d_pub from " + m_sqlQuery.m_pub_current_circ);
                datacoll.Add(key, assgn_tabs);
                assgn_tabs = new List<string>();
                key = "pub_totals";
                // Only totals with a non-null no_publish are exported, restricted by prefix in the
                // same way as pub.
                if (!isArt4AndArt5)
                {
                    assgn_tabs.Add("select pub_no, pub_prefix, pub_part, no_publish, addendum, corrigendum from " +
                        m_sqlQuery.m_pub_totals +
                        "  where no_publish is not null and pub_prefix = '" + ((isArt5) ? "NTFD_RR" : "GE06") + "' ");
                }
                else
                {
                    assgn_tabs.Add("select pub_no, pub_prefix, pub_part, no_publish, addendum, corrigendum from " +
                        m_sqlQuery.m_pub_totals + " where no_publish is not null");
                }
                datacoll.Add(key, assgn_tabs);

                // where 0=1 yields no rows but still registers the table, so an empty file is
                // written and its spec enters writtenSpecs for the import. The remark rows
                // themselves are written later by the dump routine into fmtv_rmks.txt.
                if (includeRmks)
                {
                    assgn_tabs = new List<string>();
                    key = "fmtv_rmks";
                    assgn_tabs.Add("select * from " + m_sqlQuery.m_fmtv_rmks + " where 0=1");
                    datacoll.Add(key, assgn_tabs);
                }
                // rrc_rmks is registered the same way, and only under the condition that its dump
                // below also uses.
                if (includeRmks)
                {
                    if (isArt4AndArt5 || !isArt5)
                    {
                        assgn_tabs = new List<string>();
                        key = "rrc_rmks";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_fmtv_ge06_plan_rmks + " where 0=1");
                        datacoll.Add(key, assgn_tabs);
                    }
                }

                // The result tables are copied whole, with no adm or key filter.
                if (HasResultsTables)
                {
                    if (includeResults)
                    {
                        assgn_tabs = new List<string>();
                        key = "ge06_adm_affected_broad";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_adm_affected_broad);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_adm_in_1000";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_adm_in_1000);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_affected_os";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_affected_os);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_conformity_calc_pt";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_conformity_calc_pt);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_conformity_potentially_affected_os";
                        // On Ingres the table name comes from m_sqlQuery; the other path names
                        // ge06_conf_pot_affected_os directly.
                        if (m_sqlQuery.m_isIngres)
                        {
                            assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_conformity_potentially_affected_os);
                        }
                        else
                        {
                            assgn_tabs.Add("select * from ge06_conf_pot_affected_os");
                        }
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_fs_contour";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_fs_contour);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_fs_contour_pt";
                        assgn_tabs.Add("select * from " + m_sqlQuery.ge06_fs_contour_pt);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_geom_contour";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_geom_contour);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_geom_contour_pt";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_geom_contour_pt);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_notice_group";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_notice_group);
                        datacoll.Add(key, assgn_tabs);
                        assgn_tabs = new List<string>();
                        key = "ge06_ref_pt";
                        assgn_tabs.Add("select * from " + m_sqlQuery.m_ge06_ref_pt);
                        datacoll.Add(key, assgn_tabs);
                    }
                }
                // Every key in datacoll must also be in assgn_views, or the specs lookup throws
                // KeyNotFoundException. Each table gets its own text file in dir, and its spec is
                // collected into writtenSpecs so only tables that were actually written get imported.
                foreach (KeyValuePair<string, List<string>> pair in datacoll)
                {
                    // Each table gets its own writer, initialised before and de-initialised after
                    // its queries run. FillReaderConsumer runs the list's statements against the
                    // source and feeds the rows to the writer, so a table with two queries,
                    // assignments and allotments, ends up in one file.
                    Txt2db2 db = new Txt2db2(dir, specs[pair.Key], false, false, genId);
                    db.Init();
                    m_dataRetriever.FillReaderConsumer(db, pair.Value);
                    db.DeInit();
                    // A spec is recorded only after its file has been written, so if an earlier
                    // table throws, later tables are never recorded and the import below is not
                    // reached.
                    writtenSpecs.Add(pair.Key, specs[pair.Key]);
                }

                if (includeRmks)
                {
                    // The rows are ordered by terrakey, rmk_type and then rmk_code descending
                    // before the dump routine writes them. This call and the allotment call after
                    // it both target fmtv_rmks.txt in dir.
                    PrepareDataUtil.DumpFmtvRmksForBackwardCompatible(m_dataRetriever, "select t.terrakey, t.rmk_type, t.rmk_code, t.rmk_text from " + m_sqlQuery.m_fmtv_rmks + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey order by t.terrakey, t.rmk_type, t.rmk_code DESC", Path.Combine(dir, "fmtv_rmks.txt"));
                    if (includeAllot)
                    {
                        // Allotment remarks are restricted by terraAllotInSession, which is the
                        // full allotment table when adm is null.
                        PrepareDataUtil.DumpFmtvRmksForBackwardCompatible(m_dataRetriever, "select t.terrakey,t.rmk_type, t.rmk_code, t.rmk_text  from " + m_sqlQuery.m_ge06_allot_rmks + " t inner join " + terraAllotInSession + " s on t.terrakey = s.terrakey order by t.terrakey, t.rmk_type, t.rmk_code DESC", Path.Combine(dir, "fmtv_rmks.txt"));
                    }
                }
                if (includeRmks)
                {
                    if (isArt4AndArt5 || !isArt5)
                    {
                        // Plan remarks are ordered by terrakey, plan_rmk_type and adm, and both
                        // this call and the allotment call write to rrc_rmks.txt.
                        PrepareDataUtil.DumpRrcRmksForBackwardCompatible(m_dataRetriever, "select t.terrakey, t.plan_rmk_type, t.adm from " + m_sqlQuery.m_fmtv_ge06_plan_rmks + " t inner join " + terraAssInSession + " s on t.terrakey = s.terrakey order by t.terrakey, t.plan_rmk_type, t.adm ", Path.Combine(dir, "rrc_rmks.txt"));
                        if (includeAllot)
                        {
                            PrepareDataUtil.DumpRrcRmksForBackwardCompatible(m_dataRetriever, "select t.terrakey, t.plan_rmk_type, t.adm from " + m_sqlQuery.m_ge06_allot_plan_rmks + " t inner join " + terraAllotInSession + " s on t.terrakey = s.terrakey order by t.terrakey, t.plan_rmk_type, t.adm ", Path.Combine(dir, "rrc_rmks.txt"));
                        }
                    }
                }

            }
            finally
            {
                // A transaction exists only when the Ingres branch started one, so the drops and
                // the commit are skipped elsewhere. Running in finally ensures the temporary
                // tables are cleaned up even when an export step throws.
                if (m_dataRetriever.HasTransaction)
                {
                    
                    // Each drop has its own try so that one failure does not stop the rest.
                    // session.allottks is declared only when adm is set, so its drop can fail and
                    // is ignored.
                    try
                    {
                        m_dataRetriever.Execute("drop table session.assgntks");
                    }
                    catch (Exception)
                    {
                    }
                    if (includeAllot)
                    {
                        try
                        {
                            m_dataRetriever.Execute("drop table session.allottks");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            m_dataRetriever.Execute("drop table session.allottargets");
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The commit closes the transaction opened before the temporary tables were
                    // declared.
                    m_dataRetriever.CommitTransaction();
                }
            }

            // Only tables whose files were written are passed to the import.
            List<ITxt2dbSpec2> speclist = GenericUtils.GetGenericList<string, ITxt2dbSpec2>(writtenSpecs.Values);
            List<ITxt2dbSpec2Additional> listadditional = null;
            // This block runs only with spaceInsteadOfNull set; it gathers extra specs for each
            // written table from the files in dir.
            if (spaceInsteadOfNull)
            {
                listadditional = new List<ITxt2dbSpec2Additional>();
                Dictionary<string, List<ITxt2dbSpec2Additional>> xx = PrepareDataUtil.PrepareAdditionalSpecsForSpaceInsteadOfNull(dir, writtenSpecs);
                foreach (List<ITxt2dbSpec2Additional> dd in xx.Values)
                {
                    listadditional.AddRange(dd);
                }
            }
            
            StringBuilderStringBuilder importLog = new StringBuilderStringBuilder();
            // The import runs after the finally block, so on Ingres the transaction has already
            // been committed. A false result becomes an ApplicationException whose message is the
            // collected import log.
            if (!Txt2db2.SimpleImportFiles(mdb, speclist, importLog, false, RunTimeSettings.AppSetting.IsInternalPRILATRO, false, listadditional))
            {
                throw new System.ApplicationException(importLog.ToString());
            }
        }
    }
}
