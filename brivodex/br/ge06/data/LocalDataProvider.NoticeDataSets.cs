/*
 * Reads and updates notice records for the GE06 process. Most reads build a SQL WHERE fragment
 * over the alias t and pass it to RetrieveNoticesDataSet, which has m_sqlQuery turn it into a full
 * statement and returns the resulting DataTable. The update methods start a transaction on
 * m_dataRetriever, make several writes through it, and commit. On failure they roll back and
 * rethrow an ApplicationException. Other methods read coordination status, administrations for
 * terrakeys, review queues, authorized web users and the current BRIFIC number. Administration and
 * reference strings concatenated into SQL here go through EscapeSql, and frequency bounds go
 * through ToSqlNumber.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;
using System.Data;
using brivodex.br.ge06;
using sqlQueryProvider;

namespace brivodex.br.ge06.data 
{
	/// <summary>
	/// provides data which is local to the site
	/// </summary>
	public abstract partial class LocalDataProvider :	AbstractDataProvider
	{
		#region AbstractDataProvider Members
        /// <summary>
        /// Used after a coordination check fails. For every terrakey in the list it clears the
        /// publication request in one transaction: is_pub_req is set to the FALSE constant and
        /// d_pub_req is given a default DateTime.
        /// </summary>
        public override void UpdateDatabaseAfterCoordCheckFails(List<int> terrakey)
		{
			// The flag only becomes true after CommitTransaction returns. If the commit itself
			// throws, the catch block still attempts a rollback.
			bool okToCommit=false;
			try
			{
				m_dataRetriever.StartTransaction();
				UpdateStringField<BakFmtvTerraGxConsumer,BakFmtvTerraGxData>(terrakey,"is_pub_req",FALSE);
				// new System.DateTime() is DateTime.MinValue, and that is the value handed to
				// UpdateDateField.
				UpdateDateField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(terrakey,"d_pub_req",new System.DateTime());
				m_dataRetriever.CommitTransaction();
				okToCommit=true;
			}
			catch(Exception ex)
			{
				if(! okToCommit)
				{
					try
					{
						m_dataRetriever.RollBackTransaction();
					}
					catch(Exception exRB)
					{
						// A failed rollback replaces the original exception. Only the type name of
						// the rollback exception survives, in the message text.
						throw new ApplicationException("An exception of type " + exRB.GetType() + " was encountered while attempting to roll back the transaction.");
					}
				}
				// The new exception carries only the type name of the caught exception. Its
				// message and stack are not attached as an inner exception.
				throw new ApplicationException("An exception of type " + ex.GetType() + " was encountered while inserting the data.");
			}
		}

        /// <summary>
        /// Used after a coordination check succeeds. In one transaction it moves every terrakey to
        /// the FINAL_PUB stage, adds an optional 40-day remark, and inserts a status row. For
        /// example, terrakeys {101, 102} with isAfter40Days true produce two remark rows and two
        /// "OK"/"COORDCHK" status rows.
        /// </summary>
        public override void UpdateDatabaseAfterCoordCheckOK(bool isAfter40Days, List<int> terrakey)
		{
			bool okToCommit=false;
			try
			{
				m_dataRetriever.StartTransaction();

				UpdateStage(terrakey, FINAL_PUB);

                if (isAfter40Days)
                {
                    // The capacity is preset to the key count because exactly one remark is added
                    // per terrakey.
                    List<FmtvRemarksData> fmtv_rmk = new List<FmtvRemarksData>(terrakey.Count);
                    foreach (int tk in terrakey)
                    {
                        FmtvRemarksData fmtv_remarksdata = new FmtvRemarksData();
                        fmtv_remarksdata.rmk_text = "4.1.5.3 (40d)";
                        fmtv_remarksdata.rmk_type = GE06Process;
                        fmtv_remarksdata.terrakey = tk;
                        fmtv_rmk.Add(fmtv_remarksdata);
                    }
                    InsertRmks(fmtv_rmk);
                }

				List<FmtvStatusData> fmtv_status = new List<FmtvStatusData>();
				foreach(int tk in terrakey)
				{
					FmtvStatusData fmtv_statusdata= new FmtvStatusData();
					fmtv_statusdata.terrakey = tk;
					// Local machine time, not UTC, is stored as the effective date of the status.
					fmtv_statusdata.d_status_eff = System.DateTime.Now;
					fmtv_statusdata.status = "OK";
					fmtv_statusdata.status_typ = "COORDCHK";
					fmtv_status.Add(fmtv_statusdata);
				}
				// All status rows are inserted in one Insert call on the m_fmtv_status table,
				// inside the open transaction.
				m_dataRetriever.Insert(m_sqlQuery.m_fmtv_status, GenericUtils.GetArrayList<FmtvStatusData>(fmtv_status));


				m_dataRetriever.CommitTransaction();
				okToCommit=true;
			}
			catch(Exception ex)
			{
				if(! okToCommit)
				{
					try
					{
						m_dataRetriever.RollBackTransaction();
					}
					catch(Exception exRB)
					{
						throw new ApplicationException("An exception of type " + exRB.GetType() + " was encountered while attempting to roll back the transaction.");
					}
				}
				throw new ApplicationException("An exception of type " + ex.GetType() + " was encountered while inserting the data.");
			}
		}

        /// <summary>
        /// Records a modification that needs no coordination exam. If isToBePutInPartB is true, the
        /// result is mod_type "MINOR", stage FINAL_PUB and the text "Administrative changes only".
        /// If it is false, the result is "MAJOR", INIT_PUB and the "Agreement not required" text.
        /// Either way, two remark rows with the same text are written.
        /// </summary>
        public override void UpdateDatabaseForModificationWhichDoesNotRequireCoordExam(int terrakey, bool isToBePutInPartB)
		{
			bool okToCommit=false;
			try
			{
				m_dataRetriever.StartTransaction();

				string mod_type = isToBePutInPartB?"MINOR":"MAJOR";
				string rmk_text = isToBePutInPartB? "Administrative changes only" : "Agreement not required (4.1.2.4 b)";

				UpdateStage(terrakey, (isToBePutInPartB? FINAL_PUB : INIT_PUB)); 
				UpdateStringField<BakFmtvTerraGxConsumer,BakFmtvTerraGxData>(terrakey,"mod_type",mod_type);

                List<FmtvRemarksData> fmtv_rmk = new List<FmtvRemarksData>();
                FmtvRemarksData fmtv_remarksdata = new FmtvRemarksData();
                fmtv_remarksdata.rmk_text = rmk_text;
                fmtv_remarksdata.rmk_type = GE06Process;
                fmtv_remarksdata.terrakey = terrakey;
                fmtv_rmk.Add(fmtv_remarksdata);

                // The second remark differs from the first only in its type, "GE06_4124b". It is
                // added whatever the flag value.
                FmtvRemarksData fmtv_remarksdata2 = new FmtvRemarksData();
                fmtv_remarksdata2.rmk_text = rmk_text;
                fmtv_remarksdata2.rmk_type = "GE06_4124b";
                fmtv_remarksdata2.terrakey = terrakey;
                fmtv_rmk.Add(fmtv_remarksdata2);
                InsertRmks(fmtv_rmk);

				m_dataRetriever.CommitTransaction();
				okToCommit=true;
			}
			catch(Exception ex)
			{
				if(! okToCommit)
				{
					try
					{
						m_dataRetriever.RollBackTransaction();
					}
					catch(Exception exRB)
					{
						throw new ApplicationException("An exception of type " + exRB.GetType() + " was encountered while attempting to roll back the transaction.");
					}
				}
				throw new ApplicationException("An exception of type " + ex.GetType() + " was encountered while inserting the data.");
			}
		}

        /// <summary>
        /// The terrakey filter text comes from m_sqlQuery.getTerRaKeyFilter.
        /// </summary>
        public override DataTable RetrieveNoticeDataSet(int terrakey)
		{
			return RetrieveNoticesDataSet(m_sqlQuery.getTerRaKeyFilter(terrakey));			
		}

        /// <summary>
        /// Selects every notice of one administration and SFN, whatever its intent or date.
        /// </summary>
        public override DataTable RetrieveAllNoticesDataSetSFNForCoordCheck(string adm, string sfn)
		{
			// l'assignment des adm. étrangères ne ne faut pas etre considérer
			string sqltxt = " (t.assgn_code is null or t.assgn_code <> 'C') and ";
			sqltxt +=" t.adm = '"+EscapeSql(adm)+"' and t.sfn_id = '"+EscapeSql(sfn)+"' ";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Builds the assignment-code condition from the two flags. isForCoord true keeps codes
        /// other than 'C', including NULL, and wins when both flags are true. isForCoord false with
        /// isForArt5 false keeps only 'C'. isForCoord false with isForArt5 true adds no code
        /// condition. Suppressed and withdrawn notices are always excluded.
        /// </summary>
        public override DataTable RetrieveNoticeDataSetSFN(string adm, string sfn, System.DateTime d_rcv, bool isForCoord, bool isForArt5)
		{
			string sqltxt =  " (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) and "; 
			if(isForCoord)
			{
				sqltxt +=" (t.assgn_code is null or t.assgn_code <> 'C') and ";
			}
			else if(!isForArt5)
			{
				sqltxt +=" (t.assgn_code = 'C') and ";
			}
            
			// The date condition on t.d_rcv is produced by m_sqlQuery.GetDateCriteria and joined
			// with "and".
			sqltxt +=" t.adm = '"+EscapeSql(adm)+"' and t.sfn_id = '"+EscapeSql(sfn) +"' and "+ m_sqlQuery.GetDateCriteria("t.d_rcv" ,d_rcv)+" ";
        
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Uses the same flag scheme as RetrieveNoticeDataSetSFN, but matches on assoc_allot_id
        /// instead of sfn_id.
        /// </summary>
        public override DataTable RetrieveNoticeDataSetLinkedToAllot(string adm, string allotRefId, System.DateTime d_rcv, bool isForCoord, bool isForArt5)
		{
			string sqltxt =  " (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) and "; 
			if(isForCoord)
			{
				sqltxt +=" (t.assgn_code is null or t.assgn_code <> 'C') and ";
			}
				//is already an allotment
			else if(!isForArt5)
			{
				sqltxt +=" (t.assgn_code = 'C') and ";
			}
			sqltxt +=" t.adm = '"+EscapeSql(adm)+"' and t.assoc_allot_id = '"+EscapeSql(allotRefId)+"' and "+ m_sqlQuery.GetDateCriteria("t.d_rcv" ,d_rcv)+" ";
			return RetrieveNoticesDataSet(sqltxt);
		}
        
        /// <summary>
        /// Matches on adm_ref_id, with no condition on the assignment code.
        /// </summary>
        public override DataTable RetrieveNoticeDataSetAdmRefId(string adm, string admRefId, System.DateTime d_rcv)
        {
            string sqltxt = "(t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) and ";
            sqltxt += " t.adm = '" + EscapeSql(adm) + "' and t.adm_ref_id = '" + EscapeSql(admRefId) + "' and " + m_sqlQuery.GetDateCriteria("t.d_rcv", d_rcv) + " ";
            return RetrieveNoticesDataSet(sqltxt);
        }

        /// <summary>
        /// Returns the notices whose adm_ref_id equals the assoc_allot_id of the given notice. The
        /// integer terrakey is concatenated directly into the subquery.
        /// </summary>
        public override DataTable RetrieveRelatedAllotmentNoticesDataSet(int terrakey)
		{
			string sqltxt = " t.adm_ref_id in (select assoc_allot_id from "+m_sqlQuery.m_rrc_fmtv_terra+" where terrakey = "+terrakey+")";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// The reverse of RetrieveRelatedAllotmentNoticesDataSet: it returns the notices whose
        /// assoc_allot_id equals the adm_ref_id of the given notice.
        /// </summary>
        public override DataTable RetrieveRelatedAssignmentNoticesDataSet(int terrakey)
		{
			string sqltxt = " t.assoc_allot_id in (select adm_ref_id from "+m_sqlQuery.m_rrc_fmtv_terra+" where terrakey = "+terrakey+")";
           
			return RetrieveNoticesDataSet(sqltxt);
		}

        #region digital plan and t11 methods
        public List<DigitalPlanData> GetDigitalPlanDataForConformWebDisplayFromSFNid(string sfn_id, int terrakey)
		{
			string sqltxt = m_sqlQuery.GetDigitalPlanDataForConformWebDisplayFromSFNid(sfn_id,terrakey);
			return GetDigitalPlan(sqltxt);
		}

        public List<DigitalPlanData> GetDigitalPlanDataForConformWebDisplayFromAdmRefId(string adm_ref_id, int terrakey)
        {
            string sqltxt = m_sqlQuery.GetDigitalPlanDataForConformWebDisplayFromAdmRefId(adm_ref_id, terrakey);
            return GetDigitalPlan(sqltxt);
        }

        #endregion
        
        /// <summary>
        /// The SQL for each target value is built entirely by m_sqlQuery.getRelatedSFNNotices.
        /// </summary>
        public override DataTable RetrieveRelatedSFNNoticesDataSetForWeb(int terrakey, int target)
		{
			//target=0 --> Recorded Only (except TB5 )
			//target=1 --> Modif. CoordExam (Received - 40days)
			//target=2 --> Modif. Conformity Exam (Received +40 days)
			string sqltxt = m_sqlQuery.getRelatedSFNNotices( terrakey,  target);
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Every notice read in this file passes through here. The filter may end with an ORDER BY
        /// clause, and " 0=1 " is passed when no rows are wanted. HasPlanRemarks is forwarded so
        /// that GetNotices can shape the statement.
        /// </summary>
        protected DataTable RetrieveNoticesDataSet(string filter)
		{
            string sqltxt = m_sqlQuery.GetNotices(filter, HasPlanRemarks);
			return GetDataTable(sqltxt);
		}
	
        /// <summary>
        /// Ensures that the allotment named by AdmAllotId carries AssocAllotSfnId. Rows with an
        /// empty or NULL assgn_code count as allotment rows. From one to three of them must share
        /// the same trimmed sfn_id. A filled sfn_id must equal the requested one, or an exception
        /// is thrown. A blank sfn_id is overwritten and the change is logged.
        /// </summary>
        public override void updateDBWithAllotSFNIdIfNecessary(string Adm, string AssocAllotSfnId, string AdmAllotId)
		{
			string sqltxt = "select t.terrakey, t.sfn_id from "+m_sqlQuery.m_rrc_fmtv_terra+" t  WHERE t.adm = '"+ EscapeSql(Adm) + "' and ((t.assgn_code is null or t.assgn_code = '') and " +
				" t.adm_ref_id = '" + EscapeSql(AdmAllotId) + "')";

			DataSet ds=this.GetDataSet(sqltxt);

			DataTable allotRows= ds.Tables[0];
			if(allotRows != null)
			{
				object ADM_allot_sfnid_asString = null;
				object ADM_allot_terrakey = null;
				int nb_of_allot_noticesBySFNIdFiltered = allotRows.Rows.Count;

				// One to three allotment rows are accepted for this administration and reference.
				// None, or four or more, throws.
				if(nb_of_allot_noticesBySFNIdFiltered > 0 && nb_of_allot_noticesBySFNIdFiltered < 4) //safety
				{
					ADM_allot_sfnid_asString = allotRows.Rows[0]["sfn_id"];
					ADM_allot_terrakey = allotRows.Rows[0]["terrakey"];
					for(int i2 = 1; i2 < allotRows.Rows.Count; i2++)
					{
						object ADM_other_sfnid_asString = allotRows.Rows[i2]["sfn_id"];
						// Both sides are trimmed, so "A1 " and "A1" are treated as the same SFN.
						if((((string)ADM_allot_sfnid_asString).Trim()) != (((string)ADM_other_sfnid_asString).Trim()))
						{
							throw new ApplicationException();
						}
					}
				}
				else
				{
					throw new ApplicationException();
				}

				if(!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(ADM_allot_sfnid_asString))
				{
					string ADM_trimmed = ((string)ADM_allot_sfnid_asString).Trim();
					if(ADM_trimmed != AssocAllotSfnId)
					{
						// allotment has already another SFN id--> it's an error!!!!
						throw new ApplicationException("The allotment has another sfn_id. Should have been blocked in Validation");
					}
				}
				else
				{
					// Only the terrakey of the first selected row is updated. The check above has
					// already made sure that every row shares its sfn_id.
					this.UpdateStringField<BakFmtvTerraGxConsumer,BakFmtvTerraGxData>((int)ADM_allot_terrakey, "sfn_id" ,AssocAllotSfnId);

					GE06logData ge06LogData = new GE06logData(true,
						0,
						(int)ADM_allot_terrakey,
						"GE06Processing",
						"Updating allotment sfn_id:"+AssocAllotSfnId,
						DateTime.Now );

					List<GE06logData> datalist = new List<GE06logData>();
					datalist.Add( ge06LogData );
					bool okToCommit=false;
					// This block has no catch, so a failure propagates unchanged after the
					// rollback, unlike the wrapped exceptions elsewhere in this file.
					try
					{
						m_dataRetriever.StartTransaction();
						m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(datalist)); 
						m_dataRetriever.CommitTransaction();
						okToCommit=true;
					}
					finally
					{
						if(! okToCommit)
						{
							m_dataRetriever.RollBackTransaction();
						}
					}

				}

			}
			else
			{
				throw new ApplicationException();
			}

		}

         /// <summary>
         /// Returns the trimmed adm values of coordination rows marked "COORD COMPLETED" for the
         /// terrakey. When there are no rows, it returns null rather than an empty list, so callers
         /// must test for null. A false isCoordCompleted always throws.
         /// </summary>
         public override List<string> RetrieveCoordFromNotice(int terrakey, bool isCoordCompleted)
		{
			// only to be used for notices who are already in the DB
			string whereClause = " terrakey = "+terrakey;
			if(isCoordCompleted)
			{
				whereClause +=" and coord_st = 'COORD COMPLETED'";
			}
			else
			{
				throw new NotImplementedException(" waiting for the other shoe to drop ");
			}

			DataSet ds=this.GetDataSet("select adm from "+m_sqlQuery.m_rrc_coord+" where "+whereClause);
			List<string> sl = null;
			if(ds != null)
			{
				DataTable dt=ds.Tables[0];
				if(dt != null)
				{
					int nbRows = dt.Rows.Count;
					if(nbRows != 0)
					{
						sl = new List<string>();
						for(int i=0;i<nbRows;i++)
						{
							sl.Add(((string)dt.Rows[i]["adm"]).Trim());
						}
					}
				}
			}
			return sl;
		}

        /// <summary>
        /// Sorts each coordination row by its trimmed coord_st into three lists and ignores any
        /// other status. It returns false as soon as a required administration has not completed
        /// coordination. Example: F required and completed, D objecting, gives true with
        /// isForReviewQ false. Adding an objection by F sets isForReviewQ true.
        /// </summary>
        public override bool isCoordCheckOK(int terrakey, out List<string> coordRequired, out List<string> coordCompleted, out List<string> objectionBy, out bool isForReviewQ)
		{
			// The out parameters are assigned first, so every return path leaves them set. With no
			// rows, the caller gets empty lists and a true result.
			coordRequired= new List<string>();
			coordCompleted  = new List<string>();
			objectionBy = new List<string>();
			isForReviewQ = false;
			string sqltext = m_sqlQuery.QueryAdmAndCoordStatus(terrakey);
			DataSet ds = GetDataSet(sqltext);
      
			if(ds != null && ds.Tables.Count > 0)
			{
				foreach(DataRow fmtv_rrc_coordRow in ds.Tables[0].Rows)
				{
					string inad = ((string)fmtv_rrc_coordRow["adm"]).Trim();
					string coordStatus = ((string)fmtv_rrc_coordRow["coord_st"]).Trim();
					if(coordStatus == "COORD REQUIRED")
					{
						coordRequired.Add(inad);
					}
					else if(coordStatus == "COORD COMPLETED")
					{
						coordCompleted.Add(inad);
					}
					else if(coordStatus == "OBJECTION BY")
					{
						objectionBy.Add(inad);
					}
				}
				foreach(string req in coordRequired)
				{
					if(! coordCompleted.Contains(req))
					{
						// The lists are already fully filled when this early false is returned.
						return false;
					}
				}

				foreach(string objBy in objectionBy)
				{
					// Review is flagged only for an objecting administration that appears in both
					// the required and the completed lists.
					if(coordCompleted.Contains(objBy) && coordRequired.Contains(objBy))
					{
						isForReviewQ = true;
						break;
					}
				}
			}
			return true;
		}
		
	
		/// <summary>
		/// Returns the distinct administrations of the given terrakeys. A null or empty list
		/// returns an empty result without running a query.
		/// </summary>
		public override List<string> GetAdmsFromOSTerrakeys(List<int> tkeysList)
		{
			
			List<string> tmp = new List<string>();
			int tkeysNumber = tkeysList==null?0:tkeysList.Count;
			if(tkeysNumber==0)
			{
				return tmp;
			}
			// Builds a comma-separated IN list. For example, [5, 7, 9] becomes "(5,7,9)", with the
			// closing bracket added after the last key.
			string tkFilter = "(";
			int i;
			for(i=0;i<tkeysNumber;i++)
			{
				tkFilter += tkeysList[i];
				if(i!=(tkeysNumber-1))
				{
					tkFilter += ",";
				}
				else
				{
					tkFilter += ")";
				}
			}
			DataSet dsetTkeys=GetDataSet("select distinct adm from "+m_sqlQuery.m_fxm_terra+" where terrakey in "+tkFilter);
			if(dsetTkeys!=null && dsetTkeys.Tables.Count!=0)
			{
				DataTable dt=dsetTkeys.Tables[0];
				if(dt!=null)
				{
					for(i=0;i<dt.Rows.Count;i++)
					{
						//adm
						string admNo=((string)dsetTkeys.Tables[0].Rows[i]["adm"]).Trim();
						tmp.Add(admNo);
					}
				}
			}
			return tmp;
		}

        /// <summary>
        /// Doubles every single quote, so O'Brien becomes O''Brien inside a quoted SQL literal.
        /// Null stays null, and concatenating it yields an empty string, so a null adm is compared
        /// with ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string ToSqlNumber(object value)
        {
            double number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            return number.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds a quoted, escaped IN list. For example, ["F", "D"] gives "( 'F','D')", and an
        /// empty list gives "( )".
        /// </summary>
        private string getFilterForCountriesOrAdministrations(List<string> ctriesOrAdm)
		{
			int numberOfEntries=ctriesOrAdm.Count;
			string filter="( ";
            for(int i=0;i<numberOfEntries;i++)
			{
				filter += "'";
				filter +=EscapeSql(ctriesOrAdm[i]);
				filter += "'";
                if(i!= (numberOfEntries-1))
				{
					filter += ",";
				}

			}
			filter +=")";
			
			return filter;
		}

        public override System.Data.DataTable GetPotentiallyAffectedOSInCountries(List<string> countriesWithin1000Km)
		{
			
			string filter = getFilterForCountriesOrAdministrations(countriesWithin1000Km);
			// The same list is tested against both ctry and zone_id, so an entry matches as either
			// a country or a zone.
			filter = "and (ctry in "+filter+" or zone_id in "+filter+")";

			string sqltxt=m_sqlQuery.getAllOSExceptEquivT11Query(filter);						
			DataTable dtbl=m_dataRetriever.GetDataTable(sqltxt);

			sqltxt=m_sqlQuery.getAllOSFromEquivT11PointQuery(filter);						
			DataTable dtblEquivT11Pts=m_dataRetriever.GetDataTable(sqltxt);

			// This third query takes no filter, so its rows are included whatever countries are
			// passed.
			sqltxt=m_sqlQuery.getAllOSFromEquivT11ButPointQuery();						
			DataTable dtblEquivT11NotPts=m_dataRetriever.GetDataTable(sqltxt);

			// Both extra tables are merged into the first one, which is the table returned.
			dtbl.Merge(dtblEquivT11Pts);
			dtbl.Merge(dtblEquivT11NotPts);

			return dtbl;
		}

        /// <summary>
        /// Returns GE06L fragment rows of the listed administrations, limited by GetDateCriteriaTo
        /// on the receipt date.
        /// </summary>
        public override System.Data.DataTable GetPotentiallyAffectedOSInAdms(List<string> admWithin1000Km, System.DateTime dateOfReceipt)
		{
			string filter = getFilterForCountriesOrAdministrations(admWithin1000Km);
			string dateFilter = m_sqlQuery.GetDateCriteriaTo("t.d_rcv", dateOfReceipt);

			string sqltxt="select t.terrakey, t.notice_typ, t.stn_cls, t.adm ,t.freq_min,  t.freq_max from "+m_sqlQuery.m_fxm_terra+" t  where t.fragment = 'GE06L' and t.adm in "+filter+" and "+dateFilter;
			return m_dataRetriever.GetDataTable(sqltxt);//regular OS
		}

        /// <summary>
        /// Returns replacement notices of type TB5 that are still at the REPLACE stage, oldest
        /// receipt first.
        /// </summary>
        public override System.Data.DataTable RetrieveTB5NoticesDataSet()
		{
			string sqltxt= " t.amend_type = 'REPLACE' and t.stage = 'REPLACE' and notice_typ = 'TB5' ORDER by t.d_rcv ASC ";   
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// The same selection as RetrieveTB5NoticesDataSet, but for every notice type other than
        /// TB5.
        /// </summary>
        public override System.Data.DataTable RetrieveAmendmentNoticesDataSet()
		{
			string sqltxt= " t.amend_type = 'REPLACE' and t.stage = 'REPLACE' and notice_typ <> 'TB5' ORDER by t.d_rcv ASC ";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Groups adm_ref_id values by the calendar day of d_recog, with the time part dropped by
        /// .Date. Two rows recognised on the same day at different times therefore land in one
        /// list.
        /// </summary>
        public override Dictionary<System.DateTime, List<string>> GetAssignmentsInConformityReviewQFor30days()
		{
			string sqltext = m_sqlQuery.getAssignmentsInConformityReviewQFor30days();
			DataTable dt=GetDataTable(sqltext);

			Dictionary<System.DateTime,List<string>> retval = new Dictionary<System.DateTime,List<string>>();
			
			if(dt != null && dt.Rows.Count > 0)
			{
				foreach(DataRow row in dt.Rows)
				{
					string adm_ref_id = ((string)row["adm_ref_id"]).Trim();
					System.DateTime d_recog = ((System.DateTime)row["d_recog"]).Date;
					List<string> sl = new List<string>();
					if(retval.ContainsKey(d_recog))
					{
						sl = retval[d_recog];
						sl.Add(adm_ref_id);
						retval[d_recog] = sl;
					}
					else
					{
						sl.Add(adm_ref_id);
						retval.Add(d_recog,sl);
					}
				}
			}
			return retval;
		}

        /// <summary>
        /// Maps each trimmed windows_userid to its update_rights flag. Two rows with the same user
        /// id after trimming make Add throw an ArgumentException.
        /// </summary>
        public override Dictionary<string,bool> GetAuthorizedUsedForWebUpdates()
		{
			DataTable dt=GetDataTable(m_sqlQuery.retrieveAuthorizedUsersForWebUpdate());
			Dictionary<string,bool> retval = new Dictionary<string,bool>();
			if(dt != null && dt.Rows.Count > 0)
			{
				foreach(DataRow row in dt.Rows)
				{
					string winUserId = ((string)row["windows_userid"]).Trim();
					bool updateRights = (bool)row["update_rights"];
					retval.Add(winUserId,updateRights);
				}
			}
			return retval;
		}

        /// <summary>
        /// Exactly one matching row is required. Zero or several rows throw an
        /// ApplicationException.
        /// </summary>
        public override TerRaKeyAndNoticeType GetTerRaKeyAndNoticeTypeFromAdmRefID(string adm_ref_id)
		{
			DataTable dt=GetDataTable(m_sqlQuery.retrieveTerRaKeyAndNoticeTypeFromAdmRefID(adm_ref_id));
			TerRaKeyAndNoticeType retVal= new TerRaKeyAndNoticeType();
			if(dt != null && dt.Rows.Count == 1)
			{
				int terrakey = (int)dt.Rows[0]["terrakey"];
				string noticeType = ((string)dt.Rows[0]["notice_typ"]).Trim();
				retVal.noticeType = noticeType;
				retVal.terrakey = terrakey;
			}
			else
			{
				throw new ApplicationException("Internal error in GetTerRaKeyAndNoticeTypeFromAdmRefID");
			}
			return retVal;
		}

        /// <summary>
        /// Selects validated GE06D notices that are not assigned 'C' and are still active, ordered
        /// by receipt date and then by notice type in descending order.
        /// </summary>
        public override System.Data.DataTable RetrieveNoticesForCoordExamDataSet()
		{
			string sqltxt= "(t.fragment = 'GE06D' and (assgn_code is null or assgn_code <> 'C') and t.stage = 'VALIDATED' and t.is_notice='TRUE'  and (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) ) ORDER by t.d_rcv ASC, t.notice_typ DESC";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Passes a default DateTime, which the overload below treats as "no date given".
        /// </summary>
        public override System.Data.DataTable RetrieveNoticesForConformityExamArt5DataSet()
        {
            DateTime data_rcv = new System.DateTime();
            return RetrieveNoticesForConformityExamArt5DataSet(data_rcv);
        }

        /// <summary>
        /// Without the status table, the filter " 0=1 " returns no rows. With a default date,
        /// terrakeys that already have a CONFORM/OK status are excluded. With a real date, the
        /// receipt-date criterion replaces that exclusion.
        /// </summary>
        public override System.Data.DataTable RetrieveNoticesForConformityExamArt5DataSet(System.DateTime d_rcv)
        {              
            string sqltxt;

            if(HasFmtvStatusTable)
            {
                if (d_rcv == new System.DateTime())
                {
                    sqltxt = "(t.fragment = 'NTFD_RR' and t.stage = 'FINAL PUB' and t.is_notice='TRUE' and (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) AND " +
                             " t.terrakey  NOT IN (SELECT terrakey FROM " + m_sqlQuery.m_fmtv_status + " WHERE status_typ = 'CONFORM' and status = 'OK') )" +
                             " ORDER by t.d_rcv ASC, t.notice_typ DESC";
                }
                else
                    sqltxt = "(t.fragment = 'NTFD_RR' and t.stage = 'FINAL PUB' and t.is_notice='TRUE' and (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) and " +
                                m_sqlQuery.GetDateCriteriaTo("t.d_rcv", d_rcv) + ") ORDER by t.d_rcv ASC, t.notice_typ DESC";
            }
            else
            {
                sqltxt=" 0=1 ";
            }

			
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Unlike the method above, this one checks neither the stage, is_notice nor
        /// HasFmtvStatusTable. It always excludes CONFORM/OK terrakeys.
        /// </summary>
        public override DataTable RetrieveNoticesForConformityExamArt5BulkDataSet()
        {
            string sqltxt = "(t.fragment = 'NTFD_RR' and t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' ) and " +
                             "t.terrakey  NOT IN (SELECT terrakey FROM " + m_sqlQuery.m_fmtv_status + " WHERE status_typ = 'CONFORM' and status = 'OK')" +
                             " ORDER by t.d_rcv ASC, t.notice_typ DESC";
            return RetrieveNoticesDataSet(sqltxt);
        }

        /// <summary>
        /// Selects 'C' notices at the VALIDATED or WAITING stage, leaving out terrakeys that have a
        /// PEX/REVIEW status. Without the status table it returns no rows.
        /// </summary>
        public override System.Data.DataTable RetrieveNoticesForConformityExamArt4DataSet()
		{
            string sqltxt;
            if(HasFmtvStatusTable)
            {
                sqltxt = "(t.fragment = 'GE06D' and assgn_code = 'C' and (t.stage = 'VALIDATED' or t.stage = 'WAITING')  and (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' )and t.is_notice='TRUE'  and " +
                                            "t.terrakey not in ( select distinct terrakey from " + m_sqlQuery.m_fmtv_status + "  where status_typ = 'PEX' and status = 'REVIEW')   )" +
                                            " ORDER by t.d_rcv ASC, t.notice_typ DESC";
            }
            else
            {
                sqltxt = " 0=1 ";
            }
			
			return RetrieveNoticesDataSet(sqltxt);
		}


         /// <summary>
         /// Only the 40-day check is available, and false throws. The filter uses aliases g and y
         /// besides t, so it depends on the statement GetNotices builds providing those aliases.
         /// </summary>
         public override DataTable RetrieveNoticesForCoordCheckDataSet(bool is40days)
		{
			if(!is40days)
			{
				throw new NotImplementedException("more work to do for 75 days");
			}
            // Keeps publications in which getdate() minus g.d_pub is at least 45 and below 46, a
            // one-day window.
            string sqltxt = "((getdate() - g.d_pub) <46 and (getdate() - g.d_pub) >=45 )";
			sqltxt +="  and y.pub_prefix='GE06' and y.pub_part='A1' and";
			sqltxt += " t.fragment = 'GE06D' and t.stage = 'COORD' and t.is_notice='TRUE' and t.is_pub_req ='TRUE' ";
            sqltxt +=" and (t.intent <> 'SUPPRESS' and t.intent <>'WITHDRAW' )";
			sqltxt += " ORDER by t.d_rcv ASC, t.notice_typ DESC";
			
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// The receipt-date limit is d_rcv minus one day, given to GetDateCriteriaTo. Validated
        /// notices are excluded.
        /// </summary>
        public override DataTable RetrieveRelatedNoticesAlreadyInDBForCoordExamDataSet(string adm, string sfn_id, System.DateTime d_rcv)
		{
			string sqltxt = "t.fragment = 'GE06D' and (assgn_code is null or assgn_code <> 'C') and  (t.adm = '"+EscapeSql(adm)+"' and t.sfn_id = '"+EscapeSql(sfn_id)+"') AND (stage <> 'VALIDATED') and "+ m_sqlQuery.GetDateCriteriaTo("t.d_rcv" , d_rcv.Subtract(new TimeSpan(1,0,0,0)))+" ";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// GE06D notices of the administration and SFN match at any date. NTFD_RR notices match
        /// only up to the day before d_rcv.
        /// </summary>
        public override DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt5DataSet(string adm, string sfn_id, System.DateTime d_rcv)
		{
			string sqltxt = "(t.adm = '"+EscapeSql(adm)+"' and t.sfn_id = '"+EscapeSql(sfn_id)+"' " +
				" and (" +
                "t.fragment = 'GE06D' or " +
                "(t.fragment = 'NTFD_RR' and " + m_sqlQuery.GetDateCriteriaTo("t.d_rcv", d_rcv.Subtract(new System.TimeSpan(1, 0, 0, 0))) + "))) ";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Matches adm_ref_id or assoc_allot_id against adm_allot_id. It keeps rows whose stage is
        /// not VALIDATED, and validated rows whose code is not 'C' or is NULL.
        /// </summary>
        public override DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt4DataSet(string adm, string adm_allot_id)
		{
            //NOTE: Depending on the order, the assignment should be in the list as it is the first one in the
            // function ConformExams(int filterSelection, string id) in EDIT_GCF_WHOLE.cs. If this function is changed,
            // adapt the query.

			string sqltxt =" (t.adm = '"+EscapeSql(adm)+"' and (t.adm_ref_id = '"+EscapeSql(adm_allot_id)+"' or  t.assoc_allot_id = '"+EscapeSql(adm_allot_id)+"')) and "+
                "   ( (stage <> 'VALIDATED')   " +
                "OR  " +
                "(stage = 'VALIDATED' and (assgn_code <> 'C' OR assgn_code is null) ) )";
			return RetrieveNoticesDataSet(sqltxt);
		}

        /// <summary>
        /// Selects recorded GE06D notices with that reference, received up to the day before d_rcv.
        /// </summary>
        public override DataTable RetrieveNoticesByAdmRefIdRecordedInPlanDataSet(string adm, string plan_adm_ref_id, System.DateTime d_rcv)
        {
            
            string sqltxt ="(t.adm = '"+ EscapeSql(adm) + "' AND t.adm_ref_id = '"+ EscapeSql(plan_adm_ref_id)+"' AND t.stage = 'RECORDED')  and " +
                         " t.fragment = 'GE06D' and "+m_sqlQuery.GetDateCriteriaTo("t.d_rcv" , d_rcv.Subtract(new TimeSpan(1,0,0,0)))+"";
			
			return RetrieveNoticesDataSet(sqltxt);
        }

        public override DataTable RetrieveNoticesForConformityExamArt5AllDataSet()
        {
            // A null administration removes the administration condition in the overload, so every
            // administration is returned.
            return RetrieveNoticesForConformityExamArt5AllDataSet(null);
        }
        /// <summary>
        /// Combines recorded GE06D notices with the NTFD_RR MIFR selection built by
        /// sqlQueryDigital. The second table is merged into the first.
        /// </summary>
        public override DataTable RetrieveNoticesForConformityExamArt5AllDataSet(string adm)
        {
            DataTable recorded = null;

            string sqltxtRecorded = "(t.fragment = 'GE06D' and t.stage = 'RECORDED' ";
            if (adm != null)
            {
                sqltxtRecorded += "and t.adm = '" + EscapeSql(adm) + "'";
            }
            sqltxtRecorded += ")";
            recorded = RetrieveNoticesDataSet(sqltxtRecorded);
            

            DigitalSelectionParams p = new DigitalSelectionParams(new AdmGeo());
            p.Fragments.Add("NTFD_RR");
            p.IsMIFR= true;
            if (adm != null)
            {
                p.AdmInclude.Add(adm);
            }
            // The digital query object gets the same server flags and table prefix as m_sqlQuery,
            // so that its filter fits the statement GetNotices builds.
            sqlQueryDigital isqldig1 = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, this.m_dataRetriever.TablePrefix);
            string sqltxtNRR = isqldig1.GetDigitalPlanOrMIFRFilter(p, this.HasAuxShape);
            
            DataTable nonRecorded = this.RetrieveNoticesDataSet(sqltxtNRR);
            // If the first read returns null, the second table is returned on its own.
            if (recorded == null)
            {
                recorded = nonRecorded;
            }
            else if (nonRecorded != null)
            {
                recorded.Merge(nonRecorded);
            }

            return recorded;
        }

        /// <summary>
        /// Builds the administration IN list with a StringBuilder, using the first flag to place
        /// the commas. An empty list produces "IN ()".
        /// </summary>
        public override DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms)
        {
            DataTable recorded = null;
            System.Text.StringBuilder fltr = new System.Text.StringBuilder();

            fltr.Append(" t.fragment = 'GE06D' AND t.intent <> 'WITHDRAW' AND t.adm IN (");
            bool first = true;

            foreach (string adm in adms)
            {
                if (first)
                    first = false;
                else
                    fltr.Append(", ");

                fltr.Append("\'");
                fltr.Append(EscapeSql(adm));
                fltr.Append("\'");
            }
            fltr.Append(")");

            recorded = this.RetrieveNoticesDataSet(fltr.ToString());            

            return recorded;
        }

        /// <summary>
        /// Adds a frequency overlap test for each range, joined with OR. The test is strict: with a
        /// range 470–862, a notice at 800–808 matches, but one at 862–870 does not, because 862
        /// &lt; 862 is false.
        /// </summary>
        public override DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms, List<FreqRangeStr> freqs)
        {
            DataTable recorded = null;
            System.Text.StringBuilder fltr = new System.Text.StringBuilder();

            fltr.Append(" t.fragment = 'GE06D' AND t.intent <> 'WITHDRAW' AND t.adm IN (");
            bool first = true;

            foreach (string adm in adms)
            {
                if (first)
                    first = false;
                else
                    fltr.Append(", ");

                fltr.Append("\'");
                fltr.Append(EscapeSql(adm));
                fltr.Append("\'");
            }
            fltr.Append(") AND (");
            first = true;
            foreach (FreqRangeStr f in freqs)
            {
                if (first)
                    first = false;
                else
                    fltr.Append(" OR ");

                fltr.Append("(t.freq_min < ");
                fltr.Append(ToSqlNumber(f.FreqMax));
                fltr.Append(" AND t.freq_max > ");
                fltr.Append(ToSqlNumber(f.FreqMin));
                fltr.Append(")");
            }
            fltr.Append(")");

            recorded = this.RetrieveNoticesDataSet(fltr.ToString());            

            return recorded;
        }

        /// <summary>
        /// Returns the first column of the first row, or -1 when there are no rows. The cast needs
        /// a boxed Int32, so a column of any other numeric type throws an InvalidCastException.
        /// </summary>
        public override int GetBRIFICNumber()
        {
            string q = this.m_sqlQuery.CurrentBRIFICQuery;
            DataTable dt = this.m_dataRetriever.GetDataTable(q);

            if (dt == null || dt.Rows == null || dt.Rows.Count == 0)
                return -1;

            return (Int32)dt.Rows[0][0];
        }        
        
        #endregion

	}
}
