/*
 * Builds the table list, per-table read statements and destination specs for one export of
 * selected digital-plan records, either in the standard layout or, when isLeroy is set, with ge06_
 * destination names, and hands them to PrepareDataUtil.ExportMDB. Two maps keyed by the source
 * table names on m_sqlQuery drive the export: tableNames gives each destination name and
 * openStatements gives the fragment or full select used to read that table. Record selection is
 * set up first, as a terrakey query on the sqlQueryDigital builder for non-Ingres sources or as
 * temp-table create and drop lists for Ingres. Specs for tables whose shape differs from the
 * source go into destTablesAndSpecs, and when the caller passed none, the exported files are also
 * imported into the mdb file.
 */
namespace brivodex.br.ge06.data
{
    using brivodex.br.ge06;
    using brivodex.br.ge06.utils;
    using sqlQueryProvider;
    using System;
    using System.Collections.Generic;

    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// When _destTablesAndSpecs is supplied, it is changed in place (specs for the tables
        /// rebuilt here replace any entry of the same name) and no import into mdb happens here;
        /// with null, a local map is used and the import runs at the end.
        /// </summary>
        protected void ExportMDBForDigitalOrLeroy(string dir,string mdb, DigitalSelectionParams sp, bool isLeroy, Dictionary<string, ITxt2dbSpec2> _destTablesAndSpecs)
		{
			bool firstExport = true;
			// sbMdb supplies only destination table names for the non-isLeroy layout, so it is
			// built without the source's server flags or table prefix.
			sqlQuery sbMdb = new sqlQuery(false, false, "");
			// Built with the source's server flags and table prefix, this builder supplies both
			// the selection filters and the key fragments that every openStatements entry below
			// reuses.
			sqlQueryDigital sb = new sqlQueryDigital(m_sqlQuery.m_isSqlServ,
												 	m_sqlQuery.m_isIngres,
													m_dataRetriever.TablePrefix);
			// tableNames and openStatements must get the same keys, one per exported table;
			// Dictionary.Add throws on a repeated key, so each m_sqlQuery name may be added only
			// once.
			Dictionary<string, string> tableNames = new Dictionary<string, string>();
			Dictionary<string, string> openStatements = new Dictionary<string, string>();
			Dictionary<string, Dictionary<string, string>> tempStatements = new Dictionary<string, Dictionary<string, string>>();
			List<string> tempStatementsDrop = new List<string>();
			List<string> tempStatementsCreate = new List<string>();
			Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs = _destTablesAndSpecs == null ?
				new Dictionary<string, ITxt2dbSpec2>() : _destTablesAndSpecs;
			
			Dictionary<string, Txt2db2.CustomDump> customDumps = new Dictionary<string, Txt2db2.CustomDump>();

			string s;
			// Outside Ingres, the terrakey selection query is stored on sb, ready for the
			// fragments it supplies to the export statements.
			if (!m_sqlQuery.m_isIngres)
			{
				sb.TERRAKEY_SET_FOR_EXPORT =
					m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey",
                    sb.GetDigitalPlanOrMIFRFilter(sp, HasAuxShape),
					sb.GetSpecSecFilterInclude(sp),
					sb.GetSpecSecFilterExclude(sp),
					HasPlanRemarks,
					HasAuxShape);
			}
			else
			{

				// On Ingres the same selection is instead staged through temp tables: drop
				// statements and create statements are gathered into two lists that ExportMDB
				// receives together.
				tempStatementsDrop.AddRange(
					m_sqlQuery.retrieveQueryDigitalFeaturesTmpTableDrop("t.terrakey",
					sb.GetDigitalPlanOrMIFRFilter(sp, HasAuxShape),
					sb.GetSpecSecFilterInclude(sp),
					sb.GetSpecSecFilterExclude(sp),
					HasPlanRemarks,
					HasAuxShape));

				
				s = 
					m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey",
					sb.GetDigitalPlanOrMIFRFilter(sp, HasAuxShape),
					sb.GetSpecSecFilterInclude(sp),
					sb.GetSpecSecFilterExclude(sp),
					HasPlanRemarks,
					HasAuxShape);

				tempStatementsCreate.AddRange(
					m_sqlQuery.retrieveQueryDigitalFeaturesTmpTableCreate("t.terrakey",
					sb.GetDigitalPlanOrMIFRFilter(sp, HasAuxShape),
					sb.GetSpecSecFilterInclude(sp),
					sb.GetSpecSecFilterExclude(sp),
					HasPlanRemarks,
					HasAuxShape));

				
				// The selection text s is passed in here rather than stored on sb, so it only
				// takes effect through the temp-table statements.
				m_sqlQuery.AddTempTableStatementsSelectForTerrakey(tempStatementsCreate,
					tempStatementsDrop, s);

