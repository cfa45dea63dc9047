/*
 * Builds Access MDB files from the local database by exporting tables, importing the result into
 * each MDB, and then adding the tables that the import does not carry. For BRIFIC, each MDB has a
 * tables CSV that maps source tables to destination tables. Tables with long string fields are
 * copied row by row, and the rest go through PrepareDataUtil.ExportMDB followed by
 * Txt2db2.SimpleImportFiles. Reference tables are then filled from the PFIC Ingres host, index SQL
 * from a template file is run, and the MDB is compacted. The processing and TPR exports build
 * fixed table maps in code and use the same export-then-import pair, while the GE75 overloads hand
 * off to _ExportMDBForGE75.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.OleDb;
using brivodex.br.ge06.utils;
using sqlQueryProvider;

namespace brivodex.br.ge06.data
{
	public abstract partial class LocalDataProvider : AbstractDataProvider
	{
		/// <summary>
		/// Handles every MDB name from ResultFileReader.GetMDBsNames in turn, and each file is
		/// opened as dir plus that name. A failed import throws and stops the remaining MDBs. A
		/// failing index command only makes the method return false once all MDBs are done.
		/// </summary>
		public override bool ExportMDBForBRIFIC(string dir, brivodex.br.ge06.AbstractStringBuilder sb)
		{
			// Passed unchanged as the last argument to both Txt2db2.DiscoverSpecs and
			// PrepareDataUtil.ExportMDB.
			bool flag = true;
			// Collects the outcome across all MDBs, and only the index step sets it.
			bool hasError = false;
			Dictionary<string,string> exportTableLookup = new Dictionary<string,string>();
			Dictionary<string,string> tableNameToWhereClauseSchemaOnlyTable = new Dictionary<string,string>();
			// Created once and passed to every ExportMDB call; unlike the other lookups, it is not
			// reset for each MDB.
			Dictionary<string,Dictionary<string,string>> additionalLookup = new Dictionary<string,Dictionary<string,string>>();
			List<string> mDBsNames = ResultFileReader.GetMDBsNames();
			foreach (string mdbName in mDBsNames)
			{
				Dictionary<string,string> tableToViewLookup = new Dictionary<string,string>();
				Dictionary<string,bool> tableIsSchemaOnlyLookup = new Dictionary<string,bool>();
				// Fills both maps from this MDB's tables CSV; keys are unprefixed source names,
				// values in the first map are destination table names.
				FillLookupsForExportMDB(mdbName, tableToViewLookup, tableIsSchemaOnlyLookup);
				if (sb != null)
				{
					sb.Append("Start " + mdbName + System.Environment.NewLine);
				}
				// Rebuilt for each MDB so that tables listed for an earlier MDB are not exported
				// into this one.
				exportTableLookup = new Dictionary<string,string>();
				tableNameToWhereClauseSchemaOnlyTable = new Dictionary<string,string>();
				List<string> longStringTables = new List<string>();
				Dictionary<string,Txt2dbSpec2> longStringSpecs = new Dictionary<string,Txt2dbSpec2>();
				OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path.Combine(dir, mdbName) + ";User Id=admin;Password=;");
				DataProviderForAccess accessData = new DataProviderForAccess(connection);
				// Specs and exports are keyed by the name with TablePrefix in front, e.g. prefix P
				// and table T give PT, so the CSV names are prefixed here.
				List<string> prefixedTableNames = new List<string>(tableToViewLookup.Keys.Count);
				List<string> tableNames = new List<string>(tableToViewLookup.Keys);
				foreach (string tableName in tableNames)
				{
					prefixedTableNames.Add(this.m_dataRetriever.TablePrefix + tableName);
				}
				// Reads each table's layout from m_dataRetriever. Tables whose spec reports a long
				// string field are held apart and later copied directly instead of going through
				// the export and import.
				Dictionary<string, Txt2dbSpec2> discoveredSpecs = Txt2db2.DiscoverSpecs(this.m_dataRetriever, prefixedTableNames, flag);
				foreach (KeyValuePair<string, Txt2dbSpec2> pair in discoveredSpecs)
				{
					if (pair.Value.HasLongStringField)
					{
						longStringSpecs.Add(pair.Key, pair.Value);
					}
				}
				accessData.Close();
				accessData = null;
				// Splits the CSV tables: long-string tables only go to longStringTables, and every
				// other table goes into exportTableLookup under its prefixed name. The schemaOnly
				// flag is read only on this second branch.
				foreach (string table in tableToViewLookup.Keys)
				{
					string key = this.m_dataRetriever.TablePrefix + table;
					if (longStringSpecs.ContainsKey(key))
					{
						longStringTables.Add(table);
					}
					else
					{
						exportTableLookup.Add(key, tableToViewLookup[table]);
						if (tableIsSchemaOnlyLookup[table])
						{
							// A condition that is never true, so the export keeps the table's
							// structure but no rows.
							tableNameToWhereClauseSchemaOnlyTable.Add(key, " WHERE 0=1 ");
						}
					}
				}
				// Filled by ExportMDB with one spec per exported table; its values become the
				// import specs below.
				Dictionary<string, ITxt2dbSpec2> tableNameToSpecLookup = new Dictionary<string, ITxt2dbSpec2>();
				if (sb != null)
				{
					// The log lists the exported tables sorted by prefixed name; the order does
					// not affect the export.
					StringBuilder builder = new StringBuilder();
					builder.AppendLine("Exporting tables to text:");
					List<string> exportedTables = brivodex.br.ge06.utils.GenericUtils.GetGenericList(exportTableLookup.Keys);
					exportedTables.Sort();
					foreach (string exportedTable in exportedTables)
					{
						builder.AppendLine("                " + exportedTable);
					}
					sb.Append(builder.ToString());
				}
				// Exports every table in exportTableLookup under its destination name, applying a
				// where clause when one is listed.
				PrepareDataUtil.ExportMDB(this.m_dataRetriever, tableNameToSpecLookup, dir, exportTableLookup, tableNameToWhereClauseSchemaOnlyTable, additionalLookup, false, flag);
				List<ITxt2dbSpec2> specs = brivodex.br.ge06.utils.GenericUtils.GetGenericList(tableNameToSpecLookup.Values);
				List<brivodex.br.ge06.ITxt2dbSpec2Additional> additionalSpecs = new List<brivodex.br.ge06.ITxt2dbSpec2Additional>();
				// The per-table additional specs are flattened into one list, because
				// SimpleImportFiles takes a single list.
				Dictionary<string, List<brivodex.br.ge06.ITxt2dbSpec2Additional>> tableNameToAdditionalSpecs = PrepareDataUtil.PrepareAdditionalSpecsForSpaceInsteadOfNull(dir, tableNameToSpecLookup);
				foreach (List<brivodex.br.ge06.ITxt2dbSpec2Additional> tableAdditionalSpecs in tableNameToAdditionalSpecs.Values)
				{
					additionalSpecs.AddRange(tableAdditionalSpecs);
				}
				if (sb != null)
				{
					sb.Append("Importing tables to MDB" + System.Environment.NewLine);
				}
				brivodex.br.ge06.AbstractStringBuilder importFilesErrors = new StringBuilderStringBuilder();
				// Imports the exported tables into the MDB at dir plus mdbName, and any failure
				// throws with the collected error text.
				if (!Txt2db2.SimpleImportFiles(Path.Combine(dir, mdbName), specs, importFilesErrors, true, true, true, additionalSpecs))
				{
					throw new ApplicationException(importFilesErrors.ToString());
				}
				// A fresh connection is opened only after the import, so the statements below run
				// against the tables the import created.
				DataProviderForAccess accessTarget = new DataProviderForAccess(new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path.Combine(dir, mdbName) + ";User Id=admin;Password=;"));
				foreach (string longStringTable in longStringTables)
				{
					if (sb != null)
					{
						sb.Append("Copying table " + longStringTable + " to MDB" + System.Environment.NewLine);
					}
					string fromTableView = this.m_dataRetriever.TablePrefix + longStringTable;
					Txt2dbSpec2 spec = longStringSpecs[fromTableView];
					// The create statements name the prefixed source table, and Replace swaps in
					// the destination name, e.g. CREATE TABLE PT (...) becomes CREATE TABLE dest
					// (...).
					foreach (string dbSpecificCreateStatement in spec.GetCreateTableSQL())
					{
						string sql = dbSpecificCreateStatement.Replace(fromTableView, tableToViewLookup[longStringTable]);
						accessTarget.Execute(sql);
					}
					// Copies all rows of the source table, whatever its CSV full or schemaOnly
					// setting.
					accessTarget.CopyTo(this.m_dataRetriever.GetDataTable("SELECT * FROM " + fromTableView), tableToViewLookup[longStringTable]);
				}
				// Runs only when some CSV line names ref_adm as a destination. Its rows come from
				// the PFIC Ingres host, not the local database: adm_symbol values of the listed
				// types, aliased to the column adm.
				if (new List<string>(tableToViewLookup.Values).Contains("ref_adm"))
				{
					if (sb != null)
					{
						sb.Append("Copying table ref_adm to MDB" + System.Environment.NewLine);
					}
					IngresDataProvider admProvider = new IngresDataProvider(DBHost.HostType.PFIC);
					accessTarget.CopyTo(admProvider.GetDataTable("SELECT adm_symbol as adm FROM adm where adm_type in ('A','C','F','N','O')"), "ref_adm");
				}
				// Same as ref_adm: it runs only when the CSV lists ref_ctry, and fills a ctry
				// column from ctry_geo_area symbols of the listed types on the PFIC host.
				if (new List<string>(tableToViewLookup.Values).Contains("ref_ctry"))
				{
					if (sb != null)
					{
						sb.Append("Copying table ref_ctry to MDB" + System.Environment.NewLine);
					}
					IngresDataProvider ctryProvider = new IngresDataProvider(DBHost.HostType.PFIC);
					accessTarget.CopyTo(ctryProvider.GetDataTable("SELECT cga_symbol as ctry FROM ctry_geo_area where cga_type in ('D','M','R','T','U')"), "ref_ctry");
				}
				if (sb != null)
				{
					sb.Append("Creating indexes:" + System.Environment.NewLine);                    
				}
				// The index file name drops the last four characters of the MDB name, e.g. abc.mdb
				// gives templateDB\idx_abc.txt under the startup folder. A failure is recorded,
				// but compaction and the next MDB still go ahead.
				if (!ApplySqlCommands(accessTarget, System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "templateDB\\idx_" + mdbName.Substring(0, mdbName.Length - 4) + ".txt"), Path.Combine(dir, mdbName), sb))
				{
					hasError = true;
				}
				// Closed before compaction, since compacting a Jet database needs the file free of
				// open connections.
				accessTarget.Close();
				accessTarget = null;
				if (sb != null)
				{
					sb.Append("Compacting" + System.Environment.NewLine);
				}
				DBUtil.CompactAndRepair(dir, System.IO.Path.Combine(dir, mdbName));
				if (sb != null)
				{
					sb.Append("End " + mdbName + System.Environment.NewLine);
				}
			}
			return !hasError;
		}

		/// <summary>
		/// Reads templateDB\tables_&lt;mdb name without its last four characters&gt;.csv. Each
		/// non-comment line must be src,dest,mode: comma or semicolon separators, with mode exactly
		/// full or schemaOnly (case-sensitive). An example is a,b,schemaOnly. Any malformed line
		/// throws, so the caller stops before touching the MDB.
		/// </summary>
		private void FillLookupsForExportMDB(string mdb, Dictionary<string,string> srcTableToDestTable, Dictionary<string,bool> srcTableIsSchemaOnly)
		{
			string filename = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "templateDB\\tables_" + mdb.Substring(0, mdb.Length - 4) + ".csv");
			FileStream stream = null;
			StreamReader reader = null;
			// Used as a set of destination names to reject two sources that write the same
			// destination table. A repeated source name makes the Dictionary.Add calls below throw
			// instead.
			Dictionary<string, int> destTables = new Dictionary<string, int>();
			try
			{
				stream = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				reader = new StreamReader(stream, System.Text.Encoding.Default);
				while (reader.Peek() > -1)
				{
					string line = reader.ReadLine();
					line = line.Trim();
					if (!ResultFileReader.IsComment(line))
					{
						// The split keeps at most three parts, so any extra separator ends up in
						// parts[2]. For example, a,b,full,x gives full,x, which then fails the
						// mode check.
						string[] parts = line.Split(new char[] { ',', ';' }, 3);
						if (parts.Length != 3)
						{
							throw new Exception("cannot determine src table, dest table and fill/schemaOnly: " + line);
						}
						if ((parts[2] != "full") && (parts[2] != "schemaOnly"))
						{
							throw new Exception("cannot determine src table, dest table and fill/schemaOnly: " + line);
						}
						// Source names must be unqualified, because the caller puts TablePrefix in
						// front of them.
						if (parts[0].IndexOf(".") > -1)
						{
							throw new Exception("must not include owner name in src table/view: " + line);
						}
						if (destTables.ContainsKey(parts[1]))
						{
							throw new Exception("duplicate destination table: " + line);
						}
						destTables.Add(parts[1], 0);
						srcTableToDestTable.Add(parts[0], parts[1]);
						srcTableIsSchemaOnly.Add(parts[0], parts[2] == "schemaOnly");
					}
				}
			}
			finally
			{
				// Runs even when a line check throws, so the CSV file is never left open.
				if (reader != null)
				{
					reader.Close();
				}
				if (stream != null)
				{
					stream.Close();
				}
			}
		}

		/// <summary>
		/// Runs each trimmed, non-comment line of file as one SQL statement on gdp. A failing
		/// statement is logged and the remaining lines still run, and a failure to open or read the
		/// file is caught as well. Returns false if anything failed. Logs show the inner
		/// exception's message when there is one.
		/// </summary>
		private static bool ApplySqlCommands(IGenericDataProvider gdp, string file, string mdb, brivodex.br.ge06.AbstractStringBuilder sb)
		{
			bool failed = false;
			FileStream stream = null;
			StreamReader reader = null;
			try
			{
                stream = new FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                reader = new StreamReader(stream, Encoding.Default);

				// Peek returns -1 at end of stream, which ends the loop.
				while (reader.Peek() > -1)
				{
					string line = reader.ReadLine().Trim();
					if (!ResultFileReader.IsComment(line))
					{
						if (sb != null)
						{
							sb.Append("Executing SQL: " + line + System.Environment.NewLine);
						}
						try
						{
							gdp.Execute(line);
						}
						catch (Exception exception)
						{
							failed = true;
							if (sb != null)
							{
								// Prefers the inner exception's message, which is where provider
								// errors are usually carried when they are wrapped.
								sb.Append("Exception: " + ((exception.InnerException == null) ? exception.Message : exception.InnerException.Message));
							}
						}
					}
				}
			}
			catch (Exception exception2)
			{
				failed = true;
				if (sb != null)
				{
					sb.Append("Exception: " + ((exception2.InnerException == null) ? exception2.Message : exception2.InnerException.Message));
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				if (stream != null)
				{
					stream.Close();
					stream = null;
				}
			}
			return !failed;
		}
		/// <summary>
		/// Maps server table names from m_sqlQuery to MDB names from eMdb, which is built with both
		/// flags false and an empty prefix. All tables are exported whole, because no where clauses
		/// are added. Optional groups depend on HasPlanRemarks and HasFmtvRmkSeqNo, a log table is
		/// added unless the database is Ingres, and backup tables are added through GetBak.
		/// Dictionary.Add throws if two entries resolve to the same server name.
		/// </summary>
		public override void ExportMDBForProcessing(string dir, string mdb)
		{
			bool hasError = true;
			sqlQuery eMdb = new sqlQuery(false, false, "");
			Dictionary<string,string> tableToViewLookup = new Dictionary<string,string>();
			Dictionary<string,string> tableNameToWhereClauseLookup = new Dictionary<string,string>();
			sqlQueryDigital sqlDigital = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
			tableToViewLookup.Add(m_sqlQuery.m_rrc_fmtv_terra, eMdb.m_rrc_fmtv_terra);
			tableToViewLookup.Add(m_sqlQuery.m_rrc_ant_hgt, eMdb.m_rrc_ant_hgt);
			tableToViewLookup.Add(m_sqlQuery.m_rrc_ant_diag, eMdb.m_rrc_ant_diag);
			tableToViewLookup.Add(m_sqlQuery.m_rrc_coord, eMdb.m_rrc_coord);
			if (HasPlanRemarks)
			{
				tableToViewLookup.Add(m_sqlQuery.m_rrc_allotment, eMdb.m_rrc_allotment);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_sub_area, eMdb.m_rrc_sub_area);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_contour, eMdb.m_rrc_contour);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_contour_pt, eMdb.m_rrc_contour_pt);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_border_contour, eMdb.m_rrc_border_contour);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_border_contour_pt, eMdb.m_rrc_border_contour_pt);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_contour_shape, eMdb.m_rrc_contour_shape);
				tableToViewLookup.Add(m_sqlQuery.m_rrc_rrc_rmks, eMdb.m_rrc_rrc_rmks);
			}
			if (HasFmtvRmkSeqNo)
			{
                tableToViewLookup.Add(m_sqlQuery.m_rrc_fmtv_rmks, eMdb.m_rrc_fmtv_rmks);
            }
            tableToViewLookup.Add(m_sqlQuery.m_fmtv_pub_hist, eMdb.m_fmtv_pub_hist);
			tableToViewLookup.Add(m_sqlQuery.m_pub_queue, eMdb.m_pub_queue);
			tableToViewLookup.Add(m_sqlQuery.m_fmtv_status, eMdb.m_fmtv_status);
			tableToViewLookup.Add(m_sqlQuery.m_pub_current_circ, eMdb.m_pub_current_circ);
			tableToViewLookup.Add(m_sqlQuery.m_pub, eMdb.m_pub);
			tableToViewLookup.Add(m_sqlQuery.m_pub_totals, eMdb.m_pub_totals);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_notice_group, eMdb.m_ge06_notice_group);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_ref_pt, eMdb.m_ge06_ref_pt);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_fs_contour, eMdb.m_ge06_fs_contour);
			tableToViewLookup.Add(m_sqlQuery.ge06_fs_contour_pt, eMdb.ge06_fs_contour_pt);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_affected_os, eMdb.m_ge06_affected_os);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_conformity_potentially_affected_os, eMdb.m_ge06_conformity_potentially_affected_os);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_geom_contour, eMdb.m_ge06_geom_contour);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_geom_contour_pt, eMdb.m_ge06_geom_contour_pt);
			tableToViewLookup.Add(m_sqlQuery.m_ge06_adm_in_1000, eMdb.m_ge06_adm_in_1000);
            tableToViewLookup.Add(m_sqlQuery.m_ge06_adm_affected_broad, eMdb.m_ge06_adm_affected_broad);
            tableToViewLookup.Add(m_sqlQuery.m_circ, eMdb.m_circ);

            tableToViewLookup.Add(m_sqlQuery.m_rrc_fmtv_fdg, eMdb.m_rrc_fmtv_fdg);
            tableToViewLookup.Add(m_sqlQuery.m_rrc_fmtv_fdg_ref, eMdb.m_rrc_fmtv_fdg_ref);
            tableToViewLookup.Add(m_sqlQuery.m_rrc_fmtv_fdg_act, eMdb.m_rrc_fmtv_fdg_act);
            tableToViewLookup.Add(m_sqlQuery.m_rrc_op_prd, eMdb.m_rrc_op_prd);
            tableToViewLookup.Add(m_sqlQuery.m_ge06_conformity_calc_pt, eMdb.m_ge06_conformity_calc_pt);

			if (!m_sqlQuery.m_isIngres)
			{
				tableToViewLookup.Add(m_sqlQuery.m_ge06_log, eMdb.m_ge06_log);
			}
			if (HasBakTables)
			{
                // Each backup entry applies GetBak to both the server name and the MDB name, so a
                // backup table keeps its pairing with its base table.
                tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_op_prd), m_sqlQuery.GetBak(eMdb.m_rrc_op_prd));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_ant_hgt), m_sqlQuery.GetBak(eMdb.m_rrc_ant_hgt));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_ant_diag), m_sqlQuery.GetBak(eMdb.m_rrc_ant_diag));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_rmks), m_sqlQuery.GetBak(eMdb.m_rrc_fmtv_rmks));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_rrc_rmks), m_sqlQuery.GetBak(eMdb.m_rrc_rrc_rmks));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_fmtv_terra), m_sqlQuery.GetBak(eMdb.m_rrc_fmtv_terra));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_pub_queue), m_sqlQuery.GetBak(eMdb.m_pub_queue));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_allotment), m_sqlQuery.GetBak(eMdb.m_rrc_allotment));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_contour), m_sqlQuery.GetBak(eMdb.m_rrc_contour));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_contour_pt), m_sqlQuery.GetBak(eMdb.m_rrc_contour_pt));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_rrc_sub_area), m_sqlQuery.GetBak(eMdb.m_rrc_sub_area));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_fmtv_coord), m_sqlQuery.GetBak(eMdb.m_fmtv_coord));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_fmtv_pub_hist), m_sqlQuery.GetBak(eMdb.m_fmtv_pub_hist));
				tableToViewLookup.Add(m_sqlQuery.GetBak(m_sqlQuery.m_fmtv_status), m_sqlQuery.GetBak(eMdb.m_fmtv_status));
			}
			Dictionary<string, brivodex.br.ge06.ITxt2dbSpec2> tableNameToSpecLookup = new Dictionary<string,brivodex.br.ge06.ITxt2dbSpec2>();
			// Passes null for the additional lookup and the local hasError, which is true, as the
			// last argument, in the place where the BRIFIC export passes its flag.
			PrepareDataUtil.ExportMDB(this.m_dataRetriever, tableNameToSpecLookup, dir, tableToViewLookup, tableNameToWhereClauseLookup, null, false, hasError);
			List<ITxt2dbSpec2> specs = brivodex.br.ge06.utils.GenericUtils.GetGenericList(tableNameToSpecLookup.Values);
			brivodex.br.ge06.AbstractStringBuilder importFilesErrors = new StringBuilderStringBuilder();
			// Imports into mdb exactly as given, not combined with dir, and with no additional
			// specs; a failure throws with the collected errors.
			if (!Txt2db2.SimpleImportFiles(mdb, specs, importFilesErrors, true, true, true))
			{
				throw new ApplicationException(importFilesErrors.ToString());
			}
		}

		/// <summary>
		/// Exports a fixed TPR subset of tables into mdb, selecting rows through the where-clause
		/// fragments of sqlDigital rather than taking whole tables.
		/// </summary>
		public override void ExportMDBForTPR(string dir, string mdb)
		{
			bool hasError = true;
			sqlQuery eMdb = new sqlQuery(false, false, "");
			Dictionary<string,string> tableToViewLookup = new Dictionary<string,string>();
			Dictionary<string,string> tableNameToWhereClauseLookup = new Dictionary<string,string>();
			sqlQueryDigital sqlDigital = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
			// Built from a terrakey query limited to fragment GE06D and from the HasPlanRemarks
			// and HasAuxShape settings. It is set before any of the fragment properties below are
			// read.
			sqlDigital.TERRAKEY_SET_FOR_EXPORT = m_sqlQuery.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.fragment = 'GE06D'", HasPlanRemarks , HasAuxShape);

			string tableNameInDB = m_sqlQuery.m_rrc_fmtv_terra;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_fmtv_terra);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_ant_diag;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_ant_diag);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_ant_hgt;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_ant_hgt);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_coord;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_coord);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_rrc_rmks;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_rrc_rmks);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_fmtv_rmks;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_fmtv_rmks);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_fmtv_status;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_fmtv_status);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_allotment;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_allotment);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_rrc_contour;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_contour);
			// A blank clause exports the whole table; the contour, contour point, circ, pub and
			// pub totals tables are taken this way.
			tableNameToWhereClauseLookup.Add(tableNameInDB, " ");
			tableNameInDB = m_sqlQuery.m_rrc_contour_pt;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_contour_pt);
			tableNameToWhereClauseLookup.Add(tableNameInDB, " ");
			tableNameInDB = m_sqlQuery.m_rrc_sub_area;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_rrc_sub_area);
			// Sub-areas are filtered by the allotment-key fragment, while the other filtered
			// tables use the terrakey fragment.
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.ALLOTKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_fmtv_pub_hist;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_fmtv_pub_hist);
			tableNameToWhereClauseLookup.Add(tableNameInDB, sqlDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
			tableNameInDB = m_sqlQuery.m_circ;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_circ);
			tableNameToWhereClauseLookup.Add(tableNameInDB, " ");
			tableNameInDB = m_sqlQuery.m_pub;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_pub);
			tableNameToWhereClauseLookup.Add(tableNameInDB, " ");
			tableNameInDB = m_sqlQuery.m_pub_totals;
			tableToViewLookup.Add(tableNameInDB, eMdb.m_pub_totals);
			tableNameToWhereClauseLookup.Add(tableNameInDB, " ");
			Dictionary<string, brivodex.br.ge06.ITxt2dbSpec2> tableNameToSpecLookup = new Dictionary<string, brivodex.br.ge06.ITxt2dbSpec2>();
			// Uses the same export-then-import steps as ExportMDBForProcessing, with the where
			// clauses now filled in.
			PrepareDataUtil.ExportMDB(this.m_dataRetriever, tableNameToSpecLookup, dir, tableToViewLookup, tableNameToWhereClauseLookup, null, false, hasError);
			List<ITxt2dbSpec2> specs = brivodex.br.ge06.utils.GenericUtils.GetGenericList(tableNameToSpecLookup.Values);
			brivodex.br.ge06.AbstractStringBuilder importFilesErrors = new StringBuilderStringBuilder();
			if (!Txt2db2.SimpleImportFiles(mdb, specs, importFilesErrors, true, true, true))
			{
				throw new ApplicationException(importFilesErrors.ToString());
			}
		}

		/// <summary>
		/// Passes null where the other overload passes isArt5, and the same fixed remaining
		/// arguments.
		/// </summary>
		public override void ExportMDBForGE75(string dir, string mdb)
		{
			_ExportMDBForGE75(dir, mdb, null, false, false, 0, false);
		}

		public override void ExportMDBForGE75(string dir, string mdb, bool isArt5)
		{
			_ExportMDBForGE75(dir, mdb, isArt5, false, false, 0, false);
		}
	}
}
