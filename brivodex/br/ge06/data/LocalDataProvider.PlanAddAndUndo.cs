/*
 * Reverses a plan publication and keeps the remark rows of plan entries in step. UnUpdatePlan
 * checks that post-publication is done and the live pub_queue is empty, then works inside one
 * transaction. In it, the circ row goes back to ASSIGN_CIRC, additions are reset through ApplyAdd,
 * and notices, targets and suppressions are restored per part. It then resets plan_entry values,
 * moves pub_hist and pub_queue rows back, and commits. Any exception before the commit rolls the
 * whole transaction back. The remaining helpers copy remark rows between keys, read plan remarks,
 * wrap _BackUp with or without delete, delete rows by key and list SQL Server user tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using sqlQueryProvider;

namespace brivodex.br.ge06.data{
	public abstract partial class LocalDataProvider : AbstractDataProvider  {

		/// <summary>
		/// Loads the rrc_fmtv_terra rows for the given keys and sets their publication fields in
		/// one Update. With undo set, a row gets mod_type ADD, amend_type "NOT AMENDED", intent
		/// ADD, is_notice TRUE, stage FINAL_PUB and a default d_recog. Without undo, all four state
		/// fields become RECORDED, is_notice becomes FALSE and d_recog takes the circ's published
		/// date. A null or empty list changes nothing.
		/// </summary>
		protected void ApplyAdd(List<int> tksNotice, int circ, bool undo)
		{
			if (tksNotice == null || tksNotice.Count == 0) {
				return;
			}
			DateTime receivedDate = BRIFICUtil.GetInfo(circ).published;
			String fmtvTerra = m_sqlQuery.m_rrc_fmtv_terra;
			String tkss = DBUtil.GetCommaDelimitedStr(tksNotice);
			BakFmtvTerraGxConsumer cons = new BakFmtvTerraGxConsumer();
			String sql = "SELECT " + cons.FieldsForSQL + " FROM " + fmtvTerra + " t" + " WHERE " + " t.terrakey IN (" + tkss + ") ";
			m_dataRetriever.FillReaderConsumer(cons, sql);
			// The IN clause collapses duplicate keys, so a repeated key fails here just like a
			// missing one. For example, [5, 5] finds one row and throws before any row is written.
			if (cons.Rows.Count != tksNotice.Count) {
				throw new ApplicationException("diff count of tks and found notices");
			}

			List<BakFmtvTerraGxData> rows = cons.Rows;
			foreach (BakFmtvTerraGxData data in rows) {
				data.mod_type = undo ? ADD : "";
				data.amend_type = undo ? "NOT AMENDED" : RECORDED;
				data.intent = undo ? ADD : RECORDED;
				data.is_notice = undo ? TRUE : FALSE;
				data.stage = undo ? FINAL_PUB : RECORDED;
				data.d_recog = undo ? new DateTime() : receivedDate;
				data.d_updated = System.DateTime.Now;
				// This fixed value is used instead of the user name that UnUpdatePlan writes to
				// the circ row.
				data.src_update = "PRILATRO";
			}
			m_dataRetriever.Update(fmtvTerra, cons.Rows);
		}
		
		/// <summary>
		/// Pairs tksTarget[i] with tksNotice[i] and gives each notice a copy of its target's
		/// rrc_rmks row, re-keyed to the notice. Example: targets [10, 20] and notices [110, 120],
		/// where only 10 has a remark row, insert one row keyed 110. A target with no remark row is
		/// skipped. Duplicate targets throw in keyMap.Add, and duplicate remark rows per key throw
		/// in dataMap.Add.
		/// </summary>
		protected void CopyRrcRmks(List<int> tksTarget, List<int> tksNotice)
		{
			// The empty check comes before the count check, so an empty target list returns even
			// when notices are given.
			if (tksTarget.Count == 0) {
				return;
			}
			if (tksTarget.Count != tksNotice.Count) {
				throw new ApplicationException("diff count of targets and notices");
			}

			Dictionary<int, int> keyMap = new Dictionary<int, int>();
			for (int i = 0; i < tksNotice.Count; i++) {
				keyMap.Add(tksTarget[i], tksNotice[i]);
			}

			String rrcRmks = m_sqlQuery.m_rrc_rrc_rmks;
			String tkss = DBUtil.GetCommaDelimitedStr(tksTarget);
			BakRrcRmksConsumer cons = new BakRrcRmksConsumer();
			String sql = "SELECT " + cons.FieldsForSQL + " FROM " + rrcRmks + " t" + " WHERE " + " t.terrakey IN (" + tkss + ") " + "ORDER BY t.terrakey" ;
			m_dataRetriever.FillReaderConsumer(cons, sql);
			List<BakRrcRmksData> rows = cons.Rows;

			Dictionary<int, BakRrcRmksData> dataMap = new Dictionary<int, BakRrcRmksData>();
			foreach (BakRrcRmksData data in rows) {
				dataMap.Add(data.terrakey, data);
			}

			// Changes terrakey on the row objects read above. They go to Insert, not Update, so
			// the target's own rows are left in the table.
			foreach (KeyValuePair<int, int> pair in keyMap) {
				if (dataMap.ContainsKey(pair.Key)) {
					dataMap[pair.Key].terrakey = pair.Value;
				}
			}
			m_dataRetriever.Insert(rrcRmks, rows);
		}

		/// <summary>
		/// Reads every row of rrc_rmks, with no filter.
		/// </summary>
		public override List<BakRrcRmksData> GetAllPlanRmks()
		{
			String rrcRmks = m_sqlQuery.m_rrc_rrc_rmks;
			BakRrcRmksConsumer cons = new BakRrcRmksConsumer();
			String sql = "SELECT " + cons.FieldsForSQL + " FROM " + rrcRmks + " t " + " ";
			m_dataRetriever.FillReaderConsumer(cons, sql);
			return cons.Rows;
		}

		/// <summary>
		/// Copies the first remark row of the allotment found by Adm and AdmAllotId, limited to
		/// fragment GE06D and intent RECORDED, onto every key in tksNotice. Only digitalPlans[0]
		/// and rows1[0] are used. If that allotment has no remark row, the method returns before
		/// touching any notice.
		/// </summary>
		public override void CopyRrcRmksForConverted(String Adm, String AdmAllotId, List<int> tksNotice)
		{
			if (tksNotice == null || tksNotice.Count == 0) {
				return;
			}
			
			List<BakRrcRmksData> rows = new List<BakRrcRmksData>();
			String rrcRmks = m_sqlQuery.m_rrc_rrc_rmks;


			DigitalSelectionParams param = new DigitalSelectionParams(new AdmGeo());
			param.Fragments.Add("GE06D");
			param.AdmInclude.Add(Adm);
			param.AdmRefId = AdmAllotId;
			param.Intents.Add(RECORDED);
			DigitalPlanData digitalPlan = null;


			List<DigitalPlanData> digitalPlans = this.GetDigitalPlanOrMIFR(param);
			if (digitalPlans == null || digitalPlans.Count == 0) {
				// This message names only the first notice key.
				throw new ApplicationException("cannot find allotment for converted assignment tk: " + tksNotice[0]);
			}
			digitalPlan = digitalPlans[0];

			BakRrcRmksConsumer cons = new BakRrcRmksConsumer();
			String sql = "SELECT " + cons.FieldsForSQL + " FROM " + rrcRmks + " t" + " WHERE " + " t.terrakey = " + digitalPlan.terrakey + "";
			m_dataRetriever.FillReaderConsumer(cons, sql);
			List<BakRrcRmksData> rows1 = cons.Rows;
			if (rows1 == null || rows1.Count == 0) {
				return;
			}
				
			List<int> tksTarget = new List<int>();
			foreach (int tkNotice in tksNotice) {
				// Indexing [0] throws if no plan row matches the notice key. The list is not
				// checked here, unlike the allotment lookup above.
				DigitalPlanData digitalPlan1 = GetDigitalPlan(" WHERE t.terrakey = " + tkNotice)[0];
				tksTarget.Add(digitalPlan1.terrakey);
				BakRrcRmksData data = new BakRrcRmksData();
				data.remark_1 = rows1[0].remark_1;
				data.remark_2 = rows1[0].remark_2;
				data.remark_3 = rows1[0].remark_3;
				data.terrakey = digitalPlan1.terrakey;
				rows.Add(data);
			}

			String tkss = DBUtil.GetCommaDelimitedStr(tksTarget);
			BakRrcRmksConsumer cons1 = new BakRrcRmksConsumer();
			sql = "SELECT " + cons1.FieldsForSQL + " FROM " + rrcRmks + " t" + " WHERE " + " t.terrakey IN (" + tkss + ") ";
			m_dataRetriever.FillReaderConsumer(cons1, sql);
			// The existing remark rows of the same keys are deleted before the insert, so each key
			// ends up with exactly the copied row.
			m_dataRetriever.Delete(rrcRmks, cons1.Rows) ;
			m_dataRetriever.Insert(rrcRmks, rows);
		}


		/// <summary>
		/// Both checks run before the transaction starts, so a failed precondition leaves nothing
		/// to roll back.
		/// </summary>
		public override void UnUpdatePlan()
		{
			int circ = this.GetBRIFICNumber();
			if (!IsPostPubDone(circ)) {
				throw new ApplicationException("PostPub not already done");
			}

			if (this.GetPubQueue( false).Count > 0) {
				throw new ApplicationException("pub_queue not empty");
			}
      
			int pub = -1;
			try {
				// A missing pub row is not an error. pub stays -1, both pub > 0 steps are skipped,
				// and the later queries run with pub_no = -1.
				pub = m_dataRetriever.GetScalar("SELECT pub_no FROM " + m_sqlQuery.m_pub + " WHERE pub_prefix = 'GE06' AND circ_no = " + circ);
			} catch (NoScalarFoundException ) {
				pub = -1;
			}

			bool success = false;
			try {
				m_dataRetriever.StartTransaction();
				
				// update circ
				CircData circData = new CircData();
				circData.circ_no = circ;
				circData.d_pub = BRIFICUtil.GetInfo(circ).published;
				circData.d_updated = System.DateTime.Now;
				circData.src_update = System.Environment.UserName;
				circData.pub_status = ASSIGN_CIRC;
				ArrayList circCoRra = new ArrayList();
				circCoRra.Add(circData);
          
				// The circ row goes back to ASSIGN_CIRC with the circ's published date and the
				// current Windows user as src_update.
				m_dataRetriever.Update(m_sqlQuery.m_circ, circCoRra);
        
				if (pub > 0) {
					// update targets for A1
					String sql = "SELECT terrakey FROM " + m_sqlQuery.GetBak(m_sqlQuery.m_pub_queue) + " WHERE pub_part = 'A1' ";
					List<int> tksInitPub = m_dataRetriever.FillListOfInt(sql);
					// Keys queued under pub_part A1 are passed to UpdateStage with "COORD" and
					// INIT_PUB.
					this.UpdateStage(tksInitPub, "COORD", INIT_PUB);
				}

				if (pub > 0) {
					// undo additions
					String sqlAdds = m_sqlQuery.GetAdditionsSelectedForFinalPubTerrakeys(true);
					List<int> tksNoticeOfAdds = m_dataRetriever.FillListOfInt(sqlAdds);
					// undo = true sets the ADD state on every addition found for final pub.
					// ApplyAdd throws if any key is missing from rrc_fmtv_terra, which aborts the
					// whole transaction.
					ApplyAdd(tksNoticeOfAdds, circ, true);
				}

				// modifications
				String restOfSqlMinor = " FROM " + m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra) + " WHERE  pub_no = " + pub + " AND  mod_type = 'MINOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND ";
				String sqlMinorNotices = "SELECT terrakey " + restOfSqlMinor;
				String sqlMinorTargets = "SELECT target, terrakey " + restOfSqlMinor;
				String restOfSqlMajor = " FROM " + m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra) + " WHERE  pub_no = " + pub + " AND  mod_type = 'MAJOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND ";
				String sqlMajorNotices = "SELECT terrakey " + restOfSqlMajor;
				String sqlMajorTargets = "SELECT target, terrakey " + restOfSqlMajor;
				String restOfSqlMajorNotConverted = " FROM " + m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra) + " WHERE  pub_no = " + pub + " AND assgn_code <> 'C' AND  mod_type = 'MAJOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND ";
				String sqlMajorNotConvertedNotices = "SELECT terrakey " + restOfSqlMajorNotConverted;
				String part1Types = "(notice_typ = 'GT1' OR notice_typ = 'GS1') ";
				String part2Types = "(notice_typ = 'GT2' OR notice_typ = 'GS2') ";
				String orderBy = " ORDER BY terrakey ";

				List<int> tksMinorNoticePart1 = m_dataRetriever.FillListOfInt(sqlMinorNotices + part1Types + orderBy);
				List<int> tksMinorNoticePart2 = m_dataRetriever.FillListOfInt(sqlMinorNotices + part2Types + orderBy);
				List<int> tksMinorTargetPart1 = m_dataRetriever.FillListOfInt(sqlMinorTargets + part1Types + orderBy);
				List<int> tksMinorTargetPart2 = m_dataRetriever.FillListOfInt(sqlMinorTargets + part2Types + orderBy);
				List<int> tksMajorNoticePart1 = m_dataRetriever.FillListOfInt(sqlMajorNotices + part1Types + orderBy);
				List<int> tksMajorNoticePart2 = m_dataRetriever.FillListOfInt(sqlMajorNotices + part2Types + orderBy);
				List<int> tksMajorTargetPart1 = m_dataRetriever.FillListOfInt(sqlMajorTargets + part1Types + orderBy);
				List<int> tksMajorTargetPart2 = m_dataRetriever.FillListOfInt(sqlMajorTargets + part2Types + orderBy);

				// Notice and target lists are joined major-then-minor, and each piece is ordered
				// by terrakey. Index i in a notice list and in the matching target list therefore
				// refer to the same row, so both must keep the same order.
				List<int> tksNoticePart1 = GenericUtils.ConcatenateLists<int>(tksMajorNoticePart1, tksMinorNoticePart1);
				List<int> tksNoticePart2 = GenericUtils.ConcatenateLists<int>(tksMajorNoticePart2, tksMinorNoticePart2);
				List<int> tksTargetPart1 = GenericUtils.ConcatenateLists<int>(tksMajorTargetPart1, tksMinorTargetPart1);
				List<int> tksTargetPart2 = GenericUtils.ConcatenateLists<int>(tksMajorTargetPart2, tksMinorTargetPart2);
				List<int> tksTargets = GenericUtils.ConcatenateLists<int>(tksTargetPart1, tksTargetPart2);

				// For remark deletion, part 1 leaves out major notices whose assgn_code is 'C',
				// while part 2 keeps all major and minor notices.
				List<int> tksMajorNotConvertedNoticePart1 = m_dataRetriever.FillListOfInt(sqlMajorNotConvertedNotices + part1Types + orderBy);
				List<int> tksRmksNoticePart1 = GenericUtils.ConcatenateLists<int>(tksMajorNotConvertedNoticePart1, tksMinorNoticePart1);
				List<int> tksRmksNotices = GenericUtils.ConcatenateLists<int>(tksRmksNoticePart1, tksNoticePart2);

				// suppressions
				String restOfSqlSuppress = " FROM " + m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra) + " a INNER JOIN " + m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra) + " b on a.target = b.terrakey AND a.pub_no = b.pub_no WHERE  a.pub_no = " + pub + " AND a.intent = 'SUPPRESS' AND a.stage = 'FINAL PUB' AND a.is_public = 'TRUE' AND ";
				String sqlSuppressNotices = "SELECT a.terrakey " + restOfSqlSuppress;
				String sqlSuppressTargets = "SELECT a.target, a.terrakey " + restOfSqlSuppress;
				String suppressPart1Types = "(b.notice_typ = 'GT1' OR b.notice_typ = 'GS1' OR b.notice_typ = 'DT1' OR b.notice_typ = 'DS1') ";
				String suppressPart2Types = "(b.notice_typ = 'GT2' OR b.notice_typ = 'GS2' OR b.notice_typ = 'DT2' OR b.notice_typ = 'DS2') ";
				String suppressOrderBy = " ORDER BY a.terrakey ";

				List<int> tksSuppressNoticePart1 = m_dataRetriever.FillListOfInt(sqlSuppressNotices + suppressPart1Types + suppressOrderBy);
				List<int> tksSuppressNoticePart2 = m_dataRetriever.FillListOfInt(sqlSuppressNotices + suppressPart2Types + suppressOrderBy);
				List<int> tksSuppressTargetPart1 = m_dataRetriever.FillListOfInt(sqlSuppressTargets + suppressPart1Types + suppressOrderBy);
				List<int> tksSuppressTargetPart2 = m_dataRetriever.FillListOfInt(sqlSuppressTargets + suppressPart2Types + suppressOrderBy);
				List<int> tksSuppressNotices = GenericUtils.ConcatenateLists<int>(tksSuppressNoticePart1, tksSuppressNoticePart2);
				List<int> tksSuppressTargets = GenericUtils.ConcatenateLists<int>(tksSuppressTargetPart1, tksSuppressTargetPart2);

				// restore assignments
				RestoreAsUpdate<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(pub, tksNoticePart1, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(pub, tksTargetPart1, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(pub, tksSuppressNoticePart1, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(pub, tksSuppressTargetPart1, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

				// restore allotments
				RestoreAsUpdate<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(pub, tksNoticePart2, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(pub, tksTargetPart2, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(pub, tksSuppressTargetPart2, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
				Restore<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(pub, tksSuppressNoticePart2, "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

				//Overlays GT1A & GS1A Plan Entry to original & +
				List<int> Gx1A = m_dataRetriever.FillListOfInt(m_sqlQuery.GetAllotmentsToBeUpgradedFrom3To4());
				foreach (int Gx1AId in Gx1A) {
					UpdateStringField<BakFmtvTerraGx2Consumer, BakFmtvTerraGx2Data>(Gx1AId, "plan_entry", "4");
				}
            
				//Part1 GT1 & GS1 Plan Entry to original & +
				List<int> Gx1 = m_dataRetriever.FillListOfInt(m_sqlQuery.GetAssignmentsToBeUpgradedFrom3To4());
				foreach (int Gx1Id in Gx1) {
					UpdateStringField<BakFmtvTerraGx1Consumer, BakFmtvTerraGx1Data>(Gx1Id, "plan_entry", "4");
				}

				//Part2 GT2 & GS2 Plan Entry to original & +
				List<int> Gx2 = m_dataRetriever.FillListOfInt(m_sqlQuery.GetAssignmentsToBeDowngradedFrom4To3());
				foreach (int Gx2Id in Gx2) {
					UpdateStringField<BakFmtvTerraGx1Consumer, BakFmtvTerraGx1Data>(Gx2Id, "plan_entry", "3");
				}
						
				//Overlays GT1A & GS1A Plan Entry to original & +
				List<int> OL = m_dataRetriever.FillListOfInt(m_sqlQuery.GetAllotmentsToBeDowngradedFrom4To3());
				foreach (int OLId in OL) {
					UpdateStringField<BakFmtvTerraGx2Consumer, BakFmtvTerraGx2Data>(OLId, "plan_entry", "3");
				}

				//restore pub_hist to the way it was before the pubexec.
				List<PubHistData> pubHistList = GetPubHist(tksTargets, true);
				pubHistList.AddRange(GetPubHist(tksSuppressTargets, true));
				pubHistList.AddRange(GetPubHist(tksSuppressNotices, true));
				m_dataRetriever.Insert(m_sqlQuery.m_fmtv_pub_hist, pubHistList);
				m_dataRetriever.Delete(m_sqlQuery.GetBak(m_sqlQuery.m_fmtv_pub_hist), pubHistList);

				//rrc_rmks         
				if (tksRmksNotices.Count > 0) {
					String comaSeparatedRmksNotices = DBUtil.GetCommaDelimitedStr(tksRmksNotices);
					String deleteRmksNotices = "DELETE FROM " + m_sqlQuery.m_rrc_rrc_rmks + " WHERE " + " terrakey IN (" + comaSeparatedRmksNotices + ") ";
					m_dataRetriever.Execute(deleteRmksNotices);
				}
				Restore<BakRrcRmksData, BakRrcRmksConsumer>(pub, tksTargets, "terrakey", m_sqlQuery.m_rrc_rrc_rmks);
				Restore<BakRrcRmksData, BakRrcRmksConsumer>(pub, tksSuppressTargets, "terrakey", m_sqlQuery.m_rrc_rrc_rmks);
				Restore<BakRrcRmksData, BakRrcRmksConsumer>(pub, tksSuppressNotices, "terrakey", m_sqlQuery.m_rrc_rrc_rmks);

				// rrc_ant_diag
				Restore<BakFmtvAntDiagData, BakFmtvAntDiagConsumer>(pub, "terrakey", m_sqlQuery.m_rrc_ant_diag);
				// rrc_ant_hgt
				Restore<BakFmtvAntHgtData, BakFmtvAntHgtConsumer>(pub, "terrakey", m_sqlQuery.m_rrc_ant_hgt);
				// fmtv_coord
				Restore<BakCoordData, BakCoordConsumer>(pub, "terrakey", m_sqlQuery.m_fmtv_coord);
				// fmtv_status
				Restore<BakFmtvStatusData, BakFmtvStatusConsumer>(pub, "terrakey", m_sqlQuery.m_fmtv_status);
				// rrc_fmtv_rmks
				Restore<BakFmtvRmksData, BakFmtvRmksConsumer>(pub, "terrakey", m_sqlQuery.m_rrc_fmtv_rmks);
				// rrc_allotment
				Restore<BakRrcAllotmentData, BakRrcAllotmentConsumer>(pub, "terrakey", m_sqlQuery.m_rrc_allotment);
				// rrc_sub_area
				Restore<BakRrcSubAreaData, BakRrcSubAreaConsumer>(pub, "allotkey", m_sqlQuery.m_rrc_sub_area);
				// restore pub_queue
				RemoveAllFromPubQueue(null, false);
				List<PubQueueData> pubQueueList = this.GetPubQueue( true);
				InsertIntoPubQueue(pubQueueList, false);
				RemoveAllFromPubQueue(null, true);
				m_dataRetriever.CommitTransaction();
				// success is set only after the commit, so an exception from any step,
				// CommitTransaction included, reaches the finally block, which rolls back. The
				// exception still propagates to the caller.
				success = true;
			}  finally {
			
				if (!success) {
					m_dataRetriever.RollBackTransaction();
				}
			}
		}

		/// <summary>
		/// Calls _BackUp with the delete flag off. BackUpAndDelete below differs only in passing
		/// true.
		/// </summary>
		protected void BackUp<TData, TConsumer>(int specSec, List<int> tks, String tkField, String table)
			where TData : IBackUpable
			where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
		{
			_BackUp<TData, TConsumer>(specSec, tks, tkField, table, false);
		}
   
		protected void BackUpAndDelete<TData, TConsumer>(int specSec, List<int> tks, String tkField, String table)
			where TData : IBackUpable
			where TConsumer : IReaderConsumer<TData>, IReaderConsumer, new()
		{
			_BackUp<TData, TConsumer>(specSec, tks, tkField, table, true);
		}
   

		/// <summary>
		/// Selects rows whose tkField equals tk and deletes exactly those. When no row matches,
		/// Delete is never called.
		/// </summary>
		protected void _Delete<TData, TConsumer>(int tk, String tkField, String table)
			where TData : class
			where TConsumer : IReaderConsumer<TData>, IReaderConsumer , new()
		{
			TConsumer cons = new TConsumer();
			String sql = "SELECT " + cons.FieldsForSQL + " FROM " + table + " t" + " WHERE " + " t." + tkField + " = " + tk;
			m_dataRetriever.FillReaderConsumer(cons, sql);
			if (cons.Rows.Count == 0) {
				return;
			}
			m_dataRetriever.Delete(table, cons.Rows);
		}


		protected List<string> getAllUserTablesName(DataProviderSQLServerDirect dp_)
		{
			// In SQL Server's sysobjects, xtype 'U' marks user tables.
			string sqlGetAllUserTables = "select name from sysobjects where xtype='U'";
			DataTable resultDataTable = dp_.GetDataTable(sqlGetAllUserTables);
			List<string> userTablesNames = new List<string>();
			// A null or empty result gives an empty list instead of null.
			if ((resultDataTable != null) && (resultDataTable.Rows.Count > 0)) {
				foreach (DataRow dtRow in
					resultDataTable.Rows) {
					userTablesNames.Add((string)dtRow["name"]);
				}
			}

			return userTablesNames;
		}
	}
}