				// Extra temp tables are added only for features the source has, matching the
				// plan-remark and result tables exported further down under the same flags.
				if (HasPlanRemarks)
				{
					m_sqlQuery.AddTempTableStatementsAllotAndContour(tempStatementsCreate,
						tempStatementsDrop);
				}
				if (HasResultsTables)
				{
					m_sqlQuery.AddTempTableStatementsResults(tempStatementsCreate,
						tempStatementsDrop);
				}
			}

			// k is reused as the current source-table key; each block sets it and then adds the
			// matching entries to both maps.
			string k = m_sqlQuery.m_rrc_fmtv_terra;
			if (isLeroy) tableNames.Add(k, "ge06_terra");
			else tableNames.Add(k, sbMdb.m_rrc_fmtv_terra);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			// The circ table is exported only in the standard layout, with an empty statement
			// string.
			if (!isLeroy)
			{
				k = m_sqlQuery.m_circ;
				tableNames.Add(k, sbMdb.m_circ);
				openStatements.Add(k, "");
			}
			k = m_sqlQuery.m_rrc_ant_diag;
			if (isLeroy) tableNames.Add(k, "ge06_ant_diag");
			else tableNames.Add(k, sbMdb.m_rrc_ant_diag);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			k = m_sqlQuery.m_rrc_ant_hgt;
			if (isLeroy) tableNames.Add(k, "ge06_ant_hgt");
			else tableNames.Add(k, sbMdb.m_rrc_ant_hgt);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			k = m_sqlQuery.m_rrc_coord;
			if (isLeroy) tableNames.Add(k, "ge06_coord");
			else tableNames.Add(k, sbMdb.m_rrc_coord);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


			// fmtv

			k = m_sqlQuery.m_rrc_fmtv_fdg;
			if (isLeroy) tableNames.Add(k, "ge06_fdg");
			else tableNames.Add(k, sbMdb.m_rrc_fmtv_fdg);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			k = m_sqlQuery.m_rrc_fmtv_fdg_ref;
			if (isLeroy) tableNames.Add(k, "ge06_fdg_ref");
			else tableNames.Add(k, sbMdb.m_rrc_fmtv_fdg_ref);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			k = m_sqlQuery.m_rrc_fmtv_fdg_act;
			if (isLeroy) tableNames.Add(k, "ge06_fdg_act");
			else tableNames.Add(k, sbMdb.m_rrc_fmtv_fdg_act);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			k = m_sqlQuery.m_rrc_op_prd;
			if (isLeroy) tableNames.Add(k, "ge06_op_prd");
			else tableNames.Add(k, sbMdb.m_rrc_op_prd);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

			// The pub_hist destination gets an explicit six-column spec, replacing any spec the
			// caller already had under that name so that the Add does not throw.
			k = m_sqlQuery.m_fmtv_pub_hist;
			string newName = isLeroy ? "ge06_pub_hist" : sbMdb.m_fmtv_pub_hist;
			tableNames.Add(k, newName);
			openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			if (destTablesAndSpecs.ContainsKey(newName)) destTablesAndSpecs.Remove(newName);
			destTablesAndSpecs.Add(newName, new Txt2dbSpec2(newName,
				new Txt2dbColumn2[] {
							new Txt2dbInteger4Column2("terrakey", false),
							new Txt2dbInteger4Column2("pub_no", false),
							new Txt2dbStringColumn2("pub_prefix", false, false, 8),
							new Txt2dbStringColumn2("pub_part", true, true, 2),
							new Txt2dbInteger4Column2("addendum", true),
							new Txt2dbInteger4Column2("corrigendum", true)
				}  )
			);

			k = m_sqlQuery.m_rrc_fmtv_rmks;
			string rmknewname = isLeroy ? "ge06_rmks" : sbMdb.m_rrc_fmtv_rmks;
			tableNames.Add(k, rmknewname);
			// Sources with rmk_seq_no are copied through the plain terrakey fragment; older
			// sources take the explicit select below.
			if (HasFmtvRmkSeqNo)
			{
				openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			}
			else
			{
				// This select returns four columns ordered by terrakey, rmk_type and then rmk_code
				// descending, while the destination spec also declares rmk_seq_no, so these rows
				// go through the custom dump registered under the same key.
				openStatements.Add(k, "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from " + m_sqlQuery.m_fmtv_rmks + " ee " +
					sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + " order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC");
				customDumps.Add(k, PrepareDataUtil.DumpFmtvRmksForBackwardCompatible);
				if (destTablesAndSpecs.ContainsKey(rmknewname)) destTablesAndSpecs.Remove(rmknewname);
				destTablesAndSpecs.Add(rmknewname, new Txt2dbSpec2(rmknewname,
					new Txt2dbColumn2[] {
								new Txt2dbInteger4Column2("terrakey", false),
								new Txt2dbStringColumn2("rmk_type", false, false, 12),
								new Txt2dbInteger4Column2("rmk_seq_no", false),
								new Txt2dbStringColumn2("rmk_code", true, true, 12),
								new Txt2dbStringColumn2("rmk_text", false, false, 80)
					}  )
				);
			}

			if (HasResultsTables)
			{
				// With the NTFD_RR fragment selected, the adm_affected_broad table is left out;
				// the other result tables depend only on the isLeroy flag.
				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_ge06_adm_affected_broad;
					tableNames.Add(k, sbMdb.m_ge06_adm_affected_broad);
					openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}
				if (!isLeroy)
				{
					k = m_sqlQuery.m_ge06_adm_in_1000;
					tableNames.Add(k, sbMdb.m_ge06_adm_in_1000);
					openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);


					k = m_sqlQuery.m_ge06_affected_os;
					tableNames.Add(k, sbMdb.m_ge06_affected_os);
					openStatements.Add(k, sb.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}



				k = m_sqlQuery.m_ge06_conformity_calc_pt;
				tableNames.Add(k, sbMdb.m_ge06_conformity_calc_pt);
				openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);

				// Among the result tables only this one gets a ge06_ name in the isLeroy layout;
				// the rest keep the sbMdb names in both layouts.
				k = m_sqlQuery.m_ge06_conformity_potentially_affected_os;
				if (isLeroy)
				{
					tableNames.Add(k, "ge06_conf_pot_affected_os");
				}
				else
				{
					tableNames.Add(k, sbMdb.m_ge06_conformity_potentially_affected_os);
				}
				openStatements.Add(k, sb.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.m_ge06_fs_contour;
				tableNames.Add(k, sbMdb.m_ge06_fs_contour);
				openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.ge06_fs_contour_pt;
				tableNames.Add(k, sbMdb.ge06_fs_contour_pt);
				openStatements.Add(k, sb.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.m_ge06_geom_contour;
				tableNames.Add(k, sbMdb.m_ge06_geom_contour);
				openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.m_ge06_geom_contour_pt;
				tableNames.Add(k, sbMdb.m_ge06_geom_contour_pt);
				openStatements.Add(k, sb.GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.m_ge06_notice_group;
				tableNames.Add(k, sbMdb.m_ge06_notice_group);
				openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

				k = m_sqlQuery.m_ge06_ref_pt;
				tableNames.Add(k, sbMdb.m_ge06_ref_pt);
				openStatements.Add(k, sb.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT);
			}

			if (!isLeroy)
			{
				// The pub clause refers to the alias ee, the alias the full selects in this method
				// give their source table, and picks the NTFD_RR or GE06 prefix from the selected
				// fragments.
				k = m_sqlQuery.m_pub;
				tableNames.Add(k, sbMdb.m_pub);
				if (sp.Fragments.Contains("NTFD_RR"))
				{
					openStatements.Add(k, " WHERE ee.pub_prefix = 'NTFD_RR' ");
				}
				else
				{
					openStatements.Add(k, " WHERE ee.pub_prefix = 'GE06' ");
				}

				k = m_sqlQuery.m_pub_current_circ;
				tableNames.Add(k, sbMdb.m_pub_current_circ);
				openStatements.Add(k, " ");
			}

			k = m_sqlQuery.m_pub_totals;
			if (isLeroy)
			{
				tableNames.Add(k, "ge06_pub_totals");
			}
			else
			{
				tableNames.Add(k, sbMdb.m_pub_totals);
			}

			if (isLeroy)
			{
				// The check counts the whole pub_hist table, not only the selected records, so any
				// row with an addendum or corrigendum stops the isLeroy export before anything is
				// written.
				int t = m_dataRetriever.GetScalar(
					"select count(*) from " + m_sqlQuery.m_fmtv_pub_hist + " where corrigendum is not NULL or addendum is not NULL");
				if (t > 0) throw new ApplicationException("not ready for corrigendum/addendum");

				// Rows are grouped by pub_no with a fixed prefix and part and null addendum and
				// corrigendum; for example, three selected NTFD_RR part '1' rows with pub_no 5
				// give one row (5, 'NTFD_RR', '1', 3, NULL, NULL).
				openStatements.Add(k, "select ee.pub_no, 'NTFD_RR' as pub_prefix, '1' as pub_part, count(*) as no_publish, NULL as addendum, NULL as corrigendum from " + m_sqlQuery.m_fmtv_pub_hist +
								   " ee " + sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + " where ee.pub_prefix = 'NTFD_RR' and ee.pub_part = '1' group by ee.pub_no");

				// The spec is keyed by the destination name ge06_pub_totals and includes the
				// no_publish count column that the grouped select produces.
				if (destTablesAndSpecs.ContainsKey(tableNames[k])) destTablesAndSpecs.Remove(tableNames[k]);
				destTablesAndSpecs.Add(tableNames[k], new Txt2dbSpec2(tableNames[k],
					new Txt2dbColumn2[] {
								new Txt2dbInteger4Column2("pub_no", false),
								new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                                new Txt2dbStringColumn2("pub_part", true, true, 2),
					            new Txt2dbInteger4Column2("no_publish", true),
								new Txt2dbInteger4Column2("addendum", true),
								new Txt2dbInteger4Column2("corrigendum", true)
					}  )
				);
			}
			else if (sp.Fragments.Contains("NTFD_RR"))
			{
				openStatements.Add(k, " WHERE ee.pub_prefix = 'NTFD_RR' ");
			}
			else
			{
				openStatements.Add(k, " WHERE ee.pub_prefix = 'GE06' ");
			}

			// Plan-remark tables are exported only in the standard layout, for sources that have
			// them and only when NTFD_RR is not among the fragments; each inner block tests that
			// same fragment condition.
			if (!isLeroy && HasPlanRemarks)
			{

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_allotment;
					tableNames.Add(k, sbMdb.m_rrc_allotment);
					openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_border_contour;
					tableNames.Add(k, sbMdb.m_rrc_border_contour);
					openStatements.Add(k, " ");
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_border_contour_pt;
					tableNames.Add(k, sbMdb.m_rrc_border_contour_pt);
					openStatements.Add(k, " ");
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_contour;
					tableNames.Add(k, sbMdb.m_rrc_contour);
					openStatements.Add(k, sb.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_contour_pt;
					tableNames.Add(k, sbMdb.m_rrc_contour_pt);
					openStatements.Add(k, sb.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_rrc_rmks;
					tableNames.Add(k, sbMdb.m_rrc_rrc_rmks);
					openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}

				if (!sp.Fragments.Contains("NTFD_RR"))
				{
					k = m_sqlQuery.m_rrc_sub_area;
					tableNames.Add(k, sbMdb.m_rrc_sub_area);
					openStatements.Add(k, sb.ALLOTKEY_QUERY_FRAGMENT_FOR_EXPORT);
				}
			}

			// The status table is added only for sources that have one, under a ge06_ name in the
			// isLeroy layout.
			if (HasFmtvStatusTable)
			{
				k = m_sqlQuery.m_fmtv_status;
				if (isLeroy) tableNames.Add(k, "ge06_status");
				else tableNames.Add(k, sbMdb.m_fmtv_status);
				openStatements.Add(k, sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			}

			if (isLeroy)
			{
				// The target export reads the terra table rather than a target table, adding the
				// terra table name as a literal column, and its three-column destination
				// (terrakey, target, action) differs from the selected columns, so rows go through
				// the registered custom dump.
				k = m_sqlQuery.m_fmtv_target;
				string newNameTarg = "ge06_target";
				tableNames.Add(k, newNameTarg);
				openStatements.Add(k, "select ee.terrakey, ee.notice_typ, ee.assgn_code,  ee.adm, ee.plan_adm_ref_id, ee.assoc_allot_id, ee.intent, '" + m_sqlQuery.m_fmtv_terra + "' as terra_table from " +
				m_sqlQuery.m_fmtv_terra + " ee " + sb.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
				customDumps.Add(k, PrepareDataUtil.DumpFmtvTargetForLeroyArt5);
				if (destTablesAndSpecs.ContainsKey(newNameTarg)) destTablesAndSpecs.Remove(newNameTarg);
				destTablesAndSpecs.Add(newNameTarg, new Txt2dbSpec2(newNameTarg,
					new Txt2dbColumn2[] {
								new Txt2dbInteger4Column2("terrakey", false),
								new Txt2dbInteger4Column2("target", false),
								new Txt2dbStringColumn2("action", false, false, 12)
					}  )
				);
			}

			// All maps built above are handed over here, including the empty tempStatements map
			// and the Ingres temp-table lists, which stay empty on other sources.
			PrepareDataUtil.ExportMDB(m_dataRetriever, 
						destTablesAndSpecs, dir, 
						tableNames, openStatements, 
						tempStatements,
						tempStatementsCreate, tempStatementsDrop, false, firstExport, customDumps);

			// The import runs only when this method created the spec map, and it covers every spec
			// in that map, including those added above.
			if (_destTablesAndSpecs == null)
			{
				List<ITxt2dbSpec2> ldest = GenericUtils.GetGenericList(destTablesAndSpecs.Values);
				AbstractStringBuilder es = new StringBuilderStringBuilder();
				// Messages from the import collect in es, and a failed import is reported as an
				// ApplicationException carrying that text.
				if (!Txt2db2.SimpleImportFiles(mdb, ldest, es, true, true, true))
				{
					throw new ApplicationException(es.ToString());
				}
			}
		}
    }
}
