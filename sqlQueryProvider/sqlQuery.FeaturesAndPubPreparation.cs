/*
 * Builds SQL text for broadcasting plan lookups, detail screens, coordination statistics and
 * publication preparation, using table names held in fields such as m_rrc_fmtv_terra and
 * m_pub_queue. Most methods only concatenate fragments and return a string or a list of strings;
 * none of them runs a query. The digital features builder opens one parenthesis for each join it
 * will add, so that the nested-join text closes up. On Ingres it joins session tables named
 * specsec_*, which the companion drop list removes. Quoted text parameters go through
 * EscapeSqlText, while caller-supplied field lists and filters are inserted as given.
 */
using System;
using System.Collections.Generic;

namespace sqlQueryProvider
{
	public partial class sqlQuery
	{
		#region ======================== retrieveQueryDigitalFeatures =========================
		/// <summary>
		/// Lists the DROP statements for the session tables that retrieveQueryDigitalFeatures joins
		/// on Ingres, and applies the same include and exclude tests so the two stay in step. It
		/// throws ApplicationException when an exclude filter is given without an include filter. A
		/// filter that is null or only whitespace counts as absent. The field, filter and table
		/// flags are accepted but not read here.
		/// </summary>
		public List<string> retrieveQueryDigitalFeaturesTmpTableDrop(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude, bool hasPlanRemarksTable, bool hasAuxShapeTable)
		{
			List<string> lstSql = new List<string>();

			// Records that the include table is in the list, so the exclude branch can require it.
			bool specSecFilterIncludeExists = false;

			if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
			{
				lstSql.Add("drop table session.specsec_include");
				specSecFilterIncludeExists = true;
			}

			if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
			{
				if (specSecFilterIncludeExists == false)
				{
					throw new ApplicationException(" impossible ");
				}
				// An exclude filter creates two drops: the exclude table and the combined
				// include-minus-exclude table.
				lstSql.Add("drop table session.specsec_exclude");
				lstSql.Add("drop table session.specsec_include_exclude");
			}

			return lstSql;
		}

		/// <summary>
		/// Builds "SELECT fields FROM ((..(terra t JOIN ...) JOIN ...) filter", in which every join
		/// clause ends in ")". innerDepth counts those closing parentheses so the same number of
		/// "(" can be put in front. Example: with plan remarks, an include filter and an aux shape
		/// table whose filter mentions lat_rdn, the count is 2 + 1 + 1 = 4, so the query begins
		/// "FROM ((((". The caller's _filter supplies the WHERE text and is appended last. A null
		/// _filter throws at LastIndexOf.
		/// </summary>
		public string retrieveQueryDigitalFeatures(string _fields, string _filter, string specSecFilterInclude, string specSecFilterExclude, bool hasPlanRemarksTable, bool hasAuxShapeTable)
		{
			string query_select = "";
			string query_join_include_exclude = "";

			// The two plan-remarks LEFT JOINs each end in ")", so they account for two of the
			// opening parentheses.
			int innerDepth = hasPlanRemarksTable ? 2 : 0;
			// Only the sign of this index is used: anything other than -1 means the filter refers
			// to lat_rdn, and that is what brings in the contour shape join.
			int contourDepth = _filter.LastIndexOf("lat_rdn");

			bool specSecFilterIncludeExists = false;

			if (specSecFilterInclude != null && specSecFilterInclude.Trim().Length > 0)
			{
				specSecFilterIncludeExists = true;
				if (m_isIngres)
				{
					// On Ingres the terrakeys matching the include filter come from a session
					// table. Otherwise they come from an inline DISTINCT subquery on the
					// publication history table.
					query_join_include_exclude = " INNER JOIN session.specsec_include  as h ON  t.terrakey = h.terrakey) ";
				}
				else
				{
					query_join_include_exclude = " INNER JOIN (SELECT DISTINCT terrakey FROM " + m_fmtv_pub_hist + " h WHERE " + specSecFilterInclude + ")  as h ON  t.terrakey = h.terrakey) ";
				}
				// Exactly one include or exclude join is emitted, so one parenthesis covers both
				// cases. The exclude branch below overwrites the join text and does not increment
				// again.
				innerDepth++;
			}

			if (specSecFilterExclude != null && specSecFilterExclude.Trim().Length > 0)
			{
				if (specSecFilterIncludeExists == false)
				{
					// An exclude filter is only meaningful as a subtraction from an include set.
					// Without the include set this throws instead of producing a query.
					throw new ApplicationException(" impossible ");
				}

				if (m_isIngres)
				{
					query_join_include_exclude = " INNER JOIN session.specsec_include_exclude as h ON  t.terrakey = h.terrakey1)  ";
				}
				else
				{
					// Each filter is written against alias "h". Renaming the prefixes lets one
					// filter run in the h1 subquery and the other in the h2 subquery.
					string filterInclude = specSecFilterInclude.Replace("h.", "h1.");
					string filterExclude = specSecFilterExclude.Replace("h.", "h2.");

					// Anti-join: it keeps the include-filter terrakeys that have no LEFT JOIN
					// match in the exclude-filter set, which is the "terrakey2 IS NULL" test. For
					// example, include keys {1,2,3} and exclude keys {2} leave {1,3}. The result
					// column is terrakey1, which is why the ON clause differs from the
					// include-only join.
					query_join_include_exclude = " INNER JOIN (SELECT terrakey1 FROM (SELECT DISTINCT terrakey as terrakey1 FROM " + m_fmtv_pub_hist + " h1 WHERE " + filterInclude + ") as hh1 LEFT JOIN (SELECT DISTINCT terrakey as terrakey2 FROM " + m_fmtv_pub_hist + " h2 WHERE " + filterExclude + ") hh2 ON  hh1.terrakey1 = hh2.terrakey2 WHERE terrakey2  IS NULL )  as h ON  t.terrakey = h.terrakey1)  ";
				}
			}

			if (hasAuxShapeTable && contourDepth > -1)
			{
				innerDepth++;
				// The contour shape join is held in query_select and placed right after the base
				// tables, before the include or exclude join. The parenthesis count does not
				// depend on this order.
				query_select = " LEFT JOIN " + m_rrc_contour_shape + " AS w ON  t.terrakey = w.terrakey) ";
			}

			string intersection = m_rrc_fmtv_terra + " t  ";

			if (hasPlanRemarksTable)
			{
				intersection = intersection + " LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey ) LEFT JOIN  " + m_rrc_rrc_rmks + " AS z ON t.terrakey = z.terrakey )";
			}

			string query_from = "";
			string query_depth = "";
			for (int i = 0; i < innerDepth; i++)
			{
				query_depth += "(";
			}
			// The parentheses go after FROM and before the base table, so each following ")"
			// closes one join level.
			query_from = "SELECT " + _fields + " FROM " + query_depth + intersection;
			query_from += query_select;
			// The join text is appended only when an include filter was given, since an exclude
			// join is never built without one.
			if (specSecFilterIncludeExists)
			{
				query_from += query_join_include_exclude;
			}

			query_from += _filter;

			if (DoesWeHaveExtraFilter)
			{
				// Replaces only the leading "SELECT" with "SELECT distinct". The rest of the
				// string is kept from character 6 onward, so the space that follows SELECT is
				// kept.
				query_from = "SELECT distinct" + query_from.Substring("SELECT".Length);
			}

			return query_from;
		}

