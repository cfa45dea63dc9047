/*
 * Builds SQL statement text for station detail lookups keyed by terrakey and for feature searches
 * that can include or exclude stations by filters on publication-history rows; nothing here runs a
 * query, every method only returns text. The boolean fields isLFMF, isOS, m_isSqlServ and
 * m_isIngres choose the table family or the SQL form. The border queries come in a sequence: on
 * Ingres the PreQuery text declares session.t2_<terrakey>, the border query reads it and the
 * PostQuery text drops it. Other databases use an inline derived table instead, so they need no
 * pre or post step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace sqlQueryProvider
{
    public partial class sqlQuery
    {
        /// <summary>
        /// Builds the search with IN and NOT IN subqueries. With include "h.x=1", exclude "h.y=2"
        /// and _filter " WHERE t.a=1", the result is roughly SELECT f FROM T t WHERE t.terrakey IN
        /// (SELECT t.terrakey FROM (T t LEFT JOIN P AS h ON ...) WHERE t.a=1 AND h.x=1 ) AND
        /// t.terrakey NOT IN (same subquery ... WHERE t.a=1 AND h.y=2 ). When an include filter is
        /// given, _filter must open a WHERE clause, because " AND " is appended straight after it.
        /// </summary>
        public string retrieveQueryAnalogFeaturesIn(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude)
        {
            // The LF/MF tables replace the FM/TV ones when isLFMF is set, for both the station
            // table and the history table joined as h.
            string table_terrNames = isLFMF ? m_lfmf_terra : m_fmtv_terra;
            string pubhist_table = isLFMF ? m_lfmf_pub_hist : m_fmtv_pub_hist;

            bool doWeExcludeSpecSec = false;
            bool doWeIncludeSpecSec = false;
            int spec_num = 0;
            string newSpec = "";
            // A null or whitespace-only filter counts as absent. The include filter adds one LEFT
            // JOIN, and its closing ")" is balanced by one "(" in openBracket.
            if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
            {
                doWeIncludeSpecSec = true;
                spec_num++;
                newSpec = " LEFT JOIN " + pubhist_table + " AS h ON  t.terrakey = h.terrakey) ";
            }
            if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
            {
                doWeExcludeSpecSec = true;
            }
            // An exclude filter on its own is rejected because the exclusion subquery reuses
            // newSpec, and newSpec only holds the history join when an include filter is present.
            if (doWeExcludeSpecSec && (!doWeIncludeSpecSec))
            {
                throw new ApplicationException(" impossible ");
            }
            string openBracket = "";
            for (int k = 0; k < spec_num; k++)
            {
                openBracket += "(";
            }

            string _txt;

            // Without an include filter this is the whole query, with _filter appended directly to
            // the station table.
            _txt = "SELECT " + _fields + " FROM " + table_terrNames + " t  ";
            if (doWeIncludeSpecSec)
            {
                // Once the include filter is set, _filter and the include condition land inside
                // this subquery, so the outer query restricts rows only through the IN test.
                _txt = _txt + " WHERE t.terrakey IN (SELECT t.terrakey FROM " + openBracket + table_terrNames + " t  " + newSpec;
            }
            _txt = _txt + _filter;
            if (doWeIncludeSpecSec)
            {
                _txt = _txt + " AND " + specSecFilterInclude + " ) ";
            }
            if (doWeExcludeSpecSec)
            {
                // The NOT IN subquery repeats the same join and _filter with the exclude
                // condition. A station is kept only if some history row matches the include filter
                // and no history row matches the exclude filter.
                _txt = _txt + " AND t.terrakey NOT IN (SELECT t.terrakey FROM " + openBracket + table_terrNames + " t  " + newSpec;
                _txt = _txt + _filter;
                _txt = _txt + " AND " + specSecFilterExclude + " ) ";
            }

            return _txt;
        }

        /// <summary>
        /// On Ingres, when m_isSqlServ is false, this delegates to the IN form. Otherwise it joins
        /// the station table to a derived table of distinct terrakeys taken from history rows.
        /// Because it uses DISTINCT, each station appears once however many history rows match.
        /// </summary>
        public string retrieveQueryAnalogFeatures(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude)
        {
            if ((!m_isSqlServ) && m_isIngres)
            {
                return retrieveQueryAnalogFeaturesIn(_fields, _filter, specSecFilterInclude, specSecFilterExclude);
            }
            string table_terrNames = isLFMF ? m_lfmf_terra : m_fmtv_terra;
            string pubhist_table = isLFMF ? m_lfmf_pub_hist : m_fmtv_pub_hist;

            bool doWeIncludeSpecSec = false;
            int spec_num = 0;
            string newSpec = "";
            if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
            {
                doWeIncludeSpecSec = true;
                spec_num++;
                // The trailing ")" closes the single "(" put in front of the station table, since
                // spec_num is 1 here.
                newSpec = " INNER JOIN (SELECT DISTINCT terrakey FROM " + pubhist_table + " h WHERE " + specSecFilterInclude + ")  as h ON  t.terrakey = h.terrakey) ";
            }
            // The exclude branch replaces newSpec rather than adding a join, so spec_num and the
            // bracket count stay at 1.
            if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
            {
                if (!doWeIncludeSpecSec)
                {
                    throw new ApplicationException(" impossible ");
                }
                // specSecFilterInclude cannot be null here because of the throw just above. Every
                // "h." is rewritten to h1 or h2, so filters written against alias h fit the two
                // inner history scans.
                string specSecFilterIncludeH1 = specSecFilterInclude.Replace("h.", "h1.");
                string specSecFilterExcludeH2 = specSecFilterExclude.Replace("h.", "h2.");
                // This is an anti-join: hh1 holds keys that match the include filter, and hh2
                // holds keys that match the exclude filter. The LEFT JOIN with terrakey2 IS NULL
                // keeps only keys that are absent from hh2. For example, keys {1,2,3} minus {2}
                // leave {1,3}.
                newSpec = " INNER JOIN (SELECT terrakey1 FROM (SELECT DISTINCT terrakey as terrakey1 FROM " + pubhist_table +
                                 " h1 WHERE " + specSecFilterIncludeH1 + ") as hh1 " +
                                 "LEFT JOIN (SELECT DISTINCT terrakey as terrakey2 FROM " + pubhist_table +
                                 " h2 WHERE " + specSecFilterExcludeH2 + ") hh2 " +
                                 "ON  hh1.terrakey1 = hh2.terrakey2 " +
                                 "WHERE terrakey2  IS NULL )  as h ON  t.terrakey = h.terrakey1)  ";
            }
            string openBracket = "";
            for (int k = 0; k < spec_num; k++)
            {
                openBracket += "(";
            }

            // Here _filter follows the join with nothing appended after it, so it can be empty.
            string _txt = "SELECT " + _fields + " FROM " + openBracket + table_terrNames + " t  ";

            if (doWeIncludeSpecSec)
            {
                _txt += newSpec;
            }
            _txt += _filter;

            return _txt;
        }

        /// <summary>
        /// Reads one digital assignment row from the RRC FM/TV station table. The int key is
        /// concatenated straight into the text.
        /// </summary>
        public string retrieveQueryDigitalAssignmentDetails(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.adm, t.ctry, t.adm_ref_id, t.notice_typ, t.d_adm_ntc,  t.site_name, t.long_deg, t.long_min, t.long_sec, t.long_ew, t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns, t.hgt_agl, t.polar, t.erp_h_dbw, t.erp_v_dbw, t.ant_dir, t.site_alt, t.eff_hgtmax,t.tv_chan,t.freq_assgn, t.long_rdn, t.lat_rdn, t.intent,t.mod_type, t.amend_type, t.assgn_id, t.d_rcv, t.offset_khz, t.tran_sys, t.bdwdth, t.erp_beam_tilt_dbw, t.beam_tilt_angle, t.d_recog, t.fragment, t.is_notice, t.is_pub_req, t.target, t.assgn_code, t.plan_entry, t.rx_mode, t.ref_plan_cfg, t.sfn_id, t.assoc_allot_id, t.assoc_allot_sfn_id, t.spect_mask, t.freq_block, t.d_expiry, t.d_inuse, t.freq_stabl, t.color, t.mod_type, t.oset_v_khz, t.oset_v_12, t.oset_s_khz, t.oset_s_12, t.pwr_ratio, t.erp_dbw, t.are_rmk_conds_met, t.stn_cls, t.emi_cls, t.plan_adm_ref_id, t.is_resub FROM " + m_rrc_fmtv_terra + " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }

        public string retrieveQueryLfmfGain(int terrakey)
        {

            string _txt;
            // The order by operating period, then elevation, then azimuth keeps each period's gain
            // table contiguous and sorted.
            _txt = "SELECT  t.op_prd_cde, t.azm,t.elev,t.gain from " + m_lfmf_gain + " t where terrakey = " + terrakey + " order by t.op_prd_cde,elev,azm";
            return _txt;

        }
        public string retrieveQueryLfmfOperR13(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.op_prd_cde, t.pwr_kw,t.bdwdth,t.emi_cls,t.tran_sys,t.adj_ratio, t.ant_type,t.azm_max_e,  t.e_max,t.emrp_kw,t.hgt_agl,t.op_hh_to,t.op_hh_fr from " + m_lfmf_oper_r13 + " t where terrakey = " + terrakey;
            return _txt;

        }
        public string retrieveQueryLfmfOperR2(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.op_prd_cde, t.rj81_list,t.is_suspend, t.pwr_kw,t.bdwdth,t.emi_cls,t.tran_sys, t.ant_type, t.ptrn_type, t.e_rms,  t.q_fact,t.op_hh_to,t.op_hh_fr from " + m_lfmf_oper_r2 + " t where terrakey = " + terrakey;
            return _txt;

        }
        public string retrieveQueryLfmfAugmentations(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.op_prd_cde, t.aug_no, t.aug_azm,t.aug_span,t.aug_e from " + m_lfmf_augs + " t where terrakey = " + terrakey;
            return _txt;

        }
        public string retrieveQueryLfmfTowers(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.op_prd_cde, t.twr_no, t.fld_ratio,t.phase_diff,t.spacing, t.orient, t.hgt_elec, t.structure, t.tls_a, t.tls_b, t.tls_c, t.tls_d from " + m_lfmf_towers + " t where terrakey = " + terrakey;
            return _txt;

        }


        public string retrieveQueryLfmfDetails(int terrakey)
        {

            string _txt;
            // freq_assgn is multiplied by 1000 in the query and returned under its own column
            // name, so readers see the scaled value.
            _txt = "SELECT  t.adm, t.ctry, t.adm_ref_id, t.notice_typ, t.d_adm_ntc,  t.site_name, t.long_deg, t.long_min, t.long_sec, t.long_ew, t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns,t.freq_assgn*1000 as freq_assgn, t.long_rdn, t.lat_rdn, t.intent, t.amend_type, t.assgn_id, t.d_rcv, t.d_recog, t.fragment, t.is_notice,  t.target, t.d_inuse,t.addr_code, t.call_sign,t.stn_id,  t.op_agcy,t.prov,t.region,t.sync_net,t.gnd_cond,t.rj81_cls,t.noise_zn  FROM " + m_lfmf_terra + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryLfmfFdg(int terrakey)
        {

            string _txt;
            // Uses SELECT *, so the returned columns are whatever the table holds.
            _txt = "SELECT * FROM " + m_lfmf_fdg + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryLfmfPubHistWithDate(int terrakey)
        {

            string _txt;
            // The history row joins the publication on both number and prefix, and then the
            // circular by circ_no, to get d_pub. Both joins are LEFT, so history rows that lack a
            // publication or circular still appear, with null circ_no and d_pub. DISTINCT folds
            // duplicate results.
            _txt = " SELECT distinct g.circ_no, h.d_pub, t.pub_no,t.pub_prefix,t.pub_part  FROM (" + m_lfmf_pub_hist + " t " +
                " LEFT JOIN  " + m_pub + " AS g ON (t.pub_no = g.pub_no and t.pub_prefix = g.pub_prefix)) " +
                " LEFT JOIN  " + m_circ + " AS h ON (h.circ_no = g.circ_no) " +
                " where t.terrakey = " + terrakey;
            return _txt;
        }
        public string retrieveQueryLfmfCoord(int terrakey)
        {

            string _txt;
            _txt = "SELECT t.adm, t.coord_prov, t.coord_st, t.src_status, t.d_coord_st, t.decl_affct FROM " + m_lfmf_coord + " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }


        public string retrieveQueryPlanRemarks(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.remark_1,t.remark_2,t.remark_3  FROM " + m_rrc_rrc_rmks +
                " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }

        public string retrieveQueryPubHistWithDate(int terrakey)
        {


            // isOS switches to the FXM history table. The publication and circular joins are the
            // same as in the LF/MF version.
            string pubtable = isOS ? m_fxm_pub_hist : m_fmtv_pub_hist;
            string _txt;
            _txt = " SELECT g.circ_no, h.d_pub, t.pub_no,t.pub_prefix,t.pub_part,t.addendum,t.corrigendum  FROM (" + pubtable + " t " +
                " LEFT JOIN  " + m_pub + " AS g ON (t.pub_no = g.pub_no and t.pub_prefix = g.pub_prefix)) " +
                " LEFT JOIN  " + m_circ + " AS h ON (h.circ_no = g.circ_no) " +
                " where t.terrakey = " + terrakey;
            // EXTRAFILTER is appended right after the terrakey condition, so its text becomes part
            // of the same WHERE clause.
            if (DoesWeHaveExtraFilter)
            {
                _txt += EXTRAFILTER;
            }
            return _txt;
        }

        public string retrieveQueryRemarks(int terrakey, bool HasRmkSeqNo)
        {


            string RmkTable = isOS ? m_fxm_rmks : m_rrc_fmtv_rmks;
            string _txt;
            // When the table has no rmk_seq_no column, a constant 1 is selected under that name,
            // so callers always read the same three columns.
            _txt =  "SELECT  " + (HasRmkSeqNo ? "t.rmk_seq_no," : "1 as rmk_seq_no,") +
                " t.rmk_text, t.rmk_type  FROM " + RmkTable +
                " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }

        public string retrieveQueryRemarksLfMf(int terrakey, bool HasRmkSeqNo)
        {


            // The same shape as retrieveQueryRemarks, but it always reads the LF/MF remarks table.
            string RmkTable = m_lfmf_rmks;
            string _txt;
            _txt =  "SELECT  " + (HasRmkSeqNo ? "t.rmk_seq_no," : "1 as rmk_seq_no,") +
                " t.rmk_text, t.rmk_type  FROM " + RmkTable +
                " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }

        public string retrieveQueryDigitalAllotmentDetails(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.adm, t.ctry, t.adm_ref_id, t.notice_typ, t.d_adm_ntc,  t.polar, t.tv_chan, t.freq_assgn, t.intent, t.mod_type, t.amend_type, t.assgn_id, t.d_rcv, t.offset_khz, t.tran_sys, t.bdwdth, t.d_recog, t.fragment, t.is_notice, t.is_pub_req, t.target, t.plan_entry, t.rx_mode, t.ref_plan_cfg, t.sfn_id, t.freq_block, t.spect_mask, t.d_expiry, t.mod_type, t.erp_dbw, t.stn_cls, t.emi_cls  FROM " + m_rrc_fmtv_terra + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentAllot(string fields, int terrakey)
        {

            string _txt;
            // The caller supplies the column list, which may use the alias t for the allotment
            // table.
            _txt = "SELECT  " + fields + " FROM " + m_rrc_allotment + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }


        public string retrieveQueryDigitalAllotmentAllot(int terrakey)
        {

            string _txt;
            _txt = "SELECT  t.allotkey, t.allot_name, t.geo_area, t.nb_sub_areas, t.typ_ref_netwk   FROM " + m_rrc_allotment + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentSubAreas(int terrakey)
        {

            string _txt;
            // Contours are reached through sub_area and then allotment. The WHERE on p.terrakey
            // drops any row whose LEFT JOIN found no allotment, so only contours linked to this
            // station's allotment remain.
            _txt = "SELECT  t.contourkey, t.contour_id, t.adm, t.ctry, t.nb_test_pts,t.remarks FROM (" + m_rrc_contour + " t" +
                " LEFT JOIN  " + m_rrc_sub_area + " AS g ON t.contourkey = g.contourkey )" +
                " LEFT JOIN " + m_rrc_allotment + " AS p ON  g.allotkey = p.allotkey " +
                "  WHERE  p.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentSubAreas(string fields, int terrakey)
        {

            string _txt;
            // The same join path as the overload above, with a caller-chosen column list that can
            // use the aliases t, g and p.
            _txt = "SELECT " + fields + " FROM (" + m_rrc_contour + " t " +
                " LEFT JOIN  " + m_rrc_sub_area + " AS g ON t.contourkey = g.contourkey ) " +
                " LEFT JOIN " + m_rrc_allotment + " AS p ON  g.allotkey = p.allotkey " +
                "  WHERE  p.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryDigitalContour(int terrakey)
        {

            string _txt;
            // Contour points follow the same sub_area and allotment path, so every point belongs
            // to a sub-area contour of this allotment. No ORDER BY is applied.
            _txt = "SELECT  t.contourkey,t.test_pt, t.long_deg, t.long_min, t.long_sec, t.long_ew, t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns FROM (" + m_rrc_contour_pt + " t" +
                " LEFT JOIN  " + m_rrc_sub_area + " AS g ON t.contourkey = g.contourkey )" +
                " LEFT JOIN " + m_rrc_allotment + " AS p ON  g.allotkey = p.allotkey " +
                "  WHERE  p.terrakey = " + terrakey;
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPreQuery(int terrakey)
        {
            string _txt;
            // This is the Ingres first step. It copies the allotment's geo_area into
            // session.t2_<terrakey>, and "on commit preserve rows" keeps the rows after a commit.
            // Including the key in the name gives each terrakey in a session its own table. The
            // method itself does not check m_isIngres.
            _txt = "declare global temporary table session.t2_" + terrakey + " as select t3.geo_area FROM " + m_rrc_allotment + " t3 WHERE  t3.terrakey = " + terrakey + " on commit preserve rows with norecovery";
            return _txt;

        }

        public string retrieveQueryDigitalAllotmentSubAreasGeoAreaBorder(int terrakey)
        {
            string _txt;
            // The Ingres form needs session.t2_<terrakey> to exist already, so the PreQuery text
            // must run first and the PostQuery text afterwards.
            if (m_isIngres)
            {
                _txt = "SELECT  t.contourkey, t.contourid, t.adm, t.ctry, t.nb_test_pts, t.remarks FROM " + m_rrc_border_contour + " t, session.t2_" + terrakey + " WHERE session.t2_" + terrakey + ".geo_area = t.ctry";
            }
            else
            {
                // Other databases get the same geo_area through an inline subquery aliased t2, so
                // no temporary table is involved. Border contours match when their ctry equals
                // that geo_area.
                _txt = "SELECT  t.contourkey, t.contourid, t.adm, t.ctry, t.nb_test_pts, t.remarks FROM " + m_rrc_border_contour + " t, (SELECT  t3.geo_area FROM " + m_rrc_allotment + " t3 WHERE  t3.terrakey = " + terrakey + ") t2 WHERE t2.geo_area = t.ctry";
            }
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentSubAreasGeoAreaBorder(string fields, int terrakey)
        {
            string _txt;
            // Always uses the inline subquery, whatever m_isIngres says, so this overload needs no
            // pre or post step.
            _txt = "SELECT " + fields + " FROM " + m_rrc_border_contour + " t, (SELECT  t3.geo_area FROM " + m_rrc_allotment + " t3 WHERE  t3.terrakey = " + terrakey + ") t2 WHERE t2.geo_area = t.ctry";
            return _txt;
        }

        public string retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPostQuery(int terrakey)
        {
            // Only the Ingres path creates the session table, so asking for the drop on any other
            // database throws.
            if (!m_isIngres)
            {
                throw new System.ApplicationException();
            }
            string _txt;
            _txt = "drop table session.t2_" + terrakey;
            return _txt;

        }

        public string retrieveQueryDigitalContourGeoAreaBorderPreQuery(int terrakey)
        {
            // Contour points use the same session.t2_<terrakey> table, and the same name, as the
            // sub-area border query.
            return retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPreQuery(terrakey);
        }
        public string retrieveQueryDigitalContourGeoAreaBorder(int terrakey)
        {
            string _txt;
            if (m_isIngres)
            {
                // Points are picked by contourkey from the border contours matching geo_area. The
                // ordering by contourkey and then test_pt returns each contour's points in
                // sequence.
                _txt = "SELECT  t4.contourkey, t4.test_pt, t4.long_deg, t4.long_min, t4.long_sec, t4.long_ew, t4.lat_deg, t4.lat_min, t4.lat_sec, t4.lat_ns FROM " + m_rrc_border_contour_pt + " t4 WHERE t4.contourkey IN (SELECT  t.contourkey FROM " + m_rrc_border_contour + " t, session.t2_" + terrakey + " WHERE session.t2_" + terrakey + ".geo_area = t.ctry) ORDER BY t4.contourkey, t4.test_pt";
            }
            else
            {
                _txt = "SELECT  t4.contourkey, t4.test_pt, t4.long_deg, t4.long_min, t4.long_sec, t4.long_ew, t4.lat_deg, t4.lat_min, t4.lat_sec, t4.lat_ns FROM " + m_rrc_border_contour_pt + " t4 WHERE t4.contourkey IN (SELECT  t.contourkey FROM " + m_rrc_border_contour + " t, (SELECT  t3.geo_area FROM " + m_rrc_allotment + " t3 WHERE  t3.terrakey = " + terrakey + ") t2 WHERE t2.geo_area = t.ctry) ORDER BY t4.contourkey, t4.test_pt";
            }
            return _txt;
        }
        /// <summary>
        /// Drops the same session table, and so throws on any database other than Ingres.
        /// </summary>
        public string retrieveQueryDigitalContourGeoAreaBorderPostQuery(int terrakey)
        {
            return retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPostQuery(terrakey);
        }




        public string retrieveQueryDigitalDetailsAntHeight(int terrakey)
        {

            string _txt;
            // Returns effective height per azimuth for a single digital station, unsorted.
            _txt = "SELECT t.azm, t.eff_hgt FROM "
                   + m_rrc_ant_hgt + " t WHERE  t.terrakey = " + terrakey;
            return _txt;

        }

        /// <summary>
        /// Uses the RRC digital tables. filter sits between the join and ORDER BY, so it must be a
        /// WHERE clause or empty.
        /// </summary>
        public string GetDigitalAntHgt(string fields, string filter)
        {
            return _GetAntHgt(fields, filter, true);
        }

        private string GetPlanStatsData(string fields, string adm)
        {
            string _txt;
            // adm is passed through EscapeSqlLiteral before it is placed inside the quotes.
            _txt = "SELECT " + fields
                   + " FROM " + m_PlanStats + " where adm = '" + EscapeSqlLiteral(adm) + "'";
            return _txt;
        }

        /// <summary>
        /// isDigital picks the RRC tables, and false picks the FM/TV ones. Ordering by terrakey and
        /// then azimuth groups each station's heights in azimuth order.
        /// </summary>
        private string _GetAntHgt(string fields, string filter, bool isDigital)
        {
            string _txt;
            _txt = "SELECT " + fields + " FROM " +
                    (isDigital ? m_rrc_fmtv_terra : m_fmtv_terra) + " t  INNER JOIN  " +
                    (isDigital ? m_rrc_ant_hgt : m_fmtv_ant_hgt) + " AS a ON t.terrakey = a.terrakey " + filter + " ORDER BY t.terrakey, a.azm ";
            return _txt;
        }
        public string retrieveQueryDigitalDetailsAntDialog(int terrakey, string polar)
        {

            string _txt;
            // polar is escaped and quoted. Only the diagram rows for that polarization are
            // returned, in azimuth order.
            _txt = "SELECT t.azm, t.attn FROM "
                   + m_rrc_ant_diag + " t WHERE  t.terrakey = " + terrakey + " AND t.polar = '" + EscapeSqlLiteral(polar) + "' ORDER BY t.azm ";
            return _txt;
        }

        public string GetDigitalAntDiag(string fields, string filter)
        {
            return _GetAntDiag(fields, filter, true);
        }


        /// <summary>
        /// Ordering by terrakey, polarization and then azimuth keeps each station's diagram for
        /// each polarization contiguous.
        /// </summary>
        private string _GetAntDiag(string fields, string filter, bool isDigital)
        {
            string _txt;
            _txt = "SELECT " + fields + " FROM " +
                    (isDigital ? m_rrc_fmtv_terra : m_fmtv_terra) + " t  INNER JOIN  " +
                    (isDigital ? m_rrc_ant_diag : m_fmtv_ant_diag) + " AS d ON t.terrakey = d.terrakey " + filter + " ORDER BY t.terrakey, d.polar, d.azm ";
            return _txt;
        }

        public string retrieveQueryDigitalDetailsCoord(int terrakey)
        {

            string _txt;
            _txt = "SELECT t.adm FROM " + m_rrc_coord + " t WHERE  t.terrakey = " + terrakey;
            return _txt;
        }




        public string retrieveSFNAssignFeatures(string sfn_id, string fragment)
        {
            // Restricts to named sites in the given fragment whose sfn_id matches by LIKE. The
            // WHERE text is then handed to retrieveQueryDigitalAssignFeatures.
            string filter = " WHERE ( t.site_name is not null ) and t.fragment = '" + EscapeSqlLiteral(fragment) + "' and t.sfn_id LIKE '" + EscapeSqlLiteral(sfn_id) + "'";
            return retrieveQueryDigitalAssignFeatures(filter);

        }

        public string retrieveSFNAllotFeatures(string sfn_id)
        {
            // The condition refers to g.allot_name, so it depends on the query built by
            // retrieveQueryDigitalAllotFeatures aliasing the allotment table as g.
            string filter = " WHERE  (g.allot_name is not null) AND t.sfn_id LIKE '" + EscapeSqlLiteral(sfn_id) + "'";
            return retrieveQueryDigitalAllotFeatures(filter);

        }



        public string retrieveMFNAllotTerRaKey(string assoc_allot_id)
        {
            string _txt;

            // Ordering by stage lets a caller take the rows for an adm_ref_id in stage order.
            _txt = "SELECT t.terrakey, t.notice_typ FROM " + m_rrc_fmtv_terra + " t " +
                   " WHERE  t.adm_ref_id LIKE '" + EscapeSqlLiteral(assoc_allot_id) + "'" +
                    " ORDER BY t.stage ";
            return _txt;
        }

        public string retrieveMFNAssignTerRaKey(string adm, string assoc_allot_id)
        {
            string _txt;

            // Both values are escaped and compared with LIKE against the administration and the
            // associated allotment id.
            _txt = "SELECT t.terrakey, t.adm_ref_id FROM " + m_rrc_fmtv_terra + " t" +
                   " WHERE  t.adm LIKE '" + EscapeSqlLiteral(adm) + "' AND t.assoc_allot_id LIKE '" + EscapeSqlLiteral(assoc_allot_id) + "'";
            return _txt;
        }

        public string retrieveQueryDigitalFeatures(string _fields, string _filter, bool hasPlanRemarksTable, bool hasAuxShapeTable)
        {

            // Passes null for both filters, so the six-argument overload builds a plain search
            // with no history include or exclude.
            return retrieveQueryDigitalFeatures(_fields, _filter, null, null, hasPlanRemarksTable, hasAuxShapeTable);
        }

        /// <summary>
        /// The IN form of the digital feature search. num_t counts the two plan-remarks joins, and
        /// num adds one more join each for the history table and the shape table. Each join ends
        /// with ")", so each count is matched by the same number of "(" characters. _filter must
        /// not be null, because LastIndexOf is called on it.
        /// </summary>
        public string retrieveQueryDigitalFeaturesIn(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude, bool hasPlanRemarksTable, bool hasAuxShapeTable)
        {
            string newSpec = "";
            string newShape = "";
            int num_t = hasPlanRemarksTable ? 2 : 0;
            int num = num_t;
            // The shape join is added only when the filter text contains lat_rdn and
            // hasAuxShapeTable is true.
            int k = _filter.LastIndexOf("lat_rdn");
            bool doWeExcludeSpecSec = false;
            bool doWeIncludeSpecSec = false;
            if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
            {
                doWeIncludeSpecSec = true;
                num++;
                newSpec = " LEFT JOIN " + m_fmtv_pub_hist + " AS h ON  t.terrakey = h.terrakey) ";
            }
            if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
            {
                doWeExcludeSpecSec = true; ;
            }
            if (doWeExcludeSpecSec && !doWeIncludeSpecSec)
            {
                throw new ApplicationException(" impossible ");
            }

            if (k > -1)
            {
                //ONLY FOR DIGITAL ASSIGNMENTS
                if (hasAuxShapeTable)
                {
                    num++;
                    newShape = " LEFT JOIN " + m_rrc_contour_shape + " AS w ON  t.terrakey = w.terrakey) ";
                }
            }
            string table_terr = m_rrc_fmtv_terra + " t  ";

            if (hasPlanRemarksTable)
            {
                table_terr += " LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey )";
                table_terr += " LEFT JOIN  " + m_rrc_rrc_rmks + " AS z ON t.terrakey = z.terrakey )";
            }


            string _txt;

            string openBracket_t = "";
            for (int k1 = 0; k1 < num_t; k1++)
            {
                openBracket_t += "(";
            }
            string openBracket = "";
            for (int k1 = 0; k1 < num; k1++)
            {
                openBracket += "(";
            }
            // With an include filter, the outer query holds only table_terr's joins, so it opens
            // num_t brackets. The subquery also holds newSpec and newShape, so it opens num. For
            // example, with plan remarks, an include filter and the shape join, the outer query
            // opens 2 brackets and the subquery opens 4.
            _txt = "SELECT " + _fields +
                 " FROM " + (doWeIncludeSpecSec ? openBracket_t : openBracket) + table_terr;


            if (doWeIncludeSpecSec)
            {
                _txt = _txt + " WHERE t.terrakey IN (SELECT t.terrakey FROM " + openBracket + table_terr + newSpec;
            }
            // Without an include filter, the shape join and _filter attach to the outer FROM,
            // which opened num brackets to cover the shape join. With an include filter, they fall
            // inside the IN subquery.
            _txt += newShape;
            _txt += _filter;
            if (doWeIncludeSpecSec)
            {
                _txt += " AND " + specSecFilterInclude + " ) ";
            }
            if (doWeExcludeSpecSec)
            {
                // The NOT IN subquery repeats the table_terr joins, the history join, the shape
                // join and _filter with the exclude condition. As in the analog version, _filter
                // must open a WHERE clause.
                _txt = _txt + " AND t.terrakey NOT IN (SELECT t.terrakey FROM " + openBracket + table_terr + newSpec;
                _txt += newShape;
                _txt += _filter;
                _txt += " AND " + specSecFilterExclude + " ) ";
            }
            return _txt;

        }

        /// <summary>
        /// Returns Ingres statements that declare session temporary tables holding the keys from
        /// the history filters. With only an include filter the list has one statement; with both
        /// filters it has three; with neither it is empty. The statements must run in list order,
        /// because the last one reads the first two.
        /// </summary>
        public List<string> retrieveQueryDigitalFeaturesTmpTableCreate(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude, bool hasPlanRemarksTable, bool hasAuxShapeTable)
        {
            List<string> result = new List<string>();
            
            bool doWeIncludeSpecSec = false;

            if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
            {
                // This include-only table exposes its keys under the column name terrakey.
                result.Add("declare global temporary table session.specsec_include as " + 
                           "(SELECT DISTINCT terrakey FROM " + m_fmtv_pub_hist + " h WHERE " + specSecFilterInclude + ") " +
                           "on commit preserve rows with norecovery");
                doWeIncludeSpecSec = true;
            }
            if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
            {
                // An exclude filter needs the include set to subtract from, so an exclude filter
                // on its own is rejected.
                if (!doWeIncludeSpecSec)
                {
                    throw new ApplicationException(" impossible ");
                }
                string specSecFilterIncludeH1 = specSecFilterInclude.Replace("h.", "h1.");
                string specSecFilterExcludeH2 = specSecFilterExclude.Replace("h.", "h2.");
                // The single include statement is discarded because the anti-join needs the
                // include table's column named terrakey1. The statement is rebuilt with that alias
                // under the same table name.
                result.Clear();
                result.Add("declare global temporary table session.specsec_include as " +
                            "(SELECT DISTINCT terrakey as terrakey1 FROM " + m_fmtv_pub_hist + " h1 WHERE " + specSecFilterIncludeH1 + ") " + 
                            "on commit preserve rows with norecovery");
                result.Add("declare global temporary table session.specsec_exclude as " +
                            "(SELECT DISTINCT terrakey as terrakey2 FROM " + m_fmtv_pub_hist + " h2 WHERE " + specSecFilterExcludeH2 + ") " +
                            "on commit preserve rows with norecovery");
                // The LEFT JOIN with terrakey2 IS NULL keeps only included keys that are missing
                // from the exclude table. For example, include {5,6} and exclude {6} leave {5}.
                result.Add("declare global temporary table session.specsec_include_exclude as " +
                            "(SELECT hh1.terrakey1 FROM session.specsec_include as hh1 left join session.specsec_exclude as hh2 on  hh1.terrakey1 = hh2.terrakey2 " +
                            "WHERE hh2.terrakey2  IS NULL) " +
                            "on commit preserve rows with norecovery");
            }


            return result;

        }
       
    }
}
