/*
 * Builds SQL text for compatibility, conformity and interference lookups. Each method only joins
 * strings from the class's table-name fields and caller input, then returns the text or appends it
 * to caller-owned lists; nothing is executed here. The temp-table helpers append each create
 * statement to one list and its matching drop to another, and later tables read earlier ones, so
 * the creates must run in list order after session.tt (or session.ttpm) exists. Query builders
 * choose UHF or VHF result tables from isUHF and splice caller field lists and filter clauses in
 * unchanged. Each count query mirrors a row query with the key columns chosen to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Ingres.Client;

using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    public partial class sqlQuery
    {
        #region Query_fxm_table
        /// <summary>
        /// session.gkp holds the rows of the caller's select and must contain a geo_key column,
        /// because session.gk reads geo_key from it. session.gk unions those keys with the geo keys
        /// of rx and tx rows whose terrakey is in session.tt, and UNION drops duplicates across the
        /// three sources. Creates are appended gkp then gk, and drops gk then gkp, so each list
        /// runs in dependency order.
        /// </summary>
        public void AddTempTableStatementsSelectForGeokey(List<string> sqlForTmpTablesCreate, List<string> sqlForTempTablesDrop, string selectForGeokey)
        {
            //Prepare Tmp tables for retrieving geokeys which participate in interference and conformity lookups
            sqlForTempTablesDrop.Add("drop table session.gk");
            sqlForTempTablesDrop.Add("drop table session.gkp");
            sqlForTmpTablesCreate.Add("declare global temporary table session.gkp as (" + selectForGeokey + ") on commit preserve rows with norecovery");
            sqlForTmpTablesCreate.Add("declare global temporary table session.gk as (select distinct geo_key from session.gkp union select distinct geo_key from " + m_fxm_rx + " join session.tt on " + m_fxm_rx
            + ".terrakey = session.tt.terrakey union select distinct geo_key from " + m_fxm_tx + " join session.tt on " + m_fxm_tx + ".terrakey = session.tt.terrakey ) on commit preserve rows with norecovery");
        }

        public void AddTempTableStatementsSelectForTerrakeyPlanModifications(List<string> sqlForTmpTablesCreate, List<string> sqlForTempTablesDrop, string selectForTerrakey)
        {
            //Prepare Tmp table ttpm for retrieving neccessary data by joining temporary table tt
            sqlForTempTablesDrop.Add("drop table session.ttpm");
            // The caller's select must return a terrakey column, since
            // AddTempTableStatementsResultsPlanModifications joins session.ttpm on ttpm.terrakey.
            string sTemp = "declare global temporary table session.ttpm as (" + selectForTerrakey + ") on commit preserve rows with norecovery";
            sqlForTmpTablesCreate.Add(sTemp);
        }

        public void AddTempTableStatementsAllotAndContour(List<string> sqlForTmpTablesCreate, List<string> sqlForTempTablesDrop)
        {           
                //Here join with WF allotment table is used                
                sqlForTempTablesDrop.Add("drop table session.aa");
                // session.aa has no DISTINCT, so an allotkey can repeat if session.tt repeats a
                // terrakey; session.cc below collapses such repeats with DISTINCT.
                sqlForTmpTablesCreate.Add("declare global temporary table session.aa as (SELECT allotkey FROM "
                    + m_rrc_allotment + " JOIN session.tt on session.tt.terrakey = " + m_rrc_allotment
                    + ".terrakey) on commit preserve rows with norecovery");



                // session.cc joins session.aa, so its create must stay after aa's in the list.
                sqlForTempTablesDrop.Add("drop table session.cc");
                sqlForTmpTablesCreate.Add("declare global temporary table session.cc as (SELECT DISTINCT contourkey FROM "
                    + m_rrc_sub_area + " JOIN session.aa on session.aa.allotkey = " + m_rrc_sub_area
                    + ".allotkey) on commit preserve rows with norecovery");
        }

        public void AddTempTableStatementsResults(List<string> sqlForTmpTablesCreate, List<string> sqlForTmpTablesDrop)
        {
            //Here grouping is done on RGN2006 Recommendation Part
            sqlForTmpTablesDrop.Add("drop table session.gg");
            // session.gg is the root of this chain: ff and ggg both join it on groupkey, so its
            // create must be appended first.
            sqlForTmpTablesCreate.Add("declare global temporary table session.gg as (SELECT DISTINCT groupkey FROM "
            + m_ge06_notice_group + " JOIN session.tt on session.tt.terrakey = " + m_ge06_notice_group + ".terrakey) on commit preserve rows with norecovery");
            sqlForTmpTablesDrop.Add("drop table session.ff");
            sqlForTmpTablesCreate.Add("declare global temporary table session.ff as (SELECT DISTINCT fs_contourkey FROM "
            + m_ge06_fs_contour + " JOIN session.gg on session.gg.groupkey = " + m_ge06_fs_contour + ".groupkey ) on commit preserve rows with norecovery");
            sqlForTmpTablesDrop.Add("drop table session.ggg");
            sqlForTmpTablesCreate.Add("declare global temporary table session.ggg as (SELECT DISTINCT geom_contourkey FROM "
            + m_ge06_geom_contour + "  JOIN session.gg on session.gg.groupkey = " + m_ge06_geom_contour + ".groupkey) on commit preserve rows with norecovery");
        }

        public void AddTempTableStatementsResultsPlanModifications(List<string> sqlForTmpTablesCreate, List<string> sqlForTmpTablesDrop)
        {

            //Here grouping is done on RGN2006 Recommendation Part
            sqlForTmpTablesDrop.Add("drop table session.ggpm");
            // Same chain as AddTempTableStatementsResults, but fed from session.ttpm, and every
            // table name carries a pm suffix so both sets can live in one session without
            // clashing.
            sqlForTmpTablesCreate.Add("declare global temporary table session.ggpm as (SELECT DISTINCT groupkey FROM "
            + m_ge06_notice_group + " JOIN session.ttpm on session.ttpm.terrakey = " + m_ge06_notice_group + ".terrakey) on commit preserve rows with norecovery");
            sqlForTmpTablesDrop.Add("drop table session.ffpm");
            sqlForTmpTablesCreate.Add("declare global temporary table session.ffpm as (SELECT DISTINCT fs_contourkey FROM "
            + m_ge06_fs_contour + " JOIN session.ggpm on session.ggpm.groupkey = " + m_ge06_fs_contour + ".groupkey ) on commit preserve rows with norecovery");
            sqlForTmpTablesDrop.Add("drop table session.gggpm");
            sqlForTmpTablesCreate.Add("declare global temporary table session.gggpm as (SELECT DISTINCT geom_contourkey FROM "
            + m_ge06_geom_contour + "  JOIN session.ggpm on session.ggpm.groupkey = " + m_ge06_geom_contour + ".groupkey) on commit preserve rows with norecovery");
        }

        public string GetConformityFindingCountQuery(bool isArt5,bool isFav)
        {
           
            if (isArt5)
            {
                return "SELECT count(*) FROM " + m_rrc_fmtv_fdg + " f WHERE f.fdg_type = 'CONFORM PLAN' and f.fdg_status = 'PROPOSED' and f.is_favorbl = '" + (isFav == true ? "TRUE" : "FALSE") + "'" ;
            }
            else
             return "SELECT count(*) FROM " + m_rrc_fmtv_terra + " t inner join " +
                  m_rrc_fmtv_rmks + " r  on t.terrakey = r.terrakey WHERE t.is_public = 'FALSE' and r.rmk_type = 'GE06Processing' and r.rmk_text =  '"
                  + (isFav == true ? "4.1.2.7 In conformity with Plan Entry" : "4.1.2.7 Not in conformity with Plan Entry") + "'" ;
        }
        /// <summary>
        /// Uses the same criteria as GetConformityFindingCountQuery but returns the terrakeys
        /// themselves, so both methods must change together for the count to match the row list.
        /// </summary>
        public string GetConformityFindingTerrakeysQuery(bool isArt5, bool isFav)
        {

            if (isArt5)
            {
                return "SELECT f.terrakey "  + " FROM " + m_rrc_fmtv_fdg + " f WHERE f.fdg_type = 'CONFORM PLAN' and f.fdg_status = 'PROPOSED' and f.is_favorbl = '" + (isFav == true ? "TRUE" : "FALSE") + "'";
            }
            else
                return "SELECT t.terrakey FROM " + m_rrc_fmtv_terra + " t inner join " +
                     m_rrc_fmtv_rmks + " r  on t.terrakey = r.terrakey WHERE t.is_public = 'FALSE' and r.rmk_type = 'GE06Processing' and r.rmk_text =  '"
                     + (isFav == true ? "4.1.2.7 In conformity with Plan Entry" : "4.1.2.7 Not in conformity with Plan Entry") + "'";
        }
        public string retrieveQueryDigitalAffectedCount(int terrakey, bool isUHF)
        {
            string strSQL = "";
            string incompatTable = "";
            if (isUHF)
            {
                incompatTable = m_rrc_result_dig_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_dig_incompat_VHF;
            }
            // Counts incompatibility rows whose terrakey_dig2 is the given key. For example,
            // terrakey 42 gives "... WHERE t.terrakey_dig2 = 42".
            // retrieveQueryDigitalInterferersCount uses the reverse columns.
            strSQL = "SELECT COUNT(t.terrakey_dig) FROM " + incompatTable + " t WHERE t.terrakey_dig2 = " + terrakey;
            return strSQL;
        }
        public string retrieveDigitalInterferersQuery(string _fields, string _filter, bool isUHF)
        {
            // bIncludeContour is fixed to true, so the extra opening bracket and the coverage join
            // below are always emitted.
            bool bIncludeContour = true;
            string strSQL = "";
            string incompatTable = "";
            string aOpeningBrackets = (bIncludeContour) ? "(" : "";
            // Starts with the VHF channel table and is replaced only in the UHF branch.
            String resultChannelsTable = m_rrc_result_avail_channels_v;

           

            if (isUHF)
            {
                incompatTable = m_rrc_result_dig_incompat_UHF;
                resultChannelsTable = m_rrc_result_avail_channels_u;
            }
            else
            {
                incompatTable = m_rrc_result_dig_incompat_VHF;
            }
            
            // "FROM (((" plus the extra "(" opens four brackets, one closed by each of the four
            // joins. All joins key on terrakey_dig2. _fields must end with a space because "FROM"
            // is appended directly after it.
            strSQL = "SELECT " + _fields + "FROM (((" + aOpeningBrackets + incompatTable + " t  " +
                    " LEFT JOIN  " + m_rrc_fmtv_terra + " AS g ON t.terrakey_dig2 = g.terrakey )" +
                    " LEFT JOIN  " + m_rrc_allotment + " AS e ON t.terrakey_dig2 = e.terrakey )" +
                    " LEFT JOIN  " + resultChannelsTable + " AS z ON t.terrakey_dig2 = z.terrakey )";
            if (bIncludeContour)
            {
                strSQL += " LEFT JOIN " + ((isUHF) ? m_result_cov_digital_u : m_result_cov_digital_v)
                    + " AS c ON t.terrakey_dig2 = c.terrakey) ";
            }
            // _filter is appended verbatim and must supply its own leading space and WHERE or
            // ORDER keywords.
            strSQL += _filter;
            return strSQL;
        }
       
        /// <summary>
        /// Identical to retrieveDigitalInterferersQuery except that every join keys on
        /// terrakey_dig, so it describes the other station of each incompatibility row.
        /// </summary>
        public string retrieveDigitalAffectedQuery(string _fields, string _filter, bool isUHF)
        {
            bool bIncludeContour = true;
            string strSQL = "";
            string incompatTable = "";
            string aOpeningBrackets = (bIncludeContour) ? "(" : "";
            String resultChannelsTable = m_rrc_result_avail_channels_v;

           if (isUHF)
            {
                incompatTable = m_rrc_result_dig_incompat_UHF;
                resultChannelsTable = m_rrc_result_avail_channels_u;
            }
            else
            {
                incompatTable = m_rrc_result_dig_incompat_VHF;
            }            
            strSQL = "SELECT " + _fields + "FROM (((" + aOpeningBrackets + incompatTable + " t  " +
                    " LEFT JOIN  " + m_rrc_fmtv_terra + " AS g ON t.terrakey_dig = g.terrakey )" +
                    " LEFT JOIN  " + m_rrc_allotment + " AS e ON t.terrakey_dig = e.terrakey )" +
                    " LEFT JOIN  " + resultChannelsTable + " AS z ON t.terrakey_dig = z.terrakey )";
            if (bIncludeContour)
            {
                strSQL += " LEFT JOIN " + ((isUHF) ? m_result_cov_digital_u : m_result_cov_digital_v)
                    + " AS c ON t.terrakey_dig = c.terrakey) ";
            }
            strSQL += _filter;
            return strSQL;
        }
        #endregion

        public string retrieveQueryDigitalInterferersCount(int terrakey, bool isUHF)
        {
            string strSQL = "";
            string incompatTable = "";
            if (isUHF)
            {
                incompatTable = m_rrc_result_dig_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_dig_incompat_VHF;
            }
            // Counts rows whose terrakey_dig is the given key, the mirror of
            // retrieveQueryDigitalAffectedCount.
            strSQL = "SELECT COUNT(t.terrakey_dig2) FROM " + incompatTable + " t WHERE t.terrakey_dig = " + terrakey;
            return strSQL;
        }        
        #region Query_digital_OS

        public string retrieveOSInterfOrAffectedQuery(string filter, bool isUHF)
        {
            bool bIncludeContour = true;

            string strSQL = "";
            string incompatTable = "";
            String incompatTablePrefix = (bIncludeContour) ? "(" : "";

         

            if (isUHF)
            {
                incompatTable = m_rrc_result_OS_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_OS_incompat_VHF;
            }
           
            // The fixed column list grows with the frequency-range and coverage-shape columns only
            // when the contour join is included. The join chain runs incompatibility row to fxm
            // terra on terrakey_os, then to geo by geo_key, then to antenna by terrakey_os, and
            // last to OS coverage.
            strSQL = "SELECT t.terrakey_os, g.geo_key, g.notice_typ, g.adm, l.ctry, g.adm_ref_id, g.assgn_id, g.freq_assgn, l.site_name, a.pwr_dbw, t.dist, t.nfs, t.margin, t.incompat_typ, t.ch_dig " + ((bIncludeContour) ? ", g.freq_min, g.freq_max, c.common_tx_pts_obj, c.common_tx_shps_obj, c.calculated_tx_pts_obj, c.calculated_tx_shps_obj, c.notice_tx_shps_obj, c.common_rx_pts_obj, c.common_rx_shps_obj, c.calculated_rx_pts_obj, c.calculated_rx_shps_obj, c.notice_rx_shps_obj " : "") +
                "FROM (((" + incompatTablePrefix + incompatTable + " t  " +
                " LEFT JOIN  " + m_fxm_terra + " AS g ON t.terrakey_os = g.terrakey )" +
                " LEFT JOIN  " + m_fxm_geo + " AS l ON g.geo_key = l.geo_key )" +
                " LEFT JOIN  " + m_fxm_ant + " AS a ON t.terrakey_os = a.terrakey )";
            if (bIncludeContour)
            {
                strSQL += " LEFT JOIN " + ((isUHF) ? m_result_cov_os_u : m_result_cov_os_v)
                    + " AS c ON t.terrakey_os = c.terrakey) ";
            }           
            strSQL += filter;
            return strSQL;
        }
        public string retrieveNumberOfRecordsOSInterfOrAffectedCount(int incompDir, int terrakey, bool isUHF)
        {
            string strSQL = "";
            string incompatTable = "";
            if (isUHF)
            {
                incompatTable = m_rrc_result_OS_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_OS_incompat_VHF;
            }
            // incompDir is compared as a plain integer, so the caller picks which direction's rows
            // are counted.
            strSQL = "SELECT COUNT(t.terrakey_dig) FROM " + incompatTable + " t WHERE t.terrakey_dig = " + terrakey + " AND t.incompat_dir = " + incompDir; 
            return strSQL;
        }
        #endregion
        #region Query_digital

        public string retrieveQueryDigitalCompatibility(string _fields, string _filter, bool isUHF)
        {
            // The common part begins with " FROM", so _fields needs no trailing space here.
            string strSQL = retrieveQueryDigitalCompatibilityCommon(_filter, isUHF, true);
            strSQL = "SELECT " + _fields + strSQL;
            return strSQL;
        }

        /// <summary>
        /// Builds the FROM and WHERE part of the digital compatibility query.
        /// The filter holds the affected administration, the interfering administration and an optional condition, separated by ';'.
        /// </summary>
        private string retrieveQueryDigitalCompatibilityCommon(string _filter, bool isUHF, bool join)
        {
            string f = _filter;
            // The filter needs at least two ';'-separated parts, otherwise indexing p[1] throws.
            // For example, "F;D;margin > 0" gives raAdmin F, taAdmin D and cFilter " AND margin >
            // 0". Only p[2] is used as the condition, so anything after a further ';' is dropped.
            string[] p = f.Split(';');
            // Single quotes are doubled so the administration codes can sit inside the quoted SQL
            // literals below; the condition in p[2] is inserted as written.
            string raAdmin = p[0].Replace("'", "''");
            string taAdmin = p[1].Replace("'", "''");
            string cFilter = "";
            if (p.Length > 2)
            { cFilter = " AND " + p[2]; }

            string strSQL = "";
            string incompatTable = "";

            if (isUHF)
            {
                incompatTable = m_rrc_result_dig_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_dig_incompat_VHF;
            }
            // With join, a1 is the incompatibility row joined on terrakey_dig to its station and
            // allotment data, b1 is the same row (matched on id) joined on terrakey_dig2, and the
            // WHERE clause requires a1 to belong to raAdmin and b1 to taAdmin. VHF adds
            // overlap_mhz to a1. Without join, the lighter form returns only key, adm, type and
            // margin columns.
            if (join)
            {
                strSQL = " FROM  (SELECT id, " + m_fmtv_terra + ".terrakey, notice_typ, adm, adm_ref_id, site_name, allot_name, sfn_id, margin, incompat_typ, dist, nfs, ch_dig, ch_dig2, tv_chan, freq_block, fragment, ctry, assoc_allot_id " +
                  ((isUHF) ? "" : ", overlap_mhz ") +
                  "FROM ((" + incompatTable + " INNER JOIN " + m_fmtv_terra + " ON " + incompatTable + ".terrakey_dig = " + m_fmtv_terra + ".terrakey) " +
                  "LEFT JOIN " + m_rrc_allotment + " ON " + m_fmtv_terra + ".terrakey = " + m_rrc_allotment + ".terrakey)) AS a1 " +
                  "INNER JOIN (SELECT id, " + m_fmtv_terra + ".terrakey, notice_typ, adm, adm_ref_id, site_name, erp_h_dbw, erp_v_dbw, allot_name, sfn_id, tv_chan, freq_block, fragment, ctry, assoc_allot_id " +
                  " FROM ((" + incompatTable + " INNER JOIN " + m_fmtv_terra + " ON " + incompatTable + ".terrakey_dig2 = " + m_fmtv_terra + ".terrakey) " +
                  "LEFT JOIN " + m_rrc_allotment + " ON " + m_fmtv_terra + ".terrakey = " + m_rrc_allotment + ".terrakey)) AS b1 " +
                  "ON a1.id = b1.id " +
                  "WHERE   a1.adm = '" + raAdmin + "' AND b1.adm = '" + taAdmin + "' " + cFilter;
            }
            else
            {
                strSQL = " FROM  (SELECT terrakey, adm, terrakey_dig2, incompat_typ, margin " +
                  "FROM " + m_fmtv_terra + ", " + incompatTable + " " +
                  "WHERE  " + m_fmtv_terra + ".terrakey = " + incompatTable + ".terrakey_dig) a1, " +
                  "(SELECT terrakey FROM " + m_fmtv_terra + " " +
                  "WHERE  adm = '" + taAdmin + "') b1 " +
                  "WHERE b1.terrakey = a1.terrakey_dig2 " +
                  " AND a1.adm = '" + raAdmin + "' " + cFilter;
            }

            return strSQL;
        }

        public string retrieveQueryO2DCompatibility(string _fields, string _filter, bool isUHF)
        {
            string f = _filter;
            string[] p = f.Split(';');
            // Both codes are upper-cased before quoting, unlike the digital-to-digital builder.
            string raAdmin = p[0].ToUpper().Replace("'", "''");
            string taAdmin = p[1].ToUpper().Replace("'", "''");
            // taAdmin is right-padded with spaces to at least three characters, for example "d"
            // becomes "D  ", before it is compared with b1.adm.
            while (taAdmin.Length < 3)
            { taAdmin = taAdmin + " "; }
            string cFilter = "";
            if (p.Length > 2)
            { cFilter = " AND " + p[2]; }
            string strSQL = "";
            string incompatTable = "";

            if (isUHF)
            {
                incompatTable = m_rrc_result_OS_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_OS_incompat_VHF;
            }

            // a1 is the digital side, joined on terrakey_dig. b1 is the other-service side of the
            // same row, joined on terrakey_os with geo and antenna data and matched on id. ant_key
            // = 1 keeps one antenna row per station, and incompat_dir is fixed to 64 for this
            // direction.
            strSQL = "SELECT " + _fields + " FROM  (SELECT id, " + m_fmtv_terra + ".terrakey, notice_typ, adm, adm_ref_id, site_name, allot_name, sfn_id, margin, incompat_typ, dist, nfs, ch_dig, incompat_dir, tv_chan, freq_block, fragment, ctry, assoc_allot_id " +
              "FROM ((" + incompatTable + " INNER JOIN " + m_fmtv_terra + " ON " + incompatTable + ".terrakey_dig = " + m_fmtv_terra + ".terrakey) " +
              "LEFT JOIN " + m_rrc_allotment + " ON " + m_fmtv_terra + ".terrakey = " + m_rrc_allotment + ".terrakey)) AS a1 " +
              "INNER JOIN (SELECT id, " + m_fxm_terra + ".terrakey, adm, adm_ref_id, assgn_id, site_name, freq_assgn, pwr_dbw, " +
              "fragment, ctry, ant_key  FROM (((" + incompatTable + " INNER JOIN " + m_fxm_terra + " ON " + incompatTable + ".terrakey_os = " + m_fxm_terra + ".terrakey) " +
              "LEFT JOIN " + m_fxm_geo + " ON " + m_fxm_geo + ".geo_key = " + m_fxm_terra + ".geo_key ) " +
              "LEFT JOIN " + m_fxm_ant + " ON " + m_fxm_terra + ".terrakey = " + m_fxm_ant + ".terrakey ) ) AS b1 " +
              "ON a1.id = b1.id " +
              "WHERE   a1.adm = '" + raAdmin + "' AND b1.adm = '" + taAdmin + "' AND b1.ant_key = 1 AND a1.incompat_dir = 64 " + cFilter;

            return strSQL;
        }

        /// <summary>
        /// Mirror of retrieveQueryO2DCompatibility: a1 is the other-service side and b1 the digital
        /// side, raAdmin is padded instead of taAdmin, and the direction is fixed to 84.
        /// </summary>
        public string retrieveQueryD2OCompatibility(string _fields, string _filter, bool isUHF)
        {
            string f = _filter;
            string[] p = f.Split(';');
            string raAdmin = p[0].ToUpper().Replace("'", "''");
            string taAdmin = p[1].ToUpper().Replace("'", "''");
            while (raAdmin.Length < 3)
            { raAdmin = raAdmin + " "; }
            string cFilter = "";
            if (p.Length > 2)
            { cFilter = " AND " + p[2];}
            string strSQL = "";
            string incompatTable = "";

            if (isUHF)
            {
                incompatTable = m_rrc_result_OS_incompat_UHF;
            }
            else
            {
                incompatTable = m_rrc_result_OS_incompat_VHF;
            }

            strSQL = "SELECT " + _fields + " FROM  (SELECT id, " + m_fxm_terra + ".terrakey, adm, adm_ref_id, assgn_id, site_name, freq_assgn, pwr_dbw,   " +
              "fragment, ctry, ant_key, margin, incompat_typ, dist, nfs, ch_dig, incompat_dir FROM (((" + incompatTable + " INNER JOIN " + m_fxm_terra + " ON " + incompatTable + ".terrakey_os = " + m_fxm_terra + ".terrakey) " +
              "LEFT JOIN  " + m_fxm_geo + " ON " + m_fxm_geo + ".geo_key = " + m_fxm_terra + ".geo_key ) " +
              "LEFT JOIN  " + m_fxm_ant + " ON " + m_fxm_terra + ".terrakey = " + m_fxm_ant + ".terrakey ) ) AS a1 " +
              "INNER JOIN (SELECT id, " + m_fmtv_terra + ".terrakey, notice_typ, adm, adm_ref_id, site_name, erp_h_dbw, erp_v_dbw, allot_name, sfn_id, tv_chan, freq_block, fragment, ctry, assoc_allot_id FROM ((" + incompatTable + " INNER JOIN " + m_fmtv_terra + " ON " + incompatTable + ".terrakey_dig = " + m_fmtv_terra + ".terrakey) " +
              "LEFT JOIN  " + m_rrc_allotment + " ON " + m_fmtv_terra + ".terrakey = " + m_rrc_allotment + ".terrakey)) AS b1 " +
              "ON a1.id = b1.id " +
              "WHERE   a1.adm = '" + raAdmin + "' AND b1.adm = '" + taAdmin + "' AND a1.ant_key = 1 AND a1.incompat_dir = 84 " + cFilter;
            return strSQL;
        }
      
    
        public string retrieveQueryDigitalFeaturesForOutput(string _fields, string _filter, string sortOrder, bool isUHF, bool prepareShpData)
        {
            string strSQL = "";

            string f = _filter;
            string aFilter = "";
            int contourTableCount = 0;

            int latPos = f.LastIndexOf("lat_rdn");
            int freqPos = f.LastIndexOf("freq");

            // Rows are made DISTINCT except when shape data is prepared, where the coverage join
            // supplies the rows.
            bool doDistinct = true;
            if (prepareShpData)
            {
                doDistinct = false;
            }

            String resultChannelsTable = m_rrc_result_avail_channels_v;
            if (isUHF)
            {
                resultChannelsTable = m_rrc_result_avail_channels_u;
            }

            // A "lat_rdn" anywhere in the filter adds the contour-shape join as alias w, so the
            // filter can reference w columns.
            if (latPos > -1)
            {
                contourTableCount++;
                aFilter = "LEFT JOIN " + m_rrc_contour_shape + " AS w ON  t.terrakey = w.terrakey) ";
            }
                      

            // The opening brackets must equal the joins that close them. "((" covers the allotment
            // and channel joins, prepareShpData adds one for the coverage join, and each contour
            // table adds one more. For example, prepareShpData with lat_rdn in the filter gives
            // "((((" for four joins.
            string aOpeningBrackets = (prepareShpData) ? "(((" : "((";
            for (int i = 0; i < contourTableCount; i++)
            {
                aOpeningBrackets += "(";
            }

            // "DISTINCT" is followed directly by _fields, so _fields must start with a space, and
            // it must also end with one before "FROM". The channel table is an INNER join, so only
            // terrakeys that have channel results are returned.
            strSQL = "SELECT " + ((doDistinct) ? "DISTINCT" : "") +  _fields + "FROM " + aOpeningBrackets + m_rrc_fmtv_terra + " t  " +
                    "LEFT JOIN  " + m_rrc_allotment + " AS g ON t.terrakey = g.terrakey )" +
                    "INNER JOIN  " + resultChannelsTable + " AS z ON t.terrakey = z.terrakey )";
            if (prepareShpData)
            {
                strSQL += " INNER JOIN " + ((isUHF) ? m_result_cov_digital_u : m_result_cov_digital_v)
                    + " AS c ON t.terrakey = c.terrakey) ";

            }          

            // The shape join goes after the coverage join and before the filter and sort order,
            // keeping the brackets balanced and the w alias defined before the filter uses it.
            strSQL += aFilter;

            strSQL += _filter;
            strSQL += sortOrder;

            return strSQL;
        }
        #endregion
        #region AN 759458
        public string retrieveTerrakeyFromAdmAllotIDForNamedMode(int terrakey)
        {
            // Returns terrakeys whose adm_ref_id matches the assoc_allot_id of the given record,
            // leaving out any terrakey that appears in the target column. The table name is
            // written literally here rather than taken from a prefixed field.
            string sql = " select terrakey from fmtv_terra where adm_ref_id IN ( SELECT assoc_allot_id FROM fmtv_terra WHERE terrakey = " + terrakey + ") AND terrakey NOT IN (SELECT target FROM fmtv_terra)";
            return sql;
        }
       
        #endregion
    }
}
