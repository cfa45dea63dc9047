/*
 * Builds SQL text for web summary tables of notices and for publication totals and statistics. It
 * joins table names held in the class's m_ fields with clauses drawn from a
 * WebSelectionParamFilter. The pending-type and NTFD_RR helpers append clauses to the filter's
 * fmtvTerraFilters_t and circFilters_c lists, and the summary builders read OverallFilter
 * afterwards, so those helpers must run first. Joins use nested parentheses: a builder opens one
 * parenthesis for each join it will add, and each LEFT JOIN ends with a closing one. When
 * DoesWeHaveExtraFilter is set, EXTRAFILTER is appended to most statements after their conditions,
 * and the methods return the text without running it.
 */
#define ALL_CCIR_GE06
#define GE84
#define GE84_2007
#define GE06
#define GE06_PUB
#define _CTOOLS_
#define GE06_WEB
#define FMTV_TERRA
#define CIRC_NO_3
#define PUB_DAT
#define PUB_TOTALS
#define PROCEDURETABLES
#define FMTVTABLESUFFIX
using System;
using System.Data.SqlClient;
using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    public partial class sqlQuery
    {
        /// <summary>
        /// Adds the NTFD_RR fragment clauses. For NSP it keeps only non-notice rows. For any other
        /// part it keeps notice rows whose terrakey has a publication-history row with the pub_part
        /// returned by GetNTFD_RR_part, which is escaped before it is quoted.
        /// </summary>
        public void SetNTFD_RRFilter(WebSelectionParamFilter webSelPar)
        {
            if (webSelPar.nTFD_RR_part == NTFD_RR_part.NSP)
            {
                webSelPar.fmtvTerraFilters_t.Add("  t.is_notice = 'FALSE' and t.fragment = 'NTFD_RR' ");
            }
            else
            {
                String npow = webSelPar.GetNTFD_RR_part();
                webSelPar.fmtvTerraFilters_t.Add("  t.is_notice = 'TRUE' and t.fragment = 'NTFD_RR' ");
                // The subquery always reads m_fmtv_pub_hist, whatever isLfMf says, so the part
                // test only looks at that history table.
                webSelPar.fmtvTerraFilters_t.Add(" t.terrakey in (select distinct terrakey from "
                        +m_fmtv_pub_hist 
                        +" where pub_part = '" + EscapeSqlLiteral(npow) + "')");
            }
        }

        /// <summary>
        /// Appends the clauses for webSelPar.PendingType. The first clause is added on every call:
        /// for a plan it tests t.fragment against the plan's ToString() name, otherwise against
        /// NTFD_RR, and it always requires t.is_notice = 'TRUE'. Each call appends again without
        /// checking for clauses already present, so calling it twice on one filter duplicates them.
        /// </summary>
        public void GetPendingFilter(WebSelectionParamFilter webSelPar)
        {
            webSelPar.fmtvTerraFilters_t.Add("  t.fragment = '" 
                + (webSelPar.isPlan ? webSelPar.Plan.ToString() : "NTFD_RR")                  
                + "' and t.is_notice = 'TRUE' ");

            // A pending type not listed below adds only the fragment clause. The four FM cases
            // split on t.stage and on whether the terrakey has a row in m_fmtv_status whose status
            // is not REVIEW. The U_GAP cases require stage COORD and add a window on g.d_pub to
            // circFilters_c, which relies on the circ table being joined as g.
            switch (webSelPar.PendingType)
            {
                // NIR variants use NOT IN, so a notice with no status row at all, or with only
                // REVIEW rows, passes.
                case FmTvPendingType.FM_INIT_PUB_NIR:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'INIT PUB' and t.terrakey NOT IN ( select terrakey from " +
                                m_fmtv_status + " where status <> 'REVIEW') ");
                        break;
                    }
                // IR variants use IN, so at least one status row other than REVIEW is required.
                case FmTvPendingType.FM_INIT_PUB_IR:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'INIT PUB' and t.terrakey  IN ( select terrakey from " +
                                m_fmtv_status + " where status <> 'REVIEW') ");
                        break;
                    }
                case FmTvPendingType.FM_FINAL_PUB_IR:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'FINAL PUB' and t.terrakey  IN ( select terrakey from " +
                                m_fmtv_status + " where status <> 'REVIEW') ");
                        break;
                    }
                case FmTvPendingType.FM_FINAL_PUB_NIR:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'FINAL PUB' and t.terrakey  NOT IN ( select terrakey from " +
                                m_fmtv_status + " where status <> 'REVIEW') ");
                        break;
                    }
                // The window has no upper bound: the row matches from g.d_pub + 365 onward.
                case FmTvPendingType.U_GAP_LTV:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add(" getdate() >= g.d_pub + 365 ");
                        break;
                    }
                case FmTvPendingType.U_GAP_SI14:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add(" getdate() >= g.d_pub + 84  ");
                        break;
                    }
                // Half-open range: when the current date equals g.d_pub + 100 the row matches, and
                // at g.d_pub + 365 it no longer does. U_GAP_LTV starts matching at that point, so
                // the two never overlap.
                case FmTvPendingType.U_GAP_2M100_LTV:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add(" getdate() >= (g.d_pub + 100) and  getdate() < (g.d_pub + 365) ");
                        break;
                    }
                case FmTvPendingType.U_GAP_100:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add("  getdate() >= (g.d_pub + 100)  ");
                        break;
                    }
                case FmTvPendingType.U_GAP_75:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        // Only rows still before g.d_pub + 75 match. A current date exactly equal
                        // to g.d_pub + 75 matches neither this case nor U_GAP_2, which uses a
                        // strict >.
                        webSelPar.circFilters_c.Add("  getdate() < g.d_pub + 75 ");
                        break;
                    }
                case FmTvPendingType.U_GAP_3M40:
                    {
                        // This case needs t.is_pub_req = 'TRUE' as well as stage COORD.
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' and t.is_pub_req = 'TRUE' ");
                        webSelPar.circFilters_c.Add(" getdate() < g.d_pub + 40 ");
                        break;
                    }

                case FmTvPendingType.U_GAP_2:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        // Both bounds are strict, so rows exactly at g.d_pub + 75 or g.d_pub + 805
                        // are excluded here. U_GAP_805 picks up the latter with >=.
                        webSelPar.circFilters_c.Add("  getdate() < (g.d_pub + 805) and  getdate() > (g.d_pub + 75)");
                        break;
                    }
                case FmTvPendingType.U_GAP_805:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add("  getdate() >= (g.d_pub + 805)");
                       break;
                    }
                case FmTvPendingType.U_GAP_30:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        // This upper bound is the lower bound of U_GAP_SI14, so the two cases
                        // split rows at g.d_pub + 84.
                        webSelPar.circFilters_c.Add("   getdate() < g.d_pub + 84");
                       break;
                    }
                case FmTvPendingType.U_GAP_2M100:
                    {
                        webSelPar.fmtvTerraFilters_t.Add("  t.stage = 'COORD' ");
                        webSelPar.circFilters_c.Add(" getdate() < (g.d_pub + 100) ");
                       break;
                    }
            }
        }

        /// <summary>
        /// Builds the summary query for notices under treatment on m_fmtv_terra, always left-joined
        /// to m_rrc_allotment for allot_name. It first changes webSelPar's filter lists and then
        /// reads OverallFilter. The CHANGE_TEMPLATE pending type skips the pending clauses, and
        /// UNSPEC skips the NTFD_RR clauses.
        /// </summary>
        public string GetQueryForWebSummaryTableNoticesUnderTreatement(WebSelectionParamFilter webSelPar)
        {
            if (webSelPar.PendingType != FmTvPendingType.CHANGE_TEMPLATE)
            {
                GetPendingFilter(webSelPar);
            }

            if (webSelPar.nTFD_RR_part != NTFD_RR_part.UNSPEC)
            {
                SetNTFD_RRFilter(webSelPar);
            }

            // Contains compares the exact string, so the withdrawal clause is added only once even
            // when this method runs again on the same filter. A clause with different spacing
            // would not be recognised.
            if (!webSelPar.fmtvTerraFilters_t.Contains(" t.intent <> 'WITHDRAW' "))
            {
                webSelPar.fmtvTerraFilters_t.Add(" t.intent <> 'WITHDRAW' ");
            }

            // HasAlreadyAffectedCoordFilter stops repeated calls from stacking the affected-notice
            // clause.
            if (webSelPar.IsAffected && !webSelPar.HasAlreadyAffectedCoordFilter())
            {
                webSelPar.fmtvTerraFilters_t.Add(GetIsAffectedExtraFilter(webSelPar));

            }

            String strMainFilter = " WHERE " + webSelPar.OverallFilter;

            String ParenthesisPart = "("; // Table fmtv_terra

            // One opening parenthesis for each optional join below, plus the base one for the
            // allotment join. Example: WantPubInfo and IsAffected give '(((', closed in turn by
            // the allotment, coordination and pub-history joins.
            if (webSelPar.WantPubInfo) ParenthesisPart += "(";
            if (webSelPar.IsAffected) ParenthesisPart += "(";
            if (webSelPar.HasFmtvStatusFilter) ParenthesisPart += "(";
            
            string query = "SELECT DISTINCT t.terrakey,   t.assgn_id, t.d_rcv, t.target, t.intent, t.fragment, t.sfn_id, t.plan_entry,  t.notice_typ, t.adm, t.ctry, t.adm_ref_id, t.erp_h_dbw, t.erp_v_dbw, t.polar, t.site_name,  g.allot_name, t.freq_block, t.tv_chan,t.d_recog ";
            if (webSelPar.WantPubInfo) query += ",  y.pub_no ";

            // The allotment join always closes the first parenthesis, and each optional join after
            // it closes one more. Its condition here must match the test that added the opening
            // parenthesis above.
            query += " FROM "+ParenthesisPart+ " " + m_fmtv_terra+"  t  LEFT JOIN  "+ m_rrc_allotment+" AS g ON t.terrakey = g.terrakey ) ";
            if (webSelPar.IsAffected)
                query += "LEFT JOIN  "+ m_fmtv_coord+" AS k ON t.terrakey = k.terrakey )";
            if (webSelPar.WantPubInfo)
                query += "LEFT JOIN  " + m_fmtv_pub_hist + " AS y ON t.terrakey = y.terrakey )";

            if (webSelPar.HasFmtvStatusFilter)
                query += "LEFT JOIN  " + m_fmtv_status + " AS m ON t.terrakey = m.terrakey )";

            // EXTRAFILTER is appended straight after the WHERE conditions, so it must start with
            // its own connective such as 'and'.
            query += strMainFilter;
            if (this.DoesWeHaveExtraFilter) query += this.EXTRAFILTER;

            query += " order by ";
            // With publication info, the newest publication number sorts first. Ties, and queries
            // without publication info, fall back to adm_ref_id and then terrakey.
            if (webSelPar.WantPubInfo) query += "  y.pub_no desc, ";
            query += " t.adm_ref_id, t.terrakey";

            return query;
        }

        /// <summary>
        /// Builds the general summary query. Requests that need previously published notices
        /// removed go to a separate builder. Otherwise the pending clauses are added, the FROM part
        /// comes from GetParenthesis and GetTableJoinQueryPart, and the filter, review-queue clause
        /// and EXTRAFILTER follow.
        /// </summary>
        public string GetQueryForWebSummaryTable(WebSelectionParamFilter webSpFilter)
        {
            if (webSpFilter.NeedToRemovePreviouslyPublished)
                return GetQueryForWebSummaryTableRemovingPreviouslyPublished(webSpFilter);

            // Default used when HasFilter is false. It matches only rows whose terrakey is -1, so
            // an empty selection does not return the whole table. Later clauses are appended with
            // 'and', which relies on this WHERE being present.
            string filter = " WHERE t.terrakey = -1 ";

            // Pending clauses are added here so that they are in place before OverallFilter is
            // read.
            if (webSpFilter.PendingType != FmTvPendingType.CHANGE_TEMPLATE)
            {
                GetPendingFilter(webSpFilter);
            }

            if (webSpFilter.HasFilter)
            {
                filter = " WHERE "
                    + webSpFilter.OverallFilter;
                // Withdrawn notices are excluded only on this branch.
                filter += " and t.intent <> 'WITHDRAW' ";
            }

            if (webSpFilter.IsReviewQ())
            {
                // The review-queue clauses look up remarks in fmtv_rmks by rmk_text. For
                // CHANGE_TEMPLATE, string concatenation turns the enum value into its name. Other
                // review-queue types add nothing.
                if (webSpFilter.ReviewQType == ReviewQType.CHANGE_TEMPLATE)
                {
                filter += " and t.terrakey in ( select terrakey from fmtv_rmks where rmk_text = '"
                        + ReviewQType.CHANGE_TEMPLATE + "')";
                }
                else if (webSpFilter.ReviewQType == ReviewQType.AFFECTED)
                {
                    filter += " and t.terrakey in ( select terrakey from fmtv_rmks where rmk_text = 'PartB_RevQ_Amend' or rmk_text = 'PartB_RevQ_TB3')";
                }
            }

            string selectQuery = "";
            if (!webSpFilter.isLfMf)
            {
                selectQuery = "SELECT DISTINCT t.terrakey,   t.assgn_id, t.d_rcv, t.target, t.intent, t.fragment,  t.notice_typ, t.adm, t.ctry, t.adm_ref_id, t.erp_h_dbw, t.erp_v_dbw, t.polar, t.site_name,  t.freq_assgn, t.freq_block, t.tv_chan ";
                // GE06, LFMF and GE06D are the plans for which GetTableJoinQueryPart joins the
                // allotment table as GGG, so allot_name is selected only for them. GetParenthesis
                // uses the same three-way test, and all three must stay identical.
                if (webSpFilter.Plan == BroadcastingPlan.GE06 || webSpFilter.Plan == BroadcastingPlan.LFMF || webSpFilter.Plan == BroadcastingPlan.GE06D)
                {
                    selectQuery += " , t.sfn_id, t.plan_entry,  GGG.allot_name ";
                }
                if (webSpFilter.ReviewQType == ReviewQType.BULK)
                {
                    selectQuery += " , t.d_recog ";
                }
            }
            else
            {
                // The LF/MF column list has coordinates and rj81_cls in place of the power,
                // polarisation and channel columns, and it selects no allotment data.
                selectQuery = "SELECT DISTINCT t.terrakey, t.region, t.lat_deg,t.lat_ns,t.lat_min,t.lat_sec,t.long_deg,t.long_ew,t.long_min,t.long_sec,  t.adm, t.ctry, t.adm_ref_id, t.assgn_id, t.site_name, t.freq_assgn, t.intent, t.fragment,  t.notice_typ, t.rj81_cls ";
            }

            // GetParenthesis emits all the opening parentheses and GetTableJoinQueryPart emits one
            // closing parenthesis per join, so the two must agree.
            selectQuery += "FROM "
                   + GetParenthesis(webSpFilter) 
                   + " "+GetTableJoinQueryPart(webSpFilter);
            selectQuery += filter;

            if (DoesWeHaveExtraFilter) selectQuery += this.EXTRAFILTER;
                    
            selectQuery += " order by t.adm, t.adm_ref_id, t.terrakey";
            return selectQuery;            
        }

        /// <summary>
        /// Builds the analogue version of the under-treatment query. Unlike the digital version, it
        /// applies no pending clauses and no withdrawal clause. It chooses LF/MF or FM/TV tables
        /// according to isLfMf.
        /// </summary>
        public string GetQueryForWebSummaryTableNoticesUnderTreatementAnalogue(WebSelectionParamFilter webSelPar)
        {
            if (webSelPar.nTFD_RR_part != NTFD_RR_part.UNSPEC)
            {
                SetNTFD_RRFilter(webSelPar);
            }

            if (webSelPar.IsAffected && !webSelPar.HasAlreadyAffectedCoordFilter())
            {
                webSelPar.fmtvTerraFilters_t.Add(GetIsAffectedExtraFilter(webSelPar));

            }

            string strMainFilter = " WHERE " + webSelPar.OverallFilter;

            String ParenthesisPart = "";  //Basic table join

            // There is no base parenthesis here because no join is always present. Counts: one for
            // publication history, two for the pub and circ pair, one for coordination. Example:
            // WantPubInfo with HasCircFilter gives '(((', closed by the y, h and g joins.
            if (webSelPar.WantPubInfo) ParenthesisPart += "(";
            if (webSelPar.HasCircFilter) ParenthesisPart += "((";
            if (webSelPar.IsAffected) ParenthesisPart += "(";

            string query = "";
            if (webSelPar.isLfMf)
            {
                query = "SELECT DISTINCT t.terrakey, t.region, t.lat_deg,t.lat_ns,t.lat_min,t.lat_sec,t.long_deg,t.long_ew,t.long_min,t.long_sec,  t.adm, t.ctry, t.adm_ref_id, t.assgn_id, t.site_name, t.freq_assgn, t.intent, t.fragment,  t.notice_typ, t.rj81_cls ";
            }
            else
            {
                query = "SELECT DISTINCT t.terrakey, t.region, t.lat_deg,t.lat_ns,t.lat_min,t.lat_sec,t.long_deg,t.long_ew,t.long_min,t.long_sec,  t.adm, t.ctry, t.adm_ref_id, t.assgn_id, t.freq_assgn, t.site_name, t.tv_chan,  t.fragment, t.intent,  t.notice_typ, t.erp_h_dbw, t.erp_v_dbw, t.polar  ";
            }

            if (webSelPar.WantPubInfo)
            {
                query += ",  y.pub_no ";
                // pub_part is selected only outside plan mode, while pub_no is selected whenever
                // publication info is wanted.
                if (!webSelPar.isPlan) query += ",  y.pub_part ";
            }

            query += "FROM  " + ParenthesisPart + " " + (webSelPar.isLfMf ? m_lfmf_terra : m_fmtv_terra) + "  t  ";
            if (webSelPar.WantPubInfo) query += " LEFT JOIN  " + (webSelPar.isLfMf ? m_lfmf_pub_hist : m_fmtv_pub_hist) + " AS y ON t.terrakey = y.terrakey ) ";
            // The pub join matches on y.pub_no and y.pub_prefix, so it depends on alias y from the
            // publication-history join. The circ join depends on h in the same way.
            if (webSelPar.HasCircFilter)
            {
                query += "LEFT JOIN  " + m_pub + " AS h ON h.pub_no = y.pub_no and h.pub_prefix = y.pub_prefix )";
                query += "LEFT JOIN  " + m_circ + " AS g ON g.circ_no = h.circ_no )";
            }
            if (webSelPar.IsAffected)
                query += "LEFT JOIN  " + (webSelPar.isLfMf ? m_lfmf_coord : m_fmtv_coord) + " AS k ON t.terrakey = k.terrakey )";

            query += strMainFilter;
            if (DoesWeHaveExtraFilter) query += this.EXTRAFILTER;

            query += " order by ";
            if (webSelPar.WantPubInfo) query += "  y.pub_no desc, ";
            query += " t.adm_ref_id, t.terrakey";

            return query;
        }
            
 
        /// <summary>
        /// Returns the opening parentheses for GetTableJoinQueryPart. Each test mirrors one join
        /// there: one for the allotment join, one for publication history (also forced by a circ
        /// filter), two for pub plus circ, and one each for status and coordination. Example: GE06
        /// with a circ filter and nothing else gives '((((' for four joins.
        /// </summary>
        private string GetParenthesis(WebSelectionParamFilter webSpFilter)
        {
            String str = "";
            if (webSpFilter.Plan == BroadcastingPlan.GE06 || webSpFilter.Plan == BroadcastingPlan.LFMF || webSpFilter.Plan == BroadcastingPlan.GE06D)
            {
                str += "(";
            }
            if (webSpFilter.HasFmtvPubHistFilter || webSpFilter.HasCircFilter)
            {
                str += "(";
            }
            if (webSpFilter.HasCircFilter)
            {
                str += "((";
            }
            if (webSpFilter.HasFmtvStatusFilter)
            {
                str += "(";
            }
            if (webSpFilter.HasFmtvCoordFilter)
            {
                str += "(";
            }
            return str;
        }

        /// <summary>
        /// Emits the base table and the LEFT JOIN chain. The terra, pub-history, coordination and
        /// status tables come in LF/MF and FM/TV versions chosen by isLfMf, while the pub and circ
        /// tables are always the same. Join order is allotment, history, coordination, pub, circ,
        /// status, and each join closes one parenthesis opened by GetParenthesis.
        /// </summary>
        private string GetTableJoinQueryPart(WebSelectionParamFilter webSpFilter)
        {
            string _m_fmtv_terra = webSpFilter.isLfMf ? m_lfmf_terra : m_fmtv_terra;
            string _m_fmtv_pub_hist = webSpFilter.isLfMf ? m_lfmf_pub_hist : m_fmtv_pub_hist;
            string _m_fmtv_coord = webSpFilter.isLfMf ? m_lfmf_coord : m_fmtv_coord;
            string _m_fmtv_status = webSpFilter.isLfMf ? m_lfmf_status : m_fmtv_status;

            string ParenthesisPart = _m_fmtv_terra+ "  t ";

            if (webSpFilter.Plan == BroadcastingPlan.GE06 || webSpFilter.Plan == BroadcastingPlan.LFMF || webSpFilter.Plan == BroadcastingPlan.GE06D)
            {
                ParenthesisPart += " LEFT JOIN  " + m_rrc_allotment + " AS GGG ON t.terrakey = GGG.terrakey )";
            }
            // A circ filter forces the history join because the pub join below matches on alias y.
            if (webSpFilter.HasFmtvPubHistFilter || webSpFilter.HasCircFilter)
            {
                ParenthesisPart += "LEFT JOIN  " + _m_fmtv_pub_hist + " AS y ON t.terrakey = y.terrakey )";
            }
            if (webSpFilter.HasFmtvCoordFilter)
            {
                ParenthesisPart += "LEFT JOIN  " + _m_fmtv_coord + " AS k ON t.terrakey = k.terrakey )";
            }
            if (webSpFilter.HasCircFilter)
            {
                ParenthesisPart += "LEFT JOIN  " + m_pub + " AS h ON h.pub_no = y.pub_no and h.pub_prefix = y.pub_prefix )";
                ParenthesisPart += "LEFT JOIN  " + m_circ + " AS g ON g.circ_no = h.circ_no )";
            }
            if (webSpFilter.HasFmtvStatusFilter)
            {
                ParenthesisPart += "LEFT JOIN  " + _m_fmtv_status + " as m on t.terrakey = m.terrakey )";
            }
            return ParenthesisPart;
        }

        /// <summary>
        /// Builds a query for notices selected by OverallFilter whose highest publication number is
        /// among the publications chosen by CircOrAndPubHistFilter. Table names are written
        /// literally here instead of coming from the m_ fields, and EXTRAFILTER is not applied.
        /// </summary>
        public string GetQueryForWebSummaryTableRemovingPreviouslyPublished(WebSelectionParamFilter webSpFilter)
        {
            string ss = "";
            string gg = "";
            string endparen = "";
            string parens = "";
            string join1 = "";
            // Only a GE06 request with a terra filter adds the allotment and history joins, their
            // two parentheses, the GGG columns and y.pub_no. In every other case the outer query
            // is the bare table plus the inner join.
            if (webSpFilter.HasFmtvTerRaFilter)
            {
                if (webSpFilter.Plan == BroadcastingPlan.GE06)
                {
                    parens = "((";
                    ss = " left join rrc_allotment as GGG on GGG.terrakey = t.terrakey )";
                    gg = "GGG.allot_name,  t.sfn_id, t.plan_entry, ";
                    join1 = " LEFT join fmtv_pub_hist  as y on y.terrakey = t.terrakey ) ";
                    endparen = ", y.pub_no";
                }
            }
            String query;
            // The derived table pp groups the history rows of each notice matched by
            // OverallFilter. It keeps a terrakey only when max(a.pub_no) is among the pub numbers
            // of circulars matched by CircOrAndPubHistFilter, and the inner join limits outer rows
            // to those keys. Example: for a notice published in 10 and 12, selecting 12 keeps it,
            // while selecting 10 drops it because its maximum is 12. The two filters sit inside
            // subqueries that define aliases t, y, h, g and g, h, y.
            query = "SELECT DISTINCT t.terrakey,   t.assgn_id, t.d_rcv, t.target, t.intent, t.fragment,  t.notice_typ, t.adm, t.ctry, t.adm_ref_id, t.erp_h_dbw, t.erp_v_dbw, t.polar, t.site_name, "
            +gg+" t.freq_assgn, t.freq_block, t.tv_chan "+endparen+
                 " FROM " + parens + " fmtv_terra t "
                 +ss
                 +join1
                 + " inner join  (select a.terrakey, count(a.pub_no) as PUBNO  from  (( fmtv_pub_hist a  left join pub  as h on h.pub_no = a.pub_no and h.pub_prefix=a.pub_prefix )  left join circ as g on g.circ_no = h.circ_no )  where a.terrakey in  (  select t.terrakey  from ((( fmtv_terra  t LEFT join fmtv_pub_hist  as y on y.terrakey = t.terrakey)  left join pub  as h on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix )  left join circ as g on g.circ_no = h.circ_no )  WHERE "
                 + webSpFilter.OverallFilter
                 + " ) group by a.terrakey  having max(a.pub_no) in  ( \t select distinct (y.pub_no) from \t (( circ g \t left join pub  as h on  g.circ_no = h.circ_no ) \t left join fmtv_pub_hist as y on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix )  WHERE "
                 + webSpFilter.CircOrAndPubHistFilter
                 + " )) as pp on t.terrakey = pp.terrakey ";
            return query;
        }

        /// <summary>
        /// Builds a query over m_pub_totals for all publications with the given prefix. It joins
        /// the special-section log table that GetSpecSecLogTable picks from the plan's integer
        /// value. fields is inserted unchanged as the select list.
        /// </summary>
        public string GetAllPubTotalsData(string fields, string pub_prefix)
        {
            BroadcastingPlan plan = brivodex.br.ge06.util.GetBroadcatingPlanFromStringPlan(pub_prefix);


            string spec_sec_log_table = GetSpecSecLogTable((int)plan);

            // The join and the WHERE both tie t.pub_no to a numbering column: BrIficNo for LFMF,
            // SpecSecNo otherwise. For plans other than LFMF and IMT, log rows are also matched on
            // PlanId in the join. For LFMF and IMT, PlanId is instead fixed in the WHERE to the
            // plan's integer value, giving for LFMF '... t.pub_no = t.BrIficNo and p.PlanId = n'.
            string query = "SELECT distinct " + fields + " FROM "+ m_pub_totals +" t  LEFT JOIN " + spec_sec_log_table + " AS p on p.BrIficNo = t.BrIficNo and t.pub_no = ";
            query += plan == BroadcastingPlan.LFMF ? "t.BrIficNo" : "t.SpecSecNo";
            query += plan == BroadcastingPlan.LFMF || plan == BroadcastingPlan.IMT ? "" : " and p.PlanId = t.PlanId";
            query += " WHERE t.pub_prefix = '" + EscapeSqlLiteral(pub_prefix) + "' and t.pub_no = ";
            query += plan == BroadcastingPlan.LFMF ? "t.BrIficNo" : "t.SpecSecNo";
            query += plan == BroadcastingPlan.LFMF || plan == BroadcastingPlan.IMT ? (" and p.PlanId = " + ((int)plan)) : "";
            if (DoesWeHaveExtraFilter) query += this.EXTRAFILTER;
            query += " order by t.pub_no";

            return query;
        }

        /// <summary>
        /// Returns the selected fields of the totals rows with the given pub_no. pub_no is an int,
        /// so it is concatenated without quotes.
        /// </summary>
        public string GetPubTotalsData(string fields, int pub_no)
        {
            string query = "SELECT "+fields+" FROM "+m_pub_totals+" t WHERE t.pub_no = "+pub_no;
            if (DoesWeHaveExtraFilter) query += this.EXTRAFILTER;
            return query;
        }        

        /// <summary>
        /// GE75 and RJ81, compared case-sensitively, select the LF/MF table, and every other
        /// prefix, including null, selects the FM/TV one. GetPubHistTable and GetCoordTable use the
        /// same rule, so the three choose consistently.
        /// </summary>
        private string GetTerRaTable(string pub_prefix)
        {
            return (pub_prefix == "GE75" || pub_prefix == "RJ81") ? m_lfmf_terra : m_fmtv_terra;
        }

        private string GetPubHistTable(string pub_prefix)
        {
            return (pub_prefix == "GE75" || pub_prefix == "RJ81") ? m_lfmf_pub_hist : m_fmtv_pub_hist;
        }

        private string GetCoordTable(string pub_prefix)
        {
            return (pub_prefix == "GE75" || pub_prefix == "RJ81") ? m_lfmf_coord : m_fmtv_coord;
        }


        /// <summary>
        /// Counts distinct notices per administration, special-section number and publication part
        /// for one prefix. History rows are matched on terrakey, SpecSecNo and BrIficNo, and also
        /// on PlanId unless the prefix is GE06. The WHERE keeps only history rows whose SpecSecNo
        /// equals their pub_no, and because it tests columns of g, notices with no matching history
        /// row drop out.
        /// </summary>
        public string GetQueryStatsForAllAdminSpecSecNotifiyer(string pub_prefix)
        {
            string l = " g.SpecSecNo = t.SpecSecNo and   g.BrIficNo = t.BrIficNo";
            if (pub_prefix != "GE06") l += " and g.PlanId = t.PlanId ";
            string query = " select  t.adm, g.SpecSecNo, g.pub_part, "
            + "count(distinct t.terrakey) as NoNotices from "
            + GetTerRaTable(pub_prefix) + " t"
            + " left join "
            + GetPubHistTable(pub_prefix)
                    + " as g on g.terrakey = t.terrakey and  "
                    + l
            + " where g.pub_prefix = '"+EscapeSqlLiteral(pub_prefix)+"' and g.SpecSecNo = g.pub_no group by t.adm, g.SpecSecNo,  g.pub_part"
            + " order by adm, SpecSecNo desc ";
            return query;
        }

        /// <summary>
        /// Same grouping as the notifier statistics, but over the coordination table and counting
        /// only rows whose coord_st is 'COORD REQUIRED'.
        /// </summary>
        public string GetQueryStatsForAllAdminSpecSecAffected(string pub_prefix)
        {
            string l = " g.SpecSecNo = t.SpecSecNo and   g.BrIficNo = t.BrIficNo";
            if (pub_prefix != "GE06") l += " and g.PlanId = t.PlanId ";
            string query = "select  t.adm, g.SpecSecNo, g.pub_part, "
                + "count(distinct t.terrakey) as NoNotices from "
            + GetCoordTable(pub_prefix) + " t  left join "
            + GetPubHistTable(pub_prefix)
                    + " as g on g.terrakey = t.terrakey and"
                    + l
            + " where g.SpecSecNo = g.pub_no and g.pub_prefix = '"+EscapeSqlLiteral(pub_prefix)+"' and t.coord_st = 'COORD REQUIRED' group by  t.adm, g.SpecSecNo,g.pub_part order by adm, SpecSecNo desc";

            return query;
        }


        /// <summary>
        /// Counts history rows per administration for one publication part and number. Because
        /// count(*) counts history rows, one with no terra match is counted under a null adm. When
        /// an extra filter is set, SpecSecNo and BrIficNo matching is appended to the ON clause,
        /// which is why that step comes before the WHERE is written.
        /// </summary>
        public string GetPubStatAdmin(string pub_part, int ss_no, string pub_prefix)
        {
            string query = "select t.adm, count(*) from "
                        + GetPubHistTable(pub_prefix)
                        + " g left join "
                        + GetTerRaTable(pub_prefix)
                        + " as t on t.terrakey = g.terrakey ";

            if (this.DoesWeHaveExtraFilter) query += " and g.SpecSecNo = t.SpecSecNo and g.BrIficNo = t.BrIficNo ";

            query += " where g.pub_part = '" + EscapeSqlLiteral(pub_part) + "' and g.pub_no = " + ss_no + " ";

            if (this.DoesWeHaveExtraFilter) query += this.EXTRAFILTER;

            query += " group by t.adm";

            return query;
        }

        /// <summary>
        /// Counts history rows per administration for one publication part and number, limited to
        /// coordination rows marked 'COORD REQUIRED'. The extra filter is applied twice: once as
        /// written, against t, and once with every 't.' replaced by 'g.', against the history
        /// alias.
        /// </summary>
        public string GetPubStatAdminAffected(string pub_part, int ss_no, string pub_prefix)
        {
            string query = "select t.adm, count(*) from "
                        + GetPubHistTable(pub_prefix)
                        + " g left join "
                        + GetCoordTable(pub_prefix)
                        + " as t on t.terrakey = g.terrakey  where g.pub_part ='" + EscapeSqlLiteral(pub_part) + "' and g.pub_no = " + ss_no + "  and t.coord_st = 'COORD REQUIRED' ";
            if (this.DoesWeHaveExtraFilter) 
            { 
                query += this.EXTRAFILTER;
                query += this.EXTRAFILTER.Replace("t.", "g.");
            }
            query += " group by t.adm";
            return query;
        }

        /// <summary>
        /// Builds a notice query on m_rrc_fmtv_terra from a caller-supplied filter that may already
        /// begin with 'where'. This is checked case-insensitively after trimming, and the keyword
        /// is added only when it is missing. Remarks come from m_rrc_rrc_rmks when HasPlanRemarks
        /// is set, or otherwise as single-space placeholders, so both variants return the same
        /// columns.
        /// </summary>
        public string GetNotices(string filter, bool HasPlanRemarks)
        {
            string query="";
            bool first_word_where = filter.Trim().StartsWith("where", StringComparison.InvariantCultureIgnoreCase);
            // A filter that mentions d_pub anywhere (case-sensitive test) gets the pub-history,
            // pub and circ joins so that g.d_pub is available. That variant returns no remark
            // columns.
            if (!filter.Contains("d_pub"))
            {
                if (HasPlanRemarks)
                {
                    query = "select distinct t.terrakey, t.freq_assgn, t.d_rcv,t.intent, t.fragment, t.notice_typ,t.adm_ref_id,t.src_notice, t.assgn_id,  t.is_pub_req, t.target, t.plan_entry,t.assgn_code, t.stage, t.plan_adm_ref_id,  t.sfn_id, t.assoc_allot_id,t.assoc_allot_sfn_id,t.are_rmk_conds_met, u.remark_1, u.remark_2, u.remark_3, t.adm, t.is_resub, t.freq_min, t.freq_max  from ( " + m_rrc_fmtv_terra + " t  LEFT JOIN " + m_rrc_rrc_rmks + " as u on u.terrakey = t.terrakey ) " + (first_word_where?"":"where ") + filter;
                }
                else
                {
                    query = "select distinct t.terrakey, t.freq_assgn, t.d_rcv,t.intent, t.fragment, t.notice_typ,t.adm_ref_id,t.src_notice, t.assgn_id,  t.is_pub_req, t.target, t.plan_entry,t.assgn_code, t.stage,  t.plan_adm_ref_id,  t.sfn_id, t.assoc_allot_id,t.assoc_allot_sfn_id,t.are_rmk_conds_met,' ' as remark_1, ' ' as remark_2, ' ' as remark_3, t.adm, t.is_resub, t.freq_min, t.freq_max   from  " + m_rrc_fmtv_terra + " t  " + (first_word_where ? "" : "where ") + filter;
                }
            }
            else
            {
                query = "select distinct t.terrakey, t.freq_assgn, t.d_rcv,t.intent, t.fragment, t.notice_typ,t.adm_ref_id,t.src_notice, t.assgn_id,  t.is_pub_req, t.target, t.plan_entry,t.assgn_code,  t.stage, t.plan_adm_ref_id,  t.sfn_id, t.assoc_allot_id,t.assoc_allot_sfn_id, t.adm, t.is_resub, t.freq_min, t.freq_max   from  ((( " + m_rrc_fmtv_terra + " t  LEFT join " + m_fmtv_pub_hist + " as y on y.terrakey = t.terrakey) left join " + m_pub + " as h on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix ) left join " + m_circ + " as g on g.circ_no = h.circ_no )" + (first_word_where ? "" : "where ") + filter;
            }
            if (DoesWeHaveExtraFilter)
            {
                query.Replace("select","select distinct");
                query += this.EXTRAFILTER;
            }

            return query;
        }

        /// <summary>
        /// Returns a condition fragment, not a full query, selecting notices that share an sfn_id
        /// with the given notice, leaving out that notice itself and withdrawn ones. int.MinValue
        /// for target means no second notice is excluded. Example: terrakey 5 and target 7 give
        /// 't.sfn_id in (select sfn_id from ... where terrakey = 5) and t.terrakey &lt;&gt; 5 and
        /// t.intent &lt;&gt; 'WITHDRAW' and t.terrakey &lt;&gt; 7'.
        /// </summary>
        public string getRelatedSFNNotices(int terrakey, int target)
        {
            string str;
            str = "  t.sfn_id  in (select sfn_id from "
                + m_rrc_fmtv_terra
                + " where terrakey = " + terrakey;
            if (this.DoesWeHaveExtraFilter)
            {
                // The subquery has no alias, so 't.' is stripped from the extra filter before it
                // goes inside.
                string EXTRAFILTER_reduced = this.EXTRAFILTER.Replace("t.","");
                str += EXTRAFILTER_reduced;
            }
            str += ")  and t.terrakey <> " + terrakey+" and t.intent <> 'WITHDRAW'";
            if (target != int.MinValue) str += " and t.terrakey <> " + target;

            return str;
        }

        /// <summary>
        /// Returns a condition fragment for one terrakey, followed by the extra filter when one is
        /// set.
        /// </summary>
        public string getTerRaKeyFilter(int terrakey)
        {
            string str = " t.terrakey = " + terrakey;
            if (this.DoesWeHaveExtraFilter) str += this.EXTRAFILTER;
            return str;
        }

        /// <summary>
        /// Same statistic as GetPubStatAdminAffected, but over the fxm history and coordination
        /// tables, applying the extra filter only once, against t.
        /// </summary>
        public string GetPubStatAdminAffectedForOS(string pub_part, int ss_no)
        {
            string query = "select t.adm, count(*) from "
                        + m_fxm_pub_hist
                        + " g left join "
                        + m_fxm_coord
                        + " as t on t.terrakey = g.terrakey  where g.pub_part ='" + EscapeSqlLiteral(pub_part) + "' and g.pub_no = " + ss_no + "  and t.coord_st = 'COORD REQUIRED' ";
            if (this.DoesWeHaveExtraFilter) query += this.EXTRAFILTER;
            query += " group by t.adm";
            return query;
        }

        /// <summary>
        /// Same statistic as GetPubStatAdmin, but over the fxm tables, with no extra matching in
        /// the ON clause.
        /// </summary>
        public string GetPubStatAdminForOS(string pub_part, int ss_no)
        {
            string query = "select t.adm, count(*) from "
                        + m_fxm_pub_hist
                        + " g left join "
                        + m_fxm_terra
                        + " as t on t.terrakey = g.terrakey  where g.pub_part = '" + EscapeSqlLiteral(pub_part) + "' and g.pub_no = " + ss_no;
            if (this.DoesWeHaveExtraFilter) query += this.EXTRAFILTER;
            query += " group by t.adm";
            return query;
        }

    }
}
