/*
 * Adapts the generic provider to SQL Server. Inside a transaction, columns come from the result
 * schema of a one-row query; otherwise they come from the Columns schema collection. Tables and
 * indexes are read from the sysobjects, sysusers, sysindexes, sysindexkeys and syscolumns
 * catalogs. It also bulk-copies another provider's rows into a table with SqlBulkCopy, starts SQL
 * Server Agent jobs through msdb's sp_start_job, and names parameters with an @ prefix. Table
 * names are expected as owner.table.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.data
{
    public class DataProviderForSQLServer
        : GenericDataProvider<SqlConnection, SqlDataAdapter, SqlCommand, SqlCommandBuilder, SqlTransaction, SqlDataReader>
    {
        public DataProviderForSQLServer(SqlConnection _conn)
            : base(_conn, "SqlDataAdapter", "SqlCommand", "SqlCommandBuilder")
        { }

        /// <summary>
        /// Uses its own msdb connection, outside this provider's connection and transaction. True
        /// means sp_start_job returned 0, which reports that the job was started, not how it
        /// finished.
        /// </summary>
        public override bool LaunchSqlServerAgentJob(string packageName)
        {
            // you will need these permissions to call [msdb].dbo.[sp_start_job] to start job(s)

            //GRANT EXECUTE ON [msdb].dbo.[sp_start_job] TO [db_name\windows_login_name]

            //GRANT SELECT ON [msdb].dbo.[sysjobactivity] TO [db_name\windows_login_name]

            //GRANT SELECT ON [msdb].dbo.[sysjobs] TO [db_name\windows_login_name]

            try
            {
                SqlConnection dbconn = new SqlConnection("Data Source=dbserver.example;Initial Catalog=msdb;Integrated Security=SSPI");

                SqlCommand cmd = new SqlCommand("sp_start_job", dbconn);

                cmd.CommandType = CommandType.StoredProcedure;

                // This parameter receives the procedure's return code once ExecuteNonQuery
                // completes.
                SqlParameter pRetVal = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
                pRetVal.Direction = ParameterDirection.ReturnValue;
                cmd.Parameters.Add(pRetVal);

                SqlParameter pName = new SqlParameter("@job_name", SqlDbType.VarChar); 
                pName.Direction = ParameterDirection.Input;

                cmd.Parameters.Add(pName);

                pName.Value = packageName;

                dbconn.Open();

                cmd.ExecuteNonQuery();

                int retVal = (int)cmd.Parameters["@RETURN_VALUE"].Value;

                dbconn.Close();

                if (retVal == 0)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                // Any failure, including a SqlException from the procedure, is rethrown as an
                // ApplicationException carrying only the original message.
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// Streams every row the source provider's reader yields for tableName into the table of
        /// the same name here. With no column mappings set, SqlBulkCopy matches source and
        /// destination columns by ordinal.
        /// </summary>
        public override int BulkImport_(IGenericDataProvider gdpSource, string tableName)
        {
            System.Data.Common.DbDataReader reader = gdpSource.GetDataReader(tableName);

            SqlBulkCopy sbc = null;
            int nRowsCopied = 0;

            try
            {
                // Inside a transaction the copy is enlisted in it, so the copied rows commit or
                // roll back with the rest of that transaction.
                if (trans != null)
                    sbc = new SqlBulkCopy(conn, SqlBulkCopyOptions.Default, trans);
                else
                    sbc = new SqlBulkCopy(conn);

                // The timeout is 1200 seconds, i.e. 20 minutes.
                sbc.BulkCopyTimeout = 1200;
                sbc.DestinationTableName = tableName;
                // The copied count is taken from the bulk copy's progress notifications.
                sbc.NotifyAfter = 1;
                // Because the event fires after every row, the count ends at the last row written;
                // for example, 500 source rows leave 500. An empty source fires no event, so the
                // method returns 0.
                sbc.SqlRowsCopied += delegate(object sender, SqlRowsCopiedEventArgs e) { nRowsCopied = (int)e.RowsCopied; };
                sbc.WriteToServer(reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sbc.Close();
                // The source reader is closed here on success and on failure alike.
                reader.Close();
            }

            return nRowsCopied;
        }

        /// <summary>
        /// Inside a transaction, columns are read from a one-row select run in that transaction.
        /// Outside one, they are read from the Columns schema collection on a connection opened and
        /// closed here, and the name must then carry an owner.
        /// </summary>
        protected override List<ColumnInfo> _GetColumnInfos(string _tableName)
        {
            List<ColumnInfo> list = new List<ColumnInfo>();

            if (HasTransaction)
            {
                // The table name is spliced in exactly as given.
                string sql = "SELECT " + Top + " 1 * FROM " + _tableName;
                DataSet ds = new DataSet();
                SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                // The builder is created so that its generated insert, update and delete commands
                // can be enlisted in the transaction as well. Update and delete exist only for keyed tables.
                SqlCommandBuilder dummyForSideEffects = new SqlCommandBuilder(sda);
                if (trans != null)
                {
                    sda.SelectCommand.Transaction = trans;
                    dummyForSideEffects.GetInsertCommand().Transaction = trans;
                    try
                    {
                        dummyForSideEffects.GetUpdateCommand().Transaction = trans;
                        dummyForSideEffects.GetDeleteCommand().Transaction = trans;
                    }
                    catch (InvalidOperationException) { }
                }
                // FillSchema loads only column metadata into the DataSet, without data rows.
                sda.FillSchema(ds, SchemaType.Source);
                DataTable dt = ds.Tables[0];
                dt.TableName = _tableName;
                int pos = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    ColumnInfo ci = new ColumnInfo(DBMS.MSDE);
                    ci.TableName = _tableName;
                    ci.ColumnName = dc.ColumnName;
                    // In this branch positions count from 0, while ORDINAL_POSITION in the other
                    // branch counts from 1.
                    ci.Position = pos++;
                    ci.Nullable = dc.AllowDBNull;
                    ci.DataTypeSql = ColumnInfo.GetDataTypeSql(dc.DataType);
                    // new string('c', 0) is an empty string, so only string columns take a maximum
                    // length, read from the schema's MaxLength.
                    if (dc.DataType == new string('c', 0).GetType())
                        ci.CharacterMaximumLength = dc.MaxLength;

                    list.Add(ci);
                }
            }
            else
            {
                if (_tableName.IndexOf(".") < 0)
                    throw new ArgumentException("must specify owner in tableName");

                // Splitting into at most two parts keeps any further dots in the table part:
                // dbo.a.b gives owner dbo and table a.b.
                string[] parts = _tableName.Split(new char[] { '.' }, 2);
                string owner = parts[0];
                string tableName = parts[1];

                try
                {
                    conn.Open();

                    // The restrictions follow catalog, owner, table and column order; catalog and
                    // column are left open.
                    DataTable metadata = conn.GetSchema("Columns",
                        new string[] { null, owner, tableName, null });

                    foreach (DataRow r in metadata.Rows)
                    {
                        ColumnInfo ci = new ColumnInfo(DBMS.MSDE);

                        ci.TableName = _tableName;
                        ci.ColumnName = (string)r["COLUMN_NAME"];
                        // ORDINAL_POSITION is boxed as int or as short depending on the server
                        // version; any other type throws.
                        if (r["ORDINAL_POSITION"].GetType() == typeof(int))
                        {
                            // SQL SERVER 2000
                            ci.Position = (int)r["ORDINAL_POSITION"];
                        }
                        else if (r["ORDINAL_POSITION"].GetType() == typeof(short))
                        {
                            // SQL SERVER 2005
                            ci.Position = (short)r["ORDINAL_POSITION"];
                        }
                        else throw new NotImplementedException();

                        // IS_NULLABLE is text, YES or NO, rather than a boolean.
                        ci.Nullable = ((string)r["IS_NULLABLE"]).StartsWith("YES");
                        ci.DataTypeSql = (string)r["DATA_TYPE"];

                        object oCML = r["CHARACTER_MAXIMUM_LENGTH"];
                        // The value is null for non-character columns, which then keep the
                        // ColumnInfo default.
                        if (!GenericDataUtils.IsNull(oCML))
                            ci.CharacterMaximumLength = (int)oCML;

                        list.Add(ci);
                    }
                }
                finally
                {
                    conn.Close();
                }
            }

            return list;
        }

        public override string GetDelimiterOpening() { return ""; }
        public override string GetDelimiterClosing() { return ""; }

        /// <summary>
        /// Lists user tables, and views when asked, as owner.name, taken from sysobjects joined to
        /// sysusers; dtproperties is excluded.
        /// </summary>
        public override List<string> GetTableNames(bool includeViews)
        {
            List<string> list = new List<string>();
            // sp_help [tableName], realised as follows

            string sql = "select o.[name] as table_name, u.[name] as owner"
                + " from sysusers u inner join "
                + " sysobjects o on o.uid = u.uid where xtype = 'U'";

            // The join condition sits in the ON clause, so appending OR leaves the WHERE clause as
            // xtype U or V.
            if (includeViews)
                sql += " OR xtype = 'V' ";

            DataTable dtTables = GetDataTable(sql);

            if (dtTables != null && dtTables.Rows != null && dtTables.Rows.Count > 0)
            {
                foreach (DataRow r in dtTables.Rows)
                {
                    if ((string)r["table_name"] != "dtproperties")
                        list.Add((string)r["owner"] + "." + (string)r["table_name"]);
                }
            }


            return list;
        }

        /// <summary>
        /// Lists the table's indexes, except one recognised as the primary key, each with its
        /// columns in key order. The primary key is appended when includePK is set.
        /// </summary>
        public override List<IndexInfo> GetIndices(string _tableName, bool includePK)
        {
            List<IndexInfo> list = new List<IndexInfo>();

            if (_tableName.IndexOf(".") < 0)
                throw new ArgumentException("must specify owner in tableName");

            string[] data = _tableName.Split(new char[] { '.' }, 2);
            string owner = data[0];
            string tableName = data[1];

            // sp_helpindex [tableName], realised as follows

            string sql = "select o.[name] as table_name, u.[name] as owner, i.status & 2 as index_status,"
                + " i.[name] as index_name, "
                + " c.[name] as column_name, ik.keyno as ordinal_position "
                + " from (((sysusers u inner join "
                + " sysobjects o on o.uid = u.uid) inner join "
                + " sysindexes i on i.id = o.id) inner join "
                + "  sysindexkeys ik on i.id = ik.id and i.indid = ik.indid) inner join "
                + " syscolumns c on c.id = ik.id and c.colid = ik.colid "
                + " where u.[name] = '" + owner.Replace("'", "''") + "' and o.[name] = '" + tableName.Replace("'", "''") + "' "
                + " order by i.indid, ik.keyno";


            // index_status holds bit 2 of sysindexes.status and is nonzero for a unique index. The
            // query returns one row per index column, ordered by index id and then key number.
            DataTable dt = GetDataTable(sql);

            Dictionary<string, IndexInfo> htIdxInfoByIdxName = new Dictionary<string, IndexInfo>();
            Dictionary<string, string[]> htColByIdxName = new Dictionary<string, string[]>();

            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                #region find if there is a PK index avoiding multiple matches
                // The primary key is recognised only by name, either a PK_ prefix or a _pk suffix.
                // Each column row repeats the index name, so the same name seen again is fine, but
                // two different such names throw.
                string sPkIndexName = null;
                foreach (DataRow r in dt.Rows)
                {
                    string sIndexName = (string)r["index_name"];
                    if (sIndexName.StartsWith("PK_") || sIndexName.EndsWith("_pk"))
                    {
                        if (sPkIndexName == null)
                        {
                            sPkIndexName = sIndexName;
                        }
                        else
                        {
                            if (!sPkIndexName.Equals(sIndexName))
                            {
                                throw new ApplicationException("ambiguous index name (" + sPkIndexName + " vs. " + sIndexName 
                                    + " - cannot determine primary key in table: " + _tableName);
                            }
                        }
                    }
                }
                #endregion
                // create list of indices
                foreach (DataRow r in dt.Rows)
                {
                    string indexName = (string)r["index_name"];
                  
                    // pk should not be returned here, pk only specified explicitely
                    if (sPkIndexName == null || !sPkIndexName.Equals(indexName))
                    {
                        string colName = (string)r["column_name"];
                        // keyno is a smallint, so it is unboxed as short; it counts from 1, hence
                        // the minus one when the column is filed.
                        int ordinalPos = (short)r["ordinal_position"];

                        if (htIdxInfoByIdxName.ContainsKey(indexName))
                        {
                            // Later rows of a known index fill their slot by key number; for
                            // example, keyno 1 and 2 fill slots 0 and 1.
                            htColByIdxName[indexName][ordinalPos - 1] = colName;
                        }
                        else
                        {
                            // Names starting _WA_Sys_ are automatically created statistics
                            // entries, not indexes. They are never registered, so their later rows
                            // come back to this branch and are skipped again.
                            if (!indexName.StartsWith("_WA_Sys_"))
                            {
                                IndexInfo ii = new IndexInfo(indexName);
                                // Each index gets ten column slots, addressed by key number minus
                                // one.
                                string[] tmp = new string[10];
                                tmp[ordinalPos - 1] = colName;
                                htColByIdxName.Add(ii.Name, tmp);
                                ii.Unique = ((int)r["index_status"]) > 0;
                                htIdxInfoByIdxName.Add(indexName, ii);
                            }
                        }
                    }
                }
            }

            // Each index's column list is built from its slots read in order, stopping at the
            // first empty slot.
            foreach (KeyValuePair<string, string[]> x in htColByIdxName)
            {
                List<string> colNames = new List<string>();
                foreach (string s in x.Value)
                {
                    if (s == null)
                        break;

                    colNames.Add(s);
                }
                htIdxInfoByIdxName[x.Key].ColNames = colNames;
            }

            list = GenericUtils.GetGenericList<string, IndexInfo>(htIdxInfoByIdxName.Values);

            if (includePK)
            {
                PKInfo pkInfo = GetPrimaryKeyAsPKInfo(_tableName);
                if (pkInfo != null)
                    list.Add(pkInfo);
            }

            return list;
        }

        public override string GetParameterPlaceholder(string fieldName) { return "@" + fieldName; }
        public override string GetParameterName(string fieldName) { return "@" + fieldName; }
    }
}