		/// <summary>
		/// Selects assignment columns from the digital plan table. The caller's filter is appended
		/// right after the table alias, so it must begin with its own WHERE or JOIN text.
		/// </summary>
		public string retrieveQueryDigitalAssignFeatures(string filter)
		{
			string query =
				"SELECT t.terrakey, t.notice_typ, t.adm, t.ctry, t.adm_ref_id,   t.freq_block,t.tv_chan,t.freq_assgn, t.erp_h_dbw, t.erp_v_dbw,   t.long_deg, t.long_ew, t.long_min, t.long_sec,  t.lat_deg, t.lat_ns, t.lat_min, t.lat_sec, t.site_name FROM " + m_rrc_fmtv_terra + " t  ";

			query += filter;

			return query;

		}

		public string retrieveQueryDigitalAllotFeatures(string filter)
		{
			// Joins the allotment table to add allot_name. Terra rows with no allotment still
			// appear, with a null name.
			string query = "SELECT t.terrakey, t.notice_typ, t.adm, t.ctry, t.adm_ref_id,  t.freq_block, t.tv_chan, t.freq_assgn, g.allot_name FROM " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey ";
			query += filter;

			return query;

		}
		#endregion ==================================================================================

		#region ============================= AnalogSFDetails =====================================
		/// <summary>
		/// Fetches every analog station column for one terrakey. The integer is concatenated
		/// directly, so no quoting is involved. Some columns, such as freq_stabl and color, are
		/// listed twice.
		/// </summary>
		public string retrieveQueryAnalogDetails(int terrakey)
		{
			return "SELECT t.fragment, t.adm, t.ctry, t.adm_ref_id, t.notice_typ, t.call_sign, t.stn_id, t.assgn_id, t.site_name, t.long_deg, t.long_min, t.long_sec, t.long_ew, t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns, t.hgt_agl, t.freq_assgn, t.freq_stabl, t.tran_sys, t.color, t.polar, t.erp_h_dbw, t.erp_v_dbw, t.oset_v_12, t.oset_v_khz, t.pwr_ratio, t.oset_s_khz, t.ant_dir, t.site_alt, t.eff_hgtmax, t.op_agcy, t.addr_code, t.d_inuse, t.d_expiry, t.freq_stabl, t.color, t.mod_type, t.oset_v_khz, t.oset_v_12, t.oset_s_khz, t.oset_s_12, t.pwr_ratio, t.tv_chan, t.stn_cls, t.emi_cls FROM " + m_fmtv_terra + " t WHERE  t.terrakey = " + terrakey;
		}

