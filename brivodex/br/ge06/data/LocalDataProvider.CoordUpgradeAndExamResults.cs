/*
 * Writes coordination and conformity examination results to the database, and keeps coordination
 * rows, remark sequence numbers and expiry dates up to date. Each public write method opens a
 * transaction on m_dataRetriever, runs several inserts, updates or deletes, and commits. If any
 * step throws before the commit, a finally block rolls the transaction back. Retrieval methods run
 * SQL, built by m_sqlQuery or concatenated inline, and turn the rows into lists. Remarks are
 * numbered per terrakey and per type, continuing from the highest number already stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Iesi.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data {
	public abstract partial class LocalDataProvider : AbstractDataProvider {

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
		/// a'b becomes a''b. Null stays null, and string concatenation then turns it into an empty
		/// literal ''.
		/// </summary>
		private static string SqlEscape(string value) {
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Status checks run before any transaction starts. A CONFORM status other than OK throws,
		/// so nothing is written in that case.
		/// </summary>
		public override void InsertConformityExamResults(ConformityExamStageAndResultsData data, string conformityReason) {
			bool completed = false;
			// Collects the distinct terrakeys of all statuses in first-seen order; repeated keys
			// are skipped, so each key gets one conformity reason.
			List<int> tks_all = new List<int>();
			foreach(FmtvStatusData status in data.stati) {
				if(!tks_all.Contains(status.terrakey)) {
					tks_all.Add(status.terrakey);
				}
				if(status.status_typ == "CONFORM"
				   && status.status != "OK") {
					throw new NotImplementedException("what to do if status = " + status.status + "?");
				}
			}
			// completed becomes true only after the commit. Any exception before that leaves it
			// false, so the finally block rolls back and the exception still propagates.
			try {
				m_dataRetriever.StartTransaction();
				int groupKey = InsertCommonExamResultsAndUpdateStage(data, FINAL_PUB
				                                                     , m_sqlQuery.m_ge06_conformity_potentially_affected_os
				                                                     );
				m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_fdg
				                       , GenericUtils.GetArrayList<FmtvFdgData>(data.Results.Fdgs));
				m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_fdg_ref
				                       , GenericUtils.GetArrayList<FmtvFdgRefData>(data.Results.FdgRefs));

				// Calc points are written only when a positive group key comes back. Each point is
				// stamped with that key first so its row links to the inserted group; otherwise no
				// calc points are stored.
				if(groupKey > 0) {
					foreach(ConformityCalcPtData data_ in data.Results.CalcPts) {
						data_.groupkey = groupKey;
					}
					m_dataRetriever.Insert(m_sqlQuery.m_ge06_conformity_calc_pt
					                       , GenericUtils.GetArrayList<ConformityCalcPtData>(data.Results.CalcPts));
				}

				// A null or empty remark list skips InsertRmks and its sequence-number queries.
				if(data.Results.FdgRmks != null
				   && data.Results.FdgRmks.Count > 0) {
					this.InsertRmks(data.Results.FdgRmks);
				}
				
				// The reason is written for every terrakey found in the statuses, in the same
				// transaction, so it is undone along with the result rows if the commit is not
				// reached.
				this.InsertConformityReason(tks_all, conformityReason);
				m_dataRetriever.CommitTransaction();
				completed = true;
			} finally {
				if(!completed) {
					m_dataRetriever.RollBackTransaction();
				}
			}
		}
		
		/// <summary>
		/// The terrakey column is cast straight to int, so a null value in it throws
		/// InvalidCastException. No matching rows gives an empty list.
		/// </summary>
		public override List<int> RetrieveNoticesForWhichCoordStatusMustBeOverridden(
			string coord_status
				, string adm
				, List<int> terrakeys
			) {
				string sql = m_sqlQuery.RetrieveNoticesForWhichCoordStatusMustBeOverridden(
					coord_status
					                                                                   , adm
					                                                                   , terrakeys);
				DataTable table = this.GetDataTable(sql);
				List<int> res = new List<int>();
				if(table.Rows.Count > 0) {
					int terrakey;
					foreach(DataRow drow in table.Rows) {
						terrakey = (int)drow["terrakey"];
						res.Add(terrakey);
					}
				}
				return res;
			}
		
		/// <summary>
		/// Runs one query per terrakey, limited to coord_prov COORD with the given status and adm.
		/// More than one matching row for a key throws ApplicationException; a key with no row adds
		/// nothing. For example, keys [5, 7] where only 7 matches return a single CoordData.
		/// </summary>
		public override List<CoordData> GetDigitalCoordToBeDeleted(
			string coord_status
				, string adm
				, List<int> terrakeys
			) {
				List<CoordData> lcd = new List<CoordData>();
				for(int i = 0; i < terrakeys.Count; i++) {
					string sqlWhere = " where c.coord_prov = 'COORD'";
					sqlWhere += " and c.coord_st = '" + SqlEscape(coord_status) + "'";
					sqlWhere += " and c.adm = '" + SqlEscape(adm) + "'";
					sqlWhere += " and c.terrakey = " + terrakeys[i];
					// A new consumer on each pass keeps Rows limited to the current key's results.
					CoordConsumer consumer = new CoordConsumer();
					string sql = m_sqlQuery.GetDigitalCoordForPubDoc(consumer.FieldsForSQL, sqlWhere);
					m_dataRetriever.FillReaderConsumer(consumer, sql);
					List<CoordData> lcdt = consumer.Rows;
					if(lcdt.Count > 1) {
						throw new System.ApplicationException();
					}
					if(lcdt.Count == 1) {
						lcd.Add(lcdt[0]);
					}
				}
				return lcd;
			}

		/// <summary>
		/// Each adm is trimmed of surrounding whitespace; a DBNull adm fails the string cast.
		/// </summary>
		public override List<string> RetrieveAdmsCoordRequiredForNoticesInCoordForGivenSS(string pub_no, string filter, string pub_part) {
			string sql = m_sqlQuery.RetrieveAdmsCoordRequiredForNoticesInCoordForGivenSS(pub_no, filter, pub_part);
			DataTable table = this.GetDataTable(sql);
			List<string> res = new List<string>();
			foreach(DataRow drow in table.Rows) {
				res.Add(((string)drow["adm"]).Trim());
			}
			return res;
		}

		/// <summary>
		/// Same row handling as the method above, with a different query and no filter argument.
		/// </summary>
		public override List<string> RetrieveSubmittingAdmsForNoticesInCoordForGivenSS(string pub_no, string pub_part) {
			string sql = m_sqlQuery.RetrieveSubmittingAdmsForNoticesInCoordForGivenSS(pub_no, pub_part);
			DataTable table = this.GetDataTable(sql);
			List<string> res = new List<string>();
			foreach(DataRow drow in table.Rows) {
				res.Add(((string)drow["adm"]).Trim());
			}
			return res;
		}

		/// <summary>
		/// Returns DateTime.MinValue when there is no table, the row count is not exactly one, or
		/// d_expiry is null. Callers treat that value as "no stored date".
		/// </summary>
		private DateTime GetExistingDExpiry(int terrakey) {
			DateTime desa = DateTime.MinValue;
			DataTable table =
				m_dataRetriever.GetDataTable(" select d_expiry from " + m_sqlQuery.m_fmtv_terra
				                             + " where terrakey = " + terrakey);
			if(table != null && table.Rows.Count == 1 && table.Rows[0]["d_expiry"] != DBNull.Value) {
				desa = (DateTime)table.Rows[0]["d_expiry"];
			}
			return desa;
		}
		
		/// <summary>
		/// Applies the coordination changes and the expiry update in one transaction, so either
		/// both persist or neither does.
		/// </summary>
		public override void UpgradeCoordInfoAndSetExpiryDate(List<int> tkeys
		                                                      , List<CoordData> coordDataToBeDeleted
		                                                      , List<CoordData> coordDataToBeAdded
		                                                      , List<FmtvRemarksData> fmtvRmks
		                                                      , List<GE06logData> ge06logData
		                                                      , DateTime dExpiry) {
			bool completed = false;
			try {
				m_dataRetriever.StartTransaction();
				this.UpgradeCoordInfoNoTrans(coordDataToBeDeleted, coordDataToBeAdded, fmtvRmks, ge06logData);
				// update expiry date after adding/updating new/changing nets
				// existing date are updated only if new date is later than existing date
				foreach(int key in tkeys) {
					DateTime ded = GetExistingDExpiry(key);

					// d_expiry only moves forward. It is set when no date is stored or the stored
					// one is strictly earlier than dExpiry; an equal or later stored date is kept.
					// Each update is issued for a single key.
					if(ded == DateTime.MinValue || ded.CompareTo(dExpiry) < 0) {
						List<int> lti = new List<int>();
						lti.Add(key);
						this.UpdateDateField<BakFmtvTerraGx2Consumer, BakFmtvTerraGx2Data>(lti, "d_expiry", dExpiry);
					}
				}
				
				m_dataRetriever.CommitTransaction();
				completed = true;
			} finally {
				if(!completed) {
					m_dataRetriever.RollBackTransaction();
				}
			}
		}

		/// <summary>
		/// Runs inside the caller's transaction and opens none itself. Old coordination rows are
		/// deleted before new ones are inserted. Remarks are numbered before insertion. Deletions
		/// and remarks need a non-empty list, while added rows and log rows only need to be
		/// non-null.
		/// </summary>
		private void UpgradeCoordInfoNoTrans(List<CoordData> coordDataToBeDeleted
		                                     , List<CoordData> coordDataToBeAdded
		                                     , List<FmtvRemarksData> fmtvRmks
		                                     , List<GE06logData> ge06logData) {
			//delete existing coordination for terrakeys
			if(coordDataToBeDeleted != null && coordDataToBeDeleted.Count > 0) {
				m_dataRetriever.Delete(m_sqlQuery.m_fmtv_coord, GenericUtils.GetArrayList<CoordData>(coordDataToBeDeleted));
			}
			if(fmtvRmks != null && fmtvRmks.Count > 0) {
				this.FixRemarkSequenceNumber(fmtvRmks);
				m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_rmks, GenericUtils.GetArrayList<FmtvRemarksData>(fmtvRmks));
			}
			if(coordDataToBeAdded != null) {
				m_dataRetriever.Insert(m_sqlQuery.m_fmtv_coord, GenericUtils.GetArrayList<CoordData>(coordDataToBeAdded));
			}
			if(ge06logData != null) {
				m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(ge06logData));
			}
		}

		/// <summary>
		/// Same coordination changes as UpgradeCoordInfoAndSetExpiryDate, wrapped in their own
		/// transaction, without touching expiry dates.
		/// </summary>
		public override void UpgradeCoordInfo(List<CoordData> coordDataToBeDeleted
		                                      , List<CoordData> coordDataToBeAdded
		                                      , List<FmtvRemarksData> fmtvRmks
		                                      , List<GE06logData> ge06logData) {
			bool completed = false;
			try {
				m_dataRetriever.StartTransaction();
				this.UpgradeCoordInfoNoTrans(coordDataToBeDeleted, coordDataToBeAdded, fmtvRmks, ge06logData);
				m_dataRetriever.CommitTransaction();
				completed = true;
			} finally {
				if(!completed) {
					m_dataRetriever.RollBackTransaction();
				}
			}
		}
	
		/// <summary>
		/// Sets rmk_seq_no in place for each terrakey and rmk_type, continuing after the stored
		/// maximum. For example, with a stored maximum of 3, two new remarks of that type get 4 and
		/// 5; with nothing stored they get 1 and 2. The count query runs first so the maximum is
		/// read only when rows exist.
		/// </summary>
		private List<FmtvRemarksData> FixRemarkSequenceNumber(List<FmtvRemarksData> fmtvRmks) {
			List<int> tks = new List<int>();
			foreach(FmtvRemarksData rmkData in fmtvRmks) {
				if(!tks.Contains(rmkData.terrakey)) {
					tks.Add(rmkData.terrakey);
				}
			}
			foreach(int terrakey in tks) {
				List<FmtvRemarksData> fmtvRmksPerTerra =
					fmtvRmks.FindAll(delegate(FmtvRemarksData p) { return p.terrakey == terrakey; });

				Dictionary<string, int> rmksPerTypeIdx = new Dictionary<string, int>();
				foreach(FmtvRemarksData rmkData in fmtvRmksPerTerra) {
					if(!rmksPerTypeIdx.ContainsKey(rmkData.rmk_type)) {
						string sqlWhere = " where terrakey = " + rmkData.terrakey
							+ " and rmk_type = '" + SqlEscape(rmkData.rmk_type) + "'";
						int nextSeqNumber = 1;
						int nRes = m_dataRetriever.GetScalar("SELECT count(*) FROM " + m_sqlQuery.m_rrc_fmtv_rmks + " " + sqlWhere);
						if(nRes > 0) {
							int maxSeqNumber = m_dataRetriever.GetScalar("SELECT max(rmk_seq_no) FROM " + m_sqlQuery.m_rrc_fmtv_rmks + " " + sqlWhere);
							nextSeqNumber += maxSeqNumber;
						}
						rmksPerTypeIdx.Add(rmkData.rmk_type, nextSeqNumber);
					} else {
						rmksPerTypeIdx[rmkData.rmk_type]++;
					}
					rmkData.rmk_seq_no = rmksPerTypeIdx[rmkData.rmk_type];
				}
			}
			return fmtvRmks;
		}

		/// <summary>
		/// Wraps a single remark in a list so it goes through the same numbering and insert.
		/// </summary>
		protected void InsertRmks(FmtvRemarksData rmkData) {
			List<FmtvRemarksData> l = new List<FmtvRemarksData>(1);
			l.Add(rmkData);
			InsertRmks(l);
		}

		/// <summary>
		/// Groups the distinct types per terrakey, reads the stored maximum rmk_seq_no for each
		/// pair, then numbers the remarks and inserts them all. NoScalarFoundException is treated
		/// as no stored rows, so numbering starts at 1.
		/// </summary>
		protected void InsertRmks(List<FmtvRemarksData> rmksData) {
			Dictionary<int, SortedSet> terraPerRmks = new Dictionary<int, SortedSet>();
			foreach(FmtvRemarksData rmkData in rmksData) {
				if(terraPerRmks.ContainsKey(rmkData.terrakey)) {
					terraPerRmks[rmkData.terrakey].Add(rmkData.rmk_type);
				} else {
					SortedSet ss = new SortedSet();
					ss.Add(rmkData.rmk_type);
					terraPerRmks.Add(rmkData.terrakey, ss);
				}
			}
			Dictionary<int, Dictionary<string, int>> terrarmksidx = new Dictionary<int, Dictionary<string, int>>();
			foreach(KeyValuePair<int, SortedSet> pairs in terraPerRmks) {
				Dictionary<string, int> rmksTypeIdx = new Dictionary<string, int>();
				foreach(string type in pairs.Value) {
					string sql = "SELECT max(rmk_seq_no) FROM " + m_sqlQuery.m_rrc_fmtv_rmks
						+ " WHERE terrakey = " + pairs.Key
						+ " AND rmk_type = '" + SqlEscape(type) + "'";
					int n = 0;
					try {
						n = m_dataRetriever.GetScalar(sql);
					} catch(NoScalarFoundException) {
					}
					rmksTypeIdx.Add(type, n + 1);
				}
				terrarmksidx.Add(pairs.Key, rmksTypeIdx);
			}
			// Numbers follow list order within each terrakey and type. The counter is incremented
			// after each use, so the next remark of the same type gets the following number.
			foreach(int terrakey in terraPerRmks.Keys) {
				foreach(FmtvRemarksData rmkData in rmksData) {
					if(rmkData.terrakey == terrakey) {
						rmkData.rmk_seq_no = terrarmksidx[terrakey][rmkData.rmk_type];
						terrarmksidx[terrakey][rmkData.rmk_type]++;
					}
				}
			}
			m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_rmks
				, GenericUtils.GetArrayList<FmtvRemarksData>(rmksData));
		}
		
		/// <summary>
		/// Only the first COORDEX status is checked: OK ends the scan, and any other value throws
		/// before the transaction starts. Later COORDEX entries are not examined.
		/// </summary>
		public override void InsertCoordExamResults(CoordExamStageAndResultsData data) {
			bool completed = false;
			foreach(FmtvStatusData fsd in data.stati) {
				if(fsd.status_typ == "COORDEX") {
					if(fsd.status == "OK") {
						break;
					} else {
						throw new NotImplementedException("what to do if status = " + fsd.status + "?");
					}
				}
			}
			try {
				m_dataRetriever.StartTransaction();
				int groupKey = InsertCommonExamResultsAndUpdateStage(data, INIT_PUB
				                                                     , m_sqlQuery.m_ge06_affected_os
				                                                     );

				// Within the transaction, added keys get mod_type NOT MODIFY and
				// major-modification keys get MAJOR; null or empty lists are skipped.
				if(data.tksAdd != null && data.tksAdd.Count > 0) {
					this.UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(data.tksAdd, "mod_type", "NOT MODIFY");
				}
				if(data.tksMajorMod != null && data.tksMajorMod.Count > 0) {
					this.UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(data.tksMajorMod, "mod_type", "MAJOR");
				}

				// Affected-broadcast adm rows are stamped with the group key and written only when
				// that key is positive.
				if(groupKey > 0) {
					foreach(AdmAffectedBroadData data_ in data.Results.AdmsAffectedBroad) {
						data_.groupkey = groupKey;
					}
					m_dataRetriever.Insert(m_sqlQuery.m_ge06_adm_affected_broad, GenericUtils.GetArrayList<AdmAffectedBroadData>(data.Results.AdmsAffectedBroad));
				}
				// Required coordination rows are inserted whatever the group key is.
				m_dataRetriever.Insert(m_sqlQuery.m_fmtv_coord, GenericUtils.GetArrayList<CoordData>(data.Results.CoordRequired));
				
				m_dataRetriever.CommitTransaction();
				completed = true;
			} finally {
				if(!completed) {
					m_dataRetriever.RollBackTransaction();
				}
			}
		}
		
	}
}
