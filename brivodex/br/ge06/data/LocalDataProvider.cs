/*
 * Implements the provider's data-access methods on top of an IDataRetriever. SQL text is built
 * through the m_sqlQuery object, and rows are read into typed consumer objects whose Rows lists
 * are returned. Optional schema features are detected once, lazily, by CheckForTables on the first
 * read of any Has* property. Those flags then pick queries and consumer types, as in
 * GetDigitalPlan. The public write methods, apart from UpdateDigitalPlanCommonData, each start a
 * retriever transaction and roll it back on failure. UpdateDigitalPlanCommonData and the
 * Delete...AndInsertNewOnes helpers run inside whatever transaction their caller holds. m_sqlQuery
 * is not set by the constructor, so it must be assigned before any query method or Has* property
 * is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Iesi.Collections.Generic;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
	/// <summary> This is the real class that implements all methods to access the tables.
	/// </summary>
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        protected const int MAGIC_GROUPKEY_ART4 = 1000000;

        protected const int BATCH_SIZE_FOR_SELECT_IN = 200;

        protected const string POSTPUB_DONE = "POSTPUB DONE";
        protected const string ASSIGN_CIRC = "ASSIGN CIRC";
        protected const string READY_FOR_PUB = "READY FOR PUB";
        protected const string RECORDED = 	"RECORDED";
        protected const string ADD = 		"ADD";
        protected const string FALSE = 		"FALSE";
        protected const string TRUE = 		"TRUE";
        protected const string FINAL_PUB = 	"FINAL PUB";
        protected const string INIT_PUB = 	"INIT PUB";
        protected const string VALIDATED = 	"VALIDATED";
        protected const string GE06Process = "GE06Process";

		/// <summary>
		/// Query builder for table names and SQL text; it is public and not assigned in the
		/// constructor, yet CheckForTables and nearly every method dereference it, so it has to be
		/// set before first use.
		/// </summary>
		public sqlQuery m_sqlQuery;
		public readonly IDataRetriever m_dataRetriever;
		
        /// <summary>
        /// Schema feature flags filled by CheckForTables; they stay false until that check has run,
        /// which is why they are read through the matching Has* properties that trigger the check
        /// first.
        /// </summary>
        protected bool _hasPlanRemarks_doNotUseDirectly;
        protected bool _hasNormalizedPlanRemarks_doNotUseDirectly;
		protected bool _hasAuxShape_doNotUseDirectly;
		protected bool _hasResultsTables_doNotUseDirectly;
		protected bool _hasFmtvStatusTable_doNotUseDirectly;
        protected bool _hasBakTables_doNotUseDirectly;
        protected bool _hasFmtvRmkSeqNo_doNotUseDirectly;
        protected bool _hasFmtvRmkSeqNoAsShort_doNotUseDirectly;
		
		protected bool _hasNextGroupkey_doNotUseDirectly;

		/// <summary>
		/// Set only at the very end of CheckForTables, so if reading the table names throws, the
		/// whole check is retried on the next Has* access; once true, the schema is never re-read
		/// for the life of this provider.
		/// </summary>
		protected bool hasCheckedForTables = false;

        protected bool _hasFmtvPubHistAddendumCorrigendum_doNotUseDirectly;
        protected bool _hasLfmfPubHistAddendumCorrigendum_doNotUseDirectly;      
        protected bool _hasLfmfRmkSeqNo_doNotUseDirectly;
        protected bool _hasLfmfRmkSeqNoAsShort_doNotUseDirectly;
		
		
		
		public string TimeElapsed = "";

        /// <summary>The location for the log file
        /// </summary>
        public string logFile = "";

        /// <summary>
        /// Opens the file in append mode, writes one line and closes it again on every call, so
        /// each entry is on disk as soon as the call returns; with the default empty logFile the
        /// StreamWriter constructor throws, so logFile must be set before logging.
        /// </summary>
        protected void writeToLog(string text)
        {
            System.IO.TextWriter logStream = new System.IO.StreamWriter(logFile, true);
            logStream.WriteLine(text);
            logStream.Flush();
            logStream.Close();
        }

        /// <summary>
        /// Only the retriever is stored here; m_sqlQuery is left null for the caller or a subclass
        /// to assign.
        /// </summary>
        protected LocalDataProvider(IDataRetriever _dataRetriever) {
			m_dataRetriever = _dataRetriever;            
        }
        
        /// <summary> If the data source is a database returns a SqlQuery object.
		/// </summary>
        public override System.Object GetSqlQueryProvider() {
            return m_sqlQuery;
        }
        
        public override bool ReadOnly {
        	get {
        		return m_dataRetriever.ReadOnly;
        	}
        }

		public override bool IsAuthorizedUserForAssignCirc() {
			return m_dataRetriever.IsAuthorizedUserForAssignCirc();
		}
		
		protected bool HasNextGroupkey {
			get {
				CheckForTables();
				return _hasNextGroupkey_doNotUseDirectly;
			}
		}


        protected bool HasPlanRemarks
        {
        	get {
        		CheckForTables();
        		return _hasPlanRemarks_doNotUseDirectly;
        	}
        }

        protected bool HasNormalizedPlanRemarks
        {
        	get {
        		CheckForTables();
        		return _hasNormalizedPlanRemarks_doNotUseDirectly;
        	}
        }
        protected bool HasFmtvRmkSeqNo
        {
        	get {
        		CheckForTables();
        		return _hasFmtvRmkSeqNo_doNotUseDirectly;
        	}
        }
        protected bool HasFmtvPubHistAddendumCorrigendum
        {
            get
            {
                CheckForTables();
                return _hasFmtvPubHistAddendumCorrigendum_doNotUseDirectly;
            }
        }
        protected bool HasLfmfRmkSeqNo
        {
            get
            {
                CheckForTables();
                return _hasLfmfRmkSeqNo_doNotUseDirectly;
            }
        }
        protected bool HasLfmfPubHistAddendumCorrigendum
        {
            get
            {
                CheckForTables();
                return _hasLfmfPubHistAddendumCorrigendum_doNotUseDirectly;
            }
        }

        protected bool HasFmtvRmkSeqNoAsShort
        {
        	get {
        		CheckForTables();
        		return _hasFmtvRmkSeqNoAsShort_doNotUseDirectly;
        	}
        }
        
		/// <summary>
		/// Runs once per provider and derives every feature flag from the list of existing tables,
		/// plus probe queries for optional columns; all flags are written before
		/// hasCheckedForTables is set.
		/// </summary>
		private void CheckForTables() { 
			if(!hasCheckedForTables) {
				List<string> tableNames = m_dataRetriever.GetTableNames(true);
        	
            	// List.Contains uses exact, case-sensitive string equality, so a table counts as
            	// present only when the retriever reports it spelled exactly as the m_sqlQuery
            	// member.
            	_hasPlanRemarks_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_rrc_rrc_rmks);
                // Normalized plan remarks need both the assignment and the allotment remark
                // tables; if only one exists the flag stays false.
                _hasNormalizedPlanRemarks_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_fmtv_ge06_plan_rmks) && tableNames.Contains(m_sqlQuery.m_ge06_allot_plan_rmks);
            	
           		_hasAuxShape_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_rrc_contour_shape);
                
            	_hasResultsTables_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_ge06_notice_group);

                _hasFmtvStatusTable_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_fmtv_status);
            
				// Backup tables are detected from a single probe: the backup name of the pub_queue
				// table, as built by GetBak.
				_hasBakTables_doNotUseDirectly = tableNames.Contains(m_sqlQuery.GetBak(m_sqlQuery.m_pub_queue));

				// True only when all three next-key tables exist; if any one is missing the flag
				// is false.
				_hasNextGroupkey_doNotUseDirectly = tableNames.Contains(m_sqlQuery.m_next_groupkey) 
						&& tableNames.Contains(m_sqlQuery.m_next_fs_contourkey)
						&& tableNames.Contains(m_sqlQuery.m_next_geom_contourkey);

				// for Oracle and other data sources without that description
                if (tableNames.Contains(m_sqlQuery.m_rrc_fmtv_rmks)) {
                	try {
                		// The count itself is discarded: the query only tests whether the
                		// rmk_seq_no column exists, since it fails without it and the empty catch
                		// then leaves both remark flags false.
                		m_dataRetriever.GetScalar("select count(*) from " + m_sqlQuery.m_rrc_fmtv_rmks + " where rmk_seq_no < 0 ");
                    	_hasFmtvRmkSeqNo_doNotUseDirectly = true;

                    	// The 0=1 condition returns no rows but still yields the column schema, so
                    	// the column's .NET type can be read; a short column sets the AsShort
                    	// flag, while for example an int column leaves it false.
                    	DataTable dtTypeTest = m_dataRetriever.GetDataTable("select rmk_seq_no from " + m_sqlQuery.m_rrc_fmtv_rmks + " where 0=1");
                    	if(dtTypeTest.Columns[0].DataType == typeof(short)) _hasFmtvRmkSeqNoAsShort_doNotUseDirectly = true;
                	} catch {
                    }
                }

                if (tableNames.Contains(m_sqlQuery.m_lfmf_rmks))
                {
                    try
                    {
                        // Same column probe as for the FMTV remarks, applied to the LF/MF remark
                        // table; a failed query leaves both LF/MF remark flags false.
                        m_dataRetriever.GetScalar("select count(*) from " + m_sqlQuery.m_lfmf_rmks + " where rmk_seq_no < 0 ");
                        _hasLfmfRmkSeqNo_doNotUseDirectly = true;

                        DataTable dtTypeTest = m_dataRetriever.GetDataTable("select rmk_seq_no from " + m_sqlQuery.m_lfmf_rmks + " where 0=1");
                        if (dtTypeTest.Columns[0].DataType == typeof(short)) _hasLfmfRmkSeqNoAsShort_doNotUseDirectly = true;
                    }
                    catch
                    {
                    }
                }

                if (tableNames.Contains(m_sqlQuery.m_fmtv_pub_hist))
                {
                    try
                    {
                        // Probes for the addendum column in the publication history table; success
                        // is the only signal used, and any failure leaves the flag false.
                        m_dataRetriever.GetScalar("select count(*) from " + m_sqlQuery.m_fmtv_pub_hist + " where addendum < 0 ");
                        _hasFmtvPubHistAddendumCorrigendum_doNotUseDirectly = true;
                    }
                    catch
                    {
                    }
                }

                if (tableNames.Contains(m_sqlQuery.m_lfmf_pub_hist))
                {
                    try
                    {
                        m_dataRetriever.GetScalar("select count(*) from " + m_sqlQuery.m_lfmf_pub_hist + " where addendum < 0 ");
                        _hasLfmfPubHistAddendumCorrigendum_doNotUseDirectly = true;
                    }
                    catch
                    {
                    }
                }


				hasCheckedForTables = true;
			}
        }

        protected bool HasAuxShape {
            get {
            	CheckForTables();
                return _hasAuxShape_doNotUseDirectly;
            }
        }
        
        protected bool HasResultsTables {
            get {
                CheckForTables();
                return _hasResultsTables_doNotUseDirectly;
            }
        }
        
        protected bool HasFmtvStatusTable {
            get {
                CheckForTables();
                return _hasFmtvStatusTable_doNotUseDirectly;
            }
        }

        protected bool HasBakTables
        {
            get
            {
                CheckForTables();
                return _hasBakTables_doNotUseDirectly;
            }
        }

        /// <summary>
        /// Wraps the single record in a one-element list because the retriever inserts collections,
        /// and runs the insert in its own transaction.
        /// </summary>
        public override void InsertGE06MaestroData(GE06MaestroData ge06MaestroData)
        {
            List<GE06MaestroData> l = new List<GE06MaestroData>(1);
            l.Add(ge06MaestroData);
            try
            {
                m_dataRetriever.StartTransaction();
                m_dataRetriever.Insert(m_sqlQuery.m_ge06_maestro, GenericUtils.GetArrayList(l));
                m_dataRetriever.CommitTransaction();
            }
            catch(Exception e)
            {
                // A failing rollback is swallowed so that the exception from the insert or commit
                // is the one passed to the caller.
                try
                {
                    m_dataRetriever.RollBackTransaction();
                }
                catch
                { }
                throw e;
            }
        }

        /// <summary>
        /// A non-null list must hold at least one element, because the terrakey of element 0
        /// decides which rows are deleted; all elements are therefore expected to share that
        /// terrakey. Only remarks of type ASSIGNMENT are replaced, and other remark types for the
        /// key stay untouched. A null list skips the step entirely.
        /// </summary>
        private void DeleteFmtvRemarksOfAssignmentTypAndInsertNewOnes(List<FmtvRemarksData> fmtvRmksData)
        {
        	if(fmtvRmksData != null) {
                int terrakey = fmtvRmksData[0].terrakey;
                string deleteFmtvRmksQuery = "DELETE FROM " + m_sqlQuery.m_fmtv_rmks + " WHERE terrakey = " + terrakey + " and rmk_type = 'ASSIGNMENT' ";
                m_dataRetriever.Execute(deleteFmtvRmksQuery);
                InsertRmks(fmtvRmksData);
            }
        }
        
        /// <summary>
        /// Replaces every coordinate row of the terrakey taken from the first element with the
        /// given list; a null list leaves the coordinates as they are, and a non-null list must not
        /// be empty.
        /// </summary>
        private void DeleteFmtvCoordsAndInsertNewOnes(List<CoordData> NewCoord) {
            if(NewCoord != null) {
                string deleteFmtvCoordQuery = "DELETE FROM " + m_sqlQuery.m_fmtv_coord + " WHERE terrakey = " + NewCoord[0].terrakey;
                m_dataRetriever.Execute(deleteFmtvCoordQuery);
                m_dataRetriever.Insert(m_sqlQuery.m_fmtv_coord, GenericUtils.GetArrayList(NewCoord));
            }
        }
		/// <summary>
		/// All four steps share one transaction, so a failure in any of them rolls back the
		/// coordinate, remark, common-data and name changes together. Null lists or null assgnData
		/// skip their step, and an empty site_name skips the rename. The terrakey parameter is used
		/// only for the rename; the coordinate and remark steps take their key from their own
		/// lists.
		/// </summary>
		public override void UpdateTargetDataForAdministrativeAmendmentsAssign(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData, BakFmtvTerraGxData assgnData, string site_name, int terrakey)
		{
			try
			{
			m_dataRetriever.StartTransaction();
			DeleteFmtvCoordsAndInsertNewOnes(NewCoord);
			DeleteFmtvRemarksOfAssignmentTypAndInsertNewOnes(fmtvRmksData);
            if (assgnData != null)
            {
                UpdateDigitalPlanCommonData(assgnData);
            }
			if(site_name != "") {
                // Writes site_name for this terrakey through the generic string-field updater; a
                // null site_name passes the empty-string test and reaches this call.
                UpdateStringField<BakFmtvTerraGx1Consumer, BakFmtvTerraGx1Data>(terrakey, "site_name", site_name);
			}
			m_dataRetriever.CommitTransaction();
			}
			catch
			{
				try
				{
					m_dataRetriever.RollBackTransaction();
				}
				catch
				{ }
				throw;
			}
		}

		/// <summary>
		/// Same transactional sequence as the assignment variant, except that the name is written
		/// to rrc_allotment.allot_name with a directly built UPDATE statement.
		/// </summary>
		public override void UpdateTargetDataForAdministrativeAmendmentsAllot(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData, BakFmtvTerraGxData assgnData, string allot_name, int terrakey)
		{
			try
			{
			m_dataRetriever.StartTransaction();
			DeleteFmtvCoordsAndInsertNewOnes(NewCoord);
			DeleteFmtvRemarksOfAssignmentTypAndInsertNewOnes(fmtvRmksData);
            if (assgnData != null)
            {
                UpdateDigitalPlanCommonData(assgnData);
            }
			if(allot_name != "") {
				// Single quotes in the name are doubled so that it stays one SQL string literal,
				// e.g. O'Hare becomes 'O''Hare'; a null name passes the empty-string test and is
				// written as the empty literal ''.
				string updateQuery = "update rrc_allotment set allot_name = '" + (allot_name == null ? null : allot_name.Replace("'", "''")) + "' where terrakey = " + terrakey; 
				m_dataRetriever.Execute(updateQuery);
			}
			m_dataRetriever.CommitTransaction();
			}
			catch
			{
				try
				{
					m_dataRetriever.RollBackTransaction();
				}
				catch
				{ }
				throw;
			}
		}

        public override DataTable GetTerRaKeyAndIntent(string adm_ref_id) {
			string query = m_sqlQuery.GetTerRaKeyAndIntent(adm_ref_id);
			return GetDataTable(query);
		}

		/// <summary>
		/// Expects the query to return at least one row with non-null notice_typ and stn_cls; only
		/// the first row is used, and no row or a DBNull value makes this method throw before the
		/// mapping is called.
		/// </summary>
		public override EquivalentNoticeType GetEquivalentNoticeType(int terrakey) {
			string query = m_sqlQuery.GetNoticeTypeAndStationClass(terrakey);
			DataTable dt = GetDataTable(query);
			string notice_typ = (string) dt.Rows[0]["notice_typ"];
			string stn_cls = (string) dt.Rows[0]["stn_cls"];
			
			return util.getEquivalentNoticeType(notice_typ, stn_cls);
		}
		
		public override bool IsInConformityReviewQ(int terrakey) {
			string query = m_sqlQuery.IsInConformityReviewQ(terrakey);
			// True when the scalar returned by the conformity-review query is positive.
			return m_dataRetriever.GetScalar(query) > 0;
		}
	
        public override List<FmtvStatusData> GetNoticesInReviewQ(string sfn_id)
        {
            FmtvStatusConsumer fc = new FmtvStatusConsumer();
            string query = m_sqlQuery.GetConformityReviewQData(fc.FieldsForSQL, sfn_id);
            m_dataRetriever.FillReaderConsumer(fc, query);
            // Returns null rather than an empty list when nothing matches, unlike
            // GetInProcessGE06MaestroData and GetPendingGE06MaestroData, which return the rows as
            // they are.
            return fc.Rows.Count == 0 ? null : fc.Rows;
        }

        public override void UpdateGE06MaestroData(GE06MaestroData ge06MaestroData)
        {
            List<GE06MaestroData> l = new List<GE06MaestroData>(1);
            l.Add(ge06MaestroData);
            try
            {
                m_dataRetriever.StartTransaction();
                // Same single-record, own-transaction pattern as the insert above, but passes the
                // typed list straight to Update.
                m_dataRetriever.Update(m_sqlQuery.m_ge06_maestro, l);
                m_dataRetriever.CommitTransaction();
            }
            catch (Exception e)
            {
                try
                {
                    m_dataRetriever.RollBackTransaction();
                }
                catch
                { }
                throw e;
            }
        }

        public override GE06MaestroData GetGE06MaestroData(string guid)
        {
            GE06MaestroConsumer dc = new GE06MaestroConsumer();
            string query = m_sqlQuery.GetMaestroData(dc.FieldsForSQL, guid);
            m_dataRetriever.FillReaderConsumer(dc, query);
            // Only the first row is returned when several match; null means no row for the guid.
            return dc.Rows.Count == 0 ? null : dc.Rows[0];
        }

        public override List<GE06MaestroData> GetInProcessGE06MaestroData()
        {
            GE06MaestroConsumer dc = new GE06MaestroConsumer();
            string query = m_sqlQuery.GetInProcessMaestroData(dc.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(dc, query);
            return dc.Rows;
        }

        /// <summary>
        /// Reads inside a transaction that this method starts and commits itself.
        /// </summary>
        public List<CircAndPubInfoData> RetrieveAllCircAndPubInfos()
        {
            m_dataRetriever.StartTransaction();
            List<CircAndPubInfoData> allCircAndPubInfos = GetCircAndPubInfoData();
            m_dataRetriever.CommitTransaction();
            return allCircAndPubInfos;
        }

        public List<CircAndPubInfoData> GetCircAndPubInfoData()
        {
            CircAndPubInfoConsumer dc = new CircAndPubInfoConsumer();
            string query = m_sqlQuery.GetCircAndPubInfoData();
            m_dataRetriever.FillReaderConsumer(dc, query);
            return dc.Rows;
        }

        /// <summary>
        /// Groups terrakeys by their PUB value; for example rows (10,5), (11,5) and (12,7) as
        /// (terrakey, PUB) give {5: [10, 11], 7: [12]}. Both columns are cast straight to int, so a
        /// non-int or null value throws.
        /// </summary>
        public override Dictionary<int, List<int>> GetNoticesToBeDeletedWithOneMonthEarlyWarning()
        {
            Dictionary<int, List<int>> dictToReturn = new Dictionary<int, List<int>>();
            string query = m_sqlQuery.GetNoticesToBeDeletedWithOneMonthEarlyWarning();
            DataTable dt = GetDataTable(query);
            foreach (DataRow dr in dt.Rows)
            {
                int terrakey = (int)dr["terrakey"];
                int pub = (int)dr["PUB"];
                if (dictToReturn.ContainsKey(pub))
                {
                    dictToReturn[pub].Add(terrakey);
                }
                else
                {
                    List<int> ltemp = new List<int>()
                    {
                        terrakey
                    };
                    dictToReturn.Add(pub, ltemp);
                }

            }
            return dictToReturn;
        }


        public override List<GE06MaestroData> GetPendingGE06MaestroData()
        {
            GE06MaestroConsumer dc = new GE06MaestroConsumer();
            string query = m_sqlQuery.GetPendingMaestroData(dc.FieldsForSQL);
            m_dataRetriever.FillReaderConsumer(dc, query);
            return dc.Rows;
        }

        /// <summary>
        /// Despite the name, this only appends the given rows to the publication history table
        /// through Insert; existing rows are not changed.
        /// </summary>
        public override void UpdatePubHist(List<PubHistData> pubHistData)
        {
            try
            {
                m_dataRetriever.StartTransaction();
                m_dataRetriever.Insert(m_sqlQuery.m_fmtv_pub_hist, GenericUtils.GetArrayList(pubHistData));
                m_dataRetriever.CommitTransaction();
            }
            catch (Exception e)
            {
                try
                {
                    m_dataRetriever.RollBackTransaction();
                }
                catch
                { }
                throw e;
            }
        }

        /// <summary>
        /// Starts no transaction of its own, so within the amendment methods above it commits or
        /// rolls back together with the rest of their work.
        /// </summary>
        public override void UpdateDigitalPlanCommonData(BakFmtvTerraGxData commonData)
        {
            List<BakFmtvTerraGxData> l = new List<BakFmtvTerraGxData>(1);
            l.Add(commonData);
            m_dataRetriever.Update(m_sqlQuery.m_rrc_fmtv_terra, GenericUtils.GetArrayList(l));
        }
        /// <summary>
        /// Returns the first matching row, or null when the terrakey has no row.
        /// </summary>
        public override BakFmtvTerraGxData GetDigitalPlanCommonData(int terrakey)
        {
            BakFmtvTerraGxConsumer dc = new BakFmtvTerraGxConsumer();
            string query = "SELECT " +
                dc.FieldsForSQL +
                "FROM " + m_sqlQuery.m_rrc_fmtv_terra + " t WHERE t.terrakey = " + terrakey;
            m_dataRetriever.FillReaderConsumer(dc, query);
            return dc.Rows.Count == 0 ? null : dc.Rows[0];
        }

        public override List<DigitalPlanData> GetDigitalPlan(string filter)
        {
            return GetDigitalPlan(filter, null, null);
        }
        /// <summary>
        /// The presence of the plan remarks table picks the consumer type; without it, rows are
        /// read with DigitalPlanFromTerrasysConsumer, which is given the same query builder and
        /// filters.
        /// </summary>
        protected List<DigitalPlanData> GetDigitalPlan(string filter, string specSecFilterInclude, string specSecFilterExclude)
        {
            if (HasPlanRemarks)
                return GetDigitalPlan<DigitalPlanConsumer>(filter, specSecFilterInclude, specSecFilterExclude);
            else
                return GetDigitalPlan<DigitalPlanFromTerrasysConsumer>(filter, specSecFilterInclude, specSecFilterExclude);
        }

        /// <summary>
        /// Reads the digital plan rows selected by filter and the special-section filters into the
        /// consumer's rows. On Ingres the special-section filters are staged in session tables:
        /// they are declared before the read and dropped after it, all in one transaction (the
        /// caller's when it holds one).
        /// </summary>
        protected List<DigitalPlanData> GetDigitalPlan<TConsumer>(string filter, string specSecFilterInclude, string specSecFilterExclude)
            where TConsumer : IReaderConsumer<DigitalPlanData>, new()
        {
            TConsumer consumer = new TConsumer();
            string query = m_sqlQuery.retrieveQueryDigitalFeatures(consumer.FieldsForSQL, filter, specSecFilterInclude, specSecFilterExclude, HasPlanRemarks, HasAuxShape);
            List<string> sqlCreateTemp = new List<string>();
            List<string> sqlDropTemp = new List<string>();
            if (m_sqlQuery.m_isIngres)
            {
                sqlCreateTemp = m_sqlQuery.retrieveQueryDigitalFeaturesTmpTableCreate(consumer.FieldsForSQL, filter, specSecFilterInclude, specSecFilterExclude, HasPlanRemarks, HasAuxShape);
                sqlDropTemp = m_sqlQuery.retrieveQueryDigitalFeaturesTmpTableDrop(consumer.FieldsForSQL, filter, specSecFilterInclude, specSecFilterExclude, HasPlanRemarks, HasAuxShape);
            }
            // Outside Ingres, or when no staging statements are produced, the query runs directly
            // with no transaction handling.
            if (sqlCreateTemp.Count == 0)
            {
                m_dataRetriever.FillReaderConsumer(consumer, query);
                return consumer.Rows;
            }
            // Records whether the caller already holds a transaction. In that case this method
            // neither starts, commits nor rolls back, and leaves the outcome to the caller.
            bool retain = m_dataRetriever.HasTransaction;
            bool ok = false;
            try
            {
                if (!retain) m_dataRetriever.StartTransaction();
                foreach (string s in sqlCreateTemp)
                {
                    m_dataRetriever.Execute(s);
                }
                m_dataRetriever.FillReaderConsumer(consumer, query);
                foreach (string s in sqlDropTemp)
                {
                    m_dataRetriever.Execute(s);
                }
                if (!retain) m_dataRetriever.CommitTransaction();
                ok = true;
            }
            finally
            {
                // Rolls back only when this method started the transaction and the commit was not
                // reached; on success ok is true and nothing more happens here.
                if (!retain && !ok) m_dataRetriever.RollBackTransaction();
            }
            return consumer.Rows;
        }
        
        public override List<DigitalPlanData> GetDigitalPlanOrMIFR(DigitalSelectionParams sp)
        {
            // Builds the main filter with a query helper created with the same server flags and
            // table prefix as m_sqlQuery, so the filter text matches the SQL dialect of the main
            // query.
            string filter = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix).GetDigitalPlanOrMIFRFilter(sp, HasAuxShape);
            string specSecFilterInclude = m_sqlQuery.GetSpecSecFilterInclude(sp);
            string specSecFilterExclude = m_sqlQuery.GetSpecSecFilterExclude(sp);
            return GetDigitalPlan(filter, specSecFilterInclude, specSecFilterExclude);
        }

        public override ArrayList GetOSPlan(OSSelectionParams sp)
        {
            // Builds the filter the same way as GetDigitalPlanOrMIFR and passes it to the
            // filter-based overload.
            string filter = new sqlQueryOS(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix).GetOSPlanFilter(sp);
            return GetOSPlan(filter);
        }

		public override List<OSRxTxAntGeoPtData> GetOSG13RxData(int terrakey) 
        {
			OSRxTxAntGeoPtConsumer px = new OSRxTxAntGeoPtConsumer();
			string query = m_sqlQuery.GetOSRxTxAntGeoPtG13Rx(px.FieldsForSQL, terrakey);
			m_dataRetriever.FillReaderConsumer(px, query);
			// Converts the consumer rows to a typed list of antenna/geo-point records for the
			// given terrakey.
			return GenericUtils.GetGenericList<OSRxTxAntGeoPtData>(px.Rows);
		}

        /// <summary>
        /// Loads the plan rows first and then runs one extra query per row, so the number of round
        /// trips grows with the result size.
        /// </summary>
        public override List<OSData> GetOSPlanFull(OSSelectionParams sp)
        {
            sqlQueryOS ysq = new sqlQueryOS(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
            string queryOspThin = ysq.GetOSPlanFilter(sp);
            OSPlanConsumer pxThin = new OSPlanConsumer();
            // The OS features query is called with false as its last argument.
            string query = m_sqlQuery.retrieveQueryOSFeatures(pxThin.FieldsForSQL, queryOspThin, false);
            m_dataRetriever.FillReaderConsumer(pxThin, query);  
            List<OSData> osDataThick = new List<OSData>(pxThin.Rows.Count);
            foreach(OSPlanData px in pxThin.Rows) {
                // A fresh parameter set carrying only sp.agb and this row's terrakey restricts the
                // per-row filter to that single notice; the other selection criteria of sp are not
                // carried over.
                OSSelectionParams spROBE = new OSSelectionParams(sp.agb);
                spROBE.TerrakeysInclude.Add(px.terrakey); 
                string queryOspThinROBE = ysq.GetOSPlanFilter(spROBE);
                OSData dx = new OSData();
                dx.px = px;
                // The notice type picks the detail query. G11/G12 equivalents call it with false
                // and fill dx.rxs, and G13 equivalents call it with true and fill dx.txs. G14
                // equivalents get no point data, and any other type throws NotSupportedException,
                // which aborts the whole call.
                if(OSSelectionParams.IsEquivalentG11G12(px.notice_typ)) {
                    OSRxTxAntGeoPtConsumer rx = new OSRxTxAntGeoPtConsumer();
                    query = m_sqlQuery.GetOSRxTxAntGeoPt(rx.FieldsForSQL, queryOspThinROBE, false);
                    m_dataRetriever.FillReaderConsumer(rx, query);       
                    dx.rxs = GenericUtils.GetGenericList<OSRxTxAntGeoPtData>(rx.Rows);
                } else if(OSSelectionParams.IsEquivalentG13(px.notice_typ)) {
                    OSRxTxAntGeoPtConsumer tx = new OSRxTxAntGeoPtConsumer();
                    query = m_sqlQuery.GetOSRxTxAntGeoPt(tx.FieldsForSQL, queryOspThinROBE, true);
                    m_dataRetriever.FillReaderConsumer(tx, query);       
                    dx.txs = GenericUtils.GetGenericList<OSRxTxAntGeoPtData>(tx.Rows);
                } else if(OSSelectionParams.IsEquivalentG14(px.notice_typ)) {
                    // ignore TXs
                } else {
                    throw new NotSupportedException();
                }
                osDataThick.Add(dx);
            }
            
            return osDataThick;
        }

		/// <summary>
		/// Returns the consumer's rows for the terrakey as they are, so no match gives an empty
		/// list rather than null; the two methods below behave the same way.
		/// </summary>
		public override List<OSOpAgcyData> GetOSOpAgcy(int terrakey) 
        {
			OSOpAgcyConsumer px = new OSOpAgcyConsumer();
			string query = m_sqlQuery.retrieveQueryOSOpAgcy(px.FieldsForSQL, terrakey);
			m_dataRetriever.FillReaderConsumer(px, query);
			return px.Rows;
		}

		public override List<OSNatSrvData> GetOSNatSrv(int terrakey) 
        {
			OSNatSrvConsumer px = new OSNatSrvConsumer();
			string query = m_sqlQuery.retrieveQueryOSNatSrv(px.FieldsForSQL, terrakey);
			m_dataRetriever.FillReaderConsumer(px, query);
			return px.Rows;
		}

		public override List<OSSystemTypeData> GetOSSystemType(int terrakey) 
        {
			OSSystemTypeConsumer px = new OSSystemTypeConsumer();
			string query = m_sqlQuery.retrieveQueryOSSystemType(px.FieldsForSQL, terrakey);
			m_dataRetriever.FillReaderConsumer(px, query);
			return px.Rows;
		}

	}
}
