/*
 * Copies data into the local database and removes, backs up, restores and reads notice-related
 * rows, all through the shared m_dataRetriever. Bulk imports pull from a production SQL Server
 * provider or an MS Access file and return per-table row counts. Each public write method uses the
 * same pattern: start a transaction, do the work, commit, set a flag, and roll back when the flag
 * is still false. Helpers such as DelArt4Notice and InsertConformityReason open no transaction of
 * their own and run inside the caller's. The exam-result getters build one result object from many
 * queries keyed by a groupkey looked up from the terrakey.
 */
using System;
using System.Collections.Generic;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

using sqlQueryProvider;
using brivodex.br.ge06;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Lists every user table on the production host and copies each one into the local
        /// database inside a single transaction. Each entry in the returned map is the table's
        /// total row count after the commit, not the number of rows imported.
        /// </summary>
        public override Dictionary<string, int> BulkImportAllTablesFromProd()
        {
            // A second provider is opened against the production host; its retriever is the source
            // passed to BulkImport_ for each table.
            DataProviderSQLServerDirect pDataProvider = new DataProviderSQLServerDirect(DBHost.HostType.Prod);

            List<string> tableNames = getAllUserTablesName(pDataProvider);
            Dictionary<string, int> result = new Dictionary<string, int>();
            // Stays false until the counts are read, so the catch block rolls back only when the
            // work did not reach that point.
            bool commited = false;

            try
            {
                // All table copies share this transaction, so a failure on any table undoes the
                // ones already copied.
                this.m_dataRetriever.StartTransaction();
                foreach (string tableName in tableNames)
                {
                    this.m_dataRetriever.BulkImport_(pDataProvider.m_dataRetriever, tableName);
                }
                this.m_dataRetriever.CommitTransaction();
                // Counting happens after the commit, so the numbers show the committed state of
                // each local table.
                foreach (string tableName in tableNames)
                {
                    string sql = "select count(*) from " + tableName;
                    result.Add(tableName, this.m_dataRetriever.GetScalarNoException(sql));
                }
                commited = true;
            }
            catch (Exception ex)
            {
                // If the rollback itself throws, that exception is rethrown instead of the
                // original, and the messages below are not written.
                if (!commited)
                {
                    try
                    {
                        this.m_dataRetriever.RollBackTransaction();
                    }
                    catch (Exception rollBackEx)
                    {
                        Console.WriteLine("An exception of type " + rollBackEx.GetType() + " was encountered while attempting to roll back the transaction.");
                        throw rollBackEx;
                    }
                }
                Console.WriteLine("An exception of type " + ex.GetType() + " was encountered while inserting the data.");
                Console.WriteLine(ex.Message);
                Console.WriteLine("No record was written to database.");
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Imports an MS Access database and returns, for each of the fixed tables below, how many
        /// rows the import added. For example, if fmtv_coord had 120 rows before and 150 after, its
        /// entry is 30.
        /// </summary>
        public override Dictionary<string, int> BulkImport(string msAccessDBName)
        {
            bool commited = false;
            Dictionary<string, int> result = new Dictionary<string, int>();
            try
            {
                this.m_dataRetriever.StartTransaction();

                // Only these sixteen tables are measured; rows the import writes to other tables
                // are not counted.
                List<string> tableNames = new List<string>();
                tableNames.Add("fmtv_ant_hgt");
                tableNames.Add("fmtv_ant_diag");
                tableNames.Add("fmtv_coord");
                tableNames.Add("fmtv_fdg");
                tableNames.Add("fmtv_fdg_act");
                tableNames.Add("fmtv_fdg_ref");
                tableNames.Add("fmtv_op_prd");
                tableNames.Add("fmtv_pub_hist");
                tableNames.Add("fmtv_rmks");
                tableNames.Add("fmtv_status");
                tableNames.Add("fmtv_terra");
                tableNames.Add("pub_totals");
                tableNames.Add("rrc_allotment");
                tableNames.Add("rrc_contour");
                tableNames.Add("rrc_contour_pt");
                tableNames.Add("rrc_sub_area");
                // Counts taken before the import, inside the transaction, are the baseline that
                // the counts after the commit are compared against.
                foreach (string tableName in tableNames)
                {
                    string sql = "select count(*) from " + tableName;
                    result.Add(tableName, this.m_dataRetriever.GetScalarNoException(sql));
                }

                ((sqlServerDataRetriever)this.m_dataRetriever).BulkImport(msAccessDBName);
                // The import call just above is a cast to sqlServerDataRetriever, so it needs
                // m_dataRetriever to be that type.
                this.m_dataRetriever.CommitTransaction();
                foreach (string tableName in tableNames)
                {
                    string sql = "select count(*) from " + tableName;
                    // The stored baseline is replaced by the difference, so each entry ends as the
                    // number of rows added rather than the total.
                    int count = this.m_dataRetriever.GetScalarNoException(sql) - result[tableName];
                    result[tableName] = count;
                }
                commited = true;
            }
            catch (Exception ex)
            {
                if (!commited)
                {
                    try
                    {
                        this.m_dataRetriever.RollBackTransaction();
                    }
                    catch (Exception rollBackEx)
                    {
                        Console.WriteLine("An exception of type " + rollBackEx.GetType() + " was encountered while attempting to roll back the transaction.");
                        throw rollBackEx;
                    }
                }
                Console.WriteLine("An exception of type " + ex.GetType() + " was encountered while inserting the data.");
                Console.WriteLine(ex.Message);
                Console.WriteLine("No record was written to database.");
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Finds the notices in the review queue for sfnID, deletes their conformity exam results
        /// in one call, and then deletes each distinct terrakey's notice. The method returns the
        /// distinct terrakeys in first-seen order. The list is empty when GetNoticesInReviewQ
        /// returns null.
        /// </summary>
        public override List<int> DeleteRelatedArt4NoticeFromConformityReviewQIfNecessary(string sfnID)
        {
            List<int> terrakeys = new List<int>();

            List<FmtvStatusData> stati = this.GetNoticesInReviewQ(sfnID);
            if (stati != null)
            {
                this.DeleteConformityExamResults(stati, true);

                // Each DeleteArt4Notice call runs its own transaction, so a failure on a later
                // terrakey does not undo notices already deleted.
                foreach (FmtvStatusData status in stati)
                {
                    // Several status rows can share a terrakey; the Contains check means each
                    // notice is deleted and logged only once.
                    if (!terrakeys.Contains(status.terrakey))
                    {
                        GE06logData ge06logData = new GE06logData(true, 0, status.terrakey, GE06Process, "Delete related notice from ReviewQ", DateTime.Now);
                        terrakeys.Add(status.terrakey);

                        this.DeleteArt4Notice(status.terrakey, ge06logData);
                    }
                }
            }
            return terrakeys;
        }

        /// <summary>
        /// Returns -1 when the count query yields no scalar; exceptions other than
        /// NoScalarFoundException propagate.
        /// </summary>
        public int GetNumberOfRecordsForPlanningExercise(bool isUHF, bool isOS)
        {
            int result = -1;
            try
            {
                result = this.m_dataRetriever.GetScalar(m_sqlQuery.GetNumberOfRecordsForPlanningExercise(isUHF, isOS));
            }
            catch (NoScalarFoundException)
            {
            }
            return result;
        }
        
        /// <summary>
        /// Removes one notice's rows from the related tables without starting a transaction, so
        /// callers must wrap it. The allotment key is looked up first. When it is positive, the
        /// sub-area rows sharing that allotkey are deleted before the allotment row. The
        /// terrakey-keyed tables follow, with the terra table last.
        /// </summary>
        private void DelArt4Notice(int terrakey)
        {
            string sqlQuery0 = "SELECT allotkey FROM " + m_sqlQuery.m_rrc_allotment + " WHERE terrakey = " + terrakey;
            int allotkey = this.m_dataRetriever.GetScalarNoException(sqlQuery0);
            if (allotkey > 0)
            {
                this._Delete<BakRrcSubAreaData, BakRrcSubAreaConsumer>(allotkey, "allotkey", m_sqlQuery.m_rrc_sub_area);
                this._Delete<BakRrcAllotmentData, BakRrcAllotmentConsumer>(allotkey, "allotkey", m_sqlQuery.m_rrc_allotment);
            }
            this._Delete<BakFmtvRmksData, BakFmtvRmksConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_fmtv_rmks);
            this._Delete<BakFmtvAntHgtData, BakFmtvAntHgtConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_ant_hgt);
            this._Delete<BakFmtvAntDiagData, BakFmtvAntDiagConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_ant_diag);
            this._Delete<BakRrcRmksData, BakRrcRmksConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_rrc_rmks);
            this._Delete<BakCoordData, BakCoordConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_coord);
            this._Delete<FmtvStatusData, FmtvStatusConsumer>(terrakey, "terrakey", m_sqlQuery.m_fmtv_status);
            this._Delete<PubHistData, PubHistConsumer>(terrakey, "terrakey", m_sqlQuery.m_fmtv_pub_hist);
            this._Delete<BakFmtvTerraGxData, BakFmtvTerraGxConsumer>(terrakey, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
        }

        /// <summary>
        /// Deletes every listed notice and inserts all log records in one transaction. Any failure
        /// rolls back the whole batch, and the exception propagates from the try/finally.
        /// </summary>
        public override void DeleteArt4Notices(List<int> terrakey, List<GE06logData> ge06logData)
        {
            bool commited = false;
            try
            {
                this.m_dataRetriever.StartTransaction();
                foreach (int tk in terrakey)
                {
                    DelArt4Notice(tk);
                }

                // The log rows are written only after every deletion succeeds, inside the same
                // transaction, so no log row is committed without its deletion.
                this.m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(ge06logData));
                this.m_dataRetriever.CommitTransaction();
                commited = true;
            }
            finally
            {
                if (!commited)
                {
                    this.m_dataRetriever.RollBackTransaction();
                }
            }
        }

        /// <summary>
        /// The single-notice form of DeleteArt4Notices. It wraps the one log record in a list so
        /// that Insert receives the same kind of collection.
        /// </summary>
        public override void DeleteArt4Notice(int terrakey, GE06logData ge06logData)
        {
            bool commited = false;
            List<GE06logData> ge06logData2 = new List<GE06logData>();
            ge06logData2.Add(ge06logData);
            try
            {
                this.m_dataRetriever.StartTransaction();

                DelArt4Notice(terrakey);

                this.m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(ge06logData2));
                this.m_dataRetriever.CommitTransaction();
                commited = true;
            }
            finally
            {
                if (!commited)
                {
                    this.m_dataRetriever.RollBackTransaction();
                }
            }
        }

        /// <summary>
        /// Inserts the log records and sets d_recog to d1 on the terra rows of the given terrakeys.
        /// Both steps share one transaction, so either both are committed or neither is.
        /// </summary>
        public override void UpdateD1For30DaysPeriod(DateTime d1, List<int> terrakeys, List<GE06logData> ge06logData)
        {
            bool commited = false;
            try
            {
                this.m_dataRetriever.StartTransaction();
                this.m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(ge06logData));
                this.UpdateDateField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(terrakeys, "d_recog", d1);
                this.m_dataRetriever.CommitTransaction();
                commited = true;
            }
            finally
            {
                if (!commited)
                {
                    this.m_dataRetriever.RollBackTransaction();
                }
            }
        }


        /// <summary>
        /// Copies the live rows whose tkField is in tks into the table's backup table, stamps each
        /// copy with pub_no = specSec, and removes the originals when isDelete is true. An empty
        /// key list or a select that finds no rows does nothing. No transaction is opened here.
        /// </summary>
        protected void _BackUp<TData, TConsumer>(int specSec, List<int> tks, string tkField, string table, bool isDelete)
            where TData : IBackUpable
            where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            if (tks.Count == 0)
            {
                return;
            }
            string backup = m_sqlQuery.GetBak(table);
            // DBUtil.GetCommaDelimitedStr turns the key list into the text placed inside the IN
            // clause below.
            string keyList = DBUtil.GetCommaDelimitedStr(tks);

            TConsumer consumer = new TConsumer();
            string sqlCheck = "SELECT " + consumer.FieldsForSQL + " FROM " + table + " t WHERE  t." + tkField + " IN (" + keyList + ") ";
            this.m_dataRetriever.FillReaderConsumer(consumer, sqlCheck);
            if (consumer.Rows.Count == 0)
            {
                return;
            }
            //backup data with pub_no
            List<TData> datas = consumer.Rows;
            foreach (TData data in datas)
            {
                // The pub_no stamp is what _Restore later filters on, so the same specSec must be
                // passed to restore these rows.
                data.pub_no = specSec;
            }

            // Matching backup rows are deleted before the insert, so backing up the same keys
            // again replaces the earlier copies.
            this.m_dataRetriever.Delete(backup, consumer.Rows);
            this.m_dataRetriever.Insert(backup, consumer.Rows);
            if (isDelete)
            {
                // The live rows are removed only after the backup insert has run.
                this.m_dataRetriever.Delete(table, consumer.Rows);
            }
        }

        /// <summary>
        /// Passes null keys, so every backup row with this pub_no is inserted back into the live
        /// table.
        /// </summary>
        protected void Restore<TData, TConsumer>(int specSec,string tkField, string table)
            where TData : IBackUpable
            where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            this._Restore<TData, TConsumer>(specSec, null, tkField, table, false);
        }

        /// <summary>
        /// Restores by inserting only the backup rows for the given keys; an empty key list
        /// restores nothing.
        /// </summary>
        protected void Restore<TData, TConsumer>(int specSec, List<int> tks, string tkField, string table)
            where TData : IBackUpable
            where TConsumer : IReaderConsumer<TData>, new()
        {
            this._Restore<TData, TConsumer>(specSec, tks, tkField, table, false);
        }

        /// <summary>
        /// Same selection as Restore with keys, but it writes the rows with Update instead of
        /// Insert, for live rows that still exist.
        /// </summary>
        protected void RestoreAsUpdate<TData, TConsumer>(int specSec, List<int> tks, string tkField, string table)
            where TData : IBackUpable
            where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            this._Restore<TData, TConsumer>(specSec, tks, tkField, table, true);
        }

        /// <summary>
        /// Reads the backup rows tagged with pub_no = specSec, optionally limited to the keys in
        /// tks. It then writes them to the live table by insert or update and deletes them from the
        /// backup table. A null tks means no key filter; an empty list returns at once.
        /// </summary>
        protected void _Restore<TData, TConsumer>(int specSec, List<int> tks, string tkField, string table, bool isUpdate)
            where TData : IBackUpable
            where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
        {
            // Null and empty are different cases here: null restores every key, while an empty
            // list restores nothing.
            if ((tks != null) && (tks.Count == 0))
            {
                return;
            }
            string backup = m_sqlQuery.GetBak(table);
            string keyList = null;
            if (tks != null)
            {
                keyList = DBUtil.GetCommaDelimitedStr(tks);
            }

            TConsumer consumer = new TConsumer();
            string sqlCheck = "SELECT " + consumer.FieldsForSQL + " FROM " + backup + " t WHERE  t.pub_no = " + specSec;
            if (tks != null)
            {
            sqlCheck += " AND t." + tkField + " IN (" + keyList + ") ";
            }
            this.m_dataRetriever.FillReaderConsumer(consumer, sqlCheck);
            if (consumer.Rows.Count == 0)
            {
                return;
            }
            if (isUpdate)
            {
                this.m_dataRetriever.Update(table, consumer.Rows);
            }
            else
            {
                this.m_dataRetriever.Insert(table, consumer.Rows);
            }
            // The rows are given specSec again before the delete, so the objects passed to Delete
            // carry the pub_no they were selected by.
            foreach (TData data in consumer.Rows)
            {
                data.pub_no = specSec;
            }
            this.m_dataRetriever.Delete(backup, consumer.Rows);
        }


        /// <summary>
        /// Builds the coordination result for a notice. The groupkey stays -1 when no group is
        /// found, and the group-keyed queries below then run with groupkey = -1. The common parts
        /// use the affected-OS table.
        /// </summary>
        public override CoordExamResultsData GetCoordExamResultsData(int Terrakey)
        {
            CoordExamResultsData result = new CoordExamResultsData();

            int groupkey = -1;
            try
            {
                groupkey = this.m_dataRetriever.GetScalar(m_sqlQuery.GetGroupkey(Terrakey));
            }
            catch (NoScalarFoundException)
            {
            }
            FillCommonExamResults(groupkey, result, m_sqlQuery.m_ge06_affected_os);

            // Only coordination rows for this terrakey whose status is exactly 'COORD REQUIRED'
            // are returned.
            string constraint = " WHERE c.terrakey = " + Terrakey + " AND c.coord_st = 'COORD REQUIRED'";
            CoordConsumer coordConsumer = new CoordConsumer();
            string sql = m_sqlQuery.GetDigitalCoordForPubDoc(coordConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(coordConsumer, sql);
            result.CoordRequired = coordConsumer.Rows;

            constraint = " WHERE t.groupkey = " + groupkey;
            AdmAffectedBroadConsumer admAffectedConsumer = new AdmAffectedBroadConsumer();
            sql = m_sqlQuery.GetAdmAffectedBroad(admAffectedConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(admAffectedConsumer, sql);
            result.AdmsAffectedBroad = admAffectedConsumer.Rows;
            return result;
        }

        /// <summary>
        /// The Art4 result holds only the common conformity parts filled by
        /// FillCommonConformityExamResults.
        /// </summary>
        public override ConformityExamArt4ResultsData GetConformityExamArt4Results(int Terrakey)
        {
            ConformityExamArt4ResultsData result = new ConformityExamArt4ResultsData();

            this.FillCommonConformityExamResults(Terrakey, result);

            return result;
        }

        /// <summary>
        /// Looks up the groupkey for the terrakey, with -1 when none is found. It fills the common
        /// results using the conformity potentially-affected-OS table and then adds the group's
        /// calculation points.
        /// </summary>
        protected void FillCommonConformityExamResults(int Terrakey, ConformityExamArt4ResultsData result)
        {
            int groupkey = -1;
            try
            {
                groupkey = this.m_dataRetriever.GetScalar(this.m_sqlQuery.GetGroupkey(Terrakey));
            }
            catch (NoScalarFoundException)
            {
            }
            FillCommonExamResults(groupkey, result, m_sqlQuery.m_ge06_conformity_potentially_affected_os);

            string constraint = " WHERE t.groupkey = " + groupkey;
            ConformityCalcPtConsumer conformityCalcPtConsumer = new ConformityCalcPtConsumer();
            string sql = m_sqlQuery.GetConformityCalcPts(conformityCalcPtConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(conformityCalcPtConsumer, sql);
            result.CalcPts = conformityCalcPtConsumer.Rows;
        }

        /// <summary>
        /// Fills the common conformity parts and then adds the fdg rows, fdg reference rows and
        /// remarks keyed by terrakey. ConformityExamResultsData is passed where
        /// ConformityExamArt4ResultsData is expected, so it derives from that type.
        /// </summary>
        public override ConformityExamResultsData GetConformityExamResults(int Terrakey)
        {
            ConformityExamResultsData result = new ConformityExamResultsData();

            this.FillCommonConformityExamResults(Terrakey, result);

            string constraint = " WHERE t.terrakey = " + Terrakey;
            FmtvFdgConsumer fdgConsumer = new FmtvFdgConsumer();
            string sql = m_sqlQuery.GetFdg(fdgConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(fdgConsumer, sql);
            result.Fdgs = fdgConsumer.Rows;

            constraint = " WHERE t.terrakey = " + Terrakey;
            FmtvFdgRefConsumer fdgRefConsumer = new FmtvFdgRefConsumer();
            sql = m_sqlQuery.GetFdgRef(fdgRefConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(fdgRefConsumer, sql);
            result.FdgRefs = fdgRefConsumer.Rows;

            result.FdgRmks = GetFmtvRemarks(Terrakey);

            return result;
        }

        /// <summary>
        /// Fills the group-based parts shared by the coordination and conformity results.
        /// tableForConcernedOS is the only input that differs between the two callers. Each contour
        /// costs extra queries: three geometric contours and two FS contours mean 1 + 3 + 1 + 2 × 2
        /// = 9 contour-related queries.
        /// </summary>
        protected void FillCommonExamResults(int groupkey, GE06ExamResultsData result, string tableForConcernedOS)
        {
            string constraint = " WHERE t.groupkey = " + groupkey;
            NoticeGroupConsumer noticeGroupConsumer = new NoticeGroupConsumer();
            string sql = m_sqlQuery.GetNoticesInGroup(noticeGroupConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(noticeGroupConsumer, sql);
            result.NoticesInGroup = noticeGroupConsumer.Rows;


            // The reference point is queried only for a real group and taken from the first
            // returned row; for groupkey -1, RefPtData is left unset.
            if (groupkey > 0)
            {
                constraint = " WHERE t.groupkey = " + groupkey;
                RefPtConsumer refPtConsumer = new RefPtConsumer();
                sql = m_sqlQuery.GetRefPt(refPtConsumer.FieldsForSQL, constraint);
                this.m_dataRetriever.FillReaderConsumer(refPtConsumer, sql);
                result.RefPtData = refPtConsumer.Rows[0];
            }
            constraint = " WHERE t.groupkey = " + groupkey;
            AdmIn1000Consumer admIn1000Consumer = new AdmIn1000Consumer();
            sql = m_sqlQuery.GetAdmIn1000(admIn1000Consumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(admIn1000Consumer, sql);
            result.AdmsIn1000 = admIn1000Consumer.Rows;

            constraint = " WHERE t.groupkey = " + groupkey;
            GeomContourConsumer geomConsumer = new GeomContourConsumer();

            sql = m_sqlQuery.GetGeomContour(geomConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(geomConsumer, sql);

            List<GeomContourData> contours = geomConsumer.Rows;
            // The capacity is preset to the contour count, because exactly one full entry is added
            // per contour.
            result.GeomContours = new List<GeomContourPtFullData>(contours.Count);
            // Each geometric contour gets its own point query, keyed by geom_contourkey, so the
            // points stay with their contour.
            foreach (GeomContourData contour in contours)
            {
                GeomContourPtFullData full = new GeomContourPtFullData();
                full.geoC = contour;
                constraint = " WHERE t.geom_contourkey = " + contour.geom_contourkey;
                GeomContourPtConsumer geomPtConsumer = new GeomContourPtConsumer();

                sql = m_sqlQuery.GetGeomContourPt(geomPtConsumer.FieldsForSQL, constraint);
                this.m_dataRetriever.FillReaderConsumer(geomPtConsumer, sql);
                full.ContourPts = geomPtConsumer.Rows;
                result.GeomContours.Add(full);
            }

            constraint = " WHERE t.groupkey = " + groupkey;

            FSContourConsumer fsConsumer = new FSContourConsumer();

            sql = m_sqlQuery.GetFSContour(fsConsumer.FieldsForSQL, constraint);
            this.m_dataRetriever.FillReaderConsumer(fsConsumer, sql);

            List<FSContourData> fsContours = fsConsumer.Rows;
            result.FSContours = new List<FSContourPtFullData>(fsContours.Count);
            // For each FS contour, its points and its concerned OS rows are read by fs_contourkey.
            // The OS rows come from the table chosen by the caller.
            foreach (FSContourData contour in fsContours)
            {
                FSContourPtFullData full = new FSContourPtFullData();
                full.fsC = contour;
                constraint = " WHERE t.fs_contourkey = " + contour.fs_contourkey;
                FSContourPtConsumer fsPtConsumer = new FSContourPtConsumer();

                sql = m_sqlQuery.GetFSContourPt(fsPtConsumer.FieldsForSQL, constraint);
                this.m_dataRetriever.FillReaderConsumer(fsPtConsumer, sql);
                full.ContourPts = fsPtConsumer.Rows;

                constraint = " WHERE t.fs_contourkey = " + contour.fs_contourkey;

                ConcernedOSConsumer osConsumer = new ConcernedOSConsumer();

                sql = m_sqlQuery.GetConcernedOS(
                    tableForConcernedOS,
                    osConsumer.FieldsForSQL,
                    constraint);
                this.m_dataRetriever.FillReaderConsumer(osConsumer, sql);
                full.ConcernedOS = osConsumer.Rows;

                result.FSContours.Add(full);
            }
        }

        /// <summary>
        /// Writes a notice group's conformity Art4 results in one transaction. This covers the
        /// common results and the stage update, the calculation points, the remarks and, when a
        /// reason is given, one reason remark per distinct terrakey.
        /// </summary>
        public override void InsertConformityExamArt4Results(ConformityExamArt4StageAndResultsData data, string _conformityReason)
        {
            bool commited = false;
            bool fillStatusConsistent = false;
            string conformityReason = _conformityReason;
            List<int> tks = new List<int>();
            // For example, stati (7, PEX, OK), (7, PEX, ERR) and (9, PEX, OK) give tks [7, 9]. The
            // ERR row sets the flag, so the stage passed below is VALIDATED instead of FINAL_PUB.
            foreach (FmtvStatusData status in data.stati)
            {
                if (!tks.Contains(status.terrakey))
                {
                    tks.Add(status.terrakey);
                }
                if ((status.status_typ == "PEX") && (status.status != "OK"))
                {
                    fillStatusConsistent = true;
                }
            }

            try
            {
                this.m_dataRetriever.StartTransaction();

                // The groupkey returned by the common insert is stamped onto every calculation
                // point, so the points join their group.
                int groupkey = InsertCommonExamResultsAndUpdateStage(data, fillStatusConsistent ? VALIDATED : FINAL_PUB, m_sqlQuery.m_ge06_conformity_potentially_affected_os);
                // Calculation points are inserted only for a positive groupkey; remarks and the
                // reason are inserted either way.
                if (groupkey > 0)
                {
                    foreach (ConformityCalcPtData calcPt in data.Results.CalcPts)
                    {
                        calcPt.groupkey = groupkey;
                    }

                    this.m_dataRetriever.Insert(
                        m_sqlQuery.m_ge06_conformity_calc_pt,
                        GenericUtils.GetArrayList<ConformityCalcPtData>(data.Results.CalcPts));
                }

                InsertRmks(data.Results.FdgRmks);
                InsertConformityReason(tks, conformityReason);

                this.m_dataRetriever.CommitTransaction();
                commited = true;
            }
            finally
            {
                if (!commited)
                {
                    this.m_dataRetriever.RollBackTransaction();
                }
            }
        }

        /// <summary>
        /// Creates one UnfvrblReasn remark, with sequence number 1, for each terrakey. A null
        /// reason writes nothing. Duplicate keys would give duplicate remarks, which is why the
        /// caller removes duplicates from tks first.
        /// </summary>
        protected void InsertConformityReason(List<int> tks, string reason)
        {
            if (reason == null)
            {
                return;
            }

            List<FmtvRemarksData> remarks = new List<FmtvRemarksData>();
            foreach (int tk in tks)
            {
                FmtvRemarksData rec = new FmtvRemarksData();
                rec.terrakey = tk;
                rec.rmk_type = "UnfvrblReasn";
                rec.rmk_seq_no = 1;
                rec.rmk_text = reason;

                remarks.Add(rec);
            }

            // The insert runs in the caller's transaction, so a failure here rolls back the
            // caller's other conformity inserts.
            this.m_dataRetriever.Insert(m_sqlQuery.m_fmtv_rmks, remarks);
        }
    }
}
