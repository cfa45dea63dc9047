/*
 * Builds SQL statements and WHERE-clause fragments as plain strings; nothing here opens a
 * connection or runs a query. Most Get methods splice the caller's column list unchanged after
 * SELECT, name a table held in one of the class's m_ fields, and alias that table as t, so the
 * fields text must refer to t or to the other aliases a join adds. The protected set helpers each
 * append one parenthesized predicate to a filter list the caller owns. setPartialFilter calls
 * those helpers in a fixed order from a SelectionParams, and setOverallSelectionCriteria then
 * joins the list with AND behind a single WHERE. Caller text placed between single quotes goes
 * through EscapeSqlString, while ints and doubles are concatenated through their default string
 * conversion. The export properties return JOIN fragments whose form depends on the m_isIngres
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Text;

using brivodex.br.ge06;
using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    /// <summary>
    /// Handles all queries
    /// 
    /// NOTE: 
    /// The parameter fields means the list of columns to get.
    /// For all columns, pass the value "*".
    /// </summary>
    public partial class sqlQuery
    {
        /// <summary>
        /// doubles the single quotes of a value placed inside a quoted sql literal
        /// </summary>
        protected static string EscapeSqlString(string value)
        {
            // Doubling each apostrophe keeps a value inside its quoted literal, so it's becomes
            // it''s, which SQL reads back as it's. A null value comes back as null, and C#
            // concatenation treats null as empty, so a null argument ends up as the empty literal
            // '' in the callers' queries.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// returns a select for the PLANS STATS admin page
        /// </summary>
        public string GetPlansStatsData(
            string fields
            , string adm)
        {

            // For adm F the result is SELECT <fields> FROM <plan stats table> t WHERE t.adm = 'F'.
            // The column list is not checked, so it must use the alias t or bare column names.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_PlanStats
                    + " t"
                    + " WHERE t.adm = '" + EscapeSqlString(adm) + "'";

            return mySelect;

        }

        /// <summary>
        /// returns a select for the ROC INFOS admin page
        /// </summary>
        public string GetRocInfosData(
            string fields)
        {

            // The subquery finds the largest id in the same table, so only rows whose id equals
            // that maximum come back. If the table is empty, MAX yields NULL, the equality is
            // never true, and the result set is empty.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_infos
                    + " t"
                    + " WHERE t.id = (SELECT MAX(id) FROM " + m_roc_infos + " )";

            return mySelect;
        }

        /// <summary>
        /// returns a select for the ROC REF STATS admin page
        /// </summary>
        public string GetRocRefStatsTypeData(
            string fields)
        {

            // Has no WHERE clause, so every row of the type table is selected.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_ref_stats_type
                    + " t";

            return mySelect;
        }
        /// <summary>
        /// Uses the same unfiltered shape as GetRocRefStatsTypeData but reads the frag table, and
        /// every row comes back.
        /// </summary>
        public string GetRocRefStatsFragData(
            string fields)
        {

            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_ref_stats_frag
                    + " t";

            return mySelect;
        }

        /// <summary>
        /// returns a select for the roc_monstats_view_TEST
        /// </summary>
        public string GetTestDBStatsData(string fields)
        {

            // Selects every row of the table named by m_test_DB_stats, with no filter.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_test_DB_stats
                    + " t";

            return mySelect;
        }

        /// <summary>
        /// returns a select for the ROC 2X admin page
        /// </summary>
        public string GetRocXMonthlyStatsData(
            string fields,
            DateTime DateFrom,
            DateTime DateTo)
        {

            // The where keyword is written unconditionally and the whole predicate on t.d_stats
            // comes from GetDateCriteria. The statement is therefore valid SQL only when that call
            // returns a condition.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_X_monthly_stats
                    + " t where "
                    + GetDateCriteria("t.d_stats", DateFrom, DateTo)
                    ;

            return mySelect;
        }

        /// <summary>
        /// Returns the MSTATS for the ROC X mon stats page
        /// </summary>
        public string GetRocXMonthlyStatsData(
            string fields)
        {

            // This overload takes no dates and returns every row of the same monthly table.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_X_monthly_stats
                    + " t ";

            return mySelect;
        }

        /// <summary>
        /// Returns the select for the GE06compat_tests_schedule_x_ref table.
        /// </summary>
        public string GetGe06CompatScheduleDataXref(
            string fields
            , int testPackageId
            , int JobId )
        {

            // Both keys are ints concatenated unquoted, so each is an exact numeric match. For
            // example, (7, 12) gives ... t WHERE t.TestPackageId = 7 and t.Id = 12.
            string ret =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_GE06compat_tests_schedule_x_ref
                    + " t WHERE t.TestPackageId = " + testPackageId
                    + " and t.Id = " + JobId;

            return ret;
        }

        /// <summary>
        /// Returns the select for the GE06_Tests_Schedule table
        /// </summary>
        public string GetGe06TestScheduleData(
            string fields,
            int testPackageId)
        {

            // The overloads differ by parameter type. This int version selects the schedule rows
            // of one test package, and the string version below selects by owner.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_ge06_tests_schedule
                    + " t WHERE t.TestPackageId = " + testPackageId;

            return mySelect;
        }

        /// <summary>
        /// Returns the select for the GE06_Tests_Schedule table
        /// </summary>
        public string GetGe06TestScheduleData(
            string fields,
            string owner)
        {

            // The owner value is escaped and quoted, so the filter is a string equality on
            // t.owner.
            string ret =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_ge06_tests_schedule
                    + " t WHERE t.owner = '" + EscapeSqlString(owner) + "'"
            ;

            return ret;
        }

        /// <summary>
        /// Returns the select for the GE06_Tests_Schedule_x_Ref table.
        /// </summary>
        public string GetGe06TestScheduleXRefData(
            string fields
            , int testPackageId)
        {

            // Applies the same package filter as GetGe06TestScheduleData(int), but to the x-ref
            // table.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_ge06_tests_schedule_x_ref
                    + " t WHERE t.TestPackageId = " + testPackageId;

            return mySelect;
        }



        /// <summary>
        /// returns a select for the roc_mstats_new
        /// </summary>
        public string GetRocMonthlyStatsData(
            string fields,
            int mstatskey)
        {

            // mstatskey is numeric and written unquoted, so 42 yields where t.mstatskey = 42.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_roc_monthly_stats
                    + " t where t.mstatskey = " + mstatskey
            ;

            return mySelect;
        }

        /// <summary>
        /// returns a select for the MIFR STATS admin page
        /// </summary>
        public string GetMIFRStatsData(
            string fields
            , string adm
        )
        {

            // Same shape as GetPlansStatsData, reading m_MifrStats instead of the plan stats
            // table.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_MifrStats
                    + " t"
                    + " WHERE t.adm = '" + EscapeSqlString(adm) + "'";

            return mySelect;

        }

        /// <summary>
        /// returns a select for the Org and Admin Map
        /// </summary>
        public string GetAllOrgAndAdminData(
            string fields)
        {

            // Returns every row of the org-and-admin table. The methods that follow filter the
            // same table by username or by org_name.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_org_and_admin
                    + " t";

            return mySelect;

        }

        /// <summary>
        /// returns a select for the Org and Admin Map by user name
        /// </summary>
        public string GetOrgAndAdminDataFromUserName(
            string fields, string userName)
        {

            // Filters on the username column. For userName abc the clause is WHERE t.username=
            // 'abc'.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_org_and_admin
                    + " t"
                    + " WHERE t.username= '" + EscapeSqlString(userName) + "'";

            return mySelect;

        }

        /// <summary>
        /// returns the plans and admins
        /// </summary>
        public string GetPlansAdminData()
        {

            // Unlike its neighbours, this method takes no fields argument and always selects every
            // column with *.
            string mySelect =
                     "SELECT * "
                    + " FROM "
                    + m_plans_and_admin
                    + " t";

            return mySelect;

        }

        /// <summary>
        /// returns a select for the Org and Admin Map
        /// </summary>
        public string GetOrgAndAdminData(
            string fields
            , string org_name)
        {

            // Reads the same table as GetAllOrgAndAdminData, narrowed to one org_name.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_org_and_admin
                    + " t"
                    + " WHERE t.org_name= '" + EscapeSqlString(org_name) + "'";

            return mySelect;

        }

        /// <summary>
        /// Returns the number of notices were in 5 years in coord operating in ge84 on the PUBs in the Adm Map in the ge84
        /// </summary>
        public string Get5YearsInCoordGE84Notices()
        {


            // Table names here are literals rather than m_ fields. The derived table pp starts
            // from GE84 notices in the COORD stage that have a part A GE84 publication dated on or
            // before a fixed cutoff. It groups all their history rows by terrakey and keeps a
            // terrakey only if its highest pub_no is among the part A GE84 publication numbers
            // dated on or before that same cutoff. The outer query joins fmtv_terra to pp and
            // counts the surviving terrakeys per adm, giving one row per administration with a
            // column named Count.
            string mySelect =
                    "     SELECT DISTINCT t.adm,count(t.terrakey) AS Count "
                    + " FROM fmtv_terra t "
                    + " inner join "
                    + " (select a.terrakey, count(a.pub_no) as PUBNO "
                    + " from "
                    + " (( fmtv_pub_hist a "
                    + " left join pub  as h"
                    + " on h.pub_no = a.pub_no and h.pub_prefix=a.pub_prefix ) "
                    + " left join circ as g"
                    + " on g.circ_no = h.circ_no ) "

                    + " where a.terrakey in "
                    + " ( select t.terrakey "
                    + " from ((( fmtv_terra "
                    + " t LEFT join fmtv_pub_hist "
                    + " as y"
                    + " on y.terrakey = t.terrakey) "
                    + " left join pub  as h"
                    + " on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix ) "
                    + " left join circ as g"
                    + " on g.circ_no = h.circ_no ) "

                    + " WHERE t.fragment = 'GE84'"
                    + " and t.is_notice = 'TRUE'"
                    + " and t.stage = 'COORD'"
                    + " and y.pub_prefix = 'GE84'"
                    + " and y.pub_part = 'A'"
                    + " and  g.d_pub <= '2003-12-02' "
                    + "  ) group by a.terrakey "

                    + " having max(a.pub_no) in "
                    + " (   "
                    + "\t select distinct (y.pub_no)"
                    + " from "
                    + " (( circ g "
                    + " left join pub  as h"
                    + " on  g.circ_no = h.circ_no ) "
                    + " left join fmtv_pub_hist as y on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix ) "

                    + " WHERE "
                    + "  y.pub_prefix = 'GE84'"
                    + " and  y.pub_part = 'A'"
                    + " and g.d_pub <= '2003-12-02' "
                    + "  )) as pp"
                    + " on t.terrakey = pp.terrakey "
                    + " group by t.adm "
            ;

            return mySelect;


        }

        /// <summary>
        /// returns a select statement for a maestro query.
        /// </summary>
        public string GetMaestroData(string fields, string guid)
        {
            // Selects the maestro rows whose guid equals the given text, which is escaped and
            // quoted.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_ge06_maestro
                    + " t WHERE t.guid = '" + EscapeSqlString(guid) + "'";

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for an INPROCESS maestro query.
        /// </summary>
        public string GetInProcessMaestroData(string fields)
        {
            // In-process means started but not finished: d_start is set and d_complete is still
            // NULL. Rows with neither date, or with both dates, are left out.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + m_ge06_maestro
                    + " t WHERE t.d_start is not null and t.d_complete is null"
                    ;

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for the notice type and station class of a terrakey.
        /// </summary>
        public string GetNoticeTypeAndStationClass(int terrakey)
        {
            // Returns only notice_typ and stn_cls for one terrakey. The column list is fixed here
            // rather than taken from a fields argument, and the table has no alias.
            string mySelect =
                    "select notice_typ, stn_cls from "
                    + m_fxm_terra
                    + " where terrakey = "
                    + terrakey;

            return mySelect;
        }

        /// <summary>
        /// returns a count statement telling whether a terrakey is in the conformity review queue.
        /// </summary>
        public string IsInConformityReviewQ(int terrakey)
        {
            // Produces a single count rather than rows: the number of status rows for the terrakey
            // with status REVIEW and status_typ PEX. A result of 0 means the terrakey has no such
            // row.
            string mySelect =
                    " select count (terrakey) from "
                    + m_fmtv_status
                    + " where terrakey = "
                    + terrakey
                    + " and status = 'REVIEW' and status_typ = 'PEX' ";

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for the conformity review queue of an sfn.
        /// </summary>
        public string GetConformityReviewQData(string fields, string sfn_id)
        {
            // Filters in two levels. The subquery collects terrakeys of the given sfn_id whose
            // intent is neither RECORDED nor WITHDRAW, and the outer query keeps only status rows
            // of those terrakeys with status REVIEW and status_typ PEX. A NULL intent fails both
            // <> tests under SQL's three-valued logic, so those terrakeys are excluded.
            string mySelect =
                    " select "
                    + fields
                    + " from "
                    + m_fmtv_status
                    + " t where t.terrakey in ( select terrakey from "
                    + m_fmtv_terra
                    + " where intent <> 'RECORDED' and intent <> 'WITHDRAW' and sfn_id = '"
                    + EscapeSqlString(sfn_id)
                    + "')  and t.status = 'REVIEW' and t.status_typ = 'PEX' ";

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for the contour and coordinates 
        /// of all contours for the allotment of an allotkey.
        /// 
        /// ordered by contourkey and test_pt
        /// </summary>
        public string GetContourPtsFromAllotkey(string fields, int allotkey)
        {
            // Sub-area rows (alias s) for the allotkey are joined to contour points (alias t) on
            // contourkey, so fields may name columns of either alias. Sorting by contourkey and
            // then test_pt brings the points of one contour together, in test_pt order.
            string mySelect =
                " SELECT " + fields
                + " FROM "
                + m_rrc_sub_area + " s"
                + " INNER JOIN " + m_rrc_contour_pt
                + " t ON s.contourkey = t.contourkey"
                + " WHERE s.allotkey = " + allotkey
                + " ORDER BY t.contourkey, t.test_pt"
                ;

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for the contour and coordinates 
        /// of a set of contourkeys
        /// 
        /// ordered by contourkey and test_pt
        /// </summary>
        public string GetContourPtsFromContourkeys(string fields,
            List<int> contourkeys)
        {
            // The IN list text comes from util.prepareFilterInts, and the statement writes no
            // parentheses around it, so that text has to carry them for the query to parse.
            // Ordering matches the allotkey version.
            string mySelect =
                " SELECT " + fields
                + " FROM "
                + m_rrc_contour_pt
                + " t WHERE t.contourkey in "
                + util.prepareFilterInts(contourkeys)
                + " ORDER BY t.contourkey, t.test_pt"
                ;

            return mySelect;
        }

        /// <summary>
        /// returns a select statement for the contour and coordinates 
        /// of a geographical area
        /// 
        /// ordered by contourkey and test_pt
        /// </summary>
        public string GetContourPtsFromGeoArea(string fields,
            string ctry)
        {
            // Joins the border contours of one ctry (alias a) to their points (alias t). Ordering
            // matches the other contour queries, so each contour's points arrive grouped and in
            // sequence.
            string mySelect =
                " SELECT " + fields
                + " FROM "
                + m_rrc_border_contour + " a"
                + " INNER JOIN " + m_rrc_border_contour_pt
                + " t ON a.contourkey = t.contourkey"
                + " WHERE a.ctry = '" + EscapeSqlString(ctry) + "'"
                + " ORDER BY t.contourkey, t.test_pt"
                ;

            return mySelect;
        }


        #region partial data selection

        /// <summary>
        /// Notice type selection criteria
        /// </summary>
        protected void setNoticeTypeSelectionCriteria(
            List<string> filters,
            List<string> noticeTypes)
        {
            // Builds one OR-group with each value in its own parentheses. For [A, B], the first
            // pass writes ( and then ( t.notice_typ = 'A'. The second pass writes ) OR and then (
            // t.notice_typ = 'B'. The tail adds ), and because Count is above 1 it adds a final ).
            // The result is ( ( t.notice_typ = 'A' ) OR ( t.notice_typ = 'B' ) ). A single value
            // gives ( t.notice_typ = 'A' ) with no outer pair, and an empty list adds nothing.
            bool firstRow = true;
            StringBuilder sb = new StringBuilder();
            foreach (string noticeType in noticeTypes)
            {

                // firstRow separates the opening pass, which may open the outer group, from later
                // passes, which first close the previous value's parenthesis.
                if (firstRow)
                {
                    // set the initial values
                    if (noticeTypes.Count > 1) // more than one row
                    {
                        sb.Append("(");
                    }

                    firstRow = false;
                }
                else // continues to append more values
                {
                    // Each value's own parenthesis is left open after its literal, so this closes
                    // the previous value before starting the next.
                    sb.Append(") OR ");
                }

                sb.Append(" ( t.notice_typ = '");
                sb.Append(EscapeSqlString(noticeType));
                sb.Append("' ");
            }

            // Closes the last value's parenthesis. This is skipped for an empty list because
            // nothing was opened.
            if (!firstRow) //firstRow will be true if no loop done. 
            {
                //not first row => end open parenthesis
                sb.Append(") ");
            }

            // Matches the outer ( written on the first pass, which is written only when Count
            // exceeds 1, so the two Count checks must stay in step.
            if (noticeTypes.Count > 1)
            {
                sb.Append(")");
            }

            // check has a value. if has, add to list
            if (!firstRow)
            {
                // Only a non-empty list contributes a filter, so the WHERE clause never gets empty
                // parentheses from this helper.
                filters.Add(sb.ToString());
            }
        }

        /// <summary>
        /// fragment selection criteria
        /// </summary>
        protected void setFragmentSelectionCriteria(
            List<string> filters,
            List<string> fragments)
        {
            // Uses the same construction as setNoticeTypeSelectionCriteria, comparing t.fragment.
            // For example, [GE06D, GE06A] gives an OR of two equality tests inside one outer pair
            // of parentheses.
            bool firstRow = true;
            StringBuilder sb = new StringBuilder();
            foreach (string frag in fragments)
            {

                if (firstRow)
                {
                    // set the initial values
                    if (fragments.Count > 1) // more than one row
                    {
                        sb.Append("(");
                    }

                    firstRow = false;
                }
                else // continues to append more values
                {
                    sb.Append(") OR ");
                }

                sb.Append(" ( t.fragment = '");
                sb.Append(EscapeSqlString(frag));
                sb.Append("' ");
            }

            if (!firstRow) //firstRow will be true if no loop done. 
            {
                //not first row => end open parenthesis
                sb.Append(") ");
            }

            if (fragments.Count > 1)
            {
                sb.Append(")");
            }

            // check has a value. if has, add to list
            if (!firstRow)
            {
                filters.Add(sb.ToString());
            }
        }

        /// <summary>
        /// Uses the same OR-group construction again, on t.intent. An empty intents list adds no
        /// filter.
        /// </summary>
        protected void setIntentSelectionCriteria(
            List<string> filters,
            List<string> intents)
        {
            bool firstRow = true;
            StringBuilder sb = new StringBuilder();
            foreach (string intent in intents)
            {

                if (firstRow)
                {
                    // set the initial values
                    if (intents.Count > 1) // more than one row
                    {
                        sb.Append("(");
                    }

                    firstRow = false;
                }
                else // continues to append more values
                {
                    sb.Append(") OR ");
                }

                sb.Append(" ( t.intent = '");
                sb.Append(EscapeSqlString(intent));
                sb.Append("' ");
            }

            if (!firstRow) //firstRow will be true if no loop done. 
            {
                //not first row => end open parenthesis
                sb.Append(") ");
            }

            if (intents.Count > 1)
            {
                sb.Append(")");
            }

            // check has a value. if has, add to list
            if (!firstRow)
            {
                filters.Add(sb.ToString());
            }
        }

        public void setisNoticeSelectionCriteria(
            List<string> filters,
            bool isNotice)
        {
            // The true branch accepts any non-null is_notice value other than the literal FALSE,
            // and the false branch accepts only FALSE. A NULL value matches neither branch,
            // because SQL comparisons with NULL are never true.
            if (isNotice) // TRUE is anything other than 'FALSE'
            {
                filters.Add(" (t.is_notice <> 'FALSE') ");
            }
            else
            {
                filters.Add(" (t.is_notice = 'FALSE') ");
            }
        }

        public void setisPublicSelectionCriteria(
            List<string> filters,
            bool isPublic)
        {
            // Handles is_public the same way as is_notice. True accepts every non-null value
            // except FALSE, and false accepts only FALSE.
            if (isPublic) // TRUE is anything other than 'FALSE'
            {
                filters.Add(" (t.is_public <> 'FALSE') ");
            }
            else
            {
                filters.Add(" (t.is_public = 'FALSE') ");
            }
        }

        public void setERPLowestSelectionCriteria(
            List<string> filters,
            double erpLowest)
        {

            // Sets an inclusive lower bound only. erpLowest 30 gives ( t.erp_dbw >= 30 ).
            string oneFilter = " (  t.erp_dbw >=  "
                + erpLowest
                + "  ) ";

            filters.Add(oneFilter);
        }

        protected void setERPRangeSelectionCriteria(
            List<string> filters,
            double erpMin, double erpMax)
        {

            // Inclusive on both ends, so min 10 and max 20 keep 10, 15 and 20. If erpMin is
            // greater than erpMax, no row can match.
            string oneFilter = " ( t.erp_dbw >=  "
                                  + erpMin
                                  + "  AND "
                                  + "   t.erp_dbw <=  "
                                  + erpMax
                                  + "  ) ";

            filters.Add(oneFilter);
        }

        /// <summary>
        /// Adm SELECTION CRITERIA
        /// </summary>
        protected void setAdmSelectionCriteriaInclude(
            List<string> filters,
            System.Collections.ArrayList adms)
        {


            // now look at the countries
            int admCount = adms.Count;

            // An empty list adds no filter. Otherwise one parenthesized OR-chain is built.
            if (admCount > 0)
            {
                string admSelection = "";

                admSelection = " ( t.adm = ";

                for (int i = 0; i < admCount; i++)
                {
                    String kr = "'";
                    // The element is cast from the untyped ArrayList, so an element that is not a
                    // string throws InvalidCastException here.
                    string val = (string)adms[i];
                    kr += EscapeSqlString(val);
                    kr += "'";

                    // The connector is appended after every value except the last. For [F, G] this
                    // produces ( t.adm = 'F' OR t.adm = 'G' ).
                    if (i != admCount - 1)
                    {
                        kr += " OR t.adm = ";
                    }

                    admSelection += kr;
                }

                admSelection += " )";
                filters.Add(admSelection);
            }

        }

        /// <summary>
        /// exclude criteria
        /// </summary>
        protected void setAdmSelectionCriteriaExclude(
            List<string> filters,
            System.Collections.ArrayList adms)
        {
            // now look at the countries
            int admCount = adms.Count;

            // Exclusion joins <> tests with AND, so a row passes only if its adm differs from
            // every listed value. For example, [F, G] gives ( t.adm <> 'F' AND t.adm <> 'G' ).
            // Rows with a NULL adm fail every <> test and are excluded too.
            if (admCount > 0)
            {
                string admSelection = "";

                admSelection = " ( t.adm <> ";

                for (int i = 0; i < admCount; i++)
                {
                    String kr = "'";
                    string val = (string)adms[i];
                    kr += EscapeSqlString(val);
                    kr += "'";

                    if (i != admCount - 1)
                    {
                        kr += " AND t.adm <> ";
                    }

                    admSelection += kr;
                }

                admSelection += " )";
                filters.Add(admSelection);
            }

        }

        // set the criteria for the query wrt country included
        protected void setCtrySelectionCriteriaInclude(
            List<string> filters,
            System.Collections.ArrayList ctrys)
        {
            // now look at the countries
            int ctryCount = ctrys.Count;

            // Builds the same OR-chain as the adm include, on t.ctry, and adds nothing for an
            // empty list.
            if (ctryCount > 0)
            {
                string ctrySelection = "";

                ctrySelection = " ( t.ctry = ";

                for (int i = 0; i < ctryCount; i++)
                {
                    String kr = "'";
                    string val = (string)ctrys[i];
                    kr += EscapeSqlString(val);
                    kr += "'";

                    if (i != ctryCount - 1)
                    {
                        kr += " OR t.ctry = ";
                    }

                    ctrySelection += kr;
                }

                ctrySelection += " )";
                filters.Add(ctrySelection);
            }
        }

        protected void setTerrakeySelectionCriteria(
            List<string> filters,
            List<int> tks,
            bool exclude)
        {
            // Adds nothing for an empty list. The whole predicate sits inside an outer ( ... ) so
            // that an OR form stays one term among the AND-joined filters.
            if (tks.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                bool firstVal = true;

                sb.Append(" ( ");

                // Fewer than 5 keys are written as separate comparisons, and 5 or more as one IN
                // or NOT IN list. Include [3, 8] gives ( t.terrakey =3 OR t.terrakey =8 ), and
                // exclude [3, 8] gives ( t.terrakey <>3 AND t.terrakey <>8 ). Include [1, 2, 3, 4,
                // 5] gives ( t.terrakey IN (1, 2, 3, 4, 5 ) ).
                if (tks.Count < 5)
                {
                    // inline for a few elements
                    foreach (int myKey in tks)
                    {
                        if (firstVal)
                        {
                            firstVal = false;
                        }
                        else
                        {
                            // Exclusion needs AND so that the key differs from all listed keys. An
                            // OR of two different <> tests would be true for every non-null key.
                            if (exclude)
                            {
                                sb.Append(" AND ");
                            }
                            else
                            {
                                sb.Append(" OR ");
                            }
                        }
                        sb.Append("t.terrakey ");
                        if (exclude)
                        {
                            sb.Append("<>");
                        }
                        else
                        {
                            sb.Append("=");
                        }
                        sb.Append(myKey);
                    }
                }
                else
                {
                    // more than 4 elements in a list easier to use IN
                    sb.Append("t.terrakey ");
                    // Inserting NOT between terrakey and IN turns the list into an exclusion, for
                    // example t.terrakey NOT IN (1, 2, 3, 4, 5 ).
                    if (exclude)
                    {
                        sb.Append(" NOT ");
                    }
                    sb.Append("IN (");
                    foreach (int myKey in tks)
                    {
                        if (firstVal)
                        {
                            firstVal = false;
                        }
                        else
                        {
                            sb.Append(", ");
                        }
                        sb.Append(myKey);
                    }
                    sb.Append(" ) ");
                }

                sb.Append(" ) ");
                filters.Add(sb.ToString());
            }
        }

        /// <summary>
        /// Add the criteria for Adm RefId and Adm to the filter list
        /// </summary>
        protected void setAdmRefIdSelectionCriteria(
            List<string> filters,
            string AdmForRefId,
            string AdmRefID)
        {
            // ******** ADM REF ID
            {
                // Puts both values in one parenthesized AND, so the reference id matches only
                // under the given administration. setPartialFilter uses the single-argument
                // overload below instead.
                filters.Add(" (t.adm = '"
                        + EscapeSqlString(AdmForRefId)
                        + "' AND t.adm_ref_id = '"
                        + EscapeSqlString(AdmRefID)
                        + "')");
            }
        }

        protected void setAdmRefIdSelectionCriteria(
            List<string> filters,
            string AdmRefID)
        {
            // ******** ADM REF ID
            {
                // Matches adm_ref_id whatever the row's adm is.
                filters.Add(" (t.adm_ref_id = '"
                        + EscapeSqlString(AdmRefID)
                        + "')");
            }
        }

        protected void setDateOfReceiptCriteria(
            List<string> filters,
            DateTime start, DateTime end)
        {
            // Used when both bounds are set. The predicate on t.d_rcv is whatever GetDateCriteria
            // builds for the pair, and the From and To variants below each take a single bound.
            filters.Add(GetDateCriteria(
                "t.d_rcv",
                start,
                end));
        }

        protected void setDateOfReceiptCriteriaFrom(
            List<string> filters,
            DateTime start)
        {
            filters.Add(GetDateCriteriaFrom(
                "t.d_rcv",
                start));
        }
        protected void setDateOfReceiptCriteriaTo(
            List<string> filters,
            DateTime end)
        {
            filters.Add(GetDateCriteriaTo(
                "t.d_rcv",
                end));
        }


        protected void setRefNetworkSelectionCriteria(
            List<string> filters)
        {
            // Refers to alias g rather than t, so it only parses in a query that joins a table
            // under the alias g.
            filters.Add(" (g.typ_ref_netwk is not null) ");
        }

        protected void setRefPlanningConfig(List<string> filters)
        {
            // Keeps rows that have any ref_plan_cfg value.
            filters.Add(" (t.ref_plan_cfg is not null) ");
        }

        protected void setSFN(List<string> filters, string sfn)
        {
            // Equality on sfn_id, with the value escaped and quoted.
            filters.Add(" (t.sfn_id = '"
                + EscapeSqlString(sfn)
                + "') ");

        }

        protected void setIsPubReqCriteria(List<string> filters)
        {
            // Only the exact literal TRUE passes here, unlike the is_notice and is_public filters,
            // which accept anything except FALSE.
            filters.Add(" (t.is_pub_req = 'TRUE') ");
        }

        /// <summary>
        /// frequency selection. This is a range intersect
        /// </summary>
        protected void setFreqSelectionCriteria(
            List<string> filters,
            double freq)
        {
            // Both bounds are strict. For freq 600, a record spanning 590 to 610 matches, but one
            // whose freq_min is exactly 600 does not. The frequency is written with its default
            // double formatting, in whatever units freq_min and freq_max hold.
            filters.Add(
                " ( t.freq_min <  "
                + freq
                + " AND t.freq_max > "
                + freq
                + ") ");
        }

        public void setFreqSelectionCriteriaExactMatch(
            List<string> filters,
            double freq)
        {
            // Exact equality on freq_assgn against the written double, so the stored value must
            // equal that number exactly.
            filters.Add(
                " ( t.freq_assgn =  "
                + freq
                + ")");
        }
        /// <summary>
        /// frequency range selection. This is an intersection with a 
        /// frequency range.
        /// </summary>
        protected void setFreqRangeSelectionCriteria(
            List<string> filters,
            double freqMin,
            double freqMax)
        {
            // Overlap test: a record overlaps the query when it ends above the query start and
            // starts below the query end. A record from 470 to 478 against a query from 474 to 490
            // matches, because 478 > 474 and 470 < 490. A record ending exactly at 474 does not
            // match, because the comparisons are strict.
            string oneFilter = " ( t.freq_max >  "
                                    + freqMin
                                    + " AND t.freq_min < "
                                    + freqMax
                                    + ")";

            filters.Add(oneFilter);
        }

        /// <summary>
        /// frequency range selection for 2 ranges
        /// match if a notice is within range 1 OR range 2.
        /// </summary>
        protected void setFreqRangeSelectionCriteria(
            List<string> filters,
            double freqMin,
            double freqMax,
            double freqMin2,
            double freqMax2)
        {
            // Joins two overlap tests with OR inside one outer pair of parentheses. The expression
            // therefore stays a single term when setOverallSelectionCriteria ANDs it with other
            // filters.
            string oneFilter = " (( t.freq_max >  "
                                    + freqMin
                                    + " AND t.freq_min < "
                                    + freqMax
                                    + ")";

            oneFilter += " OR ";

            oneFilter += " ( t.freq_max >  "
                                    + freqMin2
                                    + " AND t.freq_min < "
                                    + freqMax2
                                    + "))";

            filters.Add(oneFilter);
        }


        public string GetBak(string table)
        {
            // break into two pieces and insert a bak somewhere betwee "fxm_terra" 
            // and "work_areas.eee.fxm_terra" 
            int index = table.IndexOf('.');
            // Inserts bak_ right after the first dot. eee.fxm_terra becomes eee.bak_fxm_terra, and
            // work_areas.eee.fxm_terra becomes work_areas.bak_eee.fxm_terra. With no dot, IndexOf
            // returns -1 and the insertion is at position 0, so fxm_terra becomes bak_fxm_terra. A
            // null table throws NullReferenceException.
            return table.Insert(index + 1, "bak_");
        }

        /// <summary>
        /// spatial data 
        /// </summary>
        protected void setGeoSelectionCriteria(
            double longDecimal,
            double latDecimal,
            double longDecimal2,
            double latDecimal2,
            out double latMax_rdn, out double latMin_rdn,
            out double longMax_rdn, out double longMin_rdn)
        {
            // Passes each corner value through UtilsGIS.GetRadians, then sorts the two latitudes
            // and the two longitudes so the out values form a box whatever order the corners came
            // in. It adds nothing to a filter list; the caller gets the four bounds.
            double long1 = UtilsGIS.GetRadians(longDecimal);
            double lat1 = UtilsGIS.GetRadians(latDecimal);
            double long2 = UtilsGIS.GetRadians(longDecimal2);
            double lat2 = UtilsGIS.GetRadians(latDecimal2);

            // For example, corners with latitudes 10 and 5 give latMax from the 10 and latMin from
            // the 5, after conversion. Longitudes are handled the same way, so swapping the two
            // corners gives the same result.
            latMax_rdn = Math.Max(lat1, lat2);
            latMin_rdn = Math.Min(lat1, lat2);

            longMax_rdn = Math.Max(long1, long2);
            longMin_rdn = Math.Min(long1, long2);
        }


        // ********* BEGIN SPEC SEC FILTERING ***********
        /// <summary>
        /// gets the spec sec include info. Returns null unless
        /// IsSpecSecOnly is true
        /// </summary>
        public String GetSpecSecFilterInclude(SelectionParams sp)
        {
            // Returns null when IsSpecSecOnly is false, and otherwise always returns a non-empty
            // condition. The conditions use alias h on pub_no and pub_part, so the surrounding
            // query must have a table under h.
            if (sp.IsSpecSecOnly)
            {
                StringBuilder sb = new StringBuilder();

                if (sp.PubNumbers.Count == 0
                        && sp.PubPartsInclude.Count == 0)
                {
                    // With no numbers and no parts requested, the filter still keeps only rows
                    // whose h.pub_no differs from -1. Under SQL NULL rules this also drops rows
                    // where h.pub_no is NULL.
                    sb.Append(" ( h.pub_no <> -1 ) ");
                }
                else
                {
                    // The outer parentheses and the AND between the groups are written only when
                    // both lists are non-empty; with one list, the result is just that list's
                    // OR-group. Numbers [12, 13] with parts [A] give ( ( h.pub_no = 12 OR h.pub_no
                    // = 13 ) ) AND ( ( h.pub_part = 'A' ) ).
                    bool appendParen = (sp.PubNumbers.Count > 0
                        && sp.PubPartsInclude.Count > 0);

                    if (appendParen)
                    {
                        sb.Append(" ( ");
                    }

                    // ******** spec sec numbers ********
                    if (sp.PubNumbers.Count > 0)
                    {
                        // Publication numbers are ints written unquoted, for example h.pub_no =
                        // 12.
                        sb.Append(" ( ");
                        bool firstVal = true;
                        foreach (int specSecNum in sp.PubNumbers)
                        {
                            if (firstVal)
                            {
                                firstVal = false;
                            }
                            else
                            {
                                sb.Append(" OR ");
                            }
                            sb.Append(" h.pub_no = ");
                            sb.Append(specSecNum);
                        }
                        sb.Append(" ) ");
                    }

                    if (appendParen)
                    {
                        // Closes the numbers group's outer parenthesis and opens the parts
                        // group's, so the two OR-chains are ANDed. A row needs one of the listed
                        // numbers and one of the listed parts.
                        sb.Append(") AND (");
                    }

                    // ******** spec sec parts include ********
                    if (sp.PubPartsInclude.Count > 0)
                    {
                        sb.Append(" ( ");
                        bool firstVal = true;
                        foreach (string part in sp.PubPartsInclude)
                        {
                            if (firstVal)
                            {
                                firstVal = false;
                            }
                            else
                            {
                                sb.Append(" OR ");
                            }
                            sb.Append(" h.pub_part = '");
                            sb.Append(EscapeSqlString(part));
                            sb.Append("' ");
                        }
                        sb.Append(" ) ");
                    }

                    if (appendParen)
                    {
                        sb.Append(" ) ");
                    }
                }

                return sb.ToString();
            } // IsSpecSecOnly

            return null;
        }

        /// <summary>
        /// gets the spec sec exclude info. Returns null unless
        /// IsSpecSecOnly is true
        /// </summary>
        public String GetSpecSecFilterExclude(SelectionParams sp)
        {
            // Like the include variant, this returns null unless IsSpecSecOnly is set. When no
            // parts are excluded, it returns an empty string rather than a condition.
            if (sp.IsSpecSecOnly)
            {
                StringBuilder sb = new StringBuilder();

                // ******** spec sec parts EXCLUDE ******
                if (sp.PubPartsExclude.Count > 0)
                {
                    // Builds a positive OR-chain of the listed parts and writes no NOT. For
                    // example, [B, C] gives ( h.pub_part = 'B' OR h.pub_part = 'C' ).
                    sb.Append(" ( ");
                    bool firstVal = true;
                    foreach (string part in sp.PubPartsExclude)
                    {
                        if (firstVal)
                        {
                            firstVal = false;
                        }
                        else
                        {
                            sb.Append(" OR ");
                        }
                        sb.Append(" h.pub_part = '");
                        sb.Append(EscapeSqlString(part));
                        sb.Append("' ");
                    }
                    sb.Append(" ) ");
                }

                return sb.ToString();
            } // IsSpecSecOnly

            return null;
        }


        // ********* END SPEC SEC FILTERING ***********

        /// <summary>
        /// Concatenate all the filters with AND in the middle.
        /// 
        /// This constraint is assumed to be tacked onto an existing
        /// constraint
        /// </summary>
        protected String setOverallSelectionCriteria(
            List<string> myQueryList)
        {
            // Joins the filters in list order, so [A, B, C] gives WHERE A AND B AND C with a
            // leading space. An empty list gives an empty string, so the result can be appended to
            // a statement whether or not any filter was set. Each setter wraps its own predicate
            // in parentheses, so ORs inside one filter do not mix with these ANDs.
            int numvals = myQueryList.Count;
            if (numvals > 0)
            {
                string overallSelection = " WHERE ";

                overallSelection += myQueryList[0];

                for (int i = 1; i < numvals; i++)
                {
                    overallSelection += " AND ";
                    overallSelection += myQueryList[i];
                }

                return overallSelection;
            }

            return
                  "";
        }

        // prefix is GE06, GE06L, GE84, ST61 or GE89.
        // GE06 means GE06D and GE06A.
        public string GetMaxSpecSecFromPubQueue(string prefix)
        {
            string fragmentCond = "";
            // Prefix matching is exact and case-sensitive. GE06 maps to the GE06D and GE06A
            // fragments joined by OR, while GE06L, GE84, GE89 and ST61 each map to their own
            // fragment. Any other value, including lowercase forms or null, throws
            // ArgumentException before any SQL is built.
            if (prefix == "GE06")
            {
                fragmentCond = " fragment = 'GE06D' OR fragment = 'GE06A' ";
            }
            else if (prefix == "GE06L")
            {
                fragmentCond = " fragment = 'GE06L' ";
            }
            else if (prefix == "GE84")
            {
                fragmentCond = " fragment = 'GE84' ";
            }
            else if (prefix == "GE89")
            {
                fragmentCond = " fragment = 'GE89' ";
            }
            else if (prefix == "ST61")
            {
                fragmentCond = " fragment = 'ST61' ";
            }
            else
            {
                throw new
                    ArgumentException("unsupported prefix");
            }

            // Returns the largest pub_no among queue rows of the chosen fragments. MAX over no
            // matching rows yields a single NULL value.
            return " SELECT MAX(pub_no) FROM "
                + m_pub_queue
                + " WHERE "
                + fragmentCond;
        }

        public string GetMaxSpecSecFromPubTotals(string prefix)
        {

            // Filters pub_totals directly on pub_prefix. Unlike the queue version, any prefix is
            // accepted and GE06 is not split into fragments.
            return " SELECT MAX(pub_no) FROM "
            + m_pub_totals
            + " WHERE pub_prefix = '"
            + EscapeSqlString(prefix)
            + "'";

        }


        /// <summary>
        /// given the assemblage of all selection 
        /// criteria, makes the database query
        /// 
        /// note: need S, C, E, P, B, A
        /// </summary>
        protected void setPartialFilter(List<string> filters, SelectionParams sp)
        {

            // ********* PARTIAL INFO ********

            // ********* TERRAKEYS EXCLUDE ********
            if (sp.HasTerrakeysExclude)
            {
                // Each criterion is added only when its Has or Is flag is set, and always in this
                // order. The order changes only the sequence of ANDed terms, not which rows match.
                // Terrakey exclusion and inclusion can both be present.
                setTerrakeySelectionCriteria(filters, sp.TerrakeysExclude, true);
            }

            // ********* TERRAKEYS INCLUDE ********
            if (sp.HasTerrakeysInclude)
            {
                setTerrakeySelectionCriteria(filters, sp.TerrakeysInclude, false);
            }

            // ******** INTENT *********
            if (sp.HasIntents)
            {
                // The list helpers also skip empty lists themselves, so a set Has flag with an
                // empty list adds nothing.
                setIntentSelectionCriteria(filters, sp.Intents);
            }

            // ******** FRAGMENTS ********
            if (sp.HasFragments)
            {
                setFragmentSelectionCriteria(filters, sp.Fragments);
            }

            // ******** NOTICE TYPE INCLUDE ********
            if (sp.HasNoticeTypes)
            {
                setNoticeTypeSelectionCriteria(filters, sp.NoticeTypes);
            }

            // ******** IS NOTICE ***********
            if (sp.HasIsNotice)
            {
                setisNoticeSelectionCriteria(filters, sp.IsNotice);
            }

            // ******** IS PUBLIC ***********
            if (sp.HasIsPublic)
            {
                setisPublicSelectionCriteria(filters, sp.IsPublic);
            }

            // ******** ADM INCLUDE ********
            if (sp.HasAdmInclude)
            {
                // Adm include and adm exclude are independent, so when both are set the two
                // filters are ANDed.
                setAdmSelectionCriteriaInclude(filters, sp.AdmInclude);
            }

            // ******** ADM EXCLUDE ********
            if (sp.HasAdmExclude)
            {
                setAdmSelectionCriteriaExclude(filters, sp.AdmExclude);
            }


            // ******** CTRY INCLUDE ********
            if (sp.HasCtryInclude)
            {
                this.setCtrySelectionCriteriaInclude(filters, sp.CtryInclude);
            }

            // ******** ADM REF ID *********
            if (sp.HasAdmRefId)
            {
                // Uses the single-argument overload, so the reference id is matched without
                // pairing it to an adm.
                setAdmRefIdSelectionCriteria(filters, sp.AdmRefId);
            }

            // ******** DATE OF RECEIPT *********
            // ******** start and end ***********
            if (sp.HasDateOfReceiptStart && sp.HasDateOfReceiptEnd)
            {
                // At most one date filter is added. Both bounds use GetDateCriteria, a single
                // bound uses the From or To form, and no bounds add nothing.
                setDateOfReceiptCriteria(filters,
                    sp.DateOfReceiptStart, sp.DateOfReceiptEnd);
            }
            // ******** start only ***********
            else if (sp.HasDateOfReceiptStart)
            {
                setDateOfReceiptCriteriaFrom(filters, sp.DateOfReceiptStart);
            }
            // ******** end only ****************
            else if (sp.HasDateOfReceiptEnd)
            {
                setDateOfReceiptCriteriaTo(filters, sp.DateOfReceiptEnd);
            }


            // ******* FREQUENCY-BASED INCLUDE FILTERS *********
            // ******** Freq range 2 ranges***********
            if (sp.IsFreqRange)
            {
                // IsFreqRange takes priority over HasFreq. IsFreqRange2 is read only inside the
                // range branch and HasExactFrequencyMatch only inside the single-frequency branch,
                // so at most one frequency filter is added.
                if (sp.IsFreqRange2)
                {
                    setFreqRangeSelectionCriteria(
                        filters, sp.MinFreq, sp.MaxFreq, sp.MinFreq2, sp.MaxFreq2);
                }
                // ******** Freq range ***********
                else
                {
                    setFreqRangeSelectionCriteria(filters, sp.MinFreq, sp.MaxFreq);
                }
            }
            // ******** Freq ***********
            else if (sp.HasFreq)
            {
                if (sp.HasExactFrequencyMatch)
                {
                    setFreqSelectionCriteriaExactMatch(filters, sp.Freq);
                }
                else
                {
                    setFreqSelectionCriteria(filters, sp.Freq);
                }
            }

            // ******************* NEW CHECKBOX: only notices that are in a submitted plan
            if (sp.IsPubReq)
            {
                // Adds the strict is_pub_req = 'TRUE' test.
                setIsPubReqCriteria(filters);
            }

            // ********* PARTIAL INFO ********
        }
        #endregion

        // ********** BEGIN EXPORT TERRAKEY SETS ****************
        public string TERRAKEY_SET_FOR_EXPORT
        {
            // On Ingres both the getter and the setter throw, because that path joins a session
            // table instead (see TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT). Otherwise this holds
            // subquery text that must produce a terrakey column, because the join fragment matches
            // on tt.terrakey.
            get
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                return terrakey_set_for_export;
            }
            set
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                terrakey_set_for_export = value;
            }
        }

        /// <summary>
        /// Guarded the same way as TERRAKEY_SET_FOR_EXPORT, throwing on Ingres. Otherwise it stores
        /// text in geokey_set_for_export_partial.
        /// </summary>
        public string GEOKEY_SET_FOR_EXPORT_PARTIAL
        {
            get
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                return geokey_set_for_export_partial;
            }
            set
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                geokey_set_for_export_partial = value;
            }
        }

        /// <summary>
        /// Guarded against Ingres like the others. The value is stored in
        /// terrakey_set_for_export_notices and read by the plan-modifications join fragment below.
        /// </summary>
        public string TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS
        {
            get
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                return terrakey_set_for_export_notices;
            }
            set
            {
                if (m_isIngres)
                {
                    throw new ApplicationException("should not be used for Ingres");
                }
                terrakey_set_for_export_notices = value;
            }
        }

        public virtual string TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT
        {
            get
            {
                // The Ingres path joins session.tt directly and needs no stored set; other
                // databases wrap TERRAKEY_SET_FOR_EXPORT as a derived table. Either way, the outer
                // query must alias its main table as ee, because the join condition names
                // ee.terrakey.
                if (m_isIngres)
                {
                    return " JOIN session.tt on session.tt.terrakey = ee.terrakey ";
                }
                // Throws if the set was never assigned, instead of producing a join on empty
                // parentheses.
                if (TERRAKEY_SET_FOR_EXPORT == null)
                {
                    throw new Exception("must set TERRAKEY_SET_FOR_EXPORT");
                }
                // A set of SELECT terrakey FROM x yields INNER JOIN (SELECT terrakey FROM x) as tt
                // on tt.terrakey = ee.terrakey. Only rows whose terrakey appears in the set are
                // kept.
                return " INNER JOIN ("
                    + TERRAKEY_SET_FOR_EXPORT
                    + ") as tt on tt.terrakey = ee.terrakey ";
            }
        }

        public virtual string TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS
        {
            get
            {
                // Follows the same pattern for plan modifications. Ingres joins session.ttpm, and
                // other databases wrap the stored TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS as a
                // derived table aliased tt and joined on ee.terrakey.
                if (m_isIngres)
                {
                    return " JOIN session.ttpm on session.ttpm.terrakey = ee.terrakey ";
                }
                if (TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS == null)
                {
                    throw new Exception("must set TERRAKEY_CONDITION_FOR_EXPORT_PLAN_MODIFICATIONS");
                }
                return " INNER JOIN ("
                    + TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS
                    + ") as tt on tt.terrakey = ee.terrakey ";
            }
        }
        // ********** END EXPORT TERRAKEY SETS ****************

        // ********** BEGIN OPERATIONS SCHEDULING ****************
        public string GetSpecSecLogTable(
            int broadcastingPlan)
        {
            // Maps a plan number to its spec sec log table: 9 and 10 go to m_ge06SSLog, and 2
            // through 6 go to m_BroadcastingPubSSLog. Any other number, such as 0, 1 or 7, throws
            // an ApplicationException with no message.
            string specSecLogTable = "";

            if (broadcastingPlan == 10 || broadcastingPlan == 9)
            {
                specSecLogTable = m_ge06SSLog;
            }
            else if (broadcastingPlan == 3 || broadcastingPlan == 4 || broadcastingPlan == 6 ||
                     broadcastingPlan == 2 || broadcastingPlan == 5)
            {
                specSecLogTable = m_BroadcastingPubSSLog;
            }
            else
            {
                throw new ApplicationException();
            }

            return specSecLogTable;
        }

        public string GetGE06LogData(
            string fields,
            string ss_no,
            string brific_no,
            BroadcastingPlan broadcastingPlan
        )
        {
            // The enum is cast to int both to pick the table and for the PlanId filter. An enum
            // value outside the mapped numbers therefore throws here before any SQL is built. For
            // example, a plan whose value is 10 reads m_ge06SSLog with t.PlanId = 10.
            string specSecLogTable = GetSpecSecLogTable((int)broadcastingPlan);

            // Both identifiers are taken as text, escaped, and compared as quoted literals rather
            // than numbers.
            string mySelect =
                    "SELECT "
                    + fields
                    + " FROM "
                    + specSecLogTable
                    + " t WHERE "
                    + " t.PlanId = " + (int)broadcastingPlan
                    + " and "
                    + " t.SpecSecNo = '" + EscapeSqlString(ss_no) + "'"
                    + " and t.BrIficNo='" + EscapeSqlString(brific_no) + "'";

            return mySelect;
        }

        // ********** END OPERATIONS SCHEDULING ****************
    }
}
