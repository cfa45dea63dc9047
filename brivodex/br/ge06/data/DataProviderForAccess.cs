/*
 * Adapts the generic provider to Jet databases reached through OLE DB. Column metadata comes from
 * the OLE DB Columns schema rowset, .NET column types become Jet DDL types for table creation, and
 * identifiers are enclosed in square brackets. Reading columns opens and closes the shared
 * connection itself unless a transaction is active, in which case the connection is left as it is.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
    public class DataProviderForAccess
        : GenericDataProvider<OleDbConnection, OleDbDataAdapter, OleDbCommand, OleDbCommandBuilder, OleDbTransaction, OleDbDataReader>
    {
        public DataProviderForAccess(OleDbConnection _conn)
            : base(_conn, "OleDbDataAdapter", "OleDbCommand", "OleDbCommandBuilder")
        { }

        /// <summary>
        /// Returns one ColumnInfo per column of the named table, in the order the schema rowset
        /// yields its rows. The name is matched against TABLE_NAME exactly as given; no owner is
        /// split off.
        /// </summary>
        protected override List<ColumnInfo> _GetColumnInfos(string _tableName)
        {
            string tableName = _tableName;
            List<ColumnInfo> list = new List<ColumnInfo>();
            StringBuilder sb1 = new StringBuilder();

            try
            {
                // Opening a connection that is already open throws. Inside a transaction the
                // connection is already open and must stay open for it, so it is opened here only
                // outside one.
                if (!HasTransaction)
                {
                    conn.Open();
                }

                // The restriction array follows the Columns rowset order of catalog, schema, table
                // and column. The nulls leave catalog, schema and column unrestricted.
                DataTable metadata = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
                    new object[] { null, null, tableName, null });

                foreach (DataRow r in metadata.Rows)
                {
                    ColumnInfo ci = new ColumnInfo(DBMS.MDB);

                    ci.TableName = (string)r["TABLE_NAME"];
                    ci.ColumnName = (string)r["COLUMN_NAME"];
                    // ORDINAL_POSITION arrives boxed as a 64-bit integer, so it is unboxed as long
                    // before narrowing; a direct int cast on the boxed value would throw.
                    ci.Position = (int)(long)r["ORDINAL_POSITION"];
                    ci.Nullable = (bool)r["IS_NULLABLE"];
                    ci.DataTypeOleDb = (OleDbType)r["DATA_TYPE"];

                    object oCML = r["CHARACTER_MAXIMUM_LENGTH"];
                    // Non-text columns report a null length and keep whatever default ColumnInfo
                    // has.
                    if (!GenericDataUtils.IsNull(oCML))
                        ci.CharacterMaximumLength = (long)oCML;

                    // A wide text column reported with maximum length 0 is recorded as
                    // LongVarWChar. For example, WChar with length 0 becomes LongVarWChar, while
                    // WChar with length 50 stays WChar; the next check does the same for narrow
                    // text.
                    if ((ci.DataTypeOleDb == OleDbType.VarWChar || ci.DataTypeOleDb == OleDbType.WChar)
                        && ci.CharacterMaximumLength == 0)
                        ci.DataTypeOleDb = OleDbType.LongVarWChar;

                    if ((ci.DataTypeOleDb == OleDbType.VarChar || ci.DataTypeOleDb == OleDbType.Char)
                        && ci.CharacterMaximumLength == 0)
                        ci.DataTypeOleDb = OleDbType.LongVarChar;

                    sb1.Append(ci.ColumnName + "\n");

                    list.Add(ci);
                }
            }
            finally
            {
                // Closes only the connection this method opened; within a transaction the
                // connection stays open.
                if (!HasTransaction)
                {
                    conn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Jet column types for a CREATE TABLE: text up to 255 characters, MEMO beyond
        /// </summary>
        protected override string GetColumnTypeForCreate(DataColumn c)
        {
            // Example: a string column whose create length is 100 gives VARCHAR(100), and one of
            // 300 gives MEMO.
            if (c.DataType == typeof(string))
            {
                int len = GetStringLengthForCreate(c);
                return (len <= 255) ? "VARCHAR(" + len + ")" : "MEMO";
            }
            if (c.DataType == typeof(int)) return "INTEGER";
            if (c.DataType == typeof(short)) return "SMALLINT";
            if (c.DataType == typeof(byte)) return "BYTE";
            if (c.DataType == typeof(double)) return "DOUBLE";
            if (c.DataType == typeof(float)) return "REAL";
            if (c.DataType == typeof(DateTime)) return "DATETIME";
            if (c.DataType == typeof(bool)) return "BIT";
            if (c.DataType == typeof(byte[])) return "LONGBINARY";
            // Any other type, such as decimal or long, stops table creation with this exception.
            throw new ApplicationException("Unknown Mapping From Type to Jet type: " + c.DataType);
        }

        /// <summary>
        /// Bracketing keeps names containing spaces or reserved words usable in Jet SQL.
        /// </summary>
        public override string GetDelimiterOpening() { return "["; }
        public override string GetDelimiterClosing() { return "]"; }
    }
}
