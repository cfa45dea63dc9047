/*
 * Reads notice and allotment data from an Ingres database as DataSets for the base
 * LocalDataProvider. Each constructor builds a data retriever and a matching query builder,
 * m_sqlQuery, that share one table prefix. Each overridden method gets SQL text from m_sqlQuery,
 * runs it through m_dataRetriever, and collects the resulting tables. Helper statements that must
 * run in one unit are wrapped in transactions that are committed in finally blocks.
 */
using System;
using System.Data;


using sqlQueryProvider;
using brivodex.br.ge06.DBHost;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
	
	public enum PublicationType {
		GE06=0,
		GE06L=1,
		MIFR=2
	};

    /// <summary>
    /// Data provider for an Ingres database.
    /// </summary>
    public class IngresDataProvider : LocalDataProvider
	{
		[Obsolete("must provide the owner name to use the framework for updates")]
		public IngresDataProvider(string connectionString):base(new IngresDataRetriever(connectionString,""))
		{
			// The empty prefix matches the empty prefix given to the retriever, so generated table
			// names carry no qualifier.
			m_sqlQuery = new sqlQueryProvider.sqlQuery(false,true,"");
		}

		public IngresDataProvider(string connectionString, bool isForOS):base(new IngresDataRetriever(connectionString,""))
		{
			// isForOS only selects the sqlQueryOS builder instead of sqlQuery. Both use an empty
			// prefix.
			if(isForOS)
				m_sqlQuery = new sqlQueryProvider.sqlQueryOS(false,true,"");
			else
				m_sqlQuery = new sqlQueryProvider.sqlQuery(false,true,"");
		}

		/// <summary>
		/// The same prefix goes to both the retriever and the query builder, so the SQL text and
		/// the retriever agree on table names.
		/// </summary>
		public IngresDataProvider(string connectionString, string tablePrefixIncludingDot):base(new IngresDataRetriever(connectionString,tablePrefixIncludingDot))
		{
			m_sqlQuery = new sqlQueryProvider.sqlQuery(false,true,tablePrefixIncludingDot);
		}

		public IngresDataProvider( HostType hostType):base(new IngresDataRetriever(hostType))
		{
			// The base constructor runs before this body, so the prefix is read from the retriever
			// that was just built from hostType.
			m_sqlQuery = new sqlQueryProvider.sqlQuery(false,true,m_dataRetriever.TablePrefix);
		}

		public IngresDataProvider(HostType hostType, string pwdForUpdate):base(new IngresDataRetriever(hostType,pwdForUpdate))
		{
			m_sqlQuery = new sqlQueryProvider.sqlQuery(false,true,m_dataRetriever.TablePrefix);
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal; for
			// example, a'b becomes a''b. A null value stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		
		#region LocalDataProvider Members

		/// <summary>
		/// Returns ten tables for one terrakey in a fixed order: terra, allot, sub-areas, contour,
		/// remarks, two geo-area-border tables, plan remarks, analog details and publication
		/// history. If neither plan-remarks source exists, it throws before any table is added to
		/// the DataSet.
		/// </summary>
		public override DataSet retrieveDigitalAllotDetails(int terrakey)
		{
			DataTable dataTableTerra;
			DataTable dataTableAllot;
			DataTable dataTableFmtvAreas;
			DataTable dataTableFmtvContour;
			DataTable dataTableFmtvRemarks;
			DataTable dataTableFmtvGeoAreaBorder;
			DataTable dataTableFmtvContourGeoAreaBorder;
			DataTable dataTablePlanRemarks;
			DataTable dataTableAnalogDetails;
			DataTable dataTableWasPublishedAfter;
			DataSet ds = new DataSet();


			string query = m_sqlQuery.retrieveQueryDigitalAllotmentDetails(terrakey);
			dataTableTerra = this.m_dataRetriever.GetDataTable(query);

			query = m_sqlQuery.retrieveQueryDigitalAllotmentAllot(terrakey);
			dataTableAllot = this.m_dataRetriever.GetDataTable(query);

			query = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreas(terrakey);
			dataTableFmtvAreas = this.m_dataRetriever.GetDataTable(query);

			query = m_sqlQuery.retrieveQueryDigitalContour(terrakey);
			dataTableFmtvContour = this.m_dataRetriever.GetDataTable(query);

			query = m_sqlQuery.retrieveQueryRemarks(terrakey,HasFmtvRmkSeqNo);
			dataTableFmtvRemarks = this.m_dataRetriever.GetDataTable(query);

			string queryGeoAreaBorderPreQuery = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPreQuery(terrakey);
            
            // retain records whether a caller already has a transaction open. This method starts
            // and commits one only when none exists. The pre-query, the fetch and the post-query
            // therefore run in the same transaction, and the fetch sees what the pre-query set up.
            bool retain = this.m_dataRetriever.HasTransaction;
            try { 
                if(!retain)this.m_dataRetriever.StartTransaction();
                this.m_dataRetriever.Execute(queryGeoAreaBorderPreQuery);
                
 			    query = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreasGeoAreaBorder(terrakey);
			    dataTableFmtvGeoAreaBorder = this.m_dataRetriever.GetDataTable(query);
			
                string queryGeoAreaBorderPostquery = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreasGeoAreaBorderPostQuery(terrakey);
			    this.m_dataRetriever.Execute(queryGeoAreaBorderPostquery);
            }
            finally {
                if(!retain)this.m_dataRetriever.CommitTransaction();
            }
			string queryContourPreQuery = m_sqlQuery.retrieveQueryDigitalContourGeoAreaBorderPreQuery(terrakey);
			
            // The flag is read again because the first block may have committed its own
            // transaction.
            retain = this.m_dataRetriever.HasTransaction;
            try { 
                if(!retain)this.m_dataRetriever.StartTransaction();
                this.m_dataRetriever.Execute(queryContourPreQuery);
 			
                query = m_sqlQuery.retrieveQueryDigitalContourGeoAreaBorder(terrakey);
			    dataTableFmtvContourGeoAreaBorder = this.m_dataRetriever.GetDataTable(query);

                string queryContourPostquery = m_sqlQuery.retrieveQueryDigitalContourGeoAreaBorderPostQuery(terrakey);
			    this.m_dataRetriever.Execute(queryContourPostquery);
            }
            finally {
                if(!retain)this.m_dataRetriever.CommitTransaction();
            }
			// HasPlanRemarks takes precedence. The normalized source is used only when the direct
			// plan-remarks table is absent.
			if(this.HasPlanRemarks)
			{
				query = m_sqlQuery.retrieveQueryPlanRemarks(terrakey);
				dataTablePlanRemarks = this.m_dataRetriever.GetDataTable(query);
			}
			else if(HasNormalizedPlanRemarks)
			{	
				dataTablePlanRemarks = GetDenormalizedPlanRemarksTable(terrakey, false);
			}
			else
				throw new ApplicationException("no plan remarks for allotments");
			
			query = m_sqlQuery.retrieveQueryAnalogDetailsCoord(terrakey);
			dataTableAnalogDetails = this.m_dataRetriever.GetDataTable(query);
			
			query = m_sqlQuery.retrieveQueryPubHistWithDate(terrakey);
			dataTableWasPublishedAfter = this.m_dataRetriever.GetDataTable(query);

			ds.Tables.Add(dataTableTerra);
			ds.Tables.Add(dataTableAllot);
			ds.Tables.Add(dataTableFmtvAreas);
			ds.Tables.Add(dataTableFmtvContour);
			ds.Tables.Add(dataTableFmtvRemarks);
			ds.Tables.Add(dataTableFmtvGeoAreaBorder);
			ds.Tables.Add(dataTableFmtvContourGeoAreaBorder);
			ds.Tables.Add(dataTablePlanRemarks);
			ds.Tables.Add(dataTableAnalogDetails);
			ds.Tables.Add(dataTableWasPublishedAfter);
			return ds;

		}

		public override DataSet GetSummaryTableForWebNoticesUnderTreatement(WebSelectionParamFilter webSelPar)
		{
			// Unlike retrieveDigitalAllotDetails, this method always starts its own transaction,
			// even when one is open. The finally block commits it even if a query throws.
			this.m_dataRetriever.StartTransaction();
			try {
			DataSet ds=new DataSet();
			string	query =this.m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementAnalogue(webSelPar);
			// Each query is timed so that TimeElapsed can report the three durations.
			DateTime  startQuery0=DateTime.Now;
			DataTable  dt=this.m_dataRetriever.GetDataTable(query);
			DateTime  endQuery0=DateTime.Now;
			TimeSpan  ts0=endQuery0.Subtract(startQuery0);
			TimeSpan ts1=new TimeSpan();
			TimeSpan ts2=new TimeSpan();
			ds.Tables.Add(dt);
			
			// A second table is added only when publication info is wanted; otherwise the DataSet
			// holds just the analogue summary.
			if(webSelPar.WantPubInfo)
			{
				// Restricts the coordination-info rows to public COORD-stage notices for the
				// selected plan fragment.
				string constraint="where t.fragment = '"+EscapeSqlLiteral(webSelPar.Plan.ToString())+"' and t.is_public='TRUE' and t.is_notice = 'TRUE' and t.stage = 'COORD' ";
				if(webSelPar.IsAffected)
				{
					DataTable dt1=new DataTable();
					// When the first query returns no rows, an empty table is still added, so the
					// second table position always exists whenever WantPubInfo is set.
					if(dt.Rows.Count>0)
					{
						startQuery0=DateTime.Now;
						// Builds a session temporary table of distinct terrakeys marked COORD
						// REQUIRED for this administration. isLfMf chooses which coordination
						// table it reads. "on commit preserve rows" keeps the rows across commits
						// until the table is dropped below.
						this.m_dataRetriever.Execute("declare global temporary table session.coord_req as (select distinct terrakey from "+(webSelPar.isLfMf ? this.m_sqlQuery.m_lfmf_coord : this.m_sqlQuery.m_fmtv_coord)+" where coord_st = 'COORD REQUIRED' and adm = '"+EscapeSqlLiteral(webSelPar.Adm)+"' ) on commit preserve rows with norecovery");
						endQuery0=DateTime.Now;
						 ts1=endQuery0.Subtract(startQuery0);

						// The inner join limits the coordination-info query to the terrakeys
						// collected in the temporary table.
						string end=" inner join session.coord_req s on s.terrakey = t.terrakey "+	constraint;
						startQuery0=DateTime.Now;
						dt1=this.m_dataRetriever.GetDataTable(this.m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementCoordInfo(end,webSelPar.isLfMf));
						endQuery0=DateTime.Now;
						ts2=endQuery0.Subtract(startQuery0);
						this.m_dataRetriever.Execute("drop table session.coord_req");
					}
					ds.Tables.Add(dt1);
				}
				else
				{
					// Without the affected flag, the notices are filtered directly by their own
					// administration instead of through the temporary table.
					constraint=constraint+" and t.adm = '"+EscapeSqlLiteral(webSelPar.Adm)+"'";
					DataTable dt1=new DataTable();
					if(dt.Rows.Count>0)
					{
						dt1=this.m_dataRetriever.GetDataTable(this.m_sqlQuery.GetQueryForWebSummaryTableNoticesUnderTreatementCoordInfo(constraint,webSelPar.isLfMf));
					}
					ds.Tables.Add(dt1);
				}
			}
			// ts1 and ts2 stay at zero duration when their branch is not taken, so the string
			// always shows three values.
			this.TimeElapsed="query0: "+ts0.ToString()+" query1: "+ts1.ToString()+" query2: "+ts2.ToString();
			return ds;
			}
			finally {
				this.m_dataRetriever.CommitTransaction();
			}

		}
		#endregion
	}
}
