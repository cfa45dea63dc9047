/*
 * Builds SQL text as strings for several database engines, choosing the dialect with the
 * m_isIngres and m_isSqlServ flags. It covers join fragments that narrow an export to a terrakey
 * set, date literals and date-range predicates, small lookup and count queries, selections of
 * records whose plan entry should move between 3 and 4, and batches of terrakey selections for
 * related digital plan records. Every export join fragment joins on columns of a row source
 * aliased ee, so the query it is appended to must use that alias. On Ingres the fragments join
 * session tables instead of inline subqueries; AddTempTableStatementsSelectForTerrakey produces
 * the create and drop statements for session.tt, to be run before and after the query that needs
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace sqlQueryProvider
{
    /// <summary>
    /// Query Generator Interface.
    /// This interface defines the SQLs that need to be generated to assist users to retrieve planning data
    /// and others. 
    /// 
    /// Reference: GE06D, Appendix 1, Annex 1 &amp; 5
    /// </summary>
    public partial class sqlQuery
    {
        /// <summary>
        /// Constructs the query fragment for the join with allotment table when exporting XRFC.
        /// </summary>
        public String ALLOTKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// On Ingres the allotkey set is read from the session.aa temporary table, which
        		// must already exist in the session; other engines compute the same set inline by
        		// joining the allotment table to TERRAKEY_SET_FOR_EXPORT, so the export terrakey
        		// set alone decides which ee rows survive.
        		if (this.m_isIngres) {
        			return " JOIN session.aa on session.aa.allotkey = ee.allotkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT allotkey FROM " + m_rrc_allotment + " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT 
        			       + ") as tt on tt.terrakey = " + m_rrc_allotment + ".terrakey) as aa on aa.allotkey = ee.allotkey ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with contour table when exporting XRFC.
        /// </summary>
        public String CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// Contour keys are reached in two hops: the export terrakeys select allotments,
        		// and the sub-area rows of those allotments yield contourkeys. DISTINCT matters
        		// because several sub-areas can share one contour; without it each such contour
        		// would repeat the matching ee rows.
        		if (this.m_isIngres) {
        			return " JOIN session.cc on session.cc.contourkey = ee.contourkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT contourkey FROM " + m_rrc_sub_area 
        			+ " INNER JOIN (SELECT allotkey FROM " + m_rrc_allotment + " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT 
        			+ ") as tt on tt.terrakey = " + m_rrc_allotment + ".terrakey) as aa on aa.allotkey = " + m_rrc_sub_area + ".allotkey ) as cc on cc.contourkey = ee.contourkey ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with notice_group table when exporting XRFC.
        /// </summary>
        public String GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// One terrakey can own several notice-group rows that share a groupkey, so
        		// DISTINCT is needed to keep the inner join from multiplying ee rows.
        		if (this.m_isIngres) {
        			return " JOIN session.gg on session.gg.groupkey = ee.groupkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group 
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT 
        			+ ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = ee.groupkey ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with fixed_service tables when exporting XRFC.
        /// </summary>
        public String GEOKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// Non-Ingres engines build the key set as the UNION of
        		// GEOKEY_SET_FOR_EXPORT_PARTIAL with the geo_keys of m_fxm_rx and m_fxm_tx rows
        		// whose terrakey is in the export set. UNION also drops duplicates across the
        		// three sources, and the aliases t1 and t2 keep the two embedded copies of the
        		// terrakey set apart.
        		if (this.m_isIngres) {
        			return " JOIN session.gk on session.gk.geo_key = ee.geo_key ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN ( " + GEOKEY_SET_FOR_EXPORT_PARTIAL + " union select distinct geo_key from " 
        			              + m_fxm_rx + " inner join (" + TERRAKEY_SET_FOR_EXPORT 
        			              + ") t1 on " + m_fxm_rx + ".terrakey = t1.terrakey " 
        			              + "union select distinct geo_key from " + m_fxm_tx + " inner join (" + TERRAKEY_SET_FOR_EXPORT + ") t2 on " + m_fxm_tx + ".terrakey = t2.terrakey "
        			              + ") as gk on gk.geo_key = ee.geo_key ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with notice_group table when exporting XRFC for plan modifications.
        /// </summary>
        public String GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS {
        	get { 
        		// Same shape as GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT, but filtered by
        		// TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS; on Ingres it reads session.ggpm
        		// instead of session.gg.
        		if (this.m_isIngres) {
        			return " JOIN session.ggpm on session.ggpm.groupkey = ee.groupkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group 
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS 
        			+  ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = ee.groupkey ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with complete_ge06_fragment_fs_contour_polys table when exporting XRFC.
        /// </summary>
        public String FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// fs_contourkeys are taken from m_ge06_fs_contour rows whose groupkey belongs to a
        		// notice group of an exported terrakey; both the inner group set and the outer key
        		// set are DISTINCT so each ee row is matched at most once.
        		if (this.m_isIngres) {
        			return " JOIN session.ff on session.ff.fs_contourkey = ee.fs_contourkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT fs_contourkey FROM " + m_ge06_fs_contour 
        			+ " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT 
        			+  ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = " 
        			+ m_ge06_fs_contour + ".groupkey ) as ff on ff.fs_contourkey = ee.fs_contourkey ";
        		}
        	}
        }

        
        /// <summary>
        /// Constructs the query fragment for the join with complete_ge06_fragment_fs_contour_polys table when exporting XRFC for plan modifications.
        /// </summary>
        public String FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS {
        	get { 
        		// Identical to FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT except that the terrakeys
        		// come from the plan-modifications set and Ingres reads session.ffpm.
        		if (this.m_isIngres) {
        			return " JOIN session.ffpm on session.ffpm.fs_contourkey = ee.fs_contourkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT fs_contourkey FROM " + m_ge06_fs_contour 
        			+ " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS 
        			+  ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = " 
        			+ m_ge06_fs_contour + ".groupkey ) as ff on ff.fs_contourkey = ee.fs_contourkey ";
        		}
        	}
        }
        
        
        /// <summary>
        /// Constructs the query fragment for the join with complete_ge06_fragment_geom_contour_polys table when exporting XRFC.
        /// </summary>
        public String GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT {
        	get { 
        		// Same two-level path as the fs contour fragment, through m_ge06_geom_contour: the
        		// export terrakeys give groupkeys, and those groupkeys give geom_contourkeys.
        		if (this.m_isIngres) {
        			return " JOIN session.ggg on  session.ggg.geom_contourkey = ee.geom_contourkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT geom_contourkey FROM " + m_ge06_geom_contour 
        			+ " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT 
        			+  ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = " 
        			+ m_ge06_geom_contour + ".groupkey ) as ggg on ggg.geom_contourkey = ee.geom_contourkey ";
        		}
        	}
        }
        
        /// <summary>
        /// Constructs the query fragment for the join with complete_ge06_fragment_geom_contour_polys table when exporting XRFC for plan modifications.
        /// </summary>
        public String GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS {
        	get { 
        		// Plan-modifications counterpart of GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT,
        		// using session.gggpm on Ingres.
        		if (this.m_isIngres) {
        			return " JOIN session.gggpm on  session.gggpm.geom_contourkey = ee.geom_contourkey ";
        		} else {
        			// SQL Server, FireBird.
        			return " INNER JOIN (SELECT DISTINCT geom_contourkey FROM " + m_ge06_geom_contour 
        			+ " INNER JOIN (SELECT DISTINCT groupkey FROM " + m_ge06_notice_group
        			+ " INNER JOIN (" + TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS 
        			+  ") as tt on tt.terrakey = " + m_ge06_notice_group + ".terrakey) as gg on gg.groupkey = " 
        			+ m_ge06_geom_contour + ".groupkey ) as ggg on ggg.geom_contourkey = ee.geom_contourkey ";
        		}
        	}
        }
        
        public string GetAvailableSpecialSectionsDigitalArt5(int curr_circ)
        {
           // Publication numbers are those of every NTFD_RR part 1 or 2 entry, plus part 3 entries
           // only for curr_circ. The part-3 test has no prefix condition, so any part '3' row with
           // that number qualifies; curr_circ is written as a bare integer.
           return "SELECT DISTINCT pub_no FROM " + m_pub_totals + " WHERE (pub_prefix = 'NTFD_RR' AND (pub_part = '1' OR pub_part = '2')) OR " +
           " (pub_part = '3' AND pub_no = " + curr_circ + ")";            
        }
        
        public string GetAvailableSpecialSectionsDigitalArt4(int curr_pub_no)
        {
           // Digital counterpart for GE06: all parts A1 and B1, plus part C1 only for curr_pub_no.
           return "SELECT DISTINCT pub_no FROM " + m_pub_totals + " WHERE (pub_prefix = 'GE06' AND (pub_part = 'A1' OR pub_part = 'B1')) OR " +
           " (pub_part = 'C1' AND pub_no = " + curr_pub_no + ")";            
        }
        
        public string GetAvailableSpecialSectionsAnalogArt4(int curr_pub_no)
        {
           // Analog counterpart for GE06: all parts A2 and B2, plus part C2 only for curr_pub_no.
           return "SELECT DISTINCT pub_no FROM " + m_pub_totals + " WHERE (pub_prefix = 'GE06' AND (pub_part = 'A2' OR pub_part = 'B2')) OR " +
           " (pub_part = 'C2' AND pub_no = " + curr_pub_no + ")";            
        }
        
        /// <summary>
        /// Returns stage treated according to BRIFIC expected behavior.
        /// </summary>
        public string GetStageForBRIFIC()
        {
            // SQL Server receives a searched CASE; every other engine, Ingres included, receives
            // iif. Any stage other than RECORDED is reported as NOTICE. In the CASE form a NULL
            // stage makes the comparison unknown, so it falls to ELSE and reads RECORDED. The
            // expression reads ee.stage, so it must go into a query that aliases its source as ee.
            if (m_isSqlServ)
            {
                return "CASE WHEN ee.stage <> 'RECORDED'  THEN 'NOTICE' ELSE 'RECORDED' END AS stage";
            }
            else
            {
                return "iif(ee.stage <> 'RECORDED','NOTICE','RECORDED') as stage";
            }
        }

        /// <summary>
        /// This method builds a string that represents a single date to be searched in the database.<br/>
        /// For strings that represents dates to be searched within an interval, use method 
        /// GetDateCriteria(string, DateTime, DateTime) instead. 
        /// </summary>
        /// <param name="date1"></param>
        public string GetDateForInsert(DateTime date1)
        {
        	// Invariant culture fixes the output: in .NET custom formats '/' and ':' are culture
        	// separators, so under another current culture they could be replaced by local
        	// characters and the literal would no longer parse.
        	DateTimeFormatInfo dtfi = CultureInfo.InvariantCulture.DateTimeFormat;
            StringBuilder sb = new StringBuilder();
            //hh is 12-hour HH is 24-hour
        	string timeHHmmss = date1.ToString("HH:mm:ss",dtfi);
        	
            // Unlike GetDateCriteria, the time of day is kept, in 24-hour form. For day 5 of month
            // 3 at 14:07:09, SQL Server gets CONVERT(DATETIME, '<year>-03-05 14:07:09', 102), the
            // other non-Ingres engines get #3/5/<year> 14:07:09#, and Ingres gets
            // date('05/03/<year> 14:07:09'). Month and day therefore swap places between the last
            // two dialects.
            if(m_isSqlServ)
            {
                string dd = date1.ToString("yyyy-MM-dd", dtfi);;
                sb.Append("CONVERT(DATETIME, '");
                sb.Append(dd);
                sb.Append(" "+timeHHmmss);
                sb.Append("', 102)");
            }
            else if (!this.m_isIngres)
            {
                string MMdd = date1.ToString("M/d/yyyy",dtfi);
                sb.Append("#");
                sb.Append(MMdd);
                sb.Append(" ");
                sb.Append(timeHHmmss);
                sb.Append("#");
            }
            else
            {
                sb.Append(" date('");
                string ddMM = date1.ToString("dd/MM/yyyy",dtfi);
                sb.Append(ddMM);
                sb.Append(" "+timeHHmmss+"') ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Passing the same value as both bounds selects one whole day: field &gt;= that day at
        /// 00:00:00 and field &lt;= that day at 23:59:59. A DateTime.MinValue argument drops the
        /// lower comparison.
        /// </summary>
        public string GetDateCriteria(String field, DateTime date) 
        {
            return GetDateCriteria(field,date,date);
        }
        /// <summary>
        /// DateTime.MaxValue as the upper bound means no upper limit, so only the &gt;= comparison
        /// is written.
        /// </summary>
        public string GetDateCriteriaFrom(String field, DateTime date) 
        {
            return GetDateCriteria(field,date,DateTime.MaxValue);
        }
        /// <summary>
        /// DateTime.MinValue as the lower bound means no lower limit, so only the &lt;= comparison
        /// is written.
        /// </summary>
        public string GetDateCriteriaTo(String field, DateTime date) 
        {
            return GetDateCriteria(field,DateTime.MinValue,date);
        }
        
        /// <summary>
        /// Builds a parenthesised range predicate on field, which is inserted as raw SQL text. The
        /// time parts of date1 and date2 are ignored and replaced by start and end of day, so the
        /// range covers whole days, both ends inclusive.
        /// </summary>
        public string GetDateCriteria(String field, DateTime date1, DateTime date2)
        {
        	DateTimeFormatInfo dtfi = CultureInfo.InvariantCulture.DateTimeFormat;
            StringBuilder sb = new StringBuilder();
            sb.Append(" (");
            // A lower bound is written only when date1 is later than DateTime.MinValue, the value
            // the From/To overloads use to mean no bound.
            if (date1.CompareTo(DateTime.MinValue) > 0) {
                sb.Append(field);
                sb.Append(" >= ");
                if(m_isSqlServ)
                {
                    string yyyyMMdd = date1.ToString("yyyy-MM-dd", dtfi);;
                    sb.Append("CONVERT(DATETIME, '");
                    sb.Append(yyyyMMdd);
                    sb.Append(" 00:00:00', 102)");
                }
                else if (!this.m_isIngres) 
                {
                    // In this dialect the lower literal has no time part, while SQL Server and
                    // Ingres spell out 00:00:00 explicitly.
                    string MMdd = date1.ToString("M/d/yyyy",dtfi);
                    sb.Append("#");
                    sb.Append(MMdd);
                    sb.Append("#");
                }
                else 
                {
                    sb.Append(" date('");
                    string ddMM = date1.ToString("dd/MM/yyyy",dtfi);
                    sb.Append(ddMM);
                    sb.Append(" 00:00:00') ");
                }
            }
            // The and connector is added only when both bounds are present; with a single bound
            // the parentheses hold one comparison.
            if ((date1.CompareTo(DateTime.MinValue) > 0)
                 && (date2.CompareTo(DateTime.MaxValue) < 0)) 
            {
                sb.Append(" and ");
            }
            if (date2.CompareTo(DateTime.MaxValue) < 0) 
            {
                sb.Append(field);
                sb.Append(" <= ");

                if(m_isSqlServ)
                {
                    // The upper bound is the last whole second of the day: for date2 on day 5 of
                    // month 3 the test is field <= '<year>-03-05 23:59:59', so any time on that
                    // day up to that second matches.
                    string yyyyMMdd = date2.ToString("yyyy-MM-dd", dtfi);;
                    sb.Append(" CONVERT(DATETIME, '");
                    sb.Append(yyyyMMdd);
                    sb.Append(" 23:59:59', 102)");
                }
                else if (!this.m_isIngres)
                {
                    string MMdd = date2.ToString("M/d/yyyy",dtfi);
                    sb.Append("#");
                    sb.Append(MMdd);
                    sb.Append(" 23:59:59#");
                }
                else {
                    sb.Append(" date('");
                    string ddMM = date2.ToString("dd/MM/yyyy",dtfi);
                    sb.Append(ddMM);
                    sb.Append(" 23:59:59') ");
                }
            }
            sb.Append(") ");
            return sb.ToString();
        }

        /// <summary>
        /// fields is spliced in verbatim and may use the table alias t; the rows are those of a
        /// single terrakey, ordered by op_agcy.
        /// </summary>
        public string retrieveQueryOSOpAgcy(String fields, int terrakey)
        {
            return " SELECT "
                 + fields + " FROM " + m_fxm_op_agcy + " t WHERE t.terrakey = " + terrakey + " ORDER BY t.op_agcy ";
        }
        
        /// <summary>
        /// Same pattern as retrieveQueryOSOpAgcy, over m_fxm_nat_serv and ordered by nat_srv.
        /// </summary>
        public string retrieveQueryOSNatSrv(String fields, int terrakey)
        {
            return " SELECT "
                 + fields + " FROM " + m_fxm_nat_serv + " t WHERE t.terrakey = " + terrakey + " ORDER BY t.nat_srv ";
        }
        
        /// <summary>
        /// Same pattern over m_fxm_service_type, ordered by system_type.
        /// </summary>
        public string retrieveQueryOSSystemType(String fields, int terrakey) 
        {
            return " SELECT "
                 + fields + " FROM " + m_fxm_service_type + " t WHERE t.terrakey = " + terrakey + " ORDER BY t.system_type ";
        }

        public string GetSelectCountDistinctForGroupkey()
        {
        	// Both forms count distinct terrakeys of notice groups. Non-Ingres engines count(*)
        	// over a DISTINCT derived table instead of count(DISTINCT ...), and that derived table
        	// carries the alias x because SQL Server rejects an unaliased derived table.
        	if (this.m_isIngres) {
        		return "SELECT count(DISTINCT terrakey) FROM " + m_ge06_notice_group; 	
        	} else {
        		return "SELECT count(*) FROM (SELECT DISTINCT terrakey FROM " + m_ge06_notice_group + ") AS x";
        	}
        }

        /// <summary>
        /// Constructs a query that selects set of interfered allotments given an analog plan or a MIFR.
        /// </summary>
        public string GetSelectForAnalogTargetInThePlan(AnalogSelectionParams sp, sqlQueryAnalog sqlSource)
        {
            // Ingres builds the terrakey set with retrieveQueryAnalogFeatures, using the plan/MIFR
            // filter and the include and exclude special-section filters. Other engines join terra
            // rows to the publication-history rows of sp.PubNumbers[0] only, so at least one
            // publication number must be supplied, and then append GetAnalogPlanOrMIFRFilter after
            // that join; the special-section filters are not used on that path.
            if (this.m_isIngres) {
            	string selectTargetTerrakey = this.retrieveQueryAnalogFeatures("t.terrakey", sqlSource.GetAnalogPlanOrMIFRFilter(sp), 
                                                         							   sqlSource.GetSpecSecFilterInclude(sp), 
                                                         							   sqlSource.GetSpecSecFilterExclude(sp));
                 // Both branches return only targets whose action is CONFORM, restricted to the
                 // terrakeys selected above.
                 return "select target from " + m_fmtv_target 
                 		+ " where terrakey in (" +  selectTargetTerrakey + ") and action = 'CONFORM'";
            }
            
            // SQL Server
            return "select trgt.target from "+ m_fmtv_target + " trgt "
            	   +"inner join "
            	   +"(SELECT t.terrakey "
            	   +"FROM ("+ m_fmtv_terra + " t" 
            	   +"   INNER JOIN (SELECT DISTINCT terrakey FROM "+ m_fmtv_pub_hist +" h" 
            	   +" WHERE "
            	   +" ("
            	   +"  h.pub_no = "+ sp.PubNumbers[0] +" )"
            	   +" ) "
            	   +" as h ON  t.terrakey = h.terrakey) "
            	   + sqlSource.GetAnalogPlanOrMIFRFilter(sp)
            	   +") as terra "
            	   +" on trgt.terrakey = terra.terrakey where trgt.action = 'CONFORM'";
        }
        
        
		public string GetAllotmentsToBeUpgradedFrom3To4() 
		{
			// Selects plan_entry 3 allotments, with assgn_code null or empty, whose adm and
			// adm_ref_id are referenced through assoc_allot_id by a RECORDED plan_entry 4 row with
			// assgn_code L. DISTINCT collapses the duplicates that arise when several such L rows
			// reference one allotment.
			string selectForTerrakeyNoTempTables =  "SELECT  DISTINCT   a3.terrakey " 
               + " FROM         (SELECT     adm, assoc_allot_id " 
               + " FROM   " + m_fmtv_terra 
               + " WHERE      plan_entry = '4' and assgn_code = 'L' and stage = 'RECORDED') as l4 " 
               + " inner join (SELECT adm, adm_ref_id, terrakey "
               + " FROM " + m_fmtv_terra
               + " WHERE plan_entry = '3' and (assgn_code is null or assgn_code = '')) as a3 "
               + " on l4.assoc_allot_id = a3.adm_ref_id and l4.adm = a3.adm ";
            return selectForTerrakeyNoTempTables;
		}        
		
		public string GetAllotmentsToBeDowngradedFrom4To3() 
		{
            // Anti-join: the left join keeps every plan_entry 4 allotment, and the IS NULL test
            // keeps only those no plan_entry 4 L row references with the same adm. Stage is not
            // checked on either side.
            string selectForTerrakeyNoTempTables =  "SELECT DISTINCT t.a4terrakey " 
               + "FROM (  SELECT " 
           	   + " a4.terrakey as a4terrakey,"
               + " l4.terrakey as l4terrakey " 
               + " FROM   " 
               + "(SELECT     adm, adm_ref_id, terrakey "
               + "  FROM     "+ m_fmtv_terra 
               + " WHERE      plan_entry = '4' and (assgn_code is null or assgn_code = '')) as a4 " 
               + " left join "
               + "(SELECT adm, assoc_allot_id, terrakey "
               + "  FROM "
               + m_fmtv_terra
               + " WHERE plan_entry = '4' and assgn_code = 'L') as l4 " 
               + " on a4.adm_ref_id = l4.assoc_allot_id and a4.adm = l4.adm"
               + " ) t WHERE t.l4terrakey IS NULL";
            return selectForTerrakeyNoTempTables;
		}        

		public string GetAssignmentsToBeUpgradedFrom3To4() 
		{
			// Selects RECORDED plan_entry 3 assignments with assgn_code C whose assoc_allot_id
			// names a plan_entry 4 allotment of the same adm. There is no DISTINCT, so a terrakey
			// appears once for each matching allotment row.
			string selectForTerrakeyNoTempTables =  "SELECT  c3.terrakey " 
               + " FROM         (SELECT     adm, assoc_allot_id, terrakey " 
               + " FROM        " + m_fmtv_terra 
               + " WHERE      plan_entry = '3' and assgn_code = 'C' and stage = 'RECORDED') as c3 " 
               + " inner join (SELECT adm, adm_ref_id " 
               + " FROM " + m_fmtv_terra
               + " WHERE plan_entry = '4' and (assgn_code is null or assgn_code = '' )) as a4 "
               + " on c3.assoc_allot_id = a4.adm_ref_id and c3.adm = a4.adm ";
            return selectForTerrakeyNoTempTables;
		}        
		
		public string GetAssignmentsToBeDowngradedFrom4To3() 
		{
            // Keeps plan_entry 4 C assignments for which no plan_entry 4 L row shares both adm and
            // assoc_allot_id; the left join plus IS NULL acts as a NOT EXISTS, and DISTINCT
            // removes repeats.
            string selectForTerrakeyNoTempTables =  "SELECT DISTINCT t.c4terrakey " 
               + "FROM (  SELECT " 
           	   + " c4.terrakey as c4terrakey,"
               + " l4.terrakey as l4terrakey " 
               + " FROM   " 
               + "(SELECT     adm, assoc_allot_id, terrakey "
               + " FROM     " + m_fmtv_terra 
               + " WHERE      plan_entry = '4' and assgn_code = 'C') as c4 " 
               + "  left join "
               + "(SELECT adm, assoc_allot_id, terrakey "
               + "  FROM "
               + m_fmtv_terra
               + " WHERE plan_entry = '4' and assgn_code = 'L') as l4 " 
               + " on c4.assoc_allot_id = l4.assoc_allot_id and c4.adm = l4.adm"
               + " ) t WHERE t.l4terrakey IS NULL ";
            return selectForTerrakeyNoTempTables;
		}

        /// <summary>
		/// Constructs where clauses for the related digital plans, to be used in the batch mode.<br />
		/// This method is ussed in the batch mode for generic functions. Please see GenericInFragmentBO.UpdateRecordsOnSet<br />
		/// WARNING: THIS FRAGMENT IS VALID FOR PLANS NTFD_RR, GE06D AND GE06A.
        /// </summary>
        public List<String> GetTerrakeysForRelatedDigitalInFragmentNTFD_RR(List<DigitalPlanData> refIdsDatas) 
        {
        	// Each returned string is a complete SELECT of terrakeys, and together they cover
        	// every condition; when a split occurred no single statement is complete, so all of
        	// them must be run.
        	List<String> retValue = new List<String>();
        	if ((refIdsDatas == null) || (refIdsDatas.Count == 0)) 
        	{
        		// Null or empty input still yields one valid statement; 0=1 makes it match no row.
        		retValue.Add("SELECT terrakey FROM " + m_fmtv_terra + " WHERE 0=1 ");
        	} 
        	else
        	{
	        	// Every statement in the batch starts with this prefix, whose opening parenthesis
	        	// holds the OR list; each statement is closed with ' ) ' before it is stored.
	        	string prefix = "SELECT terrakey FROM " + this.m_fmtv_terra + " WHERE fragment = 'NTFD_RR' and is_public = 'TRUE' and (" ; 
	            bool isFirst = true;
	            
	            //cria digital e RF
            	StringBuilder where = new StringBuilder();
            	where.Append(prefix);
            	foreach(DigitalPlanData refIdData in refIdsDatas) 
            	{
            		StringBuilder tmp = new StringBuilder();
            		// Only the very first term of the first statement lacks a leading ' or ';
            		// every later term carries one.
            		if (isFirst) 
            		{
            			isFirst = false;
            		} 
            		else 
            		{
            			tmp.Append(" or ");
            		}
            		tmp.Append(" (adm = '");
            		tmp.Append(EscapeSqlLiteral(refIdData.adm));
            		tmp.Append("' and adm_ref_id = '");
            		tmp.Append(EscapeSqlLiteral(Convert.ToString(refIdData.adm_ref_id)));
            		tmp.Append("') ");
            		
            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
            		// to not exceed database query limit.
            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
            		{
            			where.Append(tmp.ToString());
            		} 
            		else 
            		{
            			where.Append(" ) ");
            			// When adding the term would reach QUERY_TOO_LONG_LIMIT, the current
            			// statement is closed and stored, and a new one starts with this term.
            			// Substring(4) strips the four-character ' or ' so the new list does not
            			// begin with an operator. Example: with a limit of 100, a 90-character
            			// statement and a 20-character term total 110, which is not below 100, so
            			// a split happens.
            			retValue.Add(where.ToString());
            			where = new StringBuilder();
            			where.Append(prefix);
            			where.Append(tmp.ToString().Substring(4));
            		}
            	}
	            
	            // A dictionary of dictionaries serves as a set of (adm, sfn_id) pairs; the int
	            // values are never read. Repeated pairs across input items collapse to one term.
	            // Items with a null or empty sfn_id are skipped, and adm is used as a key, so it
	            // must not be null for the items kept.
	            Dictionary<String, Dictionary<String, int>> sfn_ids = new Dictionary<String, Dictionary<String, int>>();
	            foreach(DigitalPlanData refIdData in refIdsDatas) 
	            {
	            	if ((refIdData.sfn_id != null) && (refIdData.sfn_id.Length > 0))
	            	{
		            	if (sfn_ids.ContainsKey(refIdData.adm)) 
		            	{
		                	if (!(sfn_ids[refIdData.adm].ContainsKey(refIdData.sfn_id))) 
		                	{
		                		sfn_ids[refIdData.adm].Add(refIdData.sfn_id,0);
		                	}
		            	} 
		            	else 
		            	{
		            		Dictionary<String, int> tmpDictionary = new Dictionary<String, int>();
		            		tmpDictionary.Add(refIdData.sfn_id,0);
		                	sfn_ids.Add(refIdData.adm, tmpDictionary);
		            	}
	            	}
	            }            
	            // Every term in this pass starts with ' or ', because the adm/adm_ref_id terms
	            // always come first in the list.
	            foreach(KeyValuePair<String, Dictionary<String, int>> admEntry in sfn_ids) 
	            {
	            	foreach(String key in admEntry.Value.Keys) 
	            	{
	            		StringBuilder tmp = new StringBuilder();
                		tmp.Append(" or ");
	            		tmp.Append(" (adm = '");
	            		tmp.Append(EscapeSqlLiteral(admEntry.Key));
	            		tmp.Append("' and sfn_id = '");
	            		tmp.Append(EscapeSqlLiteral(key));
	            		tmp.Append("') ");
	            		
	            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
	            		// to not exceed database query limit.
	            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
	            		{
	            			where.Append(tmp.ToString());
	            		} 
	            		else 
	            		{
	            			where.Append(" ) ");
	            			retValue.Add(where.ToString());
	            			where = new StringBuilder();
	            			where.Append(prefix);
	            			where.Append(tmp.ToString().Substring(4));
	            		}
	            	}
	            }            
	            	
	            // Same de-duplication for (adm, assoc_allot_id) pairs; items without
	            // assoc_allot_id add nothing.
	            Dictionary<String, Dictionary<String, int>> adm_assoc_allots = new Dictionary<String, Dictionary<String, int>>();
	            foreach(DigitalPlanData refIdData in refIdsDatas) 
	            {
	            	if ((refIdData.assoc_allot_id != null) && (refIdData.assoc_allot_id.Length > 0))
	            	{
		            	if (adm_assoc_allots.ContainsKey(refIdData.adm)) 
		            	{
		                	if (!(adm_assoc_allots[refIdData.adm].ContainsKey(refIdData.assoc_allot_id))) 
		                	{
		                		adm_assoc_allots[refIdData.adm].Add(refIdData.assoc_allot_id,0);
		                	}
		            	} 
		            	else 
		            	{
		            		Dictionary<String, int> tmpDictionary = new Dictionary<String, int>();
		            		tmpDictionary.Add(refIdData.assoc_allot_id,0);
		                	adm_assoc_allots.Add(refIdData.adm, tmpDictionary);
		            	}
	            	}
	            }            
	            foreach(KeyValuePair<String, Dictionary<String, int>> admEntry in adm_assoc_allots) 
	            {
	            	foreach(String key in admEntry.Value.Keys) 
	            	{
	            		StringBuilder tmp = new StringBuilder();
                		tmp.Append(" or ");
	            		tmp.Append(" (adm = '");
	            		tmp.Append(EscapeSqlLiteral(admEntry.Key));
	            		tmp.Append("' and assoc_allot_id = '");
	            		tmp.Append(EscapeSqlLiteral(key));
	            		tmp.Append("') ");
	            		
	            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
	            		// to not exceed database query limit.
	            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
	            		{
	            			where.Append(tmp.ToString());
	            		} 
	            		else 
	            		{
	            			where.Append(" ) ");
	            			retValue.Add(where.ToString());
	            			where = new StringBuilder();
	            			where.Append(prefix);
	            			where.Append(tmp.ToString().Substring(4));
	            		}
	            	}
	            }            
	            where.Append(" ) ");
	            // The last statement, which is the only one when no split occurred, is closed and
	            // added unconditionally.
	            retValue.Add(where.ToString());
        	}
            
            return retValue;
        }
        

        /// <summary>
		/// Constructs where clauses for the related digital plans, to be used in the batch mode.<br />
		/// This method is ussed in the batch mode for generic functions. Please see GenericInFragmentBO.UpdateRecordsOnSet<br />
		/// WARNING: THIS FRAGMENT IS VALID FOR PLANS NTFD_RR, GE06D AND GE06A.<br />
		/// WARNING: FOR GE06D, ADM and ADM_REF_ID are always enough to identify a network in the plan,
		/// since for SFNs, ADM_REF_ID is the primary key.<br />
		/// WARNING: DO NOT USE THIS METHOD FOR GE06A, AS GE06A ALWAYS HAS ASSGN_CODE NULL ONLY.
        /// </summary>
        public List<String> GetTerrakeysForRelatedDigitalInFragmentGE06D(List<DigitalPlanData> refIdsDatas, Boolean is_public) 
        {
        	// With is_public false the filter is left out entirely, so both public and non-public
        	// GE06D rows can match.
        	String is_public_string = (is_public) ? " and is_public = 'TRUE' " : "";
        	List<String> retValue = new List<String>();
        	if ((refIdsDatas == null) || (refIdsDatas.Count == 0)) 
        	{
        		retValue.Add("SELECT terrakey FROM " + m_fmtv_terra + " WHERE 0=1 ");
        	} 
        	else
        	{
	        	// Rows are limited to fragment GE06D whatever fragment the input items come from.
	        	String prefix = "SELECT terrakey FROM " + this.m_fmtv_terra + " WHERE fragment = 'GE06D' " + is_public_string + "  and (" ; 
	            bool isFirst = true;
	            
	            //cria digital e RF
            	StringBuilder where = new StringBuilder();
            	where.Append(prefix);
            	foreach(DigitalPlanData refIdData in refIdsDatas) 
            	{
            		StringBuilder tmp = new StringBuilder();
            		if (isFirst) 
            		{
            			isFirst = false;
            		} 
            		else 
            		{
            			tmp.Append(" or ");
            		}
            		tmp.Append(" (adm = '");
            		tmp.Append(EscapeSqlLiteral(refIdData.adm));
            		tmp.Append("' and adm_ref_id = '");
            		// Input items from NTFD_RR are matched through their plan_adm_ref_id, because
            		// the statement searches GE06D rows; all other items use their own adm_ref_id.
            		if (refIdData.fragment == "NTFD_RR") {
            			tmp.Append(EscapeSqlLiteral(Convert.ToString(refIdData.plan_adm_ref_id)));
            		} else {
            			tmp.Append(EscapeSqlLiteral(Convert.ToString(refIdData.adm_ref_id)));
            		}
            		tmp.Append("') ");
            		
            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
            		// to not exceed database query limit.
            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
            		{
            			where.Append(tmp.ToString());
            		} 
            		else 
            		{
            			where.Append(" ) ");
            			retValue.Add(where.ToString());
            			where = new StringBuilder();
            			where.Append(prefix);
            			where.Append(tmp.ToString().Substring(4));
            		}
            	}
	            
	            // Set of distinct (adm, sfn_id) pairs built the same way as in the NTFD_RR
	            // variant.
	            Dictionary<String, Dictionary<String, int>> sfn_ids = new Dictionary<String, Dictionary<String, int>>();
	            foreach(DigitalPlanData refIdData in refIdsDatas) 
	            {
	            	if ((refIdData.sfn_id != null) && (refIdData.sfn_id.Length > 0))
	            	{
		            	if (sfn_ids.ContainsKey(refIdData.adm)) 
		            	{
		                	if (!(sfn_ids[refIdData.adm].ContainsKey(refIdData.sfn_id))) 
		                	{
		                		sfn_ids[refIdData.adm].Add(refIdData.sfn_id,0);
		                	}
		            	} 
		            	else 
		            	{
		            		Dictionary<String, int> tmpDictionary = new Dictionary<String, int>();
		            		tmpDictionary.Add(refIdData.sfn_id,0);
		                	sfn_ids.Add(refIdData.adm, tmpDictionary);
		            	}
	            	}
	            }            
	            foreach(KeyValuePair<String, Dictionary<String, int>> admEntry in sfn_ids) 
	            {
	            	foreach(String key in admEntry.Value.Keys) 
	            	{
	            		StringBuilder tmp = new StringBuilder();
                		tmp.Append(" or ");
	            		tmp.Append(" (adm = '");
	            		tmp.Append(EscapeSqlLiteral(admEntry.Key));
	            		tmp.Append("' and sfn_id = '");
	            		tmp.Append(EscapeSqlLiteral(key));
	            		tmp.Append("') ");
	            		
	            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
	            		// to not exceed database query limit.
	            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
	            		{
	            			where.Append(tmp.ToString());
	            		} 
	            		else 
	            		{
	            			where.Append(" ) ");
	            			retValue.Add(where.ToString());
	            			where = new StringBuilder();
	            			where.Append(prefix);
	            			where.Append(tmp.ToString().Substring(4));
	            		}
	            	}
	            }            
	            	
	            // Set of distinct (adm, assoc_allot_id) pairs; it feeds two passes below.
	            Dictionary<String, Dictionary<String, int>> adm_assoc_allots = new Dictionary<String, Dictionary<String, int>>();
	            foreach(DigitalPlanData refIdData in refIdsDatas) 
	            {
	            	if ((refIdData.assoc_allot_id != null) && (refIdData.assoc_allot_id.Length > 0))
	            	{
		            	if (adm_assoc_allots.ContainsKey(refIdData.adm)) 
		            	{
		                	if (!(adm_assoc_allots[refIdData.adm].ContainsKey(refIdData.assoc_allot_id))) 
		                	{
		                		adm_assoc_allots[refIdData.adm].Add(refIdData.assoc_allot_id,0);
		                	}
		            	} 
		            	else 
		            	{
		            		Dictionary<String, int> tmpDictionary = new Dictionary<String, int>();
		            		tmpDictionary.Add(refIdData.assoc_allot_id,0);
		                	adm_assoc_allots.Add(refIdData.adm, tmpDictionary);
		            	}
	            	}
	            }            
	            // Third pass: the rows whose assoc_allot_id equals one of the collected values.
	            foreach(KeyValuePair<String, Dictionary<String, int>> admEntry in adm_assoc_allots) 
	            {
	            	foreach(String key in admEntry.Value.Keys) 
	            	{
	            		StringBuilder tmp = new StringBuilder();
                		tmp.Append(" or ");
	            		tmp.Append(" (adm = '");
	            		tmp.Append(EscapeSqlLiteral(admEntry.Key));
	            		tmp.Append("' and assoc_allot_id = '");
	            		tmp.Append(EscapeSqlLiteral(key));
	            		tmp.Append("') ");
	            		
	            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
	            		// to not exceed database query limit.
	            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
	            		{
	            			where.Append(tmp.ToString());
	            		} 
	            		else 
	            		{
	            			where.Append(" ) ");
	            			retValue.Add(where.ToString());
	            			where = new StringBuilder();
	            			where.Append(prefix);
	            			where.Append(tmp.ToString().Substring(4));
	            		}
	            	}
	            }            
	            // Fourth pass, absent from the NTFD_RR variant: each collected assoc_allot_id is
	            // also matched against adm_ref_id, so the referenced allotment row is selected as
	            // well as the rows that point to it.
	            foreach(KeyValuePair<String, Dictionary<String, int>> admEntry in adm_assoc_allots) 
	            {
	            	foreach(String key in admEntry.Value.Keys) 
	            	{
	            		StringBuilder tmp = new StringBuilder();
                		tmp.Append(" or ");
	            		tmp.Append(" (adm = '");
	            		tmp.Append(EscapeSqlLiteral(admEntry.Key));
	            		tmp.Append("' and adm_ref_id = '");
	            		tmp.Append(EscapeSqlLiteral(key));
	            		tmp.Append("') ");
	            		
	            		// Too long lists are limited according to QUERY_TOO_LONG_LIMIT in order
	            		// to not exceed database query limit.
	            		if ((where.Length + tmp.Length) < QUERY_TOO_LONG_LIMIT) 
	            		{
	            			where.Append(tmp.ToString());
	            		} 
	            		else 
	            		{
	            			where.Append(" ) ");
	            			retValue.Add(where.ToString());
	            			where = new StringBuilder();
	            			where.Append(prefix);
	            			where.Append(tmp.ToString().Substring(4));
	            		}
	            	}
	            }            
	            	
	            where.Append(" ) ");
	            // The final statement is closed and added even when it holds only the first-pass
	            // terms.
	            retValue.Add(where.ToString());
        	}
            
            return retValue;
        }
        /// <summary>
        /// Ingres syntax: the create list receives a declare global temporary table session.tt
        /// filled from selectForTerrakey, and the drop list receives the matching drop. The caller
        /// runs the creates before the queries that use session.tt and the drops after them; 'on
        /// commit preserve rows' keeps the rows across commits within the session.
        /// </summary>
        public void AddTempTableStatementsSelectForTerrakey(
                List<string> sqlForTmpTablesCreate, 
                List<string> sqlForTempTablesDrop,
                string selectForTerrakey)
        {
            // The drop is queued alongside the create so that every created table has exactly one
            // matching drop in the other list.
            sqlForTempTablesDrop.Add("drop table session.tt");
            sqlForTmpTablesCreate.Add("declare global temporary table session.tt as ("
                + selectForTerrakey + ") on commit preserve rows with norecovery");
        }
    }
}
