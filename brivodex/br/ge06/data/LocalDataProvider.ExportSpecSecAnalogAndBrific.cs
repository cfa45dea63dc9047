/*
 * Builds and runs two table exports through PrepareDataUtil.ExportMDB. Both fill a pair of
 * dictionaries keyed by the same table names: one maps each table to its select statement, the
 * other maps it to a condition that limits which rows are exported. The analog export first builds
 * one SQL union of feature keys and wires it in before the per-table conditions are read. The
 * BRIFIC export builds a fixed set of tables, checks their count against
 * DBUtil.TABLES_FOR_BRIFIC_EXPORT, exports them, then imports the produced files into the given
 * mdb.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        #region export MDB for specified secondary analogext services

        /// <summary>
        /// Exports the files with data from some secondary analog plan.fragments.
        /// </summary>
        /// <param name="dir">The output directory.</param>
        /// <param name="includeArt5">false for ART4/6/7... export, true for ART5 export</param>
        /// <param name="append">false for a new export, true to append</param>
        public override void ExportMDBForSpecSecAnalog(
            string dir,
            AnalogSelectionParams sp,
            bool includeArt5,
            bool append,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // Only zero or one fragment is accepted. With zero fragments none of the plan checks
            // below match, so plan stays "GE06".
            if (sp.Fragments.Count > 1) { throw new ApplicationException(); }

            bool copyMetaToXmlSubdir = true;

            string plan = "GE06";
            // The first match wins, in the order GE89, GE84, ST61. With a single fragment "GE84"
            // the plan becomes "GE84", and that is the value later placed in the pub and
            // pub_totals conditions.
            if (sp.Fragments.Contains("GE89")) { plan = "GE89"; }
            else if (sp.Fragments.Contains("GE84")) { plan = "GE84"; }
            else if (sp.Fragments.Contains("ST61")) { plan = "ST61"; }

            // This instance, built with both database flags false, supplies every select
            // statement. m_sqlQuery supplies the table names used as dictionary keys, so keys
            // follow the live database while statements come from this instance.
            sqlQueryProvider.sqlQuery sqlQueryNoType = new sqlQuery(false, false, "" /* schema for some ingres (vectorwise) commands*/);
            sqlQueryProvider.sqlQueryAnalog sqlQueryAnalog = new sqlQueryProvider.sqlQueryAnalog(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
            Dictionary<string, string> exportedTablesAndSqlStatements = new Dictionary<string, string>();
            Dictionary<string, string> exportOnlyTerrakeysCondition = new Dictionary<string, string>();
            Dictionary<string, Dictionary<string, string>> exportedTablesAndSqlSelectParameters = new Dictionary<string, Dictionary<string, string>>();
            List<string> prepTableCreationCommands = new List<string>();
            List<string> prepTableDropCommands = new List<string>();

            // The first key set uses the filters as built before the two intents are added below.
            // It selects the features' own terrakeys.
            string queryTerrakeys = m_sqlQuery.retrieveQueryAnalogFeatures("t.terrakey", sqlQueryAnalog.GetAnalogPlanOrMIFRFilter(sp), sqlQueryAnalog.GetSpecSecFilterInclude(sp), sqlQueryAnalog.GetSpecSecFilterExclude(sp));

            string queryTerrakeysArt5 = "";
            string queryTerrakeysCondArt5 = null;
            Dictionary<string, Txt2db2.CustomDump> fmtvRmksCustomDump = new Dictionary<string, Txt2db2.CustomDump>();
            if (includeArt5 == true)
            {
                // The ART5 condition query is built only when it is requested. Otherwise it stays
                // null and is never concatenated.
                queryTerrakeysCondArt5 = m_sqlQuery.GetSelectForAnalogTargetInThePlan(sp, sqlQueryAnalog);
            }
            // These calls add to the caller's sp.Intents, so the object the caller passed in is
            // changed. The second query and its filters are built after this and see both intents.
            sp.Intents.Add("MODIFY");
            sp.Intents.Add("SUPPRESS");
                
            // Target keys are aliased as terrakey so their column matches the first query and the
            // queries can be combined with UNION. SQL UNION without ALL also drops duplicate keys.
            queryTerrakeysArt5 = m_sqlQuery.retrieveQueryAnalogFeatures("t.target as terrakey", sqlQueryAnalog.GetAnalogPlanOrMIFRFilter(sp), sqlQueryAnalog.GetSpecSecFilterInclude(sp), sqlQueryAnalog.GetSpecSecFilterExclude(sp));
            if (includeArt5 == true)
            {
                // Each part is padded with spaces so the pieces do not run together in the final
                // SQL text.
                queryTerrakeys = " " + queryTerrakeys + " UNION " + queryTerrakeysArt5 + " UNION " + queryTerrakeysCondArt5 + " ";
            }
            else
            {
                queryTerrakeys = " " + queryTerrakeys + " UNION " + queryTerrakeysArt5 + " ";
            }

            // On non-Ingres databases the union text is stored directly on sqlQueryAnalog. This
            // happens before TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT is first read below.
            if (m_sqlQuery.m_isIngres == false)
            {
                sqlQueryAnalog.TERRAKEY_SET_FOR_EXPORT = queryTerrakeys;
            }
            else
            {
                // On Ingres the union instead produces temporary-table create and drop commands.
                // They are appended to the two lists and passed to ExportMDB along with the
                // tables.
                m_sqlQuery.AddTempTableStatementsSelectForTerrakey(prepTableCreationCommands /*OUTPARAM*/, prepTableDropCommands /*OUTPARAM*/, queryTerrakeys);
            }

            // Every table goes into both dictionaries under the same key. Dictionary.Add throws on
            // a duplicate key, so each table can be registered only once.
            string tname = m_sqlQuery.m_fmtv_terra;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_terra);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // The circ table is exported only for a new export. Its empty condition means it is
            // not restricted by the key set.
            if (append == false)
            {
                tname = m_sqlQuery.m_circ;
                exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_circ);
                exportOnlyTerrakeysCondition.Add(tname, "");
            }

            tname = m_sqlQuery.m_fmtv_ant_diag;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_ant_diag);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_fmtv_ant_hgt;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_ant_hgt);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_fmtv_coord;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_coord);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_rrc_fmtv_fdg;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_rrc_fmtv_fdg);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_rrc_fmtv_fdg_ref;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_rrc_fmtv_fdg_ref);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_rrc_fmtv_fdg_act;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_rrc_fmtv_fdg_act);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_rrc_op_prd;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_rrc_op_prd);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tname = m_sqlQuery.m_fmtv_pub_hist;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_pub_hist);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // Any spec the caller supplied for fmtv_pub_hist is replaced, so the caller's
            // dictionary is changed. Removing the key first keeps the Add below from throwing.
            if (destTablesAndSpecs.ContainsKey("fmtv_pub_hist")) { destTablesAndSpecs.Remove("fmtv_pub_hist"); }
            // The spec has six columns when the addendum and corrigendum columns exist, and the
            // four base columns otherwise.
            if (HasFmtvPubHistAddendumCorrigendum)
            {
                destTablesAndSpecs.Add(
                    "fmtv_pub_hist",
                    new Txt2dbSpec2(
                        "fmtv_pub_hist",
                        new Txt2dbColumn2[]{
                            new Txt2dbInteger4Column2("terrakey", false),
                            new Txt2dbInteger4Column2("pub_no", false),
                            new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                            new Txt2dbStringColumn2("pub_part", true, true, 2),
                            new Txt2dbInteger4Column2("addendum", true),
                            new Txt2dbInteger4Column2("corrigendum", true)
                        }
                )
            );
            }
            else
            {
                // Four-column fmtv_pub_hist spec, used when HasFmtvPubHistAddendumCorrigendum is
                // false.
                destTablesAndSpecs.Add(
                    "fmtv_pub_hist",
                    new Txt2dbSpec2(
                        "fmtv_pub_hist",
                        new Txt2dbColumn2[]{
                            new Txt2dbInteger4Column2("terrakey", false),
                            new Txt2dbInteger4Column2("pub_no", false),
                            new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                            new Txt2dbStringColumn2("pub_part", true, true, 2)
                        }
                )
            );
            }

            tname = m_sqlQuery.m_fmtv_rmks;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_rmks);
            // When rmk_seq_no exists, remarks are filtered like the other key-based tables.
            if (HasFmtvRmkSeqNo)
            {
                exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            }
            else
            {
                // Without rmk_seq_no the condition is a complete select that reads four columns
                // aliased as ee. It is ordered by terrakey, rmk_type, then rmk_code descending.
                exportOnlyTerrakeysCondition.Add(tname, "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from " + tname + " ee " +
                    sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT +
                    " order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC");
                // Only this branch adds a custom dump. In the other case fmtvRmksCustomDump
                // reaches ExportMDB empty.
                fmtvRmksCustomDump.Add(tname, new Txt2db2.CustomDump(PrepareDataUtil.DumpFmtvRmksForBackwardCompatible));

                // The replacement spec declares rmk_seq_no, which the select above does not read.
                // Writing these rows is handed to the custom dump registered above.
                if (destTablesAndSpecs.ContainsKey("fmtv_rmks")) { destTablesAndSpecs.Remove("fmtv_rmks"); }
                destTablesAndSpecs.Add("fmtv_rmks", new Txt2dbSpec2("fmtv_rmks", new Txt2dbColumn2[]{
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("rmk_type", false, false, 12),
                    new Txt2dbInteger4Column2("rmk_seq_no", false),
                    new Txt2dbStringColumn2("rmk_code", true, true, 12),
                    new Txt2dbStringColumn2("rmk_text", false, false, 80),
                }));
            }

            // The status table is included only where the database has it.
            if (HasFmtvStatusTable)
            {
                tname = m_sqlQuery.m_fmtv_status;
                exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_status);
                exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            }

            tname = m_sqlQuery.m_fmtv_target;
            exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_fmtv_target);
            exportOnlyTerrakeysCondition.Add(tname, sqlQueryAnalog.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // The publication tables are exported only for a new export, matching circ above.
            if (append == false)
            {
                tname = m_sqlQuery.m_pub;
                exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_pub);
                if (includeArt5 == false)
                {
                    // The condition keeps only publications whose prefix equals the chosen plan.
                    // For plan "GE89" the text is " WHERE ee.pub_prefix = 'GE89' ".
                    exportOnlyTerrakeysCondition.Add(tname, " WHERE ee.pub_prefix = '" + plan + "' ");
                }
                else
                {
                    exportOnlyTerrakeysCondition.Add(tname, " WHERE ee.pub_prefix = '" + plan + "' ");
                }

                tname = m_sqlQuery.m_pub_current_circ;
                exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_pub_current_circ);
                // A single space is passed as the condition here, not an empty string.
                exportOnlyTerrakeysCondition.Add(tname, " ");

                tname = m_sqlQuery.m_pub_totals;
                exportedTablesAndSqlStatements.Add(tname, sqlQueryNoType.m_pub_totals);
                if (includeArt5 == false)
                {
                    exportOnlyTerrakeysCondition.Add(tname, " WHERE ee.pub_prefix = '" + plan + "' ");
                }
                else
                {
                    exportOnlyTerrakeysCondition.Add(tname, " WHERE ee.pub_prefix = '" + plan + "' ");
                }
            }


            // This overload also receives the temporary-table commands, the append flag and the
            // custom dumps, which it runs alongside the table statements.
            PrepareDataUtil.ExportMDB((IGenericDataProvider)m_dataRetriever, destTablesAndSpecs, dir, exportedTablesAndSqlStatements, exportOnlyTerrakeysCondition, exportedTablesAndSqlSelectParameters, prepTableCreationCommands, prepTableDropCommands, append, copyMetaToXmlSubdir, fmtvRmksCustomDump);
        }
        #endregion

        /// <summary>
        /// Exports the public digital data to files in dir, then imports those files into mdb. It
        /// throws if the table count is wrong or the import fails.
        /// </summary>
        public override void ExportMDBForBRIFIC(string dir, string mdb, bool isSilent)
        {
            // The expected count is read before any table is registered. It is compared with the
            // number of registered tables at the end.
            int count_tables_for_brific_export = DBUtil.TABLES_FOR_BRIFIC_EXPORT.Count; //These are necessary to be populated while exporting to make "import" process possible
            bool copyMetaToXmlSubdir = true;
            
            Dictionary<string, string> exportedTablesAndSqlStatements = new Dictionary<string, string>();
            Dictionary<string, string> exportOnlyTerrakeysCondition = new Dictionary<string, string>();
            Dictionary<string, Dictionary<string, string>> exportedTablesAndSqlSelectParameters = new Dictionary<string, Dictionary<string, string>>();
            sqlQueryProvider.sqlQuery noTypeSqlQuery = new sqlQuery(false, false, "" /* schema for some ingres (vectorwise) commands*/);
            sqlQueryProvider.sqlQueryDigital SqlQueryDigital = new sqlQueryProvider.sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);

            // The key set covers every feature with is_public set to TRUE.
            SqlQueryDigital.TERRAKEY_SET_FOR_EXPORT = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.is_public = '" + TRUE + "' ", HasPlanRemarks, HasAuxShape);
                // This narrower set adds the is_notice condition, giving the public notices.
                SqlQueryDigital.TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.is_public = '" + TRUE + "' and t.is_notice = '" + TRUE + "' ", HasPlanRemarks, HasAuxShape);

            string t = m_sqlQuery.m_rrc_fmtv_terra;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_fmtv_terra);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // The select parameters for this table replace src_update with a fixed string literal
            // and stage with the value from GetStageForBRIFIC.
            Dictionary<string, string> rrc_fmtv_terra_param = new Dictionary<string, string>();
            rrc_fmtv_terra_param.Add("src_update", "'PRILATRO' as src_update");
            rrc_fmtv_terra_param.Add("stage", m_sqlQuery.GetStageForBRIFIC());
            exportedTablesAndSqlSelectParameters.Add(t, rrc_fmtv_terra_param);

            t = m_sqlQuery.m_circ;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_circ);
            exportOnlyTerrakeysCondition.Add(t, "");

            // The circ table gets the same fixed src_update literal. Like circ in the analog
            // export, it has no row condition.
            Dictionary<string, string> circ_param = new Dictionary<string, string>();
            circ_param.Add("src_update", "'PRILATRO' as src_update");
            exportedTablesAndSqlSelectParameters.Add(t, circ_param);

            t = m_sqlQuery.m_rrc_ant_diag;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_ant_diag);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_ant_hgt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_ant_hgt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_coord;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_coord);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // In the coordinate table, d_coord_st is exported as NULL and decl_affct as an empty
            // string.
            Dictionary<string, string> rrc_coord_param = new Dictionary<string, string>();
            rrc_coord_param.Add("d_coord_st", "NULL as d_coord_st");
            rrc_coord_param.Add("decl_affct", "'' as decl_affct");
            exportedTablesAndSqlSelectParameters.Add(t, rrc_coord_param);

            t = m_sqlQuery.m_rrc_fmtv_fdg;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_fmtv_fdg);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_fmtv_fdg_ref;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_fmtv_fdg_ref);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_fmtv_fdg_act;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_fmtv_fdg_act);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_op_prd;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_op_prd);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_fmtv_pub_hist;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_fmtv_pub_hist);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_fmtv_rmks;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_fmtv_rmks);
            // Remarks are first limited to the public key set, then to the three listed rmk_type
            // values.
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + " WHERE (ee.rmk_type = 'ASSIGNMENT' OR ee.rmk_type = 'FINDING' OR ee.rmk_type = 'GE06_4124b') ");

            // The ge06 tables from here to ref_pt are filtered by the _PLAN_MODIFICATIONS
            // fragments for group, FS-contour, geometry-contour or terrakey, not by the plain
            // terrakey fragment. These sit alongside TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS
            // set above.
            t = m_sqlQuery.m_ge06_adm_affected_broad;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_adm_affected_broad);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_adm_in_1000;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_adm_in_1000);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_affected_os;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_affected_os);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_conformity_calc_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_conformity_calc_pt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_conformity_potentially_affected_os;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_conformity_potentially_affected_os);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_fs_contour;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_fs_contour);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.ge06_fs_contour_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.ge06_fs_contour_pt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_geom_contour;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_geom_contour);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_geom_contour_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_geom_contour_pt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_notice_group;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_notice_group);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            t = m_sqlQuery.m_ge06_ref_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_ge06_ref_pt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

            // Unlike the analog export, the prefix is fixed to 'GE06' and the publication tables
            // are always included.
            t = m_sqlQuery.m_pub;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_pub);
            exportOnlyTerrakeysCondition.Add(t, " WHERE ee.pub_prefix = 'GE06' ");

            t = m_sqlQuery.m_pub_current_circ;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_pub_current_circ);
            exportOnlyTerrakeysCondition.Add(t, " ");

            t = m_sqlQuery.m_pub_totals;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_pub_totals);
            exportOnlyTerrakeysCondition.Add(t, " WHERE ee.pub_prefix = 'GE06' ");

            t = m_sqlQuery.m_rrc_allotment;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_allotment);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // Both border-contour tables are exported without a key restriction.
            t = m_sqlQuery.m_rrc_border_contour;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_border_contour);
            exportOnlyTerrakeysCondition.Add(t, " ");

            t = m_sqlQuery.m_rrc_border_contour_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_border_contour_pt);
            exportOnlyTerrakeysCondition.Add(t, " ");

            t = m_sqlQuery.m_rrc_contour;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_contour);
            // Contour tables are restricted through the contour-key fragment. Sub-areas use the
            // allotment-key fragment.
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_contour_pt;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_contour_pt);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_rrc_rmks;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_rrc_rmks);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t = m_sqlQuery.m_rrc_sub_area;
            exportedTablesAndSqlStatements.Add(t, noTypeSqlQuery.m_rrc_sub_area);
            exportOnlyTerrakeysCondition.Add(t, SqlQueryDigital.ALLOTKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // All 32 registrations above run unconditionally, so the count here is 32. If
            // TABLES_FOR_BRIFIC_EXPORT does not hold 32 entries, the method throws before anything
            // is written. Only the counts are compared, not the names.
            if (count_tables_for_brific_export != exportedTablesAndSqlStatements.Count)
            {
                throw new Exception("mismatch in count of expected/actual exported tables");
            }

            // The spec dictionary starts empty. The list built after ExportMDB returns holds
            // whatever entries ExportMDB placed in it.
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs = new Dictionary<string, ITxt2dbSpec2>();
            // This overload takes no temporary-table commands and no custom dumps. Append is
            // always false here.
            PrepareDataUtil.ExportMDB((IGenericDataProvider)m_dataRetriever, destTablesAndSpecs, dir, exportedTablesAndSqlStatements, exportOnlyTerrakeysCondition, exportedTablesAndSqlSelectParameters, false, copyMetaToXmlSubdir);

            List<ITxt2dbSpec2> objList = GenericUtils.GetGenericList<string, ITxt2dbSpec2>(destTablesAndSpecs.Values);
            AbstractStringBuilder raisedErrs = new StringBuilderStringBuilder();
            // The files are imported into mdb using the collected specs, with the negated isSilent
            // passed through. Any result other than true raises an exception carrying the
            // collected error text.
            if (Txt2db2.SimpleImportFiles(mdb, objList, raisedErrs, !isSilent, true, true) != true)
            {
                throw new ApplicationException(raisedErrs.ToString());
            }
        }
    }
}
