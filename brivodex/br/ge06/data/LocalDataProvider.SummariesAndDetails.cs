/*
 * Reads notice, allotment and station data for web summaries and detail views by building SQL
 * text, either through the m_sqlQuery query builder or inline, and running it through
 * m_dataRetriever. Detail methods run one query per part of a record and stack the resulting
 * tables into a DataSet in a fixed order, so callers find each part by its position. The web
 * summary entry point opens a transaction, picks a pending, plan or MIFR path from the selection
 * filter, and commits in a finally block. Some summary paths prune rows afterwards: they record
 * row positions with publication numbers in a dictionary and let util delete the flagged rows once
 * the loop has finished. Administration and country values placed inside inline SQL literals are
 * first passed through EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Text;
using sqlQueryProvider;
using System.Windows.Forms;
using brivodex.br;
using System.Linq;

namespace brivodex.br.ge06.data
{
    /// <summary>
    /// Abstract data provider for LF, MF and TV databases.
    /// Provides all methods required and actual implementations based on DAOs.
    /// Subclasses must implement methods to provide sql, change flags, etc
    /// </summary>
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        #region Public methods
        /// <summary>
        /// Returns the sub-area rows of one allotment; the consumer supplies the column list for
        /// the select and collects the rows that the retriever reads into it.
        /// </summary>
        public override List<BakRrcSubAreaData> GetSubAreaData(int allotkey)
        {
            BakRrcSubAreaConsumer consumer = new BakRrcSubAreaConsumer();
            // allotkey is an int, so it goes into the where clause unquoted; for 42 the clause
            // reads "t.allotkey = 42".
            String strSQL = "select " + consumer.FieldsForSQL + " from " + m_sqlQuery.m_rrc_sub_area + " t where t.allotkey = " + allotkey;
            m_dataRetriever.FillReaderConsumer(consumer, strSQL);
            return consumer.Rows;
        }


        /// <summary>
        /// Looks up contours for a terrakey in two steps: the digital allotment sub-area query
        /// first, and the geo area border query only when the first one yields nothing.
        /// </summary>
        public override List<BakRrcContourData> GetAllotmentContourData(int terrakey)
        {

            BakRrcContourConsumer consumer = new BakRrcContourConsumer();

            String strSQL = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreas(consumer.FieldsForSQL, terrakey);
            m_dataRetriever.FillReaderConsumer(consumer, strSQL);

            // A null row list and an empty one both count as "no contours" and trigger the
            // fallback query.
            if (consumer.Rows != null
                && consumer.Rows.Count > 0)
            {
                return consumer.Rows;
            }
            else
            {
                // The fallback uses a different consumer whose rows are passed through
                // GenericUtils.GetGenericList so the method can still return a List of
                // BakRrcContourData.
                BakRrcContourFromAuxConsumer consumer2 = new BakRrcContourFromAuxConsumer();

                strSQL = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreasGeoAreaBorder(consumer2.FieldsForSQL, terrakey);
                m_dataRetriever.FillReaderConsumer(consumer2, strSQL);

                return GenericUtils.GetGenericList<BakRrcContourData>(consumer2.Rows);
            }
        }

        /// <summary>
        /// Fetches the contours of one administration and country whose contour_id is in the given
        /// list.
        /// </summary>
        public override List<BakRrcContourData> GetAllotmentContourData(string adm, string ctry, List<string> contourIds)
        {

            BakRrcContourConsumer consumer = new BakRrcContourConsumer();

            // The ids are joined into the text of the SQL IN list by DBUtil.GetCommaDelimitedStr.
            String ids = DBUtil.GetCommaDelimitedStr(contourIds);

            // adm and ctry sit inside quoted literals, so they are escaped; a value such as
            // d'Ivoire becomes d''Ivoire in the query.
            String strSQL = "select " + consumer.FieldsForSQL + 
                " from " + m_sqlQuery.m_rrc_contour + " t where t.adm = '" + EscapeSqlLiteral(adm) + "' and t.ctry = '" +
                EscapeSqlLiteral(ctry) + "' and t.contour_id in (" + ids + ")";

            m_dataRetriever.FillReaderConsumer(consumer, strSQL);

            return consumer.Rows;
        }

        /// <summary>
        /// The filter string goes unchanged to the query builder, which forms the SQL.
        /// </summary>
        public override DataTable GetOSFeaturesForWeb(string filter)
        {
            return GetDataTable(m_sqlQuery.retrieveQueryOSFeaturesForWeb(filter));
        }

        /// <summary>
        /// Returns the members of the given SFN id, using the query that the query builder makes
        /// for it.
        /// </summary>
        public override DataTable GetSFNMembers(string sfn_id)
        {
            return GetDataTable(m_sqlQuery.GetSFNMembers(sfn_id));
        }


        /// <summary>
        /// Method to get summary table for MIFRNoticesUnderTreatment.
        /// </summary>
        /// <param name="webSelPar">Web interface selection parameters.</param>
        /// <returns>Data table.</returns>
        public DataTable GetSummaryTableForMIFRNoticesNoTrans(WebSelectionParamFilter webSelPar)
        {
            // Always runs the analogue variant of the under-treatment summary query, whatever plan
            // the filter names.
            string query = m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementAnalogue(webSelPar);
            DataTable dataTable = m_dataRetriever.GetDataTable(query);

            // Pruning by publication happens only for parts other than RR1 and RR2; for those two
            // the table is returned as queried.
            if (webSelPar.nTFD_RR_part != NTFD_RR_part.RR1 && webSelPar.nTFD_RR_part != NTFD_RR_part.RR2)
            {
                // The part string is read once here and later passed to util so the deletion step
                // can judge each flagged row against the selected part.
                string n = webSelPar.GetNTFD_RR_part();
                int terrakey;
                int pub_no;
                string pub_part;
                if (dataTable != null)
                {
                    // Pairs each row position with its publication number and part; rows are only
                    // recorded here, not removed, because removing rows from the table while the
                    // foreach walks it would break the enumeration.
                    Dictionary<int, List<RowIndexPubNumberAndPubPart>> rowIndexAndPubNumbers = new Dictionary<int, List<RowIndexPubNumberAndPubPart>>();

                    // ind counts every row, including rows with no pub_no, so each recorded index
                    // matches the row's position in dataTable.Rows.
                    int ind = 0;
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        terrakey = (int)dataRow["terrakey"];
                        // Rows with a null pub_no are never flagged and so always stay in the
                        // table.
                        if (dataRow["pub_no"] != System.DBNull.Value)
                        {
                            pub_no = (int)dataRow["pub_no"];
                            // pub_part is trimmed so that padded values from a fixed-width column
                            // compare equal to the part string; a null pub_part in a row that has
                            // a pub_no would fail this cast.
                            pub_part = ((string)dataRow["pub_part"]).Trim();
                            util.AddItemToDictionaryForFlaggingRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, ind, pub_no, pub_part, terrakey);
                        }
                        ind++;
                    }
                    // All flagged rows are handed over in one call after the loop, when
                    // enumeration is finished and deleting is allowed.
                    util.DeleteRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, dataTable, n);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Method to get summary table for WebNoticesUnderTreatementNoCoordsNoTrans.
        /// </summary>
        /// <param name="webSelPar">Web interface selection parameters.</param>
        /// <returns>Data table.</returns>
        public DataTable GetSummaryTableForWebNoticesUnderTreatementNoCoordsNoTransPending(WebSelectionParamFilter webSelPar)
        {
            // Same analogue query as the MIFR path; the pruning below is keyed on publication
            // number only, without a part.
            string query = m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementAnalogue(webSelPar);
            DataTable dataTable = m_dataRetriever.GetDataTable(query);

            // Pruning runs only when the caller asked for publication info and the query returned
            // a table.
            if (webSelPar.WantPubInfo && dataTable != null)
            {
                int terrakey;
                int pub_no;
                Dictionary<int, List<RowIndexAndPubNumber>> rowIndexAndPubNumbers = new Dictionary<int, List<RowIndexAndPubNumber>>();

                int ind = 0;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    terrakey = (int)dataRow["terrakey"];
                    // Rows with this terrakey are never flagged, so they are kept whatever their
                    // publication number.
                    if (terrakey != 1204490)
                    {
                        if (dataRow["pub_no"] != System.DBNull.Value)
                        {
                            pub_no = (int)dataRow["pub_no"];
                            util.AddItemToDictionaryForFlaggingRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, ind, pub_no, terrakey);
                        }
                    }
                    // The index grows for skipped rows too, keeping it aligned with row positions.
                    ind++;
                }

                // Deletion of flagged rows is deferred until the loop above has ended.
                util.DeleteRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, dataTable);
            }

            return dataTable;
        }

        /// <summary>
        /// Method to get summary table for WebNoticesUnderTreatementNoCoordsNoTrans.
        /// </summary>
        /// <param name="webSelPar">Web interface selection parameters.</param>
        /// <returns>Data table.</returns>
        public DataTable GetSummaryTableForWebNoticesUnderTreatementNoCoordsNoTrans(WebSelectionParamFilter webSelPar)
        {
            string query = "";

            // GE84 uses the plain under-treatment query; every other plan uses the analogue one.
            if (webSelPar.Plan == BroadcastingPlan.GE84)
            {
                query = m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatement(webSelPar);
            }
            else
            {
                query = m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementAnalogue(webSelPar);
            }

            DataTable dataTable = m_dataRetriever.GetDataTable(query);

            if (webSelPar.WantPubInfo && dataTable != null)
            {
                int terrakey;
                object o;
                int pub_no;
                Dictionary<int, List<RowIndexAndPubNumber>> rowIndexAndPubNumbers = new Dictionary<int, List<RowIndexAndPubNumber>>();

                int ind = 0;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    terrakey = (int)dataRow["terrakey"];
                    o = dataRow["pub_no"];
                    // The value is checked for both null and DBNull before the unboxing cast,
                    // since casting DBNull to int would throw.
                    if (o != null && o != System.DBNull.Value)
                    {
                        pub_no = (int)o;
                        util.AddItemToDictionaryForFlaggingRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, ind, pub_no, terrakey);
                    }
                    ind++;
                }

                // Flagged rows are removed in a single pass after enumeration.
                util.DeleteRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(rowIndexAndPubNumbers, dataTable);
            }

            return dataTable;
        }

        /// <summary>
        /// Method to retrieve LF/MF details.
        /// </summary>
        /// <param name="terrakey">Terrakey id.</param>
        /// <returns>Data gathered.</returns>
        public override DataSet retrieveLfMfDetails(int terrakey)
        {
            DataTable dataTable;
            DataTable dataTableCurves;
            DataTable dataTableOperROrTowers;
            DataTable dataTableTowersOrOperR;

            DataSet dataSet = new DataSet();
            string query;

            //LFMF_terra
            query = m_sqlQuery.retrieveQueryLfmfDetails(terrakey);
            dataTable = GetDataTable(query);

            //LFMF_coord
            query = m_sqlQuery.retrieveQueryLfmfCoord(terrakey);
            DataTable dataTableCoords = GetDataTable(query);

            //Fdg
            query = m_sqlQuery.retrieveQueryLfmfFdg(terrakey);
            DataTable dataTableFdg = GetDataTable(query);

            //PubHistoric
            query = m_sqlQuery.retrieveQueryLfmfPubHistWithDate(terrakey);
            DataTable dataTablePubHistoric = GetDataTable(query);

            // Expects at least one row from the terra query; with none, Rows[0] throws before any
            // region branch is taken.
            string region_code = (string)dataTable.Rows[0]["region"];

            if (region_code != "2") //Not 'Americas' region
            {
                //LFMF_gain
                query = m_sqlQuery.retrieveQueryLfmfGain(terrakey);
                dataTableCurves = GetDataTable(query);

                //LFMF_operR13
                query = m_sqlQuery.retrieveQueryLfmfOperR13(terrakey);
                dataTableOperROrTowers = GetDataTable(query);

                // An empty table keeps position 6 filled, so the set has seven tables in both
                // branches.
                dataTableTowersOrOperR = new DataTable();
            }
            else //Americas region
            {
                // In this branch position 4 holds augmentations instead of gain curves.
                query = m_sqlQuery.retrieveQueryLfmfAugmentations(terrakey);
                dataTableCurves = GetDataTable(query);

                //LFMF_towers
                query = m_sqlQuery.retrieveQueryLfmfTowers(terrakey);
                dataTableOperROrTowers = GetDataTable(query);

                //LFMF_operR
                query = m_sqlQuery.retrieveQueryLfmfOperR2(terrakey);
                dataTableTowersOrOperR = GetDataTable(query);
            }

            // Order of the Add calls is the table order callers see: terra, coords, fdg,
            // publication history, then the three region-dependent tables.
            dataSet.Tables.Add(dataTable);
            dataSet.Tables.Add(dataTableCoords);
            dataSet.Tables.Add(dataTableFdg);
            dataSet.Tables.Add(dataTablePubHistoric);
            dataSet.Tables.Add(dataTableCurves);
            dataSet.Tables.Add(dataTableOperROrTowers);
            dataSet.Tables.Add(dataTableTowersOrOperR);

            return dataSet;

        }

        /// <summary>
        /// Method to get summary table for Web for pending notices.
        /// </summary>
        /// <param name="webSelPar">Web interface selection parameters.</param>
        /// <returns>Data set.</returns>
        private DataSet GetSummaryTablePlanPending(WebSelectionParamFilter webSelPar)
        {
            // Wraps the pending summary table in a set of one table.
            DataSet dataSet = new DataSet();

            DataTable dataTable = GetSummaryTableForWebNoticesUnderTreatementNoCoordsNoTransPending(webSelPar);

            dataSet.Tables.Add(dataTable);
            return dataSet;
        }

        /// <summary>
        /// Builds the plan summary set: table 0 is the notice summary, and when publication info is
        /// wanted a coordination info table follows at position 1; the two query durations are kept
        /// in TimeElapsed.
        /// </summary>
        private DataSet GetSummaryTablePlan(WebSelectionParamFilter webSelPar)
        {
            DataSet dataSet = new DataSet();

            // Wall-clock stamps around the first query give its duration for TimeElapsed.
            DateTime dtFirst = DateTime.Now;

            DataTable dataTable = GetSummaryTableForWebNoticesUnderTreatementNoCoordsNoTrans(webSelPar); //This query returns no coords and no trans for.

            DateTime dt2 = DateTime.Now;
            TimeSpan timeFirstQuery = dt2.Subtract(dtFirst);

            dataSet.Tables.Add(dataTable);

            // Stays zero unless the affected branch actually runs its query, so a zero second time
            // can also mean the query was skipped or not timed.
            TimeSpan timeSecondQuery = new TimeSpan();
            if (webSelPar.WantPubInfo)
            {
                // Both filter branches share this publication spec; it takes the plan's string
                // form, such as GE84, for the fragment and requires public notice records.
                string pubSpec = "where t.fragment = '" + webSelPar.Plan + "' and t.is_public='" + TRUE + "' and t.is_notice = '" + TRUE + "' ";

                // The affected case keeps only notices that have a COORD REQUIRED entry for the
                // administration in the coord table; otherwise the notice's own adm must match.
                if (webSelPar.IsAffected)
                {
                    DataTable dataTableCoord = new DataTable();
                    // The coordination query is skipped when the summary is empty, but an empty
                    // table is still added so the set keeps two tables.
                    if (dataTable.Rows.Count > 0)
                    {
                        // isLfMf chooses which coord table the subquery reads, LF/MF or FM/TV.
                        string df = webSelPar.isLfMf ? m_sqlQuery.m_lfmf_coord : m_sqlQuery.m_fmtv_coord;
                        // The distinct subquery gives one row per terrakey, so the inner join
                        // cannot multiply notice rows that have several matching coord entries.
                        string digitalFilter = " inner join (select distinct terrakey from " + df + " where coord_st = 'COORD REQUIRED' and adm = '" + EscapeSqlLiteral(webSelPar.Adm) + "' )  s on s.terrakey = t.terrakey " + pubSpec;
                        dtFirst = DateTime.Now;
                        dataTableCoord = m_dataRetriever.GetDataTable(
                        m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementCoordInfo(digitalFilter, webSelPar.isLfMf));

                        dt2 = DateTime.Now;
                        timeSecondQuery = dt2.Subtract(dtFirst);
                    }

                    dataSet.Tables.Add(dataTableCoord);
                }
                else
                {
                    // The administration filter is appended to the shared spec instead of joined,
                    // so this branch needs no subquery.
                    pubSpec = pubSpec + " and t.adm = '" + EscapeSqlLiteral(webSelPar.Adm) + "'";
                    DataTable dataTableCoord = new DataTable();
                    // As in the affected branch, an empty summary skips the query but still yields
                    // an empty table at position 1.
                    if (dataTable.Rows.Count > 0)
                    {
                        dataTableCoord = m_dataRetriever.GetDataTable(
                      m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementCoordInfo(pubSpec, webSelPar.isLfMf));
                    }

                    dataSet.Tables.Add(dataTableCoord);
                }
            }

            // Produces text such as "query0: 00:00:01.2000000 query2: 00:00:00", using TimeSpan's
            // default formatting.
            TimeElapsed = "query0: " + timeFirstQuery + " query2: " + timeSecondQuery;
            return dataSet;
        }

        /// <summary>
        /// main entry point for controller data requests and used by web services
        /// </summary>
        /// <param name="webSelPar">given selection parameters based on web interface selection</param>
        /// <returns>data set with all requested data</returns>
        public override DataSet GetSummaryTableForWebNoticesUnderTreatement(WebSelectionParamFilter webSelPar)
        {
            // Stays null only if a branch throws, in which case the exception passes out after the
            // commit.
            DataSet dataSet = null;

            // All summary queries of one request run inside one transaction on the retriever.
            m_dataRetriever.StartTransaction();
            try
            {
            // Any pending type other than CO_ALL goes to the pending path, whatever isPlan says.
            if(webSelPar.PendingType != FmTvPendingType.CO_ALL)
            {
                dataSet = GetSummaryTablePlanPending(webSelPar);
            }
            else
            {
                if (webSelPar.isPlan)
                {
                    dataSet = GetSummaryTablePlan(webSelPar);
                }
                else
                {
                    // Non-plan requests get a set with the MIFR table as its only table.
                    DataTable dataTable = GetSummaryTableForMIFRNoticesNoTrans(webSelPar);
                    dataSet = new DataSet();
                    dataSet.Tables.Add(dataTable);
                }
            }
            }
            finally
            {
                // Commit runs in finally, so it happens whether the branch ends normally or
                // throws.
                m_dataRetriever.CommitTransaction();
            }

            return dataSet;
        }

        /// <summary>
        /// Returns (0, "") when the query finds no row; otherwise the first row's terrakey together
        /// with adm_ref_id, or assgn_id when adm_ref_id is null.
        /// </summary>
        public override DictionaryEntry GetTerraKeyRelatedTargetPlanEntryGE06A(int terrakey)
        {
            // DictionaryEntry is a struct, so the Key and Value set below change this local copy
            // that is returned.
            DictionaryEntry dictionaryEntry = new DictionaryEntry(0, "");
            DataTable dt = GetDataTable(m_sqlQuery.GetTerrakeyForRelatedTargetPEGE06A(terrakey));
            if (dt.Rows.Count > 0)
            {
                dictionaryEntry.Key = (int)dt.Rows[0]["terrakey"];
                if (!DBUtil.IsNull(dt.Rows[0]["adm_ref_id"]))
                {
                    dictionaryEntry.Value = (string)dt.Rows[0]["adm_ref_id"];
                }
                else
                {
                    dictionaryEntry.Value = (string)dt.Rows[0]["assgn_id"];
                }
            }
            return dictionaryEntry;
        }

        /// <summary>
        /// Same lookup by plan reference id, except that Value is always adm_ref_id and has no
        /// fallback to assgn_id.
        /// </summary>
        public override DictionaryEntry GetTerraKeyRelatedTargetPlanEntry(string plan_adm_ref_id)
        {
            DictionaryEntry dictionaryEntry = new DictionaryEntry(0, "");
            DataTable dt = GetDataTable(m_sqlQuery.GetTerrakeyForRelatedTargetPE(plan_adm_ref_id));
            if (dt.Rows.Count > 0)
            {
                dictionaryEntry.Key = (int)dt.Rows[0]["terrakey"];
                dictionaryEntry.Value = (string)dt.Rows[0]["adm_ref_id"];
            }
            return dictionaryEntry;
        }

        /// <summary>
        /// Builds a nine-table set for a digital assignment: details, antenna height, H and V
        /// antenna diagrams, plan remarks, remarks, coordination, fdg and publication history, in
        /// that order.
        /// </summary>
        public override DataSet retrieveDigitalAssignDetails(int terrakey)
        {
            DataTable dataTable;
            DataTable dataTableAnt;
            DataTable dataTableDialogH;
            DataTable dataTableDialogV;
            DataTable dataTableDenormedRmks;
            DataTable dataTableRmks;
            DataTable dataTableCoord;
            DataTable dataTableFdg;
            DataTable dataTablePubHistoric;

            DataSet dataSet = new DataSet();
            string query = m_sqlQuery.retrieveQueryDigitalAssignmentDetails(terrakey);

            dataTable = GetDataTable(query);

            query = m_sqlQuery.retrieveQueryDigitalDetailsAntHeight(terrakey);
            dataTableAnt = GetDataTable(query);

            // The same diagram query runs twice, once for each polarisation code, giving two
            // separate tables.
            query = m_sqlQuery.retrieveQueryDigitalDetailsAntDialog(terrakey, "H");
            dataTableDialogH = GetDataTable(query);
            query = m_sqlQuery.retrieveQueryDigitalDetailsAntDialog(terrakey, "V");
            dataTableDialogV = GetDataTable(query);

            // Plan remarks come from a query when that flag is set, from the normalized remarks
            // table when only the second flag is set, and otherwise as an empty table, so position
            // 4 is always filled.
            if (HasPlanRemarks)
            {
                query = m_sqlQuery.retrieveQueryPlanRemarks(terrakey);
                // This call goes straight to the retriever instead of through GetDataTable.
                dataTableDenormedRmks = m_dataRetriever.GetDataTable(query);
            } else if (HasNormalizedPlanRemarks)
            {
                dataTableDenormedRmks = GetDenormalizedPlanRemarksTable(terrakey, true);
            } else
            {
                dataTableDenormedRmks = new DataTable();
            }

            // HasFmtvRmkSeqNo is passed on so the query builder can shape the remarks query to the
            // table layout.
            query = m_sqlQuery.retrieveQueryRemarks(terrakey, HasFmtvRmkSeqNo);
            dataTableRmks = GetDataTable(query);

            query = m_sqlQuery.retrieveQueryAnalogDetailsCoord(terrakey);
            dataTableCoord = GetDataTable(query);

            query = m_sqlQuery.retrieveFdg(terrakey);
            dataTableFdg = GetDataTable(query);

            query = m_sqlQuery.retrieveQueryPubHistWithDate(terrakey);
            dataTablePubHistoric = GetDataTable(query);

            dataSet.Tables.Add(dataTable);
            dataSet.Tables.Add(dataTableAnt);
            dataSet.Tables.Add(dataTableDialogH);
            dataSet.Tables.Add(dataTableDialogV);
            dataSet.Tables.Add(dataTableDenormedRmks);
            dataSet.Tables.Add(dataTableRmks);
            dataSet.Tables.Add(dataTableCoord);
            dataSet.Tables.Add(dataTableFdg);
            dataSet.Tables.Add(dataTablePubHistoric);

            return dataSet;
        }

        /// <summary>
        /// Flattens the normalized plan remarks of one terrakey into a single row shaped like
        /// rrc_rmks: Analog administrations go to remark_1, Digital ones to remark_2 and OPS ones
        /// to remark_3, each as a comma-separated list.
        /// </summary>
        protected DataTable GetDenormalizedPlanRemarksTable(int terrakey, bool isAssignment)
        {
            //denormalize results into a table with the same structure as rrc_rmks

            string planReamrksTable = isAssignment ? m_sqlQuery.m_fmtv_ge06_plan_rmks : m_sqlQuery.m_ge06_allot_plan_rmks;
            // Ordering by adm makes each list come out in administration order.
            string query = "select * from " + planReamrksTable + " where " +
                "terrakey = " + terrakey + " order by adm";

            DataTable planRemarksTable = m_dataRetriever.GetDataTable(query);
            // No remark rows gives an empty table with no columns at all, not a row with empty
            // remarks.
            if (planRemarksTable == null || planRemarksTable.Rows == null || planRemarksTable.Rows.Count == 0)
            {
                return new DataTable();
            }

            DataTable denormTable = new DataTable("rrc_rmks");
            denormTable.Columns.Add(new DataColumn("terrakey", Type.GetType("System.Int32")));
            DataColumn remark1Col = new DataColumn("remark_1", Type.GetType("System.String"));
            // A DataColumn with MaxLength rejects longer strings, so a joined list over 50
            // characters makes the assignment below throw.
            remark1Col.MaxLength = 50;
            DataColumn remark2Col = new DataColumn("remark_2", Type.GetType("System.String"));
            remark2Col.MaxLength = 50;
            DataColumn remark3Col = new DataColumn("remark_3", Type.GetType("System.String"));
            remark3Col.MaxLength = 50;
            denormTable.Columns.Add(remark1Col);
            denormTable.Columns.Add(remark2Col);
            denormTable.Columns.Add(remark3Col);

            StringBuilder anSB = new StringBuilder();
            StringBuilder hnSB = new StringBuilder();
            StringBuilder opsSB = new StringBuilder();

            const string DIG = "Digital";
            const string ANA = "Analog";

            // Each flag holds back the comma before the first code of its list, so a list never
            // begins with a separator.
            bool isFirstAn = true;
            bool isFirstHn = true;
            bool isFirstOps = true;

            foreach (DataRow aRow in planRemarksTable.Rows)
            {
                // The type is trimmed before comparing, so padded values still match the three
                // names.
                string plan_rmk_type = ((string)aRow["plan_rmk_type"]).Trim();

                // Rows whose type is not Analog, Digital or OPS add nothing to any list.
                if (plan_rmk_type == ANA)
                {
                    if (isFirstAn)
                    {
                        isFirstAn = false;
                    }
                    else
                    {
                        anSB.Append(",");
                    }
                    anSB.Append(((string)aRow["adm"]).Trim());
                } else if (plan_rmk_type == DIG)
                {
                    if (isFirstHn)
                    {
                        isFirstHn = false;
                    }
                    else
                    {
                        hnSB.Append(",");
                    }
                    hnSB.Append(((string)aRow["adm"]).Trim());
                } else if (plan_rmk_type == "OPS")
                {
                    if (isFirstOps)
                    {
                        isFirstOps = false;
                    }
                    else
                    {
                        opsSB.Append(",");
                    }
                    opsSB.Append(((string)aRow["adm"]).Trim());
                }
            }

            // Exactly one row is always added, even when no remark row matched a known type,
            // giving empty strings in all three columns. Example: rows (Analog, "F "), (Digital,
            // "D") and (Analog, "G") give remark_1 "F,G", remark_2 "D" and remark_3 "".
            DataRow denormRow = denormTable.NewRow();
            denormRow["terrakey"] = terrakey;
            denormRow[remark1Col.ColumnName] = anSB.ToString();
            denormRow[remark2Col.ColumnName] = hnSB.ToString();
            denormRow[remark3Col.ColumnName] = opsSB.ToString();
            denormTable.Rows.Add(denormRow);
            return denormTable;
        }

        /// <summary>
        /// Details for OS/T terra details
        /// </summary>
        /// <param name="terrakey">terrakey</param>
        /// <returns>dataset with Terra, coord status, antenna, geo and service type</returns>
        public override DataSet retrieveOSDetails(int terrakey)
        {

            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            string query = "SELECT t.notice_typ," +
                                         "t.d_inuse," +
                                         "t.assgn_id " +
                                    " FROM " + m_sqlQuery.m_fxm_terra + " t" +
                                    " WHERE t.terrakey = " + terrakey;
            string queryStatus = "SELECT t.adm," +
                                                 "t.coord_st " +
                                            " FROM " + m_sqlQuery.m_fxm_coord + " t" +
                                            " WHERE t.terrakey = " + terrakey;
            string queryAnt = "SELECT t.pwr_ant," +
                                           "t.pwr_dbw," +
                                           "t.azm_max_e," +
                                           "t.gain_max," +
                                           "t.polar," +
                                           "t.hgt_agl" +
                                      " FROM " + m_sqlQuery.m_fxm_ant + " t" +
                                      " WHERE t.terrakey = " + terrakey;
            string queryGeo = m_sqlQuery.GetOSDetailsGeo(terrakey);
            string queryService = m_sqlQuery.GetOSDetailsServiceType(terrakey);

            // One variable is reused for every table; each new table is added before the next one
            // replaces the reference.
            dataTable = m_dataRetriever.GetDataTable(query);
            dataSet.Tables.Add(dataTable);
            dataTable = m_dataRetriever.GetDataTable(queryStatus);
            dataSet.Tables.Add(dataTable);
            dataTable = m_dataRetriever.GetDataTable(queryAnt);
            dataSet.Tables.Add(dataTable);
            dataTable = m_dataRetriever.GetDataTable(queryGeo);
            dataSet.Tables.Add(dataTable);
            dataTable = m_dataRetriever.GetDataTable(queryService);
            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        /// <summary>
        /// Method to get dataSet.
        /// </summary>
        /// <param name="query"></param>
        /// <returns>Data set.</returns>
        public override DataSet GetDataSet(string query)
        {
            // Passes the query straight to the retriever.
            return m_dataRetriever.GetDataSet(query);
        }

        /// <summary>
        /// Method for getting coord summary control table for web.
        /// </summary>
        /// <param name="webSelectionParam">Web interface selection params.</param>
        /// <returns>Data table.</returns>
        public override DataTable GetCoordSummaryCtrlTable(WebSelectionParamFilter webSelectionParam)
        {
            string query = m_sqlQuery.GetQueryCoordSummaryCtrl(webSelectionParam);
            return m_dataRetriever.GetDataTable(query);
        }

        /// <summary>
        /// Method for OS at web pages.
        /// </summary>
        /// <param name="terrakey">Terrakey.</param>
        /// <returns>Data set.</returns>
        public DataSet retrieveOSDetailsForWeb(int terrakey)
        {

            DataTable dataTable;
            DataTable dataTableRemarks;
            DataTable dataTableCoords;
            DataTable dataTableFdg;
            DataTable dataTablePubHistoric;

            DataSet dataSet = new DataSet();
            string query;

            //STerra
            query = m_sqlQuery.retrieveQueryOSTerra(terrakey);
            dataTable = GetDataTable(query);

            // This builder is made afresh on each call and only serves the four queries below.
            sqlQueryOS sqlQueryOS = new sqlQueryOS(false, true, "");

            //PRemark
            query = sqlQueryOS.retrieveQueryRemarks(terrakey, HasFmtvRmkSeqNo);
            dataTableRemarks = GetDataTable(query);

            //SCoord
            query = sqlQueryOS.retrieveQueryAnalogDetailsCoord(terrakey);
            dataTableCoords = GetDataTable(query);

            //SFdg
            query = sqlQueryOS.retrieveFdg(terrakey);
            dataTableFdg = GetDataTable(query);

            //SPubHistoric
            query = sqlQueryOS.retrieveQueryPubHistWithDate(terrakey);
            dataTablePubHistoric = GetDataTable(query);

            dataSet.Tables.Add(dataTable);
            dataSet.Tables.Add(dataTableRemarks);
            dataSet.Tables.Add(dataTableCoords);
            dataSet.Tables.Add(dataTableFdg);
            dataSet.Tables.Add(dataTablePubHistoric);

            return dataSet;
        }

        /// <param name="webSpFilter">given selection parameters based on web interface selection</param>
        public DataTable GetSummaryTableForWeb(WebSelectionParamFilter webSpFilter)
        {
            string query = m_sqlQuery.GetQueryForWebSummaryTable(webSpFilter);
            return m_dataRetriever.GetDataTable(query);
        }


        public DataTable GetIsTB3OrAmendForWeb()
        {
            string query = m_sqlQuery.GetQueryIsTB3OrAmend();
            return m_dataRetriever.GetDataTable(query);
        }


        /// <param name="query">given query</param>
        public override DataTable GetDataTable(string query)
        {
            // Single point through which most queries of this class reach the retriever.
            return m_dataRetriever.GetDataTable(query);
        }

        /// <summary>
        /// Method to retrieve analog details.
        /// </summary>
        /// <param name="terrakey">Terrakey.</param>
        /// <returns>Data set.</returns>
        public override DataSet retrieveAnalogDetails(int terrakey)
        {
            DataTable dataTable;
            DataTable dataTableAnt;
            DataTable dataTableDialogH;
            DataTable dataTableDialogV;

            DataSet dataSet = new DataSet();

            string queryString = m_sqlQuery.retrieveQueryAnalogDetails(terrakey);
            dataTable = m_dataRetriever.GetDataTable(queryString);

            queryString = m_sqlQuery.retrieveQueryAnalogDetailsAntHeight(terrakey);
            dataTableAnt = m_dataRetriever.GetDataTable(queryString);

            queryString = m_sqlQuery.retrieveQueryAnalogDetailsAntDialog(terrakey, "H");
            dataTableDialogH = m_dataRetriever.GetDataTable(queryString);
            queryString = m_sqlQuery.retrieveQueryAnalogDetailsAntDialog(terrakey, "V");
            dataTableDialogV = m_dataRetriever.GetDataTable(queryString);

            dataSet.Tables.Add(dataTable);
            dataSet.Tables.Add(dataTableAnt);
            dataSet.Tables.Add(dataTableDialogH);
            dataSet.Tables.Add(dataTableDialogV);

            return dataSet;
        }

        /// <summary>
        /// Method to export Mdb for digital allotment.
        /// </summary>
        /// <param name="dir">Directory.</param>
        /// <param name="mdb">MDB name.</param>
        /// <param name="sp">Digital selection params.</param>
        public override void ExportMDBForDigital(string dir, string mdb, DigitalSelectionParams sp)
        {
            // Digital export: the Leroy flag is off and no destination specs are given.
            ExportMDBForDigitalOrLeroy(dir, mdb, sp, false, null);
        }

        /// <summary>
        /// Method used for debug the traditional insertion of Mdb (one at each time).
        /// </summary>
        /// <param name="dir">Directory.</param>
        /// <param name="mdb">MDB name.</param>
        /// <param name="sp">Digital selection params.</param>
        /// <param name="destTablesAndSpecs">Destination tables and their specs.</param>
        public void _ExportMDBForDigital(string dir, string mdb, DigitalSelectionParams sp, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // Same export as the digital one, but with caller-supplied destination tables and
            // specs.
            ExportMDBForDigitalOrLeroy(dir, mdb, sp, false, destTablesAndSpecs);
        }

        /// <summary>
        /// Method to export Mdb for the differential protection module.
        /// </summary>
        /// <param name="dir">Directory.</param>
        /// <param name="mdb">MDB name.</param>
        /// <param name="sp">Digital selection params.</param>
        public override void ExportMDBForLeroy(string dir, string mdb, DigitalSelectionParams sp)
        {
            // Differs from the digital export only by setting the Leroy flag to true.
            ExportMDBForDigitalOrLeroy(dir, mdb, sp, true, null);
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so the value can be placed inside an SQL string literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Null stays null; otherwise each single quote is doubled, so d'Ivoire becomes
            // d''Ivoire.
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
