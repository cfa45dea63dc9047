using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brivodex.br.ge06.utils;
using brivodex.br.ge06;
using sqlQueryProvider;
using System.Data.OleDb;
using System.IO;
using System.Data.Odbc;

namespace brivodex.br.ge06.data
{
	public abstract partial class LocalDataProvider : AbstractDataProvider
	{
		/// <summary>
		/// Exports the selected analogue records from the source database into text files under
		/// dir, imports them into the Access file mdb, then copies the matching remarks rows
		/// straight into it. Both the export and the remark copy are filtered by the same terrakey
		/// fragment.
		/// </summary>
		public override void ExportMDBForAnalog(string dir, string mdb, AnalogSelectionParams sp)
		{
            bool isImport = true;

			// Supplies the unprefixed table names. Each entry in tables maps a source relation
			// (named by m_sqlQuery, with the table prefix) to its destination name (taken from
			// this object).
			sqlQuery dummySqlQuery = new sqlQuery(false,false,""); // seems like an invalid object, but it has all the strings (currently) required

			sqlQueryAnalog sqa = new sqlQueryAnalog(
				this.m_sqlQuery.m_isSqlServ, 
				this.m_sqlQuery.m_isIngres, 
				this.m_dataRetriever.TablePrefix);

            // The keys of tables and filter are the same source relation names. Each filter value
            // is appended to the select on that relation, and an empty or blank value exports
            // every row.
            Dictionary<String, String> tables = new Dictionary<String, String>();
            Dictionary<String, String> filter = new Dictionary<String, String>();

            Dictionary<String, Dictionary<String, String>> relationshipAndPrefix =
                new Dictionary<string, Dictionary<string, string>>();

            // in case of non-ingres rdbms this might be used
            string feature_selection_query = this.m_sqlQuery.retrieveQueryAnalogFeatures("t.terrakey",
                                                                                                 sqa.GetAnalogPlanOrMIFRFilter(sp),
                                                                                                 sqa.GetSpecSecFilterInclude(sp),
                                                                                                 sqa.GetSpecSecFilterExclude(sp));
            // These lists stay empty unless the database is Ingres. The remark copy below only
            // opens a transaction when initQueries has entries.
            List<string> initQueries = new List<string>();
            List<string> finalQueries = new List<string>(); 
            // in case of Ingres (to speed up data retrieveal) there are the record-sets that 
            // need to be matched by corresponding foreign keys (in index, if possible)
            if (!this.m_sqlQuery.m_isIngres) // set this one for all the other database types (sqlserver, oracle)
            {
                // On other databases the terrakey fragment embeds this selection query directly.
                // On Ingres the fragment reads the temporary table that initQueries fills and
                // finalQueries drops.
                sqa.TERRAKEY_SET_FOR_EXPORT = feature_selection_query;
            }
            else
            {
                // create a temporary table for Terrakey set
                // fill it with the list of Terrakeys selected in the previous step (GetWhatToChange)
                this.m_sqlQuery.AddTempTableStatementsSelectForTerrakey(
                    initQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    finalQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    feature_selection_query);
                
            }

            string relation_name = null;

            relation_name = this.m_sqlQuery.m_fmtv_terra;
            tables[relation_name] = dummySqlQuery.m_fmtv_terra;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_circ;
            tables[relation_name] = dummySqlQuery.m_circ;
            // Circuits are exported unfiltered.
            filter[relation_name] = "";

            relation_name = this.m_sqlQuery.m_fmtv_ant_diag;
            tables[relation_name] = dummySqlQuery.m_fmtv_ant_diag;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fmtv_ant_hgt;
            tables[relation_name] = dummySqlQuery.m_fmtv_ant_hgt;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fmtv_coord;
            tables[relation_name] = dummySqlQuery.m_fmtv_coord;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_rrc_fmtv_fdg;
            tables[relation_name] = dummySqlQuery.m_rrc_fmtv_fdg;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_rrc_fmtv_fdg_ref;
            tables[relation_name] = dummySqlQuery.m_rrc_fmtv_fdg_ref;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;


            relation_name = this.m_sqlQuery.m_rrc_fmtv_fdg_act;
            tables[relation_name] = dummySqlQuery.m_rrc_fmtv_fdg_act;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_rrc_op_prd;
            tables[relation_name] = dummySqlQuery.m_rrc_op_prd;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fmtv_pub_hist;
            tables[relation_name] = dummySqlQuery.m_fmtv_pub_hist;
            filter[relation_name] = sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_pub;
            tables[relation_name] = dummySqlQuery.m_pub;
            // The publication prefix follows the selection: NTFD_RR when that fragment is
            // selected, otherwise GE06. The same choice must be kept for pub_totals below.
            if (sp.Fragments.Contains("NTFD_RR"))
            {
                filter[relation_name] = " WHERE ee.pub_prefix = 'NTFD_RR' ";
            }
            else
            {
                filter[relation_name] = " WHERE ee.pub_prefix = 'GE06' ";
            }

            relation_name = this.m_sqlQuery.m_pub_current_circ;
            tables[relation_name] = dummySqlQuery.m_pub_current_circ;
            // A blank filter exports the whole table.
            filter[relation_name] = " ";
            
            relation_name = this.m_sqlQuery.m_pub_totals;
            tables[relation_name] = dummySqlQuery.m_pub_totals;
            if (sp.Fragments.Contains("NTFD_RR"))
            {
                filter[relation_name] = " WHERE ee.pub_prefix = 'NTFD_RR' ";
            }
            else
            {
                filter[relation_name] = " WHERE ee.pub_prefix = 'GE06' ";
            }

            // Analogue export registers no custom dumpers, so every table is written with the
            // default one-to-one mapping.
            Dictionary<string, Txt2db2.CustomDump> customDumpAndFormatterByOutputTable = new Dictionary<string, Txt2db2.CustomDump>();

            // ExportMDB fills this with the specification of each file it writes. Those
            // specifications drive the import that follows.
            Dictionary<String, ITxt2dbSpec2> destTablesAndSpecs = new Dictionary<string, ITxt2dbSpec2>();

            PrepareDataUtil.ExportMDB(
                m_dataRetriever, destTablesAndSpecs, dir,
                tables, filter, relationshipAndPrefix,
                initQueries, finalQueries,
                false,
                isImport,
                customDumpAndFormatterByOutputTable /* it's always empty for analog */);

            List<ITxt2dbSpec2> importSpecifications =
                utils.GenericUtils.GetGenericList<string, ITxt2dbSpec2>(destTablesAndSpecs.Values);

            AbstractStringBuilder importContext = new StringBuilderStringBuilder();

            // Any import failure aborts the export, and the message carries the accumulated import
            // context.
            if (!Txt2db2.SimpleImportFiles(mdb, importSpecifications, importContext, true, true, true))
            {
                throw new ApplicationException(importContext.ToString());
            }

           
            // for incremental versions (if the mdb includes fmtv_rmks table from the MIFR - before 05/05/2007)
            
            DataProviderForAccess dataProviderForAccess =
                new DataProviderForAccess(
                    new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source="
                        + Path.Combine(dir, mdb) + ";User Id=admin;Password=;"));
                       
