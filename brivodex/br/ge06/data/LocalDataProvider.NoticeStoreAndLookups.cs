/*
 * Reads and writes notice, assignment and allotment records. SQL is built from table names held in
 * m_sqlQuery and run through m_dataRetriever or the class's own GetDataTable/GetDataSet helpers.
 * StoreNoticeDatas wraps a whole list of notices in one transaction and hands each notice to
 * StoreNoticeData, which picks per-table inserts by the notice's runtime type. The Populate
 * methods fill dictionaries supplied by the caller, and several group consecutive rows, so they
 * depend on their ORDER BY clauses. The remaining helpers turn stored coordinates and contours
 * into GeoPoint lists, count GE75 records, export GE75 files and estimate a BRIFIC number.
 */
#define EXTRA_LINE_BETWEEN_EACH_WITNESS_PAGE_OF_ART_16
#define PAGE_EVERY_23_COORD_IN_GIVENS
#define DEBUG
#define INCLUDE_FREQ_IN_FILENAME
#define ACCOUNT_FOR_MOBILITY
#define INCLUDE_VECTOR_FROM_LIST
#define FIX_RESTRICED_VALUE
#define POP_TX_44_45_VALUE
#define DO_LP_SUM_OF_LOSSES
using System;
using System.Collections.Generic;
using System.Data;
using sqlQueryProvider;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Text;

using DBHost = brivodex.br.ge06.DBHost;

namespace brivodex.br.ge06.data {
	public abstract partial class LocalDataProvider : AbstractDataProvider {

		/// <summary>
		/// Returns a DataSet that always holds two tables: allotment features at index 0 and
		/// assignment features for the given fragment at index 1.
		/// </summary>
		public override DataSet retrieveSFNInfo(string sfnID,string fragment)
		{
			DataTable dtAllot = null;
			DataTable dtAssign = null;
			DataSet dsToReturn = new DataSet();
			String query = null;

			// Only the GE06D fragment has an allotment query, and every other fragment gets an
			// empty table, so index 1 stays the assignment table either way.
			if ( fragment == "GE06D" )
			{
				query = m_sqlQuery.retrieveSFNAllotFeatures(sfnID);
				dtAllot = m_dataRetriever.GetDataTable(query);
			}
			else
			{
				//fill it with dummy in case of not checking for GE06D fragment
				dtAllot = new DataTable();
			}
			query = m_sqlQuery.retrieveSFNAssignFeatures(sfnID,fragment);
			dtAssign = m_dataRetriever.GetDataTable(query);
			
			dsToReturn.Tables.Add(dtAllot);
			dsToReturn.Tables.Add(dtAssign);

			return dsToReturn;
		}