		public string retrieveQueryAnalogDetailsAntHeight(int terrakey)
		{
			// Antenna effective height for each azimuth of one station.
			return "SELECT t.azm, t.eff_hgt FROM " + m_fmtv_ant_hgt + " t WHERE  t.terrakey = " + terrakey;
		}

		public string retrieveAuthorizedUsersForWebUpdate()
		{
			// Reads the Windows user ids together with their update rights flag. The statement has
			// no filter or parameter.
			return "select  windows_userid, update_rights from aux_windows_authentication_users";
		}

		public string retrieveTerRaKeyAndNoticeTypeFromAdmRefID(string adm_ref_id)
		{
			// The adm_ref_id is quoted after EscapeSqlText doubles any apostrophes, so for example
			// O'Neil becomes 'O''Neil'.
			return "select terrakey,notice_typ from " + m_fmtv_terra + " where adm_ref_id = '" + EscapeSqlText(adm_ref_id) + "'";
		}
		public string retrieveQueryAnalogDetailsAntDialog(int terrakey, string polar)
		{
			// Antenna diagram attenuation for one polarisation, ordered by azimuth so that callers
			// receive the pattern in angular order.
			return "SELECT t.azm, t.attn FROM " + m_fmtv_ant_diag + " t WHERE  t.terrakey = " + terrakey + " AND t.polar = '" + EscapeSqlText(polar) + "' ORDER BY t.azm ";
		}

		public string retrieveQueryAnalogDetailsCoord(int terrakey)
		{
			// isOS switches the source table from the broadcasting coordination table to the fixed
			// or mobile one. Both tables must have the columns listed below.
			string focus = (isOS) ? m_fxm_coord : m_fmtv_coord;
			return "SELECT t.adm, t.coord_prov, t.coord_st, t.src_status, t.d_coord_st, t.decl_affct FROM " + focus + " t WHERE  t.terrakey = " + terrakey;
		}

		public string retrieveFdg(int terrakey)
		{
			// As in the coordination query, isOS picks the fixed or mobile findings table instead
			// of the plan findings table.
			string focus = (isOS) ? m_fxm_fdg : m_rrc_fmtv_fdg;

			return " SELECT   t.fdg_type, t.fdg_status, t.is_favorbl, t.d_updated, t.src_fdg  FROM " + focus + " t WHERE t.terrakey = " + terrakey;
		}


		#endregion ==================================================================================

		#region ============================= DigitalSFDetails =====================================