            // The remarks table is not in the tables map. Its specification is discovered on its
            // own, and its rows are copied directly after the import.
            Dictionary<string, Txt2dbSpec2> tablesAndSpecs =
                Txt2db2.DiscoverSpecs(m_dataRetriever, new List<string>(new string[] { m_sqlQuery.m_fmtv_rmks }), isImport);

            foreach (string createStatement in tablesAndSpecs[m_sqlQuery.m_fmtv_rmks].GetCreateTableSQL())
            {
                // The source name may carry the table prefix. Renaming it here makes the Access
                // table fmtv_rmks, which is the name CopyTo targets below.
                string createStatement4Access = createStatement.Replace(m_sqlQuery.m_fmtv_rmks, "fmtv_rmks");
                dataProviderForAccess.Execute(createStatement4Access);
            }

            {
                bool tempCommitted = false;
                try
                {
                    // On Ingres the terrakey fragment used in the remark select reads the
                    // temporary table. That table must be created and filled in this transaction
                    // before the select runs.
                    if (initQueries != null && initQueries.Count > 0)
                    {
                        m_dataRetriever.StartTransaction();
                        foreach (string temporaryTableQuery in initQueries)
                        {
                            m_dataRetriever.Execute(temporaryTableQuery);
                        }
                    }

                    // by default there is a guarantee that  identity types (for each row)
                    // are equal both in source and destination data bases (both Access)
                    dataProviderForAccess.CopyTo(
                       m_dataRetriever.GetDataTable("SELECT ee.* FROM " + m_sqlQuery.m_fmtv_rmks + " as ee " + sqa.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT),
                       "fmtv_rmks", CopyTransformation.Clone);

                    // The drop statements run inside the same transaction, before the commit. A
                    // failure in any of them leaves tempCommitted false, so the finally block
                    // rolls back.
                    if (initQueries != null && initQueries.Count > 0)
                    {
                        if (finalQueries != null && finalQueries.Count > 0)
                        {
                            foreach (string dropStatement in finalQueries)
                            {
                                m_dataRetriever.Execute(dropStatement);
                            }
                        }
                        m_dataRetriever.CommitTransaction();
                        tempCommitted = true;
                    }
                }
                finally
                {
                    // Rolls back only a transaction that was opened and not committed. When
                    // initQueries is empty no transaction was started.
                    if (initQueries != null && initQueries.Count > 0 && false == tempCommitted)
                    {
                        m_dataRetriever.RollBackTransaction();
                    }
                }
            }

        }