		/// <summary>
		/// Builds five tables in a fixed order that callers read by position: geographic antenna,
		/// Tx geographic locations, Rx geographic points, service types, antennas.
		/// </summary>
		public override DataSet GetOSDetails11Or12(int Terrakey)
		{
			DataSet dsToReturn = new DataSet();
			String query;
			DataTable dt;

			//------------------------------
			// Geographic antenna
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeo(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Tx geographic locations
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeoPrincipal(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Rx geographic locations
			//------------------------------

			query = m_sqlQuery.GetOSDetailsRxGeoPoints(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Service types
			//------------------------------

			query = m_sqlQuery.GetOSDetailsServiceType(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Antennas
			//------------------------------

			query = m_sqlQuery.GetOSAntennas(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			return dsToReturn;
		}

		/// <summary>
		/// Same layout as GetOSDetails11Or12, except that index 2 holds Tx geographic points
		/// instead of Rx points.
		/// </summary>
		public override DataSet GetOSDetails13(int Terrakey)
		{
			DataSet dsToReturn = new DataSet();
			String query;
			DataTable dt;

			//------------------------------
			// Geographic antenna
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeo(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Tx geographic locations
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeoPrincipal(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Tx geographic points
			//------------------------------

			query = m_sqlQuery.GetOSDetailsTxGeoPoints(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Service types
			//------------------------------

			query = m_sqlQuery.GetOSDetailsServiceType(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Antennas
			//------------------------------

			query = m_sqlQuery.GetOSAntennas(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			return dsToReturn;
		}

		/// <summary>
		/// Returns only four tables, with no point table, so service types sit at index 2 and
		/// antennas at index 3 rather than at 3 and 4.
		/// </summary>
		public override DataSet GetOSDetails14(int Terrakey)
		{
			DataSet dsToReturn = new DataSet();
			String query;
			DataTable dt;

			//------------------------------
			// Geographic antenna
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeo(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Tx geographic locations
			//------------------------------

			query = m_sqlQuery.GetOSDetailsGeoPrincipal(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Service type
			//------------------------------
			query = m_sqlQuery.GetOSDetailsServiceType(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			//------------------------------
			// Antennas
			//------------------------------

			query = m_sqlQuery.GetOSAntennas(Terrakey);
			dt = GetDataTable(query);
			dsToReturn.Tables.Add(dt);

			return dsToReturn;
		}

		/// <summary>
		/// True when at least one row in the terra table carries this terrakey.
		/// </summary>
		public override bool HasTerrakey(int terrakey)
		{
			return m_dataRetriever.GetScalarNoException("select count(*) from " + m_sqlQuery.m_fmtv_terra + " where terrakey = " + terrakey) > 0;
		}

		
		/// <summary>
		/// Fills two counts from the LF/MF terra table: NTFD_RR records in region 1 or 3, and
		/// records in the GE75 fragment.
		/// </summary>
		public override GE75Stats GetGE75Stats()
		{
			return new GE75Stats{
				totalMIFR = m_dataRetriever.GetScalarNoException( 
														"SELECT count(*) FROM " + m_sqlQuery.m_lfmf_terra 
														+ " WHERE fragment = 'NTFD_RR' AND (region = '1' OR region = '3')" )
				, totalPlan = m_dataRetriever.GetScalarNoException( 
														"SELECT count(*) FROM " + m_sqlQuery.m_lfmf_terra 
														+ " WHERE fragment = 'GE75' " )
				};
		}


		/// <summary>
		/// The query text comes from m_sqlQuery, selected by the two flags, and its scalar result
		/// is returned as is.
		/// </summary>
		public override int GetConformityFindingCount(bool isArt5, bool isFav)
		{
			String query = m_sqlQuery.GetConformityFindingCountQuery(isArt5, isFav);
			return m_dataRetriever.GetScalar(query);
		}
		
		
		/// <summary>
		/// Uses the same flag pair as GetConformityFindingCount, returning the matching terrakeys
		/// instead of their count.
		/// </summary>
		public override List<int> GetConformityFindingTerrakeys(bool isArt5, bool isFav)
		{
			String query = m_sqlQuery.GetConformityFindingTerrakeysQuery(isArt5, isFav);
			return m_dataRetriever.FillListOfInt(query);
		}


		/// stores entire ntfc network package in a single transaction
		public override void StoreNoticeDatas(List<NoticeData> dd)
		{
			// Despite its name, this flag becomes true only after the commit succeeds, and the
			// finally block rolls back whenever that point was not reached.
			bool inTransaction = false;
			m_dataRetriever.StartTransaction();
			try
			{
				// A null or empty list returns from inside the try after the transaction has
				// started, so the finally block rolls that empty transaction back.
				if ( dd == null || dd.Count == 0 )
					return;
				// If any StoreNoticeData call throws, the commit is skipped and the rollback
				// discards the inserts already made for earlier notices.
				foreach ( NoticeData d in dd )
					StoreNoticeData(d);
				m_dataRetriever.CommitTransaction();
				inTransaction = true;
			}
			finally
			{
				if (!inTransaction)
				{
					m_dataRetriever.RollBackTransaction();
				}
			}
			
		}
		
		/// <summary>
		/// Picks the insert set by runtime type, and any other NoticeData subtype throws
		/// NotImplementedException. The terra record is inserted unconditionally and first. Each
		/// optional part is inserted only when it is non-null.
		/// </summary>
		protected void StoreNoticeData(NoticeData _d)
		{
			if ( _d is NoticeFmtvData )
			{
				NoticeFmtvData d = (NoticeFmtvData)_d;
				// Insert takes lists, so single records such as the terra, target and operating
				// period records are wrapped in one-element lists.
				m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_terra, new List<NoticeFmtvTerraData>(new NoticeFmtvTerraData[]{d.FmtvTerraData}));
				if ( d.FmtvTargetData != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_target, new List<NoticeFmtvTargetData>(new NoticeFmtvTargetData[]{d.FmtvTargetData}));
				if ( d.FmtvAntDiagDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_ant_diag, d.FmtvAntDiagDatas);
				if ( d.FmtvAntHgtDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_ant_hgt, d.FmtvAntHgtDatas);
				if ( d.FmtvCoordDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_coord, d.FmtvCoordDatas);
				if ( d.FmtvPubHistDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_pub_hist, d.FmtvPubHistDatas);
				if ( d.FmtvRmksDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_rmks, d.FmtvRmksDatas);
				if ( d.FmtvStatusDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_status, d.FmtvStatusDatas);
				if ( d.FmtvOpPrdData != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_op_prd, new List<NoticeFmtvOpPrdData>(new NoticeFmtvOpPrdData[]{d.FmtvOpPrdData}));
			}

			else if ( _d is NoticeFmtvAllotData )
			{
				// Allotment notices share the terra, target, coordination, publication history,
				// remarks and status inserts, but add the allotment and sub-area tables instead of
				// the antenna diagram, antenna height and operating period tables.
				NoticeFmtvAllotData d = (NoticeFmtvAllotData)_d;
				m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_terra, new List<NoticeFmtvTerraData>(new NoticeFmtvTerraData[]{d.FmtvTerraData}));
				if ( d.FmtvTargetData != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_target, new List<NoticeFmtvTargetData>(new NoticeFmtvTargetData[]{d.FmtvTargetData}));
				if ( d.FmtvCoordDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_coord, d.FmtvCoordDatas);
				if ( d.FmtvPubHistDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_pub_hist, d.FmtvPubHistDatas);
				if ( d.FmtvRmksDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_fmtv_rmks, d.FmtvRmksDatas);
				if ( d.FmtvStatusDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_fmtv_status, d.FmtvStatusDatas);
				if ( d.RrcAllotmentData != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_allotment, new List<NoticeRrcAllotmentData>(new NoticeRrcAllotmentData[]{d.RrcAllotmentData}));
				if ( d.RrcSubAreaDatas != null )
					m_dataRetriever.Insert(m_sqlQuery.m_rrc_sub_area, d.RrcSubAreaDatas);
			}

			else
				throw new NotImplementedException("cannot store type: " + _d.GetType());
		}


		/// <summary>
		/// Expects at most one remarks row per terrakey: no rows gives null, one row is returned,
		/// and more than one throws ApplicationException.
		/// </summary>
		public override NoticeRrcRmksData GetNoticeRrcRmks(int terrakey)
		{
			NoticeRrcRmksConsumer ret = new NoticeRrcRmksConsumer();
			String sql = "SELECT " + ret.FieldsForSQL + " from " + m_sqlQuery.m_rrc_rrc_rmks + " t "
				+ "where t.terrakey = " + terrakey;
			m_dataRetriever.FillReaderConsumer(ret, sql);

			if ( ret.Rows != null && ret.Rows.Count == 1 )
				return ret.Rows[0];
			else if ( ret.Rows == null || ret.Rows.Count == 0 )
				return null;
			else 
				throw new ApplicationException("database inconsistency: multiple NoticeRrcRmksData");
		}

		/// <summary>
		/// Returns the consumer's row list directly, with no check for null or empty results.
		/// </summary>
		public override List<NoticeFmtvAntDiagData> GetNoticeFmtvAntDiag(int terrakey)
		{
			NoticeFmtvAntDiagConsumer ret = new NoticeFmtvAntDiagConsumer();
			String sql = "SELECT " + ret.FieldsForSQL + " from " + m_sqlQuery.m_fmtv_ant_diag + " t "
				+ "where t.terrakey = " + terrakey;
			m_dataRetriever.FillReaderConsumer(ret, sql);

			return ret.Rows;
		}

		/// <summary>
		/// Same pattern as GetNoticeFmtvAntDiag, reading the antenna height table.
		/// </summary>
		public override List<NoticeFmtvAntHgtData> GetNoticeFmtvAntHgt(int terrakey)
		{
			NoticeFmtvAntHgtConsumer ret = new NoticeFmtvAntHgtConsumer();
			String sql = "SELECT " + ret.FieldsForSQL + " from " + m_sqlQuery.m_fmtv_ant_hgt + " t "
				+ "where t.terrakey = " + terrakey;
			m_dataRetriever.FillReaderConsumer(ret, sql);

			return ret.Rows;
		}

		/// <summary>
		/// Only the first matching row is returned, and any further rows for the same terrakey are
		/// ignored.
		/// </summary>
		public override NoticeFmtvTerraData GetNoticeFmtvTerra(int terrakey)
		{
			NoticeFmtvTerraConsumer ret = new NoticeFmtvTerraConsumer();
			String sql = "SELECT " + ret.FieldsForSQL + " from " + m_sqlQuery.m_rrc_fmtv_terra + " t "
				+ "where t.terrakey = " + terrakey;
			m_dataRetriever.FillReaderConsumer(ret, sql);
			if ( ret.Rows.Count > 0 )
				return ret.Rows[0];
			else
				return null;
		}

		/// <summary>
		/// Same first-row-or-null pattern as GetNoticeFmtvTerra, applied to the operating period
		/// table.
		/// </summary>
		public override NoticeFmtvOpPrdData GetNoticeFmtvOpPrd(int terrakey)
		{
			NoticeFmtvOpPrdConsumer ret = new NoticeFmtvOpPrdConsumer();
			String sql = "SELECT " + ret.FieldsForSQL + " from " + m_sqlQuery.m_rrc_op_prd + " t "
				+ "where t.terrakey = " + terrakey;
			m_dataRetriever.FillReaderConsumer(ret, sql);
			if ( ret.Rows.Count > 0 )
				return ret.Rows[0];
			else
				return null;
		}


		/// <summary>
		/// Groups non-suppressed records by frequency and coordinates into facs, mapping each
		/// FreqAndCoord key to its terrakeys. Keys already in facs get their terrakeys appended,
		/// not replaced. Only the GE06D-related case is supported.
		/// </summary>
		public override void PopulateFreqAndCoords(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<FreqAndCoord, List<int>> facs)
		{
			if ( !isGE06DRelated )
				throw new NotImplementedException("!isGE06DRelated");

			String filterAndLookup = GetFilterAndForPopulateLookup(isNotice, isArt5, adm, isGE06DRelated);

			// SUPPRESS records name the record they suppress in their target column. Using the
			// same filter keeps this list within the adm, notice flag, fragment and band being
			// grouped.
			String sql = "SELECT t.target FROM " + m_sqlQuery.m_rrc_fmtv_terra + " t WHERE t.intent = 'SUPPRESS' " + filterAndLookup ;
			List<int> suppressed = m_dataRetriever.FillListOfInt(sql);

			// The ORDER BY puts rows with equal frequency and coordinates next to each other, and
			// the loop below depends on that to form each group in one pass.
			sql = "SELECT t.terrakey, t.intent,  t.adm, t.freq_assgn, t.is_notice, t.long_deg, t.long_ew, t.long_min, t.long_sec, t.lat_deg, t.lat_ns, t.lat_min, t.lat_sec FROM "
				+ m_sqlQuery.m_rrc_fmtv_terra + " t "
				
				+ " WHERE "
				+ " t.long_deg is not null "
				+ " AND (t.intent <> 'SUPPRESS') " 
				+ filterAndLookup
				+ " ORDER BY "  
				+ " t.adm, t.freq_assgn,  t.is_notice, t.long_deg, t.long_ew, t.long_min, t.long_sec, t.lat_deg, t.lat_ns, t.lat_min, t.lat_sec";
			DataTable dt = m_dataRetriever.GetDataTable(sql);
			
			// A current frequency of zero marks that no group has started yet, and the band filter
			// only admits frequencies above 173, so a real row never has zero.
			double freqInMHz_Curr = 0;
			int longDeg_Curr = int.MinValue;
			String longEW_Curr = "";
			int longMin_Curr = int.MinValue;
			int longSec_Curr = int.MinValue;
			int latDeg_Curr = int.MinValue;
			String latNS_Curr = "";
			int latMin_Curr = int.MinValue;
			int latSec_Curr = int.MinValue;
			List<int> terrakeys = new List<int>();

			int terrakey;
			double freqInMHz;
			int longDeg;
			String longEW;
			int longMin;
			int longSec;
			int latDeg;
			String latNS;
			int latMin ;
			int latSec ;
			FreqAndCoord fac;


			foreach ( DataRow dr in dt.Rows )
			 {
				terrakey = (int)dr["terrakey"];
				freqInMHz = (double)dr["freq_assgn"];
				longDeg = (int)dr["long_deg"];
				longEW = (string)dr["long_ew"];
				// Missing minutes and seconds count as 0, so a null and a stored 0 produce the
				// same coordinate key.
				longMin = GenericDataUtils.IsNull(dr["long_min"]) ? 0 : (int)dr["long_min"];
				longSec = GenericDataUtils.IsNull(dr["long_sec"]) ? 0 : (int)dr["long_sec"];
				latDeg = (int)dr["lat_deg"];
				latNS = (string)dr["lat_ns"];
				latMin = GenericDataUtils.IsNull(dr["lat_min"]) ? 0 : (int)dr["lat_min"];
				latSec = GenericDataUtils.IsNull(dr["lat_sec"]) ? 0 : (int)dr["lat_sec"];
			
				// Suppressed rows are skipped before the group comparison, so they never start or
				// end a group.
				if ( suppressed.Contains(terrakey) )
					continue;

				if ( freqInMHz_Curr == 0 )
				{
					freqInMHz_Curr = freqInMHz;
					longDeg_Curr = longDeg;
					longEW_Curr = longEW;
					longMin_Curr = longMin;
					longSec_Curr = longSec;
					latDeg_Curr = latDeg;
					latNS_Curr = latNS;
					latMin_Curr = latMin;
					latSec_Curr = latSec;
				}

				// A change in frequency or any coordinate part closes the current group. Example:
				// rows 474/k1 and 474/k2 at the same point, then 482/k3: reaching k3 stores key
				// 474 with [k1,k2], and k3 starts a new list.
				if ( freqInMHz != freqInMHz_Curr 
					|| longDeg != longDeg_Curr 
					|| longEW != longEW_Curr 
					|| longMin != longMin_Curr
					|| longSec != longSec_Curr 
					|| latDeg != latDeg_Curr
					|| latNS != latNS_Curr 
					|| latMin != latMin_Curr
					|| latSec != latSec_Curr )

				{
					fac = new FreqAndCoord(freqInMHz_Curr, isNotice,
						 LonLat(longDeg_Curr, longEW_Curr, longMin_Curr, longSec_Curr),
						 LonLat(latDeg_Curr, latNS_Curr, latMin_Curr, latSec_Curr), adm, isArt5);
					// Equal keys can recur, because the ORDER BY runs over the raw coordinate
					// fields, so an existing entry is extended instead of added.
					if ( facs.ContainsKey(fac) )
						facs[fac].AddRange(terrakeys);
					else
						facs.Add(fac, terrakeys);

					// A fresh list is needed because the previous one is now owned by the
					// dictionary entry.
					terrakeys = new List<int>();

					freqInMHz_Curr = freqInMHz;
					longDeg_Curr = longDeg;
					longEW_Curr = longEW;
					longMin_Curr = longMin;
					longSec_Curr = longSec;
					latDeg_Curr = latDeg;
					latNS_Curr = latNS;
					latMin_Curr = latMin;
					latSec_Curr = latSec;
				}
				terrakeys.Add(terrakey);
			}
			// The last group is never closed inside the loop, so it is flushed here; in the
			// example above this stores 482 with [k3].
			fac = new FreqAndCoord(freqInMHz_Curr, isNotice,
				 LonLat(longDeg_Curr, longEW_Curr, longMin_Curr, longSec_Curr),
				 LonLat(latDeg_Curr, latNS_Curr, latMin_Curr, latSec_Curr), adm, isArt5);
			if ( facs.ContainsKey(fac) )
				facs[fac].AddRange(terrakeys);
			else
				facs.Add(fac, terrakeys);

		}

		/// <summary>
		/// Returns a fragment that starts with " AND ", so it must be appended after an existing
		/// WHERE condition on alias t.
		/// </summary>
		private static string GetFilterAndForPopulateLookup(bool isNotice, bool isArt5, string adm, bool isGE06DRelated)
		{
			if ( !isGE06DRelated )
				throw new NotImplementedException();

			// Single quotes in adm are doubled so the value stays inside its SQL string literal.
			String filterAndLookup = " AND t.adm = '" + (adm == null ? null : adm.Replace("'", "''")) + "' AND t.is_notice = '";
			filterAndLookup += isNotice ? LocalDataProvider.TRUE : LocalDataProvider.FALSE;
			filterAndLookup += "' AND t.fragment = '";
			filterAndLookup += isArt5 ? "NTFD_RR" : "GE06D";
			// Bounds are strict: a record at exactly 173, 230, 470 or 862 MHz is excluded.
			filterAndLookup += "' AND ((t.freq_assgn > 173 AND t.freq_assgn < 230) OR (t.freq_assgn > 470 AND t.freq_assgn < 862)) ";
			// Article 5 lookups also require a non-blank assignment code; the inner isGE06DRelated
			// test always passes because the method throws earlier otherwise.
			if ( isArt5 )
				if ( isGE06DRelated )
					filterAndLookup += " AND (t.assgn_code is not null AND t.assgn_code <> '') ";

			return filterAndLookup;

		}

		/// <summary>
		/// Maps each trimmed adm_ref_id to its terrakey, using the same filter and suppression
		/// rules as PopulateFreqAndCoords.
		/// </summary>
		public override void PopulateAdmRefIdLookup(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<string, int> admRefIds)
		{
			if ( !isGE06DRelated )
				throw new NotImplementedException("!isGE06DRelated");

			String filterAndLookup = GetFilterAndForPopulateLookup(isNotice, isArt5, adm, isGE06DRelated);
		
			String sql = "SELECT t.target FROM " + m_sqlQuery.m_rrc_fmtv_terra + " t WHERE t.intent = 'SUPPRESS' " + filterAndLookup ;
			List<int> suppressed = m_dataRetriever.FillListOfInt(sql);

			sql = "SELECT t.adm_ref_id, t.terrakey "
			+ " FROM " + m_sqlQuery.m_rrc_fmtv_terra + " t "
			+"WHERE (t.intent <> 'SUPPRESS') "+ filterAndLookup
			;
			DataTable dt = m_dataRetriever.GetDataTable(sql);
			
			int terrakey;
			foreach ( DataRow dr in dt.Rows)
			{
				terrakey = (int)dr["terrakey"];
				// Blank or null ids are skipped. Dictionary.Add throws on a duplicate, so two
				// records with the same trimmed id, or an id already present in admRefIds, raise
				// an ArgumentException.
				if ( ! suppressed.Contains(terrakey) )
					if ( !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["adm_ref_id"]) )
						admRefIds.Add(((string)dr["adm_ref_id"]).Trim(), terrakey);
			}
		}

		/// <summary>
		/// Builds a coordinate key as degrees, hemisphere, minutes and seconds joined by
		/// underscores, with null parts written as 0; for example (12, "E", null, 30) gives
		/// "12_E_0_30".
		/// </summary>
		public static string LonLat(int deg, string nsew, Object min, Object sec)
		{
			StringBuilder _ll = new StringBuilder();
			_ll.Append(deg);
			_ll.Append("_");
			_ll.Append(nsew);
			_ll.Append("_");
			_ll.Append(GenericDataUtils.IsNull(min) ? 0 : min);
			_ll.Append("_");
			_ll.Append(GenericDataUtils.IsNull(sec) ? 0 : sec);
			return _ll.ToString();

		}

		/// <summary>
		/// Maps each terrakey with completed coordination to the trimmed administrations it
		/// coordinated with. Only the completed case is supported; false throws.
		/// </summary>
		public override void PopulateFmtvCoordLookup(bool isCoordCompleted, Dictionary<int, List<string>> coords)
		{
			String filter = "";
			if ( isCoordCompleted )
				filter = " where coord_st = 'COORD COMPLETED' order by terrakey ";
			else
				throw new NotImplementedException(" waiting for the other shoe to drop ");

			DataSet ds = GetDataSet("select terrakey, adm from " + m_sqlQuery.m_rrc_coord + filter);
			// Zero marks that no terrakey has been seen yet; the query orders by terrakey, so each
			// terrakey's rows arrive together.
			int lastTerrakey = 0;
			List<String> adms = new List<String>();
			if ( ds != null )
			{
				DataTable dt = ds.Tables[0];
				if ( dt != null )
					if ( dt.Rows != null )
					{
						int terrakey;
						foreach ( DataRow dr in dt.Rows )
						{
							terrakey = (int)dr[0];
							if ( lastTerrakey == 0 )
								lastTerrakey = terrakey;
							// A new terrakey closes the previous group. A terrakey already present
							// in coords makes Add throw.
							if ( terrakey != lastTerrakey )
							{
								coords.Add(lastTerrakey, adms);
								adms = new List<string>();
								lastTerrakey = terrakey;

							}
							adms.Add(((string)dr[1]).Trim());
						}
						// The final group is never closed inside the loop, so it is stored here
						// when any rows were read.
						if ( adms.Count > 0 )
							coords.Add(lastTerrakey, adms);

					}
			}
		}

		/// <summary>
		/// Maps each terrakey with a plan conformity finding to whether that finding is favourable.
		/// Only the conformity case is supported; false throws.
		/// </summary>
		public override void PopulateFmtvFdgLookup(bool isConformity, Dictionary<int, bool> fdgs)
		{
			String filter = "";
			if ( isConformity )
				filter = " where fdg_type = 'CONFORM PLAN' ";
			else
				throw new NotImplementedException(" waiting for the other shoe to drop ");

			DataSet ds = GetDataSet("select terrakey, is_favorbl  from " + m_sqlQuery.m_rrc_fmtv_fdg + filter);
			if ( ds != null )
			{
				DataTable dt = ds.Tables[0];
				if ( dt != null )
					if ( dt.Rows != null )
					{
						int terrakey;
						foreach ( DataRow dr in dt.Rows )
						{
							terrakey = (int)dr[0];
							// A favourable flag starting with "T" counts as true and anything else
							// as false; a repeated terrakey makes Add throw.
							fdgs.Add(terrakey, ((string)dr[1]).StartsWith("T"));			
						}
					}
			}
		}

		/// <summary>
		/// Returns the distinct decimal positions of the given terrakeys as GeoPoints; a null or
		/// empty list returns an empty result without querying.
		/// </summary>
		public override List<GeoPoint> GetDigitalAssignmentPoints(List<int> tks)
		{
			List<GeoPoint> dpos = new List<GeoPoint>();
			if ( tks == null || tks.Count == 0 )
				return dpos;
			DataTable dt = m_dataRetriever.GetDataTable("SELECT DISTINCT long_dec, lat_dec from " + m_sqlQuery.m_fmtv_terra + " WHERE terrakey in " + util.prepareFilterInts(tks));
			if ( dt != null && dt.Rows != null && dt.Rows.Count > 0 )
				foreach ( DataRow dr in dt.Rows )
					dpos.Add(GeoPoint.fromDegrees((double)dr["long_dec"], (double)dr["lat_dec"]));
			return dpos;
		}

		/// <summary>
		/// Collects allotment contours from two sources: allotments that name a geographic area,
		/// and allotments with no area whose contours come from their sub-areas. A null or empty
		/// list returns an empty result.
		/// </summary>
		public override List<List<GeoPoint>> GetDigitalAllotmentPoints(List<int> tks)
		{
			List<List<GeoPoint>> dapos = new List<List<GeoPoint>>();
			if ( tks == null || tks.Count == 0 )
				return dapos;
			DataTable dt;
			List<List<ContourPtData>> cts;
			// Each distinct area name is trimmed and resolved to its contours, and each contour
			// becomes one GeoPoint list.
			dt = m_dataRetriever.GetDataTable("SELECT DISTINCT geo_area from " + m_sqlQuery.m_rrc_allotment + " WHERE terrakey in " + util.prepareFilterInts(tks) + " AND geo_area IS NOT NULL AND geo_area <> ' '");
			if ( dt != null && dt.Rows != null && dt.Rows.Count > 0 )
				foreach ( DataRow dr in dt.Rows )
				{
					cts = GetContourData(((String)dr["geo_area"]).Trim());
					dapos.AddRange(ContourPtDataToGeoPoint(cts));
				}

			// For allotments whose geo_area is null or empty, the sub-area join supplies contour
			// keys, and all of their contours are loaded in one call.
			List<int> contourKeys = m_dataRetriever.FillListOfInt("SELECT DISTINCT s.contourkey from "
				+ m_sqlQuery.m_rrc_allotment + " a inner join "
				+ m_sqlQuery.m_rrc_sub_area + " s "
				+ " on a.allotkey = s.allotkey WHERE a.terrakey in " + util.prepareFilterInts(tks) + " AND (a.geo_area IS NULL OR a.geo_area = '')");
			if ( contourKeys != null && contourKeys.Count > 0 )
			{
				cts = GetContourData(contourKeys);
				dapos.AddRange(ContourPtDataToGeoPoint(cts));
			}

			return dapos;
		}

		/// <summary>
		/// Converts each contour's points to GeoPoints in their original order, keeping one output
		/// list per input contour.
		/// </summary>
		private static List<List<GeoPoint>> ContourPtDataToGeoPoint(List<List<ContourPtData>> cts)
		{
			List<List<GeoPoint>> ci = new List<List<GeoPoint>>(cts.Count);
			List<GeoPoint> geoPts;
			foreach ( List<ContourPtData> contourPts in cts )
			{
				geoPts = new List<GeoPoint>(contourPts.Count);
				foreach ( ContourPtData pt in contourPts )
					geoPts.Add(GeoPoint.fromDegrees(pt.lon_dec, pt.lat_dec));
				ci.Add(geoPts);
			}
			return ci;
		}

		

        /// <summary>
        /// Passes the directory, direction flag, circular number and line-ending flag to
        /// _ExportMDBForGE75, with null for its second and third arguments and true for the fifth.
        /// </summary>
        public override void GenerateFilesForGE75(String dir, bool toBackward, int circ, bool unixStyle)
        {
			
			this._ExportMDBForGE75(dir, null, null, toBackward, true , circ, unixStyle);
        }

		/// <summary>
		/// Starts from the BRIFIC number reported by an IngresDataProvider on the Brasilia host and
		/// raises it to the highest local LF/MF publication number; for example, 2950 and 2952 give
		/// 2952.
		/// </summary>
		public override int GetBRIFICNumberBestGuessForGE75()
		{
			int summary = new IngresDataProvider(DBHost.HostType.HOST_BRASILIA).GetBRIFICNumber();

			try
			{
				// Any failure of this local query is swallowed, so the result falls back to the
				// remote number alone.
				int mineWhichIAmResponsibleForPublishing = m_dataRetriever.GetScalar(
					"select max(pub_no) from " + m_sqlQuery.m_lfmf_pub_hist
				);
				summary = Math.Max(mineWhichIAmResponsibleForPublishing, summary);
			}
			catch
			{
			}


			return summary;
		}


	}
}
