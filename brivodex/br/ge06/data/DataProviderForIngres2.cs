/*
 * Adapts the generic provider to Ingres. Column, index and primary-key metadata is read from the
 * iicolumns, iiindexes, iiindex_columns, iitables and iiconstraints catalogs, using SQL built from
 * an owner.table name with quotes doubled and the table part lowercased. A primary key comes from
 * a P constraint or, when there is none, from the key columns of a unique storage structure. One
 * private helper gathers both candidate lists, and GetPrimaryKey and GetIndices each choose from
 * them. Null or empty strings are written as a single space.
 */
using System;
using System.Collections.Generic;
using Ingres.Client;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
    public class DataProviderForIngres2 : GenericDataProvider<IngresConnectionWrapper2, IngresDataAdapter, IngresCommand, IngresCommandBuilder, IngresTransaction, IngresDataReader>
    {
        /// <summary>
        /// Ingres limits rows with FIRST n rather than TOP n. The spaces around it let the keyword
        /// sit between other SQL tokens.
        /// </summary>
        protected override string Top
        {
            get
            {
                return " FIRST ";
            }
        }

        public DataProviderForIngres2(IngresConnectionWrapper2 _conn)
            : base(_conn, "IngresDataAdapter", "IngresCommand", "IngresCommandBuilder")
        { }

        /// <summary>
        /// Requires exactly one dot: owner.table passes, while table or a.b.c throws
        /// ArgumentException. Only the table part is lowercased for the catalog lookup, and the
        /// owner keeps its case.
        /// </summary>
        protected override List<ColumnInfo> _GetColumnInfos(string _tableName)
        {
            string[] qual = _tableName.Split(new char[] { '.' });
            if (qual.Length != 2)
            {
                throw new ArgumentException("table name must be qualified with the owner");
            }

            string owner = qual[0];
            string tableName = qual[1].ToLower();

            List<ColumnInfo> list = new List<ColumnInfo>();
            string sql = "select column_name, column_datatype, column_length, column_nulls, column_defaults,"
                + " column_sequence, key_sequence,  column_system_maintained"
                + " from iicolumns where table_name = '" + tableName.Replace("'", "''") + "' and table_owner = '" + owner.Replace("'", "''") + "'";
            DataTable dt = GetDataTable(sql);
            foreach (DataRow r in dt.Rows)
            {
                ColumnInfo ci = new ColumnInfo(DBMS.Ingres2);
                // TableName keeps the caller's qualified form, not the lowercased catalog name.
                ci.TableName = _tableName;
                // Catalog values are padded, so names, flags and type names are trimmed before
                // they are compared.
                ci.ColumnName = ((string)r["column_name"]).Trim();
                ci.Position = (int)r["column_sequence"];
                ci.Nullable = ((string)r["column_nulls"]).Trim() == "Y";
                string dataType = ((string)r["column_datatype"]).Trim();
                // FLOAT and INTEGER are sized by column_length. For example, INTEGER with length 2
                // becomes INTEGER2 and FLOAT with length 8 becomes FLOAT8, which are names GetType
                // resolves.
                if (dataType == "FLOAT" || dataType == "INTEGER")
                    dataType += ((int)r["column_length"]).ToString();

                ci.DataTypeIngres = GetType(dataType);

                // Only columns mapped to string get a maximum length. LONG VARCHAR maps to
                // LongString and so gets none.
                if (ci.DataTypeIngres == typeof(System.String))
                    ci.CharacterMaximumLength = (int)r["column_length"];

                list.Add(ci);
            }

            return list;
        }

        /// <summary>
        /// Matches CHAR and VARCHAR by prefix. LONG VARCHAR starts with neither, so it falls
        /// through to its own test near the end. Any name not listed, such as INTEGER8 or FLOAT
        /// with a length other than 4 or 8, throws NotImplementedException.
        /// </summary>
        private Type GetType(string p)
        {
            if (p == "INTEGER4")
                return typeof(System.Int32);
            if (p.StartsWith("CHAR") || p.StartsWith("VARCHAR") || p == "TEXT")
                return typeof(System.String);
            if (p == "DATE")
                return typeof(System.DateTime);
            if (p == "FLOAT8" || p == "DOUBLE PRECISION")
                return typeof(System.Double);
            if (p == "REAL" || p == "FLOAT4")
                return typeof(System.Single);
            if (p == "SMALLINT" || p == "INTEGER2")
                return typeof(System.Int16);
            if (p == "INTEGER1")
                return typeof(System.Byte);
            if (p == "LONG VARCHAR")
                return typeof(LongString);
            throw new NotImplementedException();
        }

        protected override void PreventNullStrings(System.Data.DataColumnCollection cols, DataRow dr)
        {
            foreach (DataColumn dc in cols)
            {
                // new string('c', 0) is an empty string, so this test selects columns of type
                // string, and only their null or empty values become a single space.
                if (dc.DataType == new string('c', 0).GetType()
                    && GenericDataUtils.IsNullOrZeroLengthString(dr[dc.ColumnName]))
                    dr[dc.ColumnName] = " ";
            }
        }

        /// <summary>
        /// A string null becomes a single space, the same value PreventNullStrings writes; any
        /// other null becomes DBNull.
        /// </summary>
        protected override object GetNullValue(object oNull)
        {
            if (oNull is string)
                return " ";
            else
                return DBNull.Value;
        }

        /// <summary>
        /// Ingres column types for a CREATE TABLE, the reverse of GetType above
        /// </summary>
        protected override string GetColumnTypeForCreate(DataColumn c)
        {
            if (c.DataType == typeof(string))
            {
                int len = GetStringLengthForCreate(c);
                // Example: a create length of 40 gives varchar(40), and 40000 gives long varchar.
                // Integers carry no size suffix, and bool or byte[] columns have no mapping and
                // throw below.
                return (len <= 32000) ? "varchar(" + len + ")" : "long varchar";
            }
            if (c.DataType == typeof(int)) return "integer";
            if (c.DataType == typeof(short)) return "smallint";
            if (c.DataType == typeof(byte)) return "integer1";
            if (c.DataType == typeof(double)) return "float8";
            if (c.DataType == typeof(float)) return "float4";
            if (c.DataType == typeof(DateTime)) return "date";
            if (c.DataType == typeof(LongString)) return "long varchar";
            throw new ApplicationException("Unknown Mapping From Type to Ingres type: " + c.DataType);
        }

        public override string GetDelimiterOpening()
        {
            return ""; // no delimiters for Ingres 
        }

        public override string GetDelimiterClosing()
        {
            return "";
        }

        /// <summary>
        /// Lists the user indexes of an owner.table name, each with its columns in key order. It
        /// then optionally adds the primary key, and after that the storage structure key as a
        /// pseudo-index when the rule further down calls for it. The combined list is sorted before
        /// returning.
        /// </summary>
        public override List<IndexInfo> GetIndices(string tableName, bool includePK)
        {
            List<IndexInfo> list = new List<IndexInfo>();
            Dictionary<string, IndexInfo> dict = new Dictionary<string, IndexInfo>();

            // The dot must come after at least one character, so .table is rejected as well as a
            // bare table name.
            if (tableName.IndexOf('.') <= 0)
                throw new ApplicationException("table owner must be specified");

            string[] data = tableName.Split('.');
            string sql = "select index_name, index_owner, unique_rule"
                + " from iiindexes where base_name = '" + data[1].ToLower().Replace("'", "''") + "'"
                + " and base_owner = '" + data[0].Replace("'", "''") + "'"
                + " and system_use = 'U' "; // no system indices

            DataTable dt = GetDataTable(sql);
            foreach (DataRow r in dt.Rows)
            {
                // Index names are trimmed because catalog values are padded. The same name
                // reported twice, for example under two owners, throws as ambiguous below.
                IndexInfo ii = new IndexInfo(((string)r["index_name"]).Trim());
                string owner = ((string)r["index_owner"]).Trim();
                ii.Unique = ((string)r["unique_rule"]).Trim() == "U";
                string sql2 = "select column_name from iiindex_columns where index_name = '"
                    + ii.Name.Replace("'", "''") + "' and index_owner = '" + owner.Replace("'", "''") + "'"
                    + " order by key_sequence";
                // Columns are fetched with one extra query per index, using the index's own owner,
                // in key_sequence order.
                ii.ColNames = FillListOfString(sql2, true, true);

                if (dict.ContainsKey(ii.Name))
                    throw new ApplicationException("ambiguous index: " + ii.Name
                        + " on table: " + tableName);
                else
                    dict.Add(ii.Name, ii);
            }

            list = GenericUtils.GetGenericList<string, IndexInfo>(dict.Values);

            if (includePK)
            {
                PKInfo pk = GetPrimaryKeyAsPKInfo(tableName);

                if (pk != null)
                    list.Add(pk);
            }

            List<string> pkFields = new List<string>();
            List<string> pkFields2 = new List<string>();
            // The storage key is listed when there are both constraint and key columns, or when
            // there is no constraint and the structure is non-unique. A unique structure without a
            // constraint is skipped, because GetPrimaryKey then reports those same columns as the
            // primary key.
            bool uniqueStorageStructure = IsTableUniquePhysicalKeyAndFillPrimaryKeyCandidateFields(tableName, pkFields, pkFields2);
            if (((pkFields.Count > 0) && (pkFields2.Count > 0))
                || (pkFields.Count == 0 && pkFields2.Count > 0 && (!uniqueStorageStructure)))
            {
                // The name tells the cases apart as "...as unique index" or "...as non-unique
                // index".
                IndexInfo ii2 = new IndexInfo("primary storage structure key as "
                    + (uniqueStorageStructure == true ? "" : "non-") + "unique index");
                ii2.ColNames.AddRange(pkFields2);
                ii2.Unique = uniqueStorageStructure;
                // Whether an existing entry suppresses this one depends on how IndexInfo defines
                // equality.
                if (!list.Contains(ii2))
                    list.Add(ii2);
            }

            list.Sort();

            return list; // ignore system maintained constraints on Ingres
        }


        /// <summary>
        /// Prefers the columns of a P constraint. Without one, a unique storage structure supplies
        /// its key columns in key_sequence order. Otherwise an empty list is returned, never null.
        /// </summary>
        public override List<string> GetPrimaryKey(string tableName)
        {
            List<string> fieldsFromConstraint = new List<string>();
            List<string> fieldsFromColumnKeys = new List<string>();
            bool isUniqueStorageStructure = IsTableUniquePhysicalKeyAndFillPrimaryKeyCandidateFields(tableName, fieldsFromConstraint, fieldsFromColumnKeys);

            if (fieldsFromConstraint.Count > 0)
            {
                return fieldsFromConstraint;
            }
            else if (isUniqueStorageStructure)
            {
                // A unique structure reported without any key columns is treated as inconsistent
                // catalog data.
                if (fieldsFromColumnKeys.Count == 0)
                    throw new ApplicationException("no-unique-constraint table has unique physical key but no corresponding columns???");

                return fieldsFromColumnKeys;
            }
            else
            {
                return new List<string>();
            }
        }

        /// <returns>
        /// Returns true if table creation involves unique storage structure key, otherwise returns false. 
        /// If it involves unique storage structure key suitable fields populate parameter fieldsFromColumnKeys.
        /// For creation of non-unique primary key (here only for unique storage strucutre) do:
        /// create unique index tii_correc_ti_ean_ix on "owner".Corrections (ti_ean) with structure=hash
        /// -- run followed by the code below
        /// alter table "owner".Corrections add constraint p_Corrections primary key (ti_ean)
        /// -- this throws an error if a) there are dups, b) ti_ean is null in any record/s (in this case it could have
        /// been specified as not null constraint or added in the same step only if self-reference is not single per se)
        /// </returns>
        private bool IsTableUniquePhysicalKeyAndFillPrimaryKeyCandidateFields(
            string tableName, 
            List<string> fieldsFromConstraint,
            List<string> fieldsFromColumnKeys)
        {
            // Each query runs through a new adapter on the underlying Ingres connection, attached
            // to the current transaction when there is one.
            IngresConnection dbconn = conn.IngresConnection;
            string owner = "";
            string tblName = "";
            // Splitting on spaces as well as dots means a name with any space yields more than two
            // parts and fails the check below.
            string[] q = tableName.Split(new char[] { ' ', '.' });
            if (q.Length != 2)
                throw new ArgumentException("tableName must be in form table_owner.table_name");

            owner = q[0];
            tblName = q[1].ToLower();

            bool isUniqueStorageStructure = false;
            DataSet ds = new DataSet();
            string sql1 = "select unique_rule from iitables where table_name = '" + tblName.Replace("'", "''") +
            "' and table_owner = '" + owner.Replace("'", "''") + "'";
            IngresDataAdapter tbl1Adap = new IngresDataAdapter(sql1, dbconn);
            if (trans != null)
                tbl1Adap.SelectCommand.Transaction = trans;

            tbl1Adap.Fill(ds);
            // Fill names its first result table "Table", which is how the rows are read back.
            DataTable tbl1 = ds.Tables["Table"];
            // unique_rule U on iitables marks a unique storage structure; no row, a null or any
            // other value leaves the flag false.
            if (tbl1.Rows != null && tbl1.Rows.Count > 0 && !GenericDataUtils.IsNull(tbl1.Rows[0]["unique_rule"]) && ((string)tbl1.Rows[0]["unique_rule"]).Trim() == "U")
            {
                isUniqueStorageStructure = true;
            }

            // A fresh DataSet keeps the constraint rows out of the "Table" filled by the first
            // query.
            ds = new DataSet();
            string sql2 = "select table_name, schema_name, constraint_type, text_segment"
                + " from iiconstraints where constraint_type = 'P' "
                + " and table_name = '" + tblName.Replace("'", "''") + "' and schema_name = '" + owner.Replace("'", "''") + "'";
            IngresDataAdapter adap2 = new IngresDataAdapter(sql2, dbconn);
            if (trans != null)
                adap2.SelectCommand.Transaction = trans;

            adap2.Fill(ds);
            DataTable dt2 = ds.Tables["Table"];
            // No P constraint leaves fieldsFromConstraint untouched, exactly one is parsed, and
            // more than one throws below.
            if (dt2.Rows != null && dt2.Rows.Count == 1)
            {                
                if (!GenericDataUtils.IsNull(dt2.Rows[0]["text_segment"]))
                {
                    string pk = (string)dt2.Rows[0]["text_segment"];
                    // parse 
                    // CONSTRAINT q41sui_a2 PRIMARY KEY ("ing_ot_id", "ing_roi_fk", "ing_itr_num")                    
                    int at = pk.IndexOf("PRIMARY KEY", StringComparison.CurrentCultureIgnoreCase);
                    if (at < 0) 
                    {
                        throw new ApplicationException("cannot deal with missing PRIMARY KEY");
                    }
                    int at2 = pk.IndexOf("(", at + "PRIMARY KEY".Length);
                    if (at2 < 0) 
                    {
                        throw new ApplicationException("cannot deal with missing (");
                    }

                    int at3 = pk.IndexOf(")", at2);
                    if (at3 < 0) 
                    {
                        throw new ApplicationException("cannot deal with missing )");
                    }

                    // Traced on the sample above, the text between the first "(" after PRIMARY KEY
                    // and the next ")" is "ing_ot_id", "ing_roi_fk", "ing_itr_num" with their
                    // quotes. Splitting on quotes, commas and spaces and dropping empty entries
                    // gives the three names.
                    string pkFields = pk.Substring(at2 + 1, at3 - at2 - 1);
                    string[] pkFieldsArray = pkFields.Split(new char[] { '\"', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (pkFieldsArray.Length == 0)
                    {
                        throw new ApplicationException("cannot deal with 0-length pk");
                    }
                    foreach (string s in pkFieldsArray)
                    {
                        fieldsFromConstraint.Add(s);
                    }
                }
                else
                {
                    throw new ApplicationException("cannot deal with null P constraint text_segment");
                }
            }
            else if (dt2.Rows != null && dt2.Rows.Count > 1)
            {
                throw new ApplicationException("cannot deal with multiple P constraint");
            }

            // get columns gained as key sequence info
            DataSet ds3 = new DataSet();
            // Columns with key_sequence above zero form the storage structure key. They are
            // collected whether or not the structure is unique, and the callers decide how to use
            // them.
            string sql3 = "select column_name, key_sequence"
                + " from iicolumns where table_name = '" + tblName.Replace("'", "''") + "' and table_owner = '" + owner.Replace("'", "''") + "'"
                + " and key_sequence > 0 order by key_sequence ";
            IngresDataAdapter adap3 = new IngresDataAdapter(sql3, dbconn);
            if (trans != null)
                adap3.SelectCommand.Transaction = trans;

            adap3.Fill(ds3);

            DataTable dt3 = ds3.Tables["Table"];
            if (dt3.Rows != null && dt3.Rows.Count > 0)
            {
                foreach (DataRow r3 in dt3.Rows)
                {
                    string columnName = ((string)r3["column_name"]).Trim();
                    fieldsFromColumnKeys.Add(columnName);
                }
            }

            // Both lists are only appended to, so callers pass in empty lists.
            return isUniqueStorageStructure;
        }

    }
}