        public override void ExportMDBForOS(string dir, string mdb, OSSelectionParams sp)
        {
            // Standalone form: builds its own specifications and imports the files into mdb
            // itself.
            _ExportMDBForOS(dir, mdb, sp, false, null);
        }

        /// <summary>
        /// When isImportWithFmtv is true, specifications are added to the caller's dictionary and
        /// the import into mdb is left to the caller. In that case circuits and the
        /// pub/pub_current_circ tables are also not exported in the first pass.
        /// </summary>
        public void _ExportMDBForOS(string dir, string mdb, OSSelectionParams sp,
            bool isImportWithFmtv,
            Dictionary<String, ITxt2dbSpec2> _destTablesAndSpecs)
        {
            bool isImport = true;

            sqlQuery dummySqlQuery = new sqlQuery(false, false, ""); // seems like an invalid object, but it has all the strings (currently) required

            sqlQueryOS sqo = new sqlQueryOS(
                this.m_sqlQuery.m_isSqlServ,
                this.m_sqlQuery.m_isIngres,
                this.m_dataRetriever.TablePrefix);

            Dictionary<String, String> tables = new Dictionary<String, String>();
            Dictionary<String, String> filter = new Dictionary<String, String>();

            Dictionary<String, Dictionary<String, String>> relationshipAndPrefix =
                 new Dictionary<string, Dictionary<string, string>>();

            // In the fmtv case _destTablesAndSpecs must not be null, because entries are removed
            // from and added to it below.
            Dictionary<String, ITxt2dbSpec2> destTablesAndSpecs = isImportWithFmtv ? _destTablesAndSpecs : new Dictionary<string, ITxt2dbSpec2>();

            Dictionary<string, Txt2db2.CustomDump> customDumpAndFormatterByOutputTable = new Dictionary<string, Txt2db2.CustomDump>();

            // in case of non-ingres rdbms this might be used
            string one_key_selection_query = this.m_sqlQuery.retrieveQueryOSFeatures("t.terrakey ",
                                                                                             sqo.GetOSPlanFilter((OSSelectionParams)sp),
                                                                                             false); /* do NOT add Optional Service Details clause*/
            // DISTINCT keeps one row per geo_key, since several terrakeys can share a location.
            // The geo tables are filtered by this set rather than by terrakey.
            string one_geokey_selection_query = this.m_sqlQuery.retrieveQueryOSFeatures("DISTINCT t.geo_key ",
                                                                                             sqo.GetOSPlanFilter((OSSelectionParams)sp),
                                                                                             false); /* don NOT add Optional Service Details clause*/
            List<string> initQueries = new List<string>();
            List<string> finalQueries = new List<string>(); 

            // in case of Ingres (to speed up data retrieveal) there are the record-sets that 
            // need to be matched by corresponding foreign keys (in index, if possible)
            if (!this.m_sqlQuery.m_isIngres) // set this one for all the other database types (sqlserver, oracle)
            {
                sqo.TERRAKEY_SET_FOR_EXPORT = one_key_selection_query;
                // Non-Ingres databases embed both selection queries in their fragments. Ingres
                // gets two temporary tables, and both pairs of statements go into the same init
                // and final lists.
                sqo.GEOKEY_SET_FOR_EXPORT_PARTIAL = one_geokey_selection_query;
            }
            else
            {
                // create a temporary table for Terrakey set
                // fill it with the list of Terrakeys selected in the previous step (GetWhatToChange)
                this.m_sqlQuery.AddTempTableStatementsSelectForTerrakey(
                    initQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    finalQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    one_key_selection_query);

                // create a temporary table for Geokey set
                // fill it with the list of Terrakeys selected in the previous step (GetWhatToChange)
                this.m_sqlQuery.AddTempTableStatementsSelectForGeokey(
                    initQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    finalQueries, // this list might be omitted since all the queries of the same type are performed with one single commit
                    one_geokey_selection_query);
                
            }

            string relation_name = null;

            relation_name = this.m_sqlQuery.m_fxm_terra;
            tables[relation_name] = dummySqlQuery.m_fxm_terra;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_geo;
            tables[relation_name] = dummySqlQuery.m_fxm_geo;
            filter[relation_name] = sqo.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_geo_pt;
            tables[relation_name] = dummySqlQuery.m_fxm_geo_pt;
            filter[relation_name] = sqo.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_region;
            tables[relation_name] = dummySqlQuery.m_fxm_region;
            filter[relation_name] = sqo.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT;

            // With fmtv the circuits are left out here; only the standalone form exports them.
            if (!isImportWithFmtv)
            {
                relation_name = this.m_sqlQuery.m_circ;
                tables[relation_name] = dummySqlQuery.m_circ;
                filter[relation_name] = "";
            }

            relation_name = this.m_sqlQuery.m_fxm_ant_diag;
            tables[relation_name] = dummySqlQuery.m_fxm_ant_diag;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_ant_hgt;
            tables[relation_name] = dummySqlQuery.m_fxm_ant_hgt;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;


            relation_name = this.m_sqlQuery.m_fxm_fdg;
            tables[relation_name] = dummySqlQuery.m_fxm_fdg;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_fdg_ref;
            tables[relation_name] = dummySqlQuery.m_fxm_fdg_ref;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;


            relation_name = this.m_sqlQuery.m_fxm_fdg_act;
            tables[relation_name] = dummySqlQuery.m_fxm_fdg_act;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_ant;
            tables[relation_name] = dummySqlQuery.m_fxm_ant;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_rot;
            tables[relation_name] = dummySqlQuery.m_fxm_rot;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_rx;
            tables[relation_name] = dummySqlQuery.m_fxm_rx;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_tx;
            tables[relation_name] = dummySqlQuery.m_fxm_tx;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_call_sign;
            tables[relation_name] = dummySqlQuery.m_fxm_call_sign;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_nat_serv;
            tables[relation_name] = dummySqlQuery.m_fxm_nat_serv;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_op_agcy;
            tables[relation_name] = dummySqlQuery.m_fxm_op_agcy;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_service_type;
            tables[relation_name] = dummySqlQuery.m_fxm_service_type;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_pub_hist;
            tables[relation_name] = dummySqlQuery.m_fxm_pub_hist;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            // Dictionary.Add throws on a duplicate key, and a caller-supplied dictionary may
            // already hold this entry. Removing it first lets the explicit specification below
            // replace it.
            if (destTablesAndSpecs.ContainsKey("fxm_pub_hist"))
            {
                destTablesAndSpecs.Remove("fxm_pub_hist");
            }
            // we are missing it in DBInformatino
            destTablesAndSpecs.Add("fxm_pub_hist", new Txt2dbSpec2(
                "fxm_pub_hist", new Txt2dbColumn2[]{
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbInteger4Column2("pub_no", false),
                    new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                    new Txt2dbStringColumn2("pub_part", false, false, 2),
                    new Txt2dbInteger4Column2("addendum", true),
                    new Txt2dbInteger4Column2("corrigendum", true)}));

            relation_name = this.m_sqlQuery.m_fxm_target;
            tables[relation_name] = dummySqlQuery.m_fxm_target;
            filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;

            relation_name = this.m_sqlQuery.m_fxm_rmks;
            tables[relation_name] = dummySqlQuery.m_fxm_rmks;
            // Without a rmk_seq_no column in the source, the filter becomes a complete select
            // ordered by terrakey, rmk_type and descending rmk_code. The custom dumper relies on
            // that order to write the rows with a sequence number. The spec below then declares
            // rmk_seq_no so the imported table has it.
            if (HasFmtvRmkSeqNo)
            {
                filter[relation_name] = sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;
            }
            else
            {
                // The filter value here is a full statement rather than a WHERE fragment, and it
                // is consumed by the custom dumper registered for this relation.
                filter[relation_name] =
                    "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from "
                    + m_sqlQuery.m_fxm_rmks + " ee "
                    + sqo.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT
                    + " order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC";

                // apply a custom dumper that prints fmtv_rmks records 
                // having reordered the lines using categories (as in the original WinDBase):
                // we keep a category only if a index having a lesser value of RMK_SEQ_NO and for higher values of
                // RMK_TYPE AND RMK_CODE is not found, where keeping an record on OS side means
                // writing it to destination database
                customDumpAndFormatterByOutputTable.Add(relation_name,
                    new Txt2db2.CustomDump(PrepareDataUtil.DumpFmtvRmksForBackwardCompatible));

                // fmtv_rmks has to be grouped to diffent curtegories for this DB version.
                // So it does not make sense to leave the default scheme (one-to-one mapping from 
                // source table to the destination file in case the destination supports it, e.g. it's txt2db1).

                // to override, 
                // 1) remove the old one
                if (destTablesAndSpecs.ContainsKey("fxm_rmks"))
                {
                    // use FXM_RMKS overriden Txt2db specifications, for the above import
                    destTablesAndSpecs.Remove("fxm_rmks");
                }

                // 2) add the new one
                destTablesAndSpecs.Add("fxm_rmks", new Txt2dbSpec2("fxm_rmks", new Txt2dbColumn2[] {
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("rmk_type", false, false, 12),
                    new Txt2dbInteger4Column2("rmk_seq_no", false),
                    new Txt2dbStringColumn2("rmk_code", true, true, 12),
                    new Txt2dbStringColumn2("rmk_text", false, false, 80)
                }));
            }

            // The standalone form chooses NTFD_RR or GE06L. In the fmtv case the GE06L
            // publications are exported in the second pass below.
            if (false == isImportWithFmtv)
            {

                relation_name = this.m_sqlQuery.m_pub;
                tables[relation_name] = dummySqlQuery.m_pub;
                // there might be change checks or not
                if (sp.Fragments.Contains("NTFD_RR"))
                {
                    filter[relation_name] = " WHERE ee.pub_prefix = 'NTFD_RR' ";
                }
                else
                {
                    filter[relation_name] = " WHERE ee.pub_prefix = 'GE06L' ";
                }

                relation_name = this.m_sqlQuery.m_pub_totals;
                tables[relation_name] = dummySqlQuery.m_pub_totals;
                if (sp.Fragments.Contains("NTFD_RR"))
                {
                    filter[relation_name] = " WHERE ee.pub_prefix = 'NTFD_RR' ";
                }
                else
                {
                    filter[relation_name] = " WHERE ee.pub_prefix = 'GE06L' ";
                }

                relation_name = this.m_sqlQuery.m_pub_current_circ;
                tables[relation_name] = dummySqlQuery.m_pub_current_circ;
                // A blank filter exports the whole table.
                filter[relation_name] = " ";

            }
            PrepareDataUtil.ExportMDB(
                m_dataRetriever, destTablesAndSpecs, dir,
                tables, filter, relationshipAndPrefix,
                initQueries, finalQueries,
                false,
                isImport,
                customDumpAndFormatterByOutputTable);

            // Only the standalone form imports here. The fmtv caller imports once, using the
            // combined specifications.
            if (false == isImportWithFmtv)
            {
                List<ITxt2dbSpec2> importSpecifications =
                    utils.GenericUtils.GetGenericList<string, ITxt2dbSpec2>(destTablesAndSpecs.Values);

                AbstractStringBuilder importContext = new StringBuilderStringBuilder();

                if (!Txt2db2.SimpleImportFiles(mdb, importSpecifications, importContext, true, true, true))
                {
                    throw new ApplicationException(importContext.ToString());
                }
            }
            else if (false == sp.Fragments.Contains("NTFD_RR"))
            {
                // the query is called second time but we need to get only data for the nor gefward link
                // First time we should built circuits having possibly both 
                tables = new Dictionary<String, String>();
                // Fresh maps ensure that none of the first pass's tables are exported again.
                filter = new Dictionary<String, String>();

                relation_name = this.m_sqlQuery.m_pub;
                tables[relation_name] = dummySqlQuery.m_pub;
                filter[relation_name] = " WHERE ee.pub_prefix = 'GE06L' ";
                relation_name = this.m_sqlQuery.m_pub_totals;
                tables[relation_name] = dummySqlQuery.m_pub_totals;
                filter[relation_name] = " WHERE ee.pub_prefix = 'GE06L' ";

                // The union flag is true, the relationships are null, and no custom dumpers are
                // passed. initQueries and finalQueries are passed again so that on Ingres the
                // temporary tables are available to this call as well.
                PrepareDataUtil.ExportMDB(
                    m_dataRetriever, destTablesAndSpecs, dir,
                    tables, filter, null,
                    initQueries, finalQueries,
                    true, // We *always* union with FMTV data in this method
                    isImport, 
                    null);
            }
        }

    }
}
