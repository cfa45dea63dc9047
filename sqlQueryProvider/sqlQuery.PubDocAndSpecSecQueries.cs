/*
 * Builds SQL statement text for the publication queue, special-section publication history,
 * coordination data and coordination examination results, and returns it as strings for other code
 * to run. Most methods join table-name fields of the partial class with caller-supplied field
 * lists and filter clauses, then append EXTRAFILTER when DoesWeHaveExtraFilter is set, so that
 * shared state shapes many of the queries. Families of public wrappers (GE06D, GE06A and GE06L
 * variants) hand fixed tables, prefixes and parts to one private builder. Quoted caller strings
 * such as adm, prefix and ids go through EscapeSqlLiteral, while integers, field lists and filter
 * fragments are concatenated as given.
 */
using System;
using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
	public partial class sqlQuery
	{
        /// <summary>
        /// isFinal acts as a three-way switch: null deletes every row of the queue, true deletes
        /// only B1 and C1 rows, and false deletes only A1 rows. A non-null isFinal must be a boxed
        /// bool, because the cast below throws InvalidCastException for any other type. isBackup
        /// aims the statement at the table name returned by GetBak.
        /// </summary>
        public string RemoveAllFromPubQueue(object isFinal, bool isBackup)
        {
            string sql_ = " DELETE FROM " + (isBackup ? GetBak(m_pub_queue) : m_pub_queue);
            if (isFinal != null)
            {
                // The alias t is added only when a WHERE clause follows, because only the
                // conditions refer to t.pub_part.
                sql_ += " t WHERE ";
                if ((bool)isFinal)
                {
                    // The OR needs no parentheses because it is the whole WHERE clause.
                    sql_ += " t.pub_part = 'B1' OR t.pub_part = 'C1' ";
                }
                else
                {
                    sql_ += " t.pub_part = 'A1' ";
                }
            }
            return sql_;
        }

        /// <summary>
        /// The two branches differ in meaning. The live query returns queued B1 terrakeys whose
        /// terra row has intent ADD. The backup query returns queued B1 terrakeys that have no row
        /// in the backup terra table, using a LEFT JOIN with an IS NULL test as an anti-join.
        /// </summary>
        public string GetAdditionsSelectedForFinalPubTerrakeys(bool isBackup)
        {
            string _sql = "";
            if (isBackup == false)
            {
                _sql = "SELECT t.terrakey FROM " + m_rrc_fmtv_terra + " t INNER JOIN " + m_pub_queue + " q ON t.terrakey = q.terrakey WHERE q.pub_part = 'B1' AND t.intent = 'ADD'";
            }
            else
            {
                _sql = "SELECT q.terrakey FROM " + GetBak(m_pub_queue) + " q LEFT JOIN " + GetBak(m_rrc_fmtv_terra) + " t ON t.terrakey = q.terrakey WHERE q.pub_part = 'B1' AND t.terrakey IS NULL";
            }
            return _sql;
        }

        /// <summary>
        /// Same as the live branch of GetAdditionsSelectedForFinalPubTerrakeys, further restricted
        /// to assgn_code 'C'. It always reads the live tables.
        /// </summary>
        public string GetAdditionsSelectedForFinalPubTerrakeysConverted()
        {
            return "SELECT t.terrakey FROM " + m_rrc_fmtv_terra + " t INNER JOIN " + m_pub_queue + " q ON t.terrakey = q.terrakey WHERE q.pub_part = 'B1' AND t.intent = 'ADD' AND t.assgn_code='C' ";
        }

        /// <summary>
        /// The flag pair chooses the table set in _GetCoordForPubDoc: (true, false) picks the rrc
        /// terra and coord tables.
        /// </summary>
        public string GetDigitalCoordForPubDoc(string fields, string filter)
        {
            return _GetCoordForPubDoc(fields, filter, true, false);
        }

        /// <summary>
        /// (false, true) picks the fmtv terra and coord tables.
        /// </summary>
        public string GetAnalogCoordForPubDoc(string fields, string filter)
        {
            return _GetCoordForPubDoc(fields, filter, false, true);
        }

        /// <summary>
        /// (false, false) falls through to the fxm terra and coord tables.
        /// </summary>
        public string GetOSCoordForPubDoc(string fields, string filter)
        {
            return _GetCoordForPubDoc(fields, filter, false, false);
        }

        /// <summary>
        /// isDigital is tested first, so it wins whatever isAnalog is. filter goes between the join
        /// and EXTRAFILTER and ORDER BY, so it must be a WHERE clause without its own ORDER BY.
        /// Example: GetAnalogCoordForPubDoc("t.adm, c.coord_st", " WHERE t.adm='X'") gives SELECT
        /// t.adm, c.coord_st FROM &lt;m_fmtv_terra&gt; t INNER JOIN &lt;m_fmtv_coord&gt; AS c ON
        /// t.terrakey = c.terrakey WHERE t.adm='X' ORDER BY c.terrakey, c.adm.
        /// </summary>
        private string _GetCoordForPubDoc(string fields, string filter, bool isDigital, bool isAnalog)
        {
            string sql_ = "SELECT " + fields + " FROM " + (isDigital ? m_rrc_fmtv_terra : (isAnalog ? m_fmtv_terra : m_fxm_terra)) + " t  INNER JOIN  " + (isDigital ? m_rrc_coord : ((isAnalog ? m_fmtv_coord : m_fxm_coord))) + " AS c ON t.terrakey = c.terrakey " + filter;
            if (DoesWeHaveExtraFilter)
            {
                sql_ += EXTRAFILTER;
            }
            // Sorting by terrakey and then adm keeps all coordination rows of one notice together.
            sql_ += " ORDER BY c.terrakey, c.adm ";
            return sql_;
        }

        /// <summary>
        /// The comparison pub_no &lt; currentSpecSec is strict, so entries of the current section
        /// are left out. For example, 12 matches pub_no 1 to 11. DISTINCT collapses a terrakey that
        /// appears in several earlier sections into one row.
        /// </summary>
        public string GetPreviouslyPublishedTerrakeys(string prefix, int currentSpecSec)
        {
            string sql_ = " SELECT DISTINCT terrakey FROM " + m_fmtv_pub_hist + " WHERE (pub_prefix = '" + EscapeSqlLiteral(prefix) + "' AND pub_no < " + currentSpecSec + ") ";
            return sql_;
        }

        /// <summary>
        /// The D and A variants share m_fmtv_pub_hist and the prefix "GE06". Only the terra table
        /// in the join differs, and that decides which notices are counted.
        /// </summary>
        public string GetSpecSecGE06DData(int specSec)
        {
            return _GetSpecSecData(m_rrc_fmtv_terra, m_fmtv_pub_hist, "GE06", specSec);
        }
        public string GetSpecSecGE06AData(int specSec)
        {
            return _GetSpecSecData(m_fmtv_terra, m_fmtv_pub_hist, "GE06", specSec);
        }

        public string GetSpecSecGE06LData(int specSec)
        {
            return _GetSpecSecData(m_fxm_terra, m_fxm_pub_hist, "GE06L", specSec);
        }

        /// <summary>
        /// The query returns one row per (adm, pub_part) with its row count. pub_prefix is
        /// concatenated without escaping because the wrappers pass only constants. Only t.adm is
        /// sorted, so the order of parts within one adm is left to the database.
        /// </summary>
        private string _GetSpecSecData(string _fmtv_terra, string _fmtv_pub_hist, string pub_prefix, int specSec)
        {
            string sql_ = " SELECT t.adm, p.pub_part, count(*)  FROM " + _fmtv_terra + " AS t INNER JOIN " + _fmtv_pub_hist + " AS p ON t.terrakey = p.terrakey  WHERE p.pub_prefix = '" + pub_prefix + "' AND p.pub_no = " + specSec + " GROUP BY t.adm, p.pub_part ORDER BY t.adm ";
            return sql_;
        }

        /// <summary>
        /// Looks up the GE06D row of m_fmtv_terra that carries the given adm_ref_id.
        /// </summary>
        public string GetTerrakeyForRelatedTargetPE(string adm_ref_id)
        {
            string _sql = "select terrakey, adm_ref_id from " + m_fmtv_terra + "  where fragment = 'GE06D' and adm_ref_id = '" + EscapeSqlLiteral(adm_ref_id) + "'";
            return _sql;
        }
        /// <summary>
        /// The subquery collects the targets of CONFORM actions recorded for the given terrakey.
        /// The outer query keeps only the targets that are GE06A rows of m_fmtv_terra.
        /// </summary>
        public string GetTerrakeyForRelatedTargetPEGE06A(int terrakey)
        {
            string _sql = "select terrakey, assgn_id, adm_ref_id from " + m_fmtv_terra + "  where fragment = 'GE06A' and terrakey in (select target from " + m_fmtv_target + " where action = 'CONFORM' and terrakey = " + terrakey + ")";
            return _sql;
        }

        /// <summary>
        /// Returns only a WHERE fragment that uses alias t, so the caller must supply the SELECT
        /// and FROM. The fragment excludes the notice itself through terrakey &lt;&gt; and leaves
        /// out withdrawn notices.
        /// </summary>
        public string GetDigitalPlanDataForConformWebDisplayFromSFNid(string sfn_id, int terrakey)
        {
            string _sql = " WHERE t.sfn_id = '" + EscapeSqlLiteral(sfn_id) + "' AND t.terrakey <> " + terrakey + " and t.intent <> 'WITHDRAW'";
            if (DoesWeHaveExtraFilter)
            {
                _sql.Replace("SELECT", "SELECT distinct");
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        /// <summary>
        /// Same fragment as the sfn_id variant, matched on adm_ref_id instead.
        /// </summary>
        public string GetDigitalPlanDataForConformWebDisplayFromAdmRefId(string adm_ref_id, int terrakey)
        {
            string _sql = " WHERE t.adm_ref_id = '" + EscapeSqlLiteral(adm_ref_id) + "' AND t.terrakey <> " + terrakey + " and t.intent <> 'WITHDRAW'";
            if (DoesWeHaveExtraFilter)
            {
                _sql.Replace("SELECT", "SELECT distinct");
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        /// <summary>
        /// Lists the members of an SFN, leaving out SUPPRESS and WITHDRAW intents, ordered by
        /// receipt date d_rcv.
        /// </summary>
        public string GetSFNMembers(string sfn_id)
        {
            string _sql = "select adm_ref_id, notice_typ, intent, stage, d_rcv, assgn_code,plan_entry from " + m_fmtv_terra + "  WHERE  (intent <> 'SUPPRESS' and intent <> 'WITHDRAW') and   sfn_id = '" + EscapeSqlLiteral(sfn_id) + "'";
            if (DoesWeHaveExtraFilter)
            {
                // This query has no alias, so the t. prefixes are removed from EXTRAFILTER to make
                // its columns resolve against the bare table.
                string _extraFilter = EXTRAFILTER.Replace("t.", "");
                _sql += _extraFilter;
            }
            _sql += "order by d_rcv";
            return _sql;
        }

        public string GetSpecSecGE06DTerrakeys(int specSec, string adm, string pub_part)
        {
            return _GetSpecSecTerrakeys(m_rrc_fmtv_terra, m_fmtv_pub_hist, "GE06", specSec, adm, pub_part);
        }
        public string GetSpecSecGE06ATerrakeys(int specSec, string adm, string pub_part)
        {
            return _GetSpecSecTerrakeys(m_fmtv_terra, m_fmtv_pub_hist, "GE06", specSec, adm, pub_part);
        }

        public string GetSpecSecGE06LTerrakeys(int specSec, string adm, string pub_part)
        {
            return _GetSpecSecTerrakeys(m_fxm_terra, m_fxm_pub_hist, "GE06L", specSec, adm, pub_part);
        }

        /// <summary>
        /// adm and pub_part are optional: null drops the condition. An empty string still adds an
        /// equality test against ''. Example: (m_fxm_terra, m_fxm_pub_hist, "GE06L", 5, null, "A")
        /// filters prefix GE06L, pub_no 5 and part A for every adm.
        /// </summary>
        private string _GetSpecSecTerrakeys(string _fmtv_terra, string _fmtv_pub_hist, string pub_prefix, int specSec, string adm, string pub_part)
        {
            string sql_ = " SELECT t.terrakey  FROM " + _fmtv_terra + " AS t INNER JOIN " + _fmtv_pub_hist + " AS p ON t.terrakey = p.terrakey  WHERE p.pub_prefix = '" + pub_prefix + "' AND p.pub_no = " + specSec + " ";
            if (adm != null) sql_ += " AND t.adm = '" + EscapeSqlLiteral(adm) + "' ";
            if (pub_part != null) sql_ += " AND p.pub_part = '" + EscapeSqlLiteral(pub_part) + "' ";
            return sql_;
        }

        /// <summary>
        /// Each variant fixes the part: D uses A1, A uses A2 and L uses A. D and A both read
        /// m_fmtv_coord but join different terra tables.
        /// </summary>
        public string GetSpecSecGE06DAffectingOrAffectedData(int specSec, string affectedAdm, string affectingAdm)
        {
            return _GetSpecSecGE06AffectingOrAffectedData(m_rrc_fmtv_terra, m_fmtv_pub_hist, m_fmtv_coord, "GE06", "A1", specSec, affectedAdm, affectingAdm);
        }

        public string GetSpecSecGE06AAffectingOrAffectedData(int specSec, string affectedAdm, string affectingAdm)
        {
            return _GetSpecSecGE06AffectingOrAffectedData(m_fmtv_terra, m_fmtv_pub_hist, m_fmtv_coord, "GE06", "A2", specSec, affectedAdm, affectingAdm);
        }

        public string GetSpecSecGE06LAffectingOrAffectedData(int specSec, string affectedAdm, string affectingAdm)
        {
            return _GetSpecSecGE06AffectingOrAffectedData(m_fxm_terra, m_fxm_pub_hist, m_fxm_coord, "GE06L", "A", specSec, affectedAdm, affectingAdm);
        }

        /// <summary>
        /// Each result row pairs the affected adm from the coord table with the affecting adm from
        /// the terra table, for one notice and coordination status. Both adm filters are optional.
        /// Within equal adm pairs and terrakey, coord_st is sorted descending.
        /// </summary>
        private string _GetSpecSecGE06AffectingOrAffectedData(string _fmtv_terra, string _fmtv_pub_hist, string _fmtv_coord, string pub_prefix, string pub_part, int specSec, string affectedAdm, string affectingAdm)
        {
            string sql_ = " SELECT c.adm AS affectedAdm, t.adm AS affectingAdm, t.terrakey, c.coord_st  FROM (" + _fmtv_terra + " AS t INNER JOIN " + _fmtv_pub_hist + " AS p ON t.terrakey = p.terrakey)  INNER JOIN " + _fmtv_coord + " AS c ON p.terrakey = c.terrakey  WHERE p.pub_no = " + specSec + " AND p.pub_prefix = '" + pub_prefix + "' AND p.pub_part = '" + pub_part + "' ";
            if (affectedAdm != null) sql_ = sql_ + " AND c.adm = '" + EscapeSqlLiteral(affectedAdm) + "' ";
            if (affectingAdm != null) sql_ = sql_ + " AND t.adm = '" + EscapeSqlLiteral(affectingAdm) + "' ";
            sql_ += " ORDER BY c.adm, t.adm, t.terrakey, c.coord_st DESC ";
            return sql_;
        }

        /// <summary>
        /// m_ge06_notice_group is not aliased here, so the t. prefixes are stripped from
        /// EXTRAFILTER.
        /// </summary>
        public string GetGroupkey(int terrakey)
        {
            string _sql = "SELECT groupkey FROM " + this.m_ge06_notice_group + " WHERE terrakey = " + terrakey;
            if (DoesWeHaveExtraFilter)
            {
                string extraFilter = this.EXTRAFILTER.Replace("t.", "");
                _sql += extraFilter;
            }
            return _sql;
        }

        /// <summary>
        /// The generic fetchers from here on alias their table as t, so field lists, filters and
        /// EXTRAFILTER can all use t. columns. filter goes in verbatim and must carry its own
        /// WHERE.
        /// </summary>
        public string GetNoticesInGroup(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_notice_group + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        /// <summary>
        /// Unlike most of the fetchers around it, this one does not append EXTRAFILTER.
        /// </summary>
        public string GetStata(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_fmtv_status + " t " + filter;
            return _sql;
        }

        public string GetFdg(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_rrc_fmtv_fdg + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetFdgOS(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_fxm_fdg + " t " + filter;
            return _sql;
        }

        /// <summary>
        /// ORDER BY is appended after EXTRAFILTER, so filter must not contain one. HasRmkSeqNo adds
        /// rmk_seq_no as a second sort key within each rmk_type.
        /// </summary>
        public string GetFmtvRemarks(string fields, string filter, bool HasRmkSeqNo)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_rrc_fmtv_rmks + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            _sql += " ORDER BY t.rmk_type " + (HasRmkSeqNo ? ", t.rmk_seq_no " : "");
            return _sql;
        }

        public string GetFdgRef(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_rrc_fmtv_fdg_ref + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetFdgRefOS(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_fxm_fdg_ref + " t " + filter;
            return _sql;
        }

        public string GetRefPt(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_ref_pt + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetGeomContour(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_geom_contour + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        /// <summary>
        /// Points are ordered by contour key and then azimuth, so the points of each contour come
        /// back in azimuth order.
        /// </summary>
        public string GetGeomContourPt(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_geom_contour_pt + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            _sql += " ORDER BY t.geom_contourkey, t.azm ";
            return _sql;
        }

        public string GetFSContour(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_fs_contour + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        /// <summary>
        /// Same azimuth ordering as the geometric contour points, per fs_contourkey.
        /// </summary>
        public string GetFSContourPt(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.ge06_fs_contour_pt + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            _sql += " ORDER BY t.fs_contourkey, t.azm ";
            return _sql;
        }
        /// <summary>
        /// The table name comes from the caller and is used as given, aliased t.
        /// </summary>
        public string GetConcernedOS(string table, string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + table + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetAdmIn1000(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_adm_in_1000 + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetAdmAffectedBroad(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_adm_affected_broad + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }

        public string GetConformityCalcPts(string fields, string filter)
        {
            string _sql = "SELECT " + fields + " FROM " + this.m_ge06_conformity_calc_pt + " t " + filter;
            if (DoesWeHaveExtraFilter)
            {
                _sql += EXTRAFILTER;
            }
            return _sql;
        }


        /// <summary>
        /// Results 1 to 8 each start from the m_ge06_notice_group rows of the terrakey and join
        /// through groupkey. Result sets 3, 4 and 6 go one step further through a contour table to
        /// reach points or affected OS rows. None of them appends EXTRAFILTER.
        /// </summary>
        public string GetCoordExamResults1(int terrakey)
        {
            string _sql = " SELECT t.groupkey, t.lon_dec, t.lat_dec   from " + this.m_ge06_ref_pt + " t  JOIN " + this.m_ge06_notice_group + " z on z.groupkey = t.groupkey  where z. terrakey = " + terrakey;
            return _sql;
        }
        public string GetCoordExamResults2(int terrakey)
        {
            string _sql = " SELECT t.groupkey, t.system_type, t.fs_contourkey, t.tfs,t.rx_ant_hgt  from " + this.m_ge06_fs_contour + " t JOIN " +
                                this.m_ge06_notice_group + " z on z.groupkey = t.groupkey  where z.terrakey = " + terrakey;
            return _sql;
        }
        /// <summary>
        /// The rows come back sorted by contour key and then azimuth, so the points of each
        /// field-strength contour arrive in order.
        /// </summary>
        public string GetCoordExamResults3(int terrakey)
        {
            string _sql = " SELECT t.fs_contourkey, t.azm, t.lon_dec, t.lat_dec, t.fs, t.dist from " + this.ge06_fs_contour_pt +
                                " t JOIN " + this.m_ge06_fs_contour + " as g on g.fs_contourkey = t.fs_contourkey   JOIN " +
                                this.m_ge06_notice_group + " z on z.groupkey = g.groupkey  where z.terrakey = " + terrakey + " order by g.fs_contourkey ASC, azm ASC ";
            return _sql;
        }
        public string GetCoordExamResults4(int terrakey)
        {
            string _sql = " SELECT t.fs_contourkey, t.terrakey_os from " + this.m_ge06_affected_os + " t JOIN " +
                                this.m_ge06_fs_contour + " as g on g.fs_contourkey = t.fs_contourkey   JOIN " + this.m_ge06_notice_group + " z on z.groupkey = g.groupkey  where z.terrakey = " + terrakey;
            return _sql;
        }
        public string GetCoordExamResults5(int terrakey)
        {
            string _sql = " SELECT t.groupkey, t.dist, t.geom_contourkey from " + this.m_ge06_geom_contour + " t JOIN " + this.m_ge06_notice_group + " z on z.groupkey = t.groupkey  where z.terrakey = " + terrakey;
            return _sql;
        }
        public string GetCoordExamResults6(int terrakey)
        {
            string _sql = " SELECT t.geom_contourkey, t.azm, t.lon_dec, t.lat_dec from " + this.m_ge06_geom_contour_pt + " t JOIN " +
                                this.m_ge06_geom_contour + " as g on g.geom_contourkey = t.geom_contourkey   JOIN " + this.m_ge06_notice_group +
                                " z on z.groupkey = g.groupkey  where z.terrakey = " + terrakey + " order by g.geom_contourkey ASC, azm ASC ";
            return _sql;
        }
        public string GetCoordExamResults7(int terrakey)
        {
            string _sql = " SELECT t.groupkey, t.adm  from " + this.m_ge06_adm_in_1000 + " t JOIN " + this.m_ge06_notice_group + " z on z.groupkey = t.groupkey  where z.terrakey = " + terrakey;
            return _sql;
        }
        public string GetCoordExamResults8(int terrakey)
        {
            string _sql = " SELECT t.groupkey, t.adm  from " + this.m_ge06_adm_affected_broad + " t JOIN " + this.m_ge06_notice_group + " z on z.groupkey = t.groupkey  where z.terrakey = " + terrakey;
            return _sql;
        }

        /// <summary>
        /// Joins history to pub on both prefix and number, and pub to circ on circ_no. The inner
        /// joins drop history rows that have no matching pub or circ row. Rows are sorted by
        /// pub_no.
        /// </summary>
        public string GetPubHistWithDate(string fields, int terrakey)
        {
            string _sql = "SELECT " + fields + " FROM " + m_fmtv_pub_hist + " AS t INNER JOIN ( " + m_circ + " AS c INNER JOIN " + m_pub + " AS p ON c.circ_no = p.circ_no) ON (t.pub_prefix = p.pub_prefix) AND (t.pub_no = p.pub_no)  WHERE t.terrakey= " + terrakey + " order by t.pub_no";
            return _sql;
        }

        /// <summary>
        /// Same result as GetPubHistWithDate for the fxm history table, written with comma joins
        /// and WHERE conditions.
        /// </summary>
        public string GetPubHistWithDateOS(string fields, int terrakey)
        {
            string _sql = " SELECT " + fields + " FROM " + this.m_fxm_pub_hist + " t, " + m_circ + " c, " + m_pub + " p where c.circ_no = p.circ_no and t.pub_prefix = p.pub_prefix AND t.pub_no = p.pub_no and  t.terrakey= " + terrakey + " order by t.pub_no";
            return _sql;
        }

        /// <summary>
        /// fromBak reads the table named by GetBak instead of the live history table.
        /// </summary>
        public string GetPubHist(string fields, int terrakey, bool fromBak)
        {
            string _sql = "SELECT " + fields + " FROM " + (fromBak ? GetBak(m_fmtv_pub_hist) : m_fmtv_pub_hist) + " t WHERE t.terrakey= " + terrakey;
            return _sql;
        }

        /// <summary>
        /// Uses literal table names rather than the m_ fields. Because the WHERE tests y columns,
        /// only circulars matched to GE06 A1 history rows survive the left joins.
        /// </summary>
        public string GetQuerySpecialSectionsWithDates()
        {
            string query_ = "select distinct g.d_pub, y.pub_no, g.circ_no from  (( circ g left join pub  as h on  g.circ_no = h.circ_no )  left join fmtv_pub_hist as y on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix )  where  y.pub_prefix='GE06' and y.pub_part='A1' order by y.pub_no ";
            return query_;
        }

        /// <summary>
        /// The inner subquery picks GE06D notices in COORD stage with is_notice TRUE that have a
        /// GE06 A1 history entry whose circular d_pub, plus the constant, is earlier than
        /// getdate(). The outer query groups all history rows of those notices and takes their
        /// highest pub_no. HAVING then keeps a notice only when that latest pub_no is itself such
        /// an aged A1 section.
        /// </summary>
        public string GetNoticesToBeDeletedWithOneMonthEarlyWarning()
        {
            string query_ = " select a.terrakey, max(a.pub_no) as PUB from  (( fmtv_pub_hist a left join pub  as h on h.pub_no = a.pub_no and h.pub_prefix=a.pub_prefix )  left join circ as g on g.circ_no = h.circ_no )   where a.terrakey in  ( select t.terrakey from ((( fmtv_terra  t LEFT join fmtv_pub_hist  as y on y.terrakey = t.terrakey)  left join pub  as h on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix )  left join circ as g on g.circ_no = h.circ_no )  where getdate() > (g.d_pub + 775)  and y.pub_prefix='GE06' and y.pub_part='A1' and t.fragment = 'GE06D' and t.stage = 'COORD' and t.is_notice='TRUE'  ) group by a.terrakey  having max(a.pub_no) in  ( select y.pub_no from  (( circ g  left join pub  as h on  g.circ_no = h.circ_no )  left join fmtv_pub_hist as y on h.pub_no = y.pub_no and h.pub_prefix=y.pub_prefix )   where  y.pub_prefix='GE06' and y.pub_part='A1' and getdate() > (g.d_pub + 775)  ) ";
            return query_;
        }

        /// <summary>
        /// Rows with the GE85M, AP25 or GE06L prefixes are excluded. The tests on t.pub_prefix also
        /// drop circulars that have no pub row, because their prefix is null.
        /// </summary>
        public string GetCircAndPubInfoData()
        {
            string query_ = "select g.circ_no,t.pub_no,t.pub_prefix,g.d_pub from " + m_circ + " g left join " + m_pub + " t on t.circ_no=g.circ_no  where g.d_pub is not null and  t.pub_prefix != 'GE85M' and t.pub_prefix != 'AP25' and t.pub_prefix != 'GE06L'  order by g.circ_no, t.pub_no";
            return query_;
        }

        /// <summary>
        /// A maestro row counts as pending only while both d_start and d_complete are null.
        /// </summary>
        public string GetPendingMaestroData(string fields)
        {
            string _sql = "SELECT " + fields + " FROM " + m_ge06_maestro + " t WHERE t.d_start is null and t.d_complete is null";
            return _sql;
        }

        public string GetPubTotalsDataForOS(string fields, int pub_no)
        {
			string _sql = "SELECT " + fields + " FROM " + m_pub_totals + " t WHERE t.pub_no = " + pub_no;
			return _sql;
        }

		public string GetQueryCoordSummaryCtrl(WebSelectionParamFilter webSelectionParam)
		{
			// An empty FmtvTerraFilter contributes nothing. Otherwise it gets a trailing "and" so
			// it joins the conditions that follow.
			string terraFilter = webSelectionParam.FmtvTerraFilter == "" ? "" : webSelectionParam.FmtvTerraFilter + " and ";

			// Keeps COORD-stage notices that appear in the history under the requested part and
			// special section number. The left join keeps notices with no coord rows, and those
			// rows get nulls for the g columns.
			string _sql = " select  t.terrakey, t.adm as SubmittinAdm, t.adm_ref_id, t.assgn_id, g.adm, g.coord_st, g.d_coord_st from " + m_fmtv_terra +
				" t " + " left join " + m_fmtv_coord + " as g on g.terrakey = t.terrakey " + " where " + terraFilter +
				"  t.terrakey in  (select terrakey from " + m_fmtv_pub_hist + " where pub_part = '" + EscapeSqlLiteral(webSelectionParam.PubPart) +
				"' and pub_no =" + webSelectionParam.SpecSecNo + ") " + " and t.stage = 'COORD' order by t.terrakey,t.adm";

			return _sql;
		}



        public string GetQueryForTerrakeysWithCoordRequired(string adm)
        {
            return "select distinct terrakey from " + m_fmtv_coord + " where coord_st = 'COORD REQUIRED' and adm = '" + EscapeSqlLiteral(adm) + "'";
        }

        public string GetQueryIsTB3OrAmend()
        {
            return "SELECT DISTINCT t.terrakey, t.rmk_text FROM " + m_fmtv_rmks + " t WHERE (t.rmk_text = 'PartB_RevQ_Amend' or t.rmk_text = 'PartB_RevQ_TB3' or t.rmk_text = 'PartB_RevQ_Objection') and t.terrakey in " +
                            " ( select terrakey from " + m_fmtv_status +
                            " where status = 'REVIEW' and status_typ = 'COORDCHK')";
        }
		/// <summary>
		/// The filter must begin with WHERE, since it is appended straight after the join. isLfMf
		/// switches both the terra table and the coord table to their lfmf counterparts.
		/// </summary>
		public string GetQueryForWebSummaryTableNoticesUnderTreatementCoordInfo(string filter_, bool isLfMf)
		{
			string filter = "";
			if (filter_ != null)
			{
				filter = filter_;
			}
			else
			{
				// A null filter is replaced by a test for terrakey -1, so the query is never left
				// unfiltered.
				filter = " WHERE t.terrakey = -1";
			}
			// The WITHDRAW exclusion is added whenever the filter text contains "GE06D" anywhere.
			// For example, " WHERE t.fragment = 'GE06D'" becomes " WHERE t.fragment = 'GE06D' and
			// t.intent <> 'WITHDRAW' ".
			if(filter.Contains("GE06D"))
			{
				filter += " and t.intent <> 'WITHDRAW' ";
			}
			string _sql = " select  t.terrakey, t.adm as SubmittinAdm, t.adm_ref_id, t.assgn_id, k.adm, k.coord_st,k.d_coord_st from " + (isLfMf ? m_lfmf_terra : m_fmtv_terra) + " t " + " left join " + (isLfMf ? m_lfmf_coord : m_fmtv_coord) + " as k on k.terrakey = t.terrakey ";

			_sql += filter;
			if (DoesWeHaveExtraFilter)
			{
				_sql += EXTRAFILTER;
			}
			_sql += " order by t.adm, t.terrakey";

			return _sql;
		}

		/// <summary>
		/// Returns a bare condition with no leading AND or WHERE, for callers to combine. It keeps
		/// notices that have a COORD REQUIRED row for the selected adm, in the lfmf or fmtv coord
		/// table as chosen by isLfMf.
		/// </summary>
		public string GetIsAffectedExtraFilter(WebSelectionParamFilter webSelPar)
		{
			string _fmtv_coord = webSelPar.isLfMf ? m_lfmf_coord : m_fmtv_coord;

			string _sql = "  t.terrakey  in " + " ( select distinct terrakey from " + _fmtv_coord +
					" where coord_st = 'COORD REQUIRED' and adm = '" + EscapeSqlLiteral(webSelPar.Adm) + "' )";

			return _sql;
		}
	}
}