		public string retrieveAllotWithSameSubAreasAsContour(int contourkey)
		{

			// Walks terra, then allotment, then sub area, then contour, using nested LEFT JOINs.
			// The WHERE on y.contourkey removes the rows that the LEFT JOINs left null, so only
			// allotments sharing a sub area with this contour remain. Suppressed entries are
			// excluded.
			string query =
				"SELECT t.terrakey, t.notice_typ, t.adm, t.ctry, t.adm_ref_id,  t.freq_block, t.tv_chan, g.allot_name FROM (((" + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey )LEFT JOIN " + m_rrc_sub_area + " AS y ON y.allotkey = g.allotkey )LEFT JOIN " + m_rrc_contour + " AS w ON w.contourkey = y.contourkey) WHERE y.contourkey = " + contourkey + " AND t.intent <> 'SUPPRESS' ";
			return query;

		}


		public string retrieveAllotWithSameSubAreasAsBorder(string geo_area)
		{

			// Matches allotments on an exact geo_area value. The value is escaped before quoting,
			// and suppressed entries are excluded.
			string query =
				"SELECT t.terrakey, t.notice_typ, t.adm, t.ctry, t.adm_ref_id,  t.freq_block, t.tv_chan, g.allot_name FROM (" + m_rrc_fmtv_terra + " t   LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey )WHERE g.geo_area = '" + EscapeSqlText(geo_area) + "' AND t.intent <> 'SUPPRESS' ";
			return query;

		}


		/// <summary>
		/// category selects the table and columns: 1 gives the digital plan with a frequency range,
		/// 2 the analog table, and 3 the fixed or mobile table. Any other value leaves select and
		/// from empty, which yields "SELECT FROM WHERE ...". adm and adm_ref_id are matched
		/// together, both escaped.
		/// </summary>
		public string retrieveTerrakeyFromAdmRefId(string adm_ref_id, string adm, int category)
		{
			string sql = "";
			string select = "";
			string from = "";

			if (category == 1)
			{
				from = m_rrc_fmtv_terra + " t ";
				select = " t.terrakey, t.adm, t.ctry, t.freq_min, t.freq_max";
			}
			else if (category == 2)
			{
				from = m_fmtv_terra + " t ";
				select = " t.terrakey, t.adm, t.ctry, t.freq_assgn ";
			}
			else if (category == 3)
			{
				from = m_fxm_terra + " t ";
				select = " t.terrakey, t.adm, t.freq_assgn ";
			}

			sql = "SELECT  " + select + " FROM " + from + " WHERE t.adm = '" + EscapeSqlText(adm) + "' AND t.adm_ref_id = '" + EscapeSqlText(adm_ref_id) + "'";


			return sql;
		}

		public string retrieveAllTerrakeysFromSFNId(string sfn_id, string adm)
		{
			// Lists every non-suppressed digital entry in one SFN for one administration. Both
			// strings are escaped.
			string sql = "SELECT  t.terrakey FROM " + m_rrc_fmtv_terra + " t WHERE t.sfn_id = '" + EscapeSqlText(sfn_id) + "'  AND t.adm = '" + EscapeSqlText(adm) + "' AND t.intent <> 'SUPPRESS' ";

			return sql;
		}
		#endregion ================================================================================

		#region ======================= DigitalPlanManagement =====================================

		public string GetCountDigitalPlanEntryQuery(string adm, string adm_ref_id)
		{
			// Counts recorded, non-notice GE06D entries for one adm and adm_ref_id pair. A count
			// above zero means the plan already holds that reference.
			string sql = "SELECT count(*) FROM " + m_rrc_fmtv_terra + " WHERE fragment = 'GE06D' AND intent = 'RECORDED' AND is_notice = 'FALSE' AND  adm = '" + EscapeSqlText(adm) + "' AND adm_ref_id = '" + EscapeSqlText(adm_ref_id) + "' ";
			return sql;
		}
		#endregion ================================================================================

		#region ============================ CoordEx =============================================

		public string GetOSDetailsGeo(int Terrakey)
		{
			// The INNER JOIN on geo_key returns nothing for a station that has no geographic
			// record.
			return " SELECT t.assgn_id, t.stn_cls, t.notice_typ, t.freq_assgn,t.freq_min, t.freq_max,g.site_name, g.geo_type, g.geo_key,g.zone_id,g.radius,g.ctry,t.adm FROM " + m_fxm_geo + " g  INNER JOIN " + m_fxm_terra + " t ON t.geo_key = g.geo_key WHERE t.terrakey = " + Terrakey;
		}
		public string GetOSDetailsGeoPrincipal(int Terrakey)
		{
			// The alias "t" here names the geo point table and "p" names the station. The
			// coordinates come from the point rows reached through the station's geo_key.
			return " SELECT   t.long_rdn, t.lat_rdn, t.site_alt FROM ((" + m_fxm_terra + " p LEFT JOIN  " + m_fxm_geo + " AS g ON g.geo_key = p.geo_key)  LEFT JOIN  " + m_fxm_geo_pt + " AS t ON  p.geo_key =t.geo_key ) WHERE  p.terrakey = " + Terrakey;
		}
		public string GetOSDetailsServiceType(int Terrakey)
		{
			return " SELECT t.system_type FROM " + m_fxm_service_type + " t WHERE  t.terrakey = " + Terrakey;
		}
		public string GetOSAntennas(int Terrakey)
		{
			return " SELECT t.ant_key, t.pwr_ant, t.pwr_dbw, t.gain_max,t.hgt_agl,t.polar,t.tx_rx FROM " + m_fxm_ant + " t WHERE  t.terrakey = " + Terrakey;
		}

		public string GetOSDetailsTxGeoPoints(int Terrakey)
		{
			// Geographic areas and their points for the transmit side of one station. The subquery
			// gathers the geo_keys of its transmitter rows, and the LEFT JOIN keeps an area that
			// has no points with null coordinates.
			string query = "SELECT g.geo_key,g.geo_type,g.zone_id,g.radius, p.long_rdn, p.lat_rdn  FROM " + m_fxm_geo + " AS g LEFT JOIN " + m_fxm_geo_pt + " AS p ON g.geo_key = p.geo_key  where g.geo_key in  ( select tx.geo_key FROM " + m_fxm_terra + " t, " + m_fxm_tx + " tx  where t.terrakey = tx.terrakey  and t.terrakey = " + Terrakey + ")";
			return query;
 		}
		public string GetOSDetailsRxGeoPoints(int Terrakey)
		{
			// Same shape as the transmit query, but the geo_keys come from the receive table.
			string query = "SELECT g.geo_key,g.geo_type,g.zone_id,g.radius, p.long_rdn, p.lat_rdn  FROM " + m_fxm_geo + " AS g LEFT JOIN " + m_fxm_geo_pt + " AS p ON g.geo_key = p.geo_key  where g.geo_key in  ( select tx.geo_key FROM " + m_fxm_terra + " t, " + m_fxm_rx + " tx  where t.terrakey = tx.terrakey  and t.terrakey = " + Terrakey + ")";
			return query;
		}

		//-- Statistic queries
		public string GetAffectedAdmsStats(int specSec)
		{
			// Counts, per administration, the GE84 stations published in part A of the given
			// special section that still have 'COORD REQUIRED'. The inner GROUP BY adm, terrakey
			// collapses duplicate coordination rows, so each station is counted once per
			// administration.
			return "SELECT " + m_rrc_coord + ".adm, count(*) FROM (SELECT " + m_rrc_coord + ".adm, " + m_rrc_coord + ".terrakey FROM " + m_rrc_coord + " INNER JOIN (SELECT " + m_rrc_fmtv_terra + ".terrakey FROM " + m_rrc_fmtv_terra + " INNER JOIN " + m_fmtv_pub_hist + " ON " + m_rrc_fmtv_terra + ".terrakey = " + m_fmtv_pub_hist + ".terrakey WHERE (" + m_rrc_fmtv_terra + ".fragment= 'GE84') AND (" + m_fmtv_pub_hist + ".pub_no=" + specSec + ") AND (" + m_fmtv_pub_hist + ".pub_prefix= 'GE84') AND (" + m_fmtv_pub_hist + ".pub_part = 'A'))AS a ON " + m_rrc_coord + ".terrakey = a.terrakey WHERE (" + m_rrc_coord + ".coord_st = 'COORD REQUIRED') GROUP BY " + m_rrc_coord + ".adm, " + m_rrc_coord + ".terrakey) GROUP BY " + m_rrc_coord + ".adm ORDER BY " + m_rrc_coord + ".adm";

		}

		#endregion ===============================================================================

		#region ============================ PubPreparation ======================================
		//INIT PUB
		public List<string> GetDigitalPlanCandidatesForInitPub(string fields, string REMARK_FOR_PART_A_NO_COORD_EXAM)
		{
			// Returns three queries, A, B and C. Each selects notified, not yet public INIT PUB
			// GE06D entries that are not already in the publication queue.
			List<string> lstSql = new List<string>();
			// An extra "(" is needed only while the query has a third join. Query C drops both
			// this parenthesis and the join.
			string logicalOperator = "(";

			string sqlSelect = "SELECT " + fields + " FROM (( ";
			string sqlFrom = m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey ) ";

			string sqlInnerJoinStatus = "INNER JOIN " + m_fmtv_status + " AS s ON t.terrakey = s.terrakey ) " ;
			string sqlLeftJoinQueue = "LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			// "q.terrakey IS NULL" combined with the LEFT JOIN on the queue is an anti-join:
			// entries already queued for publication are skipped.
			string sqlWhere = " WHERE q.terrakey IS NULL AND "
							   + " t.is_public = 'FALSE' "
							   + "AND t.is_notice = 'TRUE' AND t.stage = 'INIT PUB' "
							   + "AND t.fragment = 'GE06D' AND ";

			// Query A takes additions and major modifications whose COORDEX status is OK.
			string sqlCondition = " (t.intent = 'ADD' OR (t.intent = 'MODIFY' "
								+ "AND t.mod_type = 'MAJOR')) "
								+ "AND s.status_typ = 'COORDEX' AND s.status ='OK'";

			//A. publish
			//.wp reception date = OK OR
			//.modification date + COORD req = OK
			lstSql.Add(sqlSelect + logicalOperator + sqlFrom + sqlInnerJoinStatus + sqlLeftJoinQueue + sqlWhere + sqlCondition);


			//B. publish
			//modification date + no COORD req / No coord exam required
			sqlInnerJoinStatus = "INNER JOIN " + m_fmtv_rmks + " AS r ON t.terrakey = r.terrakey ) ";

			// Query B takes major modifications whose process remark equals the caller's text
			// exactly. The remark table join replaces the status join in the same slot, so the
			// parentheses still balance.
			sqlCondition = " t.intent = 'MODIFY' "
						+ "AND t.mod_type = 'MAJOR' "
						+ "AND r.rmk_text = '" + EscapeSqlText(REMARK_FOR_PART_A_NO_COORD_EXAM) + "' "
						+ "AND r.rmk_type = 'GE06Process' ";

			lstSql.Add(sqlSelect + logicalOperator + sqlFrom + sqlInnerJoinStatus + sqlLeftJoinQueue + sqlWhere + sqlCondition);


			//C. publish
			//suppress = supprimé - Exclude from CoordEx
			logicalOperator = "";
			// With no third join, the FROM has two opening parentheses, "FROM ((" plus nothing,
			// matching the two closes of the allotment and queue joins.
			sqlInnerJoinStatus = "";

			// Query C takes suppressions and withdrawals with no status or remark condition.
			sqlCondition = " (t.intent = 'SUPPRESS' or t.intent = 'WITHDRAW') ";

			lstSql.Add(sqlSelect + logicalOperator + sqlFrom + sqlInnerJoinStatus + sqlLeftJoinQueue + sqlWhere + sqlCondition);
			return lstSql;
		}


		/// <summary>
		/// Analog counterpart of the digital init-pub query: GE06A, no allotment join, and only
		/// queries A and C. Here sqlSelect opens one parenthesis and logicalOperator another,
		/// matching the status and queue joins.
		/// </summary>
		public List<string> GetAnalogPlanCandidatesForInitPub(string fields)
		{
			List<string> lstSql = new List<string>();
			string logicalOperator = "(";

			string sqlSelect = "SELECT " + fields + " FROM ( ";
			string sqlFrom = m_rrc_fmtv_terra + " t ";

			string sqlInnerJoinStatus = "INNER JOIN " + m_fmtv_status + " AS s ON t.terrakey = s.terrakey ) ";
			string sqlLeftJoinQueue = "LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";
			string sqlWhere = " WHERE q.terrakey IS NULL AND "
							   + " t.is_public = 'FALSE' "
							   + "AND t.is_notice = 'TRUE' AND t.stage = 'INIT PUB' "
							   + "AND t.fragment = 'GE06A' AND ";

			string sqlCondition = " (t.intent = 'ADD' OR (t.intent = 'MODIFY' "
								+ "AND t.mod_type = 'MAJOR')) "
								+ "AND s.status_typ = 'COORDEX' AND s.status ='OK'";

			//A. publish
			//.wp reception date = OK OR
			//.modification date + COORD req = OK
			lstSql.Add(sqlSelect + logicalOperator + sqlFrom + sqlInnerJoinStatus + sqlLeftJoinQueue + sqlWhere + sqlCondition);

			//C. publish
			//suppress = supprimé - Exclude from CoordEx
			logicalOperator = "";
			// Without the status join, only the parenthesis in sqlSelect remains, and the queue
			// join closes it.
			sqlInnerJoinStatus = "";

			sqlCondition = " (t.intent = 'SUPPRESS' or t.intent = 'WITHDRAW') ";

			lstSql.Add(sqlSelect + logicalOperator + sqlFrom + sqlInnerJoinStatus + sqlLeftJoinQueue + sqlWhere + sqlCondition);
			return lstSql;
		}




		//FINAL PUB

		public string GetDigitalPlanCandidatesForFinalPubFastTrack(string fields)
		{
			//Fast track: ADD and MODIFY with a process remark
			string sqlSelect = "SELECT " + fields;
			// The INNER JOIN on remarks together with rmk_type 'GE06Process' limits this to
			// entries that carry a process remark. An entry with several such remarks appears once
			// per remark.
			string sqlFrom = " FROM ((( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey ) INNER JOIN " + m_rrc_fmtv_rmks + " AS r ON t.terrakey = r.terrakey ) LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			string sqlWhere = " WHERE q.terrakey IS NULL AND r.rmk_type = 'GE06Process' "
								 + "AND t.is_public = 'FALSE' "
								 + "AND t.is_notice = 'TRUE' "
								 + "AND t.stage = 'FINAL PUB' AND "
								 + " (t.intent = 'ADD' OR t.intent = 'MODIFY') "
								 + " AND t.fragment = 'GE06D' ";
			// Unlike the init-pub lists, this selects GE06D entries with is_public 'FALSE' at
			// FINAL PUB stage.
			return sqlSelect + sqlFrom + sqlWhere;
		}

		public string GetDigitalPlanCandidatesForFinalPubSuppress(string fields)
		{
			//Slow track: SUPPRESS
			string sqlSelect = "SELECT " + fields;
			// Selects unqueued, not yet public suppressions at FINAL PUB stage. Only the allotment
			// and queue joins are used.
			string sqlFrom = " FROM (( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey ) LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			string sqlWhere = " WHERE q.terrakey IS NULL "
				+ "AND t.is_public = 'FALSE' "
				+ "AND t.is_notice = 'TRUE' "
				+ "AND t.stage = 'FINAL PUB' AND "
				+ " t.intent = 'SUPPRESS' "
				+ "AND t.fragment = 'GE06D' ";
			return sqlSelect + sqlFrom + sqlWhere;
		}

		public string GetAnalogPlanCandidatesForFinalPubSuppress(string fields)
		{
			//Slow track: SUPPRESS
			string sqlSelect = "SELECT " + fields;
			// Analog suppression query. It has a single queue join and therefore a single
			// parenthesis.
			string sqlFrom = " FROM ( " + m_rrc_fmtv_terra + " t  LEFT JOIN "
				+ m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			string sqlWhere = " WHERE q.terrakey IS NULL "
				+ "AND t.is_public = 'FALSE' "
				+ "AND t.is_notice = 'TRUE' "
				+ "AND t.stage = 'FINAL PUB' AND "
				+ " t.intent = 'SUPPRESS' "
				+ "AND t.fragment = 'GE06A' ";
			return sqlSelect + sqlFrom + sqlWhere;
		}


		public string GetDigitalPlanCandidatesForFinalPubSlowTrack(string fields)
		{
			//Slow track: ADD and MODIFY MAJOR
			string sqlSelect = "SELECT " + fields;
			// Joins the status table so that the WHERE clause below can require an OK COORDCHK
			// status.
			string sqlFrom = " FROM ((( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey ) INNER JOIN " + m_fmtv_status + " AS s ON t.terrakey = s.terrakey ) LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			//Final pub publish
			//status.status_typ = 'COORDCHK' AND s.status ='OK
			//plan.is_public = 'TRUE'
			//seulement pour ADD ou MODIFY
			string sqlWhere = " WHERE q.terrakey IS NULL"
								+ " AND s.status_typ = 'COORDCHK' AND s.status = 'OK'"
								+ " AND t.is_public = 'TRUE'"
								+ " AND t.is_notice = 'TRUE'"
								+ " AND t.stage = 'FINAL PUB' AND "
								+ " (t.intent = 'ADD' OR t.intent = 'MODIFY') "
								+ " AND t.fragment = 'GE06D' ";

			// Unlike the fast track, this requires is_public 'TRUE', so it selects entries that
			// are already public and have passed the coordination check.
			return sqlSelect + sqlFrom + sqlWhere;
		}

		public string GetAnalogPlanCandidatesForFinalPubSlowTrack(string fields)
		{
			//Slow track: ADD and MODIFY MAJOR
			string sqlSelect = "SELECT " + fields;
			// Analog slow track, with the same conditions on GE06A and without the allotment join.
			string sqlFrom = " FROM (( " + m_rrc_fmtv_terra + " t  INNER JOIN "
			+ m_fmtv_status + " AS s ON t.terrakey = s.terrakey ) LEFT JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			//Final pub 
			//status.status_typ = 'COORDCHK' AND s.status ='OK
			//plan.is_public = 'TRUE'
			//seulement pour ADD ou MODIFY
			string sqlWhere = " WHERE q.terrakey IS NULL"
								+ " AND s.status_typ = 'COORDCHK' AND s.status = 'OK'"
								+ " AND t.is_public = 'TRUE'"
								+ " AND t.is_notice = 'TRUE'"
								+ " AND t.stage = 'FINAL PUB' AND "
								+ " (t.intent = 'ADD' OR t.intent = 'MODIFY') "
								+ " AND t.fragment = 'GE06A' ";

			return sqlSelect + sqlFrom + sqlWhere;
		}

		/// <summary>
		/// Lists the digital entries already in the publication queue. isFinal must be null or a
		/// boxed bool. null applies no part filter, true keeps parts B1 and C1, and false keeps
		/// part A1. Any other type fails at the cast.
		/// </summary>
		public string GetDigitalPlanSelectedForPub(string fields, object isFinal)
		{

			string sqlSelect = "SELECT " + fields;
			// The INNER JOIN on the queue keeps only queued terrakeys. This query has no fragment
			// condition.
			string sqlFrom = " FROM (( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey )INNER JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) ";

			if (isFinal != null)
			{
				string sqlWhere = " WHERE ";
				if ((bool)isFinal == true)
				{
					sqlWhere += " (q.pub_part = 'B1' OR q.pub_part = 'C1') ";
				}
				else
				{
					sqlWhere += " q.pub_part = 'A1' ";
				}
				// The WHERE clause is added only when a part filter applies, because the base text
				// has none.
				return sqlSelect + sqlFrom + sqlWhere;
			}
			return sqlSelect + sqlFrom;
		}

		public string GetDigitalPlanPublishedDoc(string fields, int specSec)
		{

			string sqlSelect = "SELECT " + fields;
			string sqlFrom = " FROM (( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey )INNER JOIN " + m_fmtv_pub_hist + " AS q ON t.terrakey = q.terrakey) ";
			// Selects what the history records as published under GE06 with the given section
			// number.
			string sqlWhere = " WHERE q.pub_prefix = 'GE06' AND q.pub_no = " + specSec;
			return sqlSelect + sqlFrom + sqlWhere;
		}


		/// <summary>
		/// Same rules as the digital version, using parts A2, B2 and C2. The fragment condition is
		/// already part of the FROM text, so the part filter is joined on with AND.
		/// </summary>
		public string GetAnalogPlanSelectedForPub(string fields, object isFinal)
		{

			string sqlSelect = "SELECT " + fields;
			string sqlFrom = " FROM ( " + m_fmtv_terra + " t  INNER JOIN "
				+ m_pub_queue + " AS q ON t.terrakey = q.terrakey) WHERE t.fragment = 'GE06A' ";

			if (isFinal != null)
			{
				string sqlWhere = " AND ";
				if ((bool)isFinal == true)
				{
					sqlWhere += " (q.pub_part = 'B2' OR q.pub_part = 'C2') ";
				}
				else
				{
					sqlWhere += " (q.pub_part = 'A2') ";
				}
				return sqlSelect + sqlFrom + sqlWhere;
			}
			return sqlSelect + sqlFrom;
		}

		public string GetAnalogPlanPublishedDoc(string fields, int specSec)
		{

			string sqlSelect = "SELECT " + fields;
			// Reads the analog table joined to the publication history, aliased q like the queue
			// in other methods.
			string sqlFrom = " FROM ( " + m_fmtv_terra + " t  INNER JOIN "
				+ m_fmtv_pub_hist + " AS q ON t.terrakey = q.terrakey) ";
			string sqlWhere = " WHERE q.pub_prefix = 'GE06' AND q.pub_no = " + specSec;
			return sqlSelect + sqlFrom + sqlWhere;
		}




		public string GetDigitalPlanSelectedForPubHavingRmks(string fields, object isFinal)
		{

			string sqlSelect = "SELECT " + fields;
			// Queued digital entries that also carry one of three listed process remarks. The part
			// filter follows the same null, true and false rule as GetDigitalPlanSelectedForPub.
			string sqlFrom = " FROM ((( " + m_rrc_fmtv_terra + " t  LEFT JOIN  " + m_rrc_allotment
				+ " AS g ON t.terrakey = g.terrakey )INNER JOIN " + m_pub_queue + " AS q ON t.terrakey = q.terrakey) INNER JOIN " + m_rrc_fmtv_rmks + " AS r ON t.terrakey = r.terrakey ) ";

			//Modif Minor = 4.1.2.4b
			//Add? = 4.1.5.3
			//Add? = 4.1.5.3 (40d)
			string sqlWhere = " WHERE r.rmk_type = 'GE06Process' AND (r.rmk_text = '4.1.2.4b' OR r.rmk_text = '4.1.5.3' OR r.rmk_text = '4.1.5.3 (40d)') ";
			// A null isFinal keeps every queued part.
			if (isFinal != null)
			{
				if ((bool)isFinal == true)
				{
					sqlWhere += " AND (q.pub_part = 'B1' OR q.pub_part = 'C1') ";
				}
				else
				{
					sqlWhere += " AND q.pub_part = 'A1' ";
				}

			}
			return sqlSelect + sqlFrom + sqlWhere;
		}

		public string GetAnalogPlanSelectedForPubHavingRmks(string fields, object isFinal)
		{

			string sqlSelect = "SELECT " + fields;
			// Analog version of the remark-filtered queue query, using the analog remarks table
			// and parts A2, B2 and C2.
			string sqlFrom = " FROM (( " + m_fmtv_terra + " t  INNER JOIN "
				+ m_pub_queue + " AS q ON t.terrakey = q.terrakey) INNER JOIN " + m_fmtv_rmks + " AS r ON t.terrakey = r.terrakey ) ";

			string sqlWhere = " WHERE t.fragment = 'GE06A' AND r.rmk_type = 'GE06Process' AND (r.rmk_text = '4.1.2.4b' OR r.rmk_text = '4.1.5.3' OR r.rmk_text = '4.1.5.3 (40d)') ";
			if (isFinal != null)
			{
				if ((bool)isFinal == true)
				{
					sqlWhere += " AND (q.pub_part = 'B2' OR q.pub_part = 'C2') ";
				}
				else
				{
					sqlWhere += " AND (q.pub_part = 'A2') ";
				}

			}
			return sqlSelect + sqlFrom + sqlWhere;
		}


		#endregion ==============================================================================

		#region=============================Backup==============================================

		public string GetPubQueue(string fields, bool isBackup)
		{
			// When isBackup is set, GetBak supplies the name of the queue backup table. Otherwise
			// the live queue is read.
			string sqlfrom = " SELECT " + fields + " FROM " + ((isBackup) ? GetBak(m_pub_queue) : m_pub_queue) + " t ";

			return sqlfrom;
		}

		public string GetPubQueueNoRows(string fields, bool isBackup)
		{
			// "terrakey < 0" is meant to return the column layout without rows, as long as no
			// terrakey is negative.
			string sqlfrom = " SELECT " + fields + " FROM " + ((isBackup) ? GetBak(m_pub_queue) : m_pub_queue) + " t WHERE t.terrakey < 0 ";

			return sqlfrom;
		}



		#endregion ==============================================================================

		/// <summary>
		/// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, for
		/// example it's becomes it''s. A null input is returned as null.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

	}

}
