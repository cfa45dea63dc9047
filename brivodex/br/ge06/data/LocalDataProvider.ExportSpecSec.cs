/*
 * Exports digital plan data from the local database to MDB files in dir, running one export pass
 * for each terrakey query it collects. The queries come from one of two places: the digital plan
 * selected by sp, plus a query for the plan's modify and suppress targets, or the list the caller
 * passes in queriesForRelatedInPlan. On each pass the current query becomes the export filter. On
 * Ingres the filter is turned into session temporary tables; otherwise it is set on
 * sqlQueryForDigital. The pass then maps each source table to its default name and a filter
 * fragment and hands everything to PrepareDataUtil.ExportMDB. Only the first pass exports the
 * circ, results and pub tables, and every later pass appends to the output.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;
using brivodex.br.ge06;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// When isArt5 is set, sqlQueryProvider must be non-null, or an ApplicationException is
        /// thrown, and it is cast to sqlQuery. The method changes its arguments: it adds two
        /// intents to sp, replaces the fmtv_pub_hist entry in destTablesAndSpecs and sometimes the
        /// fmtv_rmks entry. In the Art5 case it also fills queriesForRelatedInPlan when the caller
        /// passed a non-null empty list.
        /// </summary>
        public override void ExportMDBForSpecSec(String dir, DigitalSelectionParams sp, bool isArt5, bool append, Dictionary<String, ITxt2dbSpec2> destTablesAndSpecs, List<string> queriesForRelatedInPlan, object sqlQueryProvider)
        {
            // Passed unchanged to every ExportMDB call below.
            const bool onlyPubCirc = true;
            // Built without the dialect flags; its table name fields supply the destination names
            // stored as values in tableNames.
            sqlQuery sqlQueryDefault = new sqlQuery(false, false, "");
            // Uses the same dialect flags as m_sqlQuery and the retriever's table prefix; its
            // *_FOR_EXPORT filters are set on each pass and read back as fragments.
            sqlQueryDigital sqlQueryForDigital = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
            sqlQuery sqlDigitalAll = null;
            
            // sqlDigitalAll is dereferenced only inside the isArt5 branch, so a null provider is
            // allowed when isArt5 is false.
            if (sqlQueryProvider != null)
                sqlDigitalAll = (sqlQuery)sqlQueryProvider;
            else if (isArt5)
                throw new ApplicationException("must specify the sqlQueryProvider for queriesForRelatedInPlan");

            // Despite the name, holds SQL query strings that select terrakeys; each string later
            // drives its own export pass.
            List<String> relatedTerrakeys = null;
            List<String> queriesForExportPlanModifications = new List<String>();
            
            // Stays null when the caller supplies queries. Null skips the plan-modification temp
            // tables and makes every results table get the " WHERE 0=1 " fragment.
            string queryPlanModifications = null;
            
            // With no queries from the caller, the pass list is built from the digital plan that
            // sp selects.
            if (queriesForRelatedInPlan == null || queriesForRelatedInPlan.Count == 0)
            {
                List<DigitalPlanData>  digplan = this.GetDigitalPlan(sqlQueryForDigital.GetDigitalPlanOrMIFRFilter(sp, this.HasAuxShape),
                    sqlQueryForDigital.GetSpecSecFilterInclude(sp), sqlQueryForDigital.GetSpecSecFilterExclude(sp));
                
                if (isArt5)
                {
                    // Art5 takes the NTFD_RR related queries from this database; the GE06D ones
                    // built through sqlDigitalAll go back to the caller, and only when the caller
                    // passed a non-null empty list.
                    relatedTerrakeys = sqlQueryForDigital.GetTerrakeysForRelatedDigitalInFragmentNTFD_RR(digplan);
                    
                    if (queriesForRelatedInPlan != null)
                        queriesForRelatedInPlan.AddRange(sqlDigitalAll.GetTerrakeysForRelatedDigitalInFragmentGE06D(digplan, sp.IsPublic));
                }
                else
                {
                    relatedTerrakeys = sqlQueryForDigital.GetTerrakeysForRelatedDigitalInFragmentGE06D(digplan, sp.IsPublic);
                }

                // Both dialect branches build the same selection of t.terrakey from the plan,
                // MIFR, include and exclude filters; Ingres uses the "In" form of the query
                // builder.
                if(m_sqlQuery.m_isIngres)
                    queryPlanModifications = m_sqlQuery.retrieveQueryDigitalFeaturesIn("t.terrakey", 
                        sqlQueryForDigital.GetDigitalPlanOrMIFRFilter(sp, this.HasAuxShape), sqlQueryForDigital.GetSpecSecFilterInclude(sp), 
                        sqlQueryForDigital.GetSpecSecFilterExclude(sp), HasPlanRemarks, HasAuxShape);
                else
                    queryPlanModifications = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", 
                        sqlQueryForDigital.GetDigitalPlanOrMIFRFilter(sp, this.HasAuxShape), sqlQueryForDigital.GetSpecSecFilterInclude(sp), 
                        sqlQueryForDigital.GetSpecSecFilterExclude(sp), HasPlanRemarks, HasAuxShape);


                // Added after queryPlanModifications is built, so only the second query is
                // filtered by these intents; it selects t.target, the terrakeys that the
                // modifications act on.
                sp.Intents.Add("MODIFY");
                sp.Intents.Add("SUPPRESS");
                string queryPlanModifications2 = null;
                if (m_sqlQuery.m_isIngres)
                    queryPlanModifications2 = m_sqlQuery.retrieveQueryDigitalFeaturesIn("t.target as terrakey", 
                        sqlQueryForDigital.GetDigitalPlanOrMIFRFilter(sp, this.HasAuxShape),
                        sqlQueryForDigital.GetSpecSecFilterInclude(sp), sqlQueryForDigital.GetSpecSecFilterExclude(sp), 
                        HasPlanRemarks, HasAuxShape);
                else
                    queryPlanModifications2 = m_sqlQuery.retrieveQueryDigitalFeatures("t.target as terrakey",
                        sqlQueryForDigital.GetDigitalPlanOrMIFRFilter(sp, this.HasAuxShape), sqlQueryForDigital.GetSpecSecFilterInclude(sp), 
                        sqlQueryForDigital.GetSpecSecFilterExclude(sp), HasPlanRemarks, HasAuxShape);

                // The target query is always the first entry, so pass 0 exports the modification
                // targets and the related queries follow from pass 1.
                queriesForExportPlanModifications.Add(queryPlanModifications2);
                
                queriesForExportPlanModifications.AddRange(relatedTerrakeys);
            }
            else
            {
                // Only a single database is handled in the Art5 case, so caller-supplied queries
                // are refused here.
                if(isArt5)
                    throw new NotImplementedException("not ready for more than one db for digital art5 stuff");

                relatedTerrakeys = queriesForRelatedInPlan;

                foreach (string s in relatedTerrakeys)
                {
                    // A non-notice condition is appended only to queries that already contain "
                    // and "/" AND ". For example "... where a=1 and b=2" becomes "... where a=1
                    // and b=2 and (is_notice = 'FALSE') ", while a query without "and" is kept as
                    // it is.
                    if (s.Contains(" and ") || s.Contains(" AND "))
                        queriesForExportPlanModifications.Add(s + " and (is_notice = 'FALSE') ");
                    else
                        queriesForExportPlanModifications.Add(s);
                }
                
            }
                
           
            // One ExportMDB call per query. Pass 0 also carries the plan-modification and
            // first-pass-only tables.
            for (int i = 0; i < queriesForExportPlanModifications.Count; i++)
                {
                    // Fresh collections on every pass so that table keys from the previous pass
                    // are not added again; Dictionary.Add would throw on a duplicate key.
                    List<string> deleteTempTables = new List<string>();
                    List<string> createTempTables = new List<string>();
                    Dictionary<string, string> tableNames = new Dictionary<string, string>();
                    Dictionary<string, string> tblsWithFrag = new Dictionary<string, string>();
                    // Stays empty and is passed as is to ExportMDB.
                    Dictionary<String, Dictionary<String, String>> oras = new Dictionary<string, Dictionary<string, string>>();
                    Dictionary<String, brivodex.br.ge06.Txt2db2.CustomDump> customDumps = new Dictionary<string, brivodex.br.ge06.Txt2db2.CustomDump>();
                    
                    // The filters must be set before the fragment properties are read further
                    // down, because those fragments are built from the current
                    // TERRAKEY_SET_FOR_EXPORT.
                    if (!m_sqlQuery.m_isIngres)
                    {
                        sqlQueryForDigital.TERRAKEY_SET_FOR_EXPORT = queriesForExportPlanModifications[i];
                        
                        // The plan-modification filter is set only on pass 0, the only pass that
                        // exports the results tables that use it.
                        if (i == 0 && queryPlanModifications != null)
                        {
                            sqlQueryForDigital.TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS = queryPlanModifications;
                        }
                    }
                    else
                    {
                        // On Ingres the pass query is materialised through statements added to
                        // createTempTables and deleteTempTables, which ExportMDB receives at the
                        // end of the pass.
                        m_sqlQuery.AddTempTableStatementsSelectForTerrakey(createTempTables, deleteTempTables, queriesForExportPlanModifications[i]);

                        if (i == 0 && queryPlanModifications != null)
                        {
                            // Each declare is paired with a drop. ttpm holds the terrakeys that
                            // the plan modifications select.
                            deleteTempTables.Add("drop table session.ttpm");
                            createTempTables.Add("declare global temporary table session.ttpm as (" + queryPlanModifications + ") on commit preserve rows with norecovery");
                        }

                        if (HasPlanRemarks)
                        {
                            m_sqlQuery.AddTempTableStatementsAllotAndContour(createTempTables, deleteTempTables);
                        }

                        // Builds a chain of temp tables. ggpm holds the group keys of notice
                        // groups whose terrakey is in ttpm, and ffpm and gggpm hold the fs and
                        // geom contour keys of those groups. The declare order matters because
                        // ffpm and gggpm join ggpm, which joins ttpm.
                        if (i == 0 && HasResultsTables && queryPlanModifications != null)
                        {
                            deleteTempTables.Add("drop table session.ggpm");
                            createTempTables.Add("declare global temporary table session.ggpm as (SELECT DISTINCT groupkey FROM " + m_sqlQuery.m_ge06_notice_group +
                                " JOIN session.ttpm on session.ttpm.terrakey = " + m_sqlQuery.m_ge06_notice_group + ".terrakey) on commit preserve rows with norecovery");

                            deleteTempTables.Add("drop table session.ffpm");
                            createTempTables.Add("declare global temporary table session.ffpm as (SELECT DISTINCT fs_contourkey FROM " + m_sqlQuery.m_ge06_fs_contour +
                                " JOIN session.ggpm on session.ggpm.groupkey = " + m_sqlQuery.m_ge06_fs_contour + ".groupkey ) on commit preserve rows with norecovery");

                            deleteTempTables.Add("drop table session.gggpm");
                            createTempTables.Add("declare global temporary table session.gggpm as (SELECT DISTINCT geom_contourkey FROM " + m_sqlQuery.m_ge06_geom_contour +
                                "  JOIN session.ggpm on session.ggpm.groupkey = " + m_sqlQuery.m_ge06_geom_contour + ".groupkey) on commit preserve rows with norecovery");

                        }
                    }
                    
                    // tableNames maps each source table name, from m_sqlQuery, to its default
                    // destination name. tblsWithFrag maps the same key to the filter used for that
                    // table. Both use Add, so a repeated name on one pass throws
                    // ArgumentException.
                    string tablename = m_sqlQuery.m_rrc_fmtv_terra;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_fmtv_terra);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


                    // circ is exported once, unfiltered, and only when the first pass does not
                    // append.
                    if (i == 0 && ! append)
                    {
                        tablename = m_sqlQuery.m_circ;
                        tableNames.Add(tablename, sqlQueryDefault.m_circ);
                        tblsWithFrag.Add(tablename, "");
                    }

                    tablename = m_sqlQuery.m_rrc_ant_diag;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_ant_diag);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_rrc_ant_hgt;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_ant_hgt);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_rrc_coord;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_coord);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_rrc_fmtv_fdg;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_fmtv_fdg);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_rrc_fmtv_fdg_ref;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_fmtv_fdg_ref);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    // Filtered by terrakey like the other rrc tables.
                    tablename = m_sqlQuery.m_rrc_fmtv_fdg_act;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_fmtv_fdg_act);

                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_rrc_op_prd;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_op_prd);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                    tablename = m_sqlQuery.m_fmtv_pub_hist;
                    tableNames.Add(tablename, sqlQueryDefault.m_fmtv_pub_hist);
                    tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                    
                    // Removing and then adding replaces any spec the caller supplied for this
                    // table; a plain Add would throw if the key already existed. This runs again
                    // on every pass with the same result.
                    if (destTablesAndSpecs.ContainsKey("fmtv_pub_hist"))
                        destTablesAndSpecs.Remove("fmtv_pub_hist");

                    destTablesAndSpecs.Add("fmtv_pub_hist",
                        new Txt2dbSpec2("fmtv_pub_hist",
                        new Txt2dbColumn2[] {
                            new Txt2dbInteger4Column2("terrakey", false),
                            new Txt2dbInteger4Column2("pub_no", false),
                            new Txt2dbStringColumn2("pub_prefix", false, false, 8),                            
                            new Txt2dbStringColumn2("pub_part", true, true, 2),
                            new Txt2dbInteger4Column2("addendum", true),
                            new Txt2dbInteger4Column2("corrigendum", true)
                        }));

                    // The remarks table is exported in one of two ways, depending on whether the
                    // source has a sequence number column.
                    tablename = m_sqlQuery.m_rrc_fmtv_rmks;
                    tableNames.Add(tablename, sqlQueryDefault.m_rrc_fmtv_rmks);

                    // Without a sequence number, a full select reads terrakey, rmk_type, rmk_code
                    // and rmk_text, sorted by terrakey, rmk_type and then rmk_code descending. The
                    // rows go through the custom dump registered for this table. The destination
                    // spec below declares rmk_seq_no, which the select does not read.
                    if (this.HasFmtvRmkSeqNo)
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                    else
                    {
                        tblsWithFrag.Add(tablename, "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from " + m_sqlQuery.m_fmtv_rmks + " ee " + sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + " order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC");
                        customDumps.Add(tablename, PrepareDataUtil.DumpFmtvRmksForBackwardCompatible);

                        if (destTablesAndSpecs.ContainsKey("fmtv_rmks"))
                            destTablesAndSpecs.Remove("fmtv_rmks");

                        destTablesAndSpecs.Add("fmtv_rmks",
                             new Txt2dbSpec2("fmtv_rmks",
                             new Txt2dbColumn2[] {
                            new Txt2dbInteger4Column2("terrakey", false),
                            new Txt2dbStringColumn2("rmk_type", false, false, 12),
                            new Txt2dbInteger4Column2("rmk_seq_no", false),
                            new Txt2dbStringColumn2("rmk_code", true, true, 12),
                            new Txt2dbStringColumn2("rmk_text", false, false, 80)
                        }));

                    }


                    // Exported only when the source has a status table.
                    if (this.HasFmtvStatusTable)
                    {
                        tablename = m_sqlQuery.m_fmtv_status;
                        tableNames.Add(tablename, sqlQueryDefault.m_fmtv_status);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                    }

                    // Results tables are exported on pass 0 only. Each fragment restricts rows by
                    // the key the table carries: groupkey, fs_contourkey, geom_contourkey or
                    // terrakey. Without a plan-modification query, " WHERE 0=1 " matches no rows.
                    if (i == 0 && HasResultsTables)
                    {
                        tablename = m_sqlQuery.m_ge06_adm_affected_broad;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_adm_affected_broad);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");


                        tablename = m_sqlQuery.m_ge06_adm_in_1000;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_adm_in_1000);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");


                        tablename = m_sqlQuery.m_ge06_affected_os;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_affected_os);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");

                        tablename = m_sqlQuery.m_ge06_conformity_calc_pt;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_conformity_calc_pt);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");

                        tablename = m_sqlQuery.m_ge06_conformity_potentially_affected_os;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_conformity_potentially_affected_os);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");
                        
                        
                        tablename = m_sqlQuery.m_ge06_fs_contour;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_fs_contour);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");
                        
                        // Contour point rows are filtered by fs_contourkey, not by groupkey as for
                        // the contour itself.
                        tablename = m_sqlQuery.ge06_fs_contour_pt;
                        tableNames.Add(tablename, sqlQueryDefault.ge06_fs_contour_pt);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");
                        

                        tablename = m_sqlQuery.m_ge06_geom_contour;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_geom_contour);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");

                        // Geometry contour points use the geom_contourkey fragment, the Ingres
                        // counterpart of session.gggpm.
                        tablename = m_sqlQuery.m_ge06_geom_contour_pt;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_geom_contour_pt);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");


                        // Notice groups are the only results table filtered directly by terrakey.
                        tablename = m_sqlQuery.m_ge06_notice_group;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_notice_group);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");


                        tablename = m_sqlQuery.m_ge06_ref_pt;
                        tableNames.Add(tablename, sqlQueryDefault.m_ge06_ref_pt);
                        if (queryPlanModifications != null)
                            tblsWithFrag.Add(tablename, sqlQueryForDigital.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                        else
                            tblsWithFrag.Add(tablename, " WHERE 0=1 ");
                    }

                    // Publication tables are exported once, on pass 0. The prefix filter refers to
                    // alias ee, the same alias that the rmks select above uses. Art5 takes NTFD_RR
                    // publications and everything else takes GE06.
                    if (i == 0)
                    {
                        tablename = m_sqlQuery.m_pub;
                        tableNames.Add(tablename, sqlQueryDefault.m_pub);
                        if (isArt5)
                            tblsWithFrag.Add(tablename, " WHERE ee.pub_prefix = 'NTFD_RR' ");
                        else
                            tblsWithFrag.Add(tablename, " WHERE ee.pub_prefix = 'GE06' ");

                        tablename = m_sqlQuery.m_pub_current_circ;
                        tableNames.Add(tablename, sqlQueryDefault.m_pub_current_circ);
                        // A blank fragment applies no filter, so the whole current-circular table
                        // is exported.
                        tblsWithFrag.Add(tablename, " ");

                        tablename = m_sqlQuery.m_pub_totals;
                        tableNames.Add(tablename, sqlQueryDefault.m_pub_totals);
                        if (isArt5)
                            tblsWithFrag.Add(tablename, " WHERE ee.pub_prefix = 'NTFD_RR' ");
                        else
                            tblsWithFrag.Add(tablename, " WHERE ee.pub_prefix = 'GE06' ");
                    }

                    // The plan remark tables are filtered by different keys: terrakey for
                    // allotments and rrc remarks, contourkey for contours and their points, and
                    // allotkey for sub-areas. On Ingres these follow the allotment and contour
                    // temp tables added further up.
                    if (this.HasPlanRemarks)
                    {
                        tablename = m_sqlQuery.m_rrc_allotment;
                        tableNames.Add(tablename, sqlQueryDefault.m_rrc_allotment);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


                        tablename = m_sqlQuery.m_rrc_contour;
                        tableNames.Add(tablename, sqlQueryDefault.m_rrc_contour);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);

                        tablename = m_sqlQuery.m_rrc_contour_pt;
                        tableNames.Add(tablename, sqlQueryDefault.m_rrc_contour_pt);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT);


                        tablename = m_sqlQuery.m_rrc_rrc_rmks;
                        tableNames.Add(tablename, sqlQueryDefault.m_rrc_rrc_rmks);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


                        tablename = m_sqlQuery.m_rrc_sub_area;
                        tableNames.Add(tablename, sqlQueryDefault.m_rrc_sub_area);
                        tblsWithFrag.Add(tablename, sqlQueryForDigital.ALLOTKEY_QUERY_FRAGMENT_FOR_EXPORT);
                    }
                    
                    // The append argument is true whenever the caller asked to append or the pass
                    // is not the first. For example, with three queries and append false, pass 0
                    // starts the output and passes 1 and 2 add to it.
                    PrepareDataUtil.ExportMDB((IGenericDataProvider)this.m_dataRetriever,
                        destTablesAndSpecs, dir, tableNames, tblsWithFrag, oras,
                        createTempTables, deleteTempTables, (append || i != 0), onlyPubCirc, customDumps);
                    
                }
        }
    }
}
