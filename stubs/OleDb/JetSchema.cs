// Part of the stand-in for System.Data.OleDb over the Jet engine (see OleDbConnection.cs):
// OleDbConnection.GetOleDbSchemaTable, answered from SQLite's catalog (sqlite_master,
// PRAGMA table_info / index_list / index_info): the Tables, Columns (DATA_TYPE as OleDbType
// codes), Indexes (PRIMARY_KEY, UNIQUE) and Primary_Keys rowsets, with the restrictions in
// OLE DB's order.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Schema rowsets of an .mdb connection.
	/// </summary>
	internal static class JetSchema
	{
		public static DataTable Get(OleDbConnection conn, Guid schema, object[] restrictions)
		{
			SqliteConnection c = conn.Inner;
			SqliteTransaction t = conn.ActiveTransaction == null ? null : conn.ActiveTransaction.Inner;
			if (schema == OleDbSchemaGuid.Tables)
				return Tables(c, t, Restriction(restrictions, 2), Restriction(restrictions, 3));
			if (schema == OleDbSchemaGuid.Columns)
				return Columns(c, t, Restriction(restrictions, 2), Restriction(restrictions, 3));
			if (schema == OleDbSchemaGuid.Indexes)
				return Indexes(c, t, Restriction(restrictions, 2), Restriction(restrictions, 4));
			if (schema == OleDbSchemaGuid.Primary_Keys)
				return PrimaryKeys(c, t, Restriction(restrictions, 2));
			// Any other schema GUID throws here, while the Jet OLE DB provider also answers
			// further rowsets, such as Foreign_Keys and Views.
			throw new ArgumentException("The Jet stand-in answers the Tables, Columns, Indexes and Primary_Keys schema rowsets only.", "schema");
		}

		private static string Restriction(object[] restrictions, int i)
		{
			// A null restrictions array throws here on Length, while
			// OleDbConnection.GetOleDbSchemaTable accepts null as no restriction. A restriction
			// index past the array's end, a null or DBNull gives null, which Matches treats as no
			// filter.
			return i < restrictions.Length && restrictions[i] != null && restrictions[i] != DBNull.Value ? restrictions[i].ToString() : null;
		}

		private static bool Matches(string restriction, string value)
		{
			return restriction == null || string.Equals(restriction, value, StringComparison.OrdinalIgnoreCase);
		}

		private static DataTable NewTable(string name, params object[] columns)
		{
			DataTable dt = new DataTable(name);
			for (int i = 0; i < columns.Length; i += 2)
				dt.Columns.Add((string)columns[i], (Type)columns[i + 1]);
			return dt;
		}

		/// <summary>(name, type) of the tables and views of the file, by name.</summary>
		private static List<KeyValuePair<string, string>> TableNames(SqliteConnection c, SqliteTransaction t)
		{
			List<KeyValuePair<string, string>> names = new List<KeyValuePair<string, string>>();
			using (SqliteCommand cmd = new SqliteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name", c))
			{
				cmd.Transaction = t;
				using (SqliteDataReader r = cmd.ExecuteReader())
					while (r.Read())
						names.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
			}
			return names;
		}

		private static DataTable Tables(SqliteConnection c, SqliteTransaction t, string table, string type)
		{
			DataTable dt = NewTable("Tables", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
				"TABLE_TYPE", typeof(string), "TABLE_GUID", typeof(Guid), "DESCRIPTION", typeof(string), "TABLE_PROPID", typeof(long),
				"DATE_CREATED", typeof(DateTime), "DATE_MODIFIED", typeof(DateTime));
			foreach (KeyValuePair<string, string> n in TableNames(c, t))
			{
				string tableType = n.Value == "view" ? "VIEW" : n.Key.StartsWith("MSys", StringComparison.OrdinalIgnoreCase) ? "SYSTEM TABLE" : "TABLE";
				if (Matches(table, n.Key) && Matches(type, tableType))
					dt.Rows.Add(null, null, n.Key, tableType);
			}
			return dt;
		}

		/// <summary>One row of PRAGMA table_info.</summary>
		private class ColumnRow
		{
			public long Cid;
			public string Name;
			public string Decl;
			public bool NotNull;
			public object Default;
			public int PkOrder;
		}

		private static List<ColumnRow> TableInfo(SqliteConnection c, SqliteTransaction t, string table)
		{
			List<ColumnRow> cols = new List<ColumnRow>();
			using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", c))
			{
				cmd.Transaction = t;
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					while (r.Read())
					{
						ColumnRow col = new ColumnRow();
						col.Cid = Convert.ToInt64(r.GetValue(0));
						col.Name = r.GetString(1);
						col.Decl = r.IsDBNull(2) ? "" : r.GetString(2);
						col.NotNull = Convert.ToInt64(r.GetValue(3)) != 0;
						col.Default = r.GetValue(4);
						col.PkOrder = Convert.ToInt32(r.GetValue(5));
						cols.Add(col);
					}
				}
			}
			return cols;
		}

		private static DataTable Columns(SqliteConnection c, SqliteTransaction t, string table, string column)
		{
			DataTable dt = NewTable("Columns", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
				"COLUMN_NAME", typeof(string), "COLUMN_GUID", typeof(Guid), "COLUMN_PROPID", typeof(long), "ORDINAL_POSITION", typeof(long),
				"COLUMN_HASDEFAULT", typeof(bool), "COLUMN_DEFAULT", typeof(string), "COLUMN_FLAGS", typeof(long), "IS_NULLABLE", typeof(bool),
				"DATA_TYPE", typeof(int), "TYPE_GUID", typeof(Guid), "CHARACTER_MAXIMUM_LENGTH", typeof(long), "CHARACTER_OCTET_LENGTH", typeof(long),
				"NUMERIC_PRECISION", typeof(int), "NUMERIC_SCALE", typeof(short), "DATETIME_PRECISION", typeof(long), "DESCRIPTION", typeof(string));
			foreach (KeyValuePair<string, string> n in TableNames(c, t))
			{
				if (!Matches(table, n.Key))
					continue;
				foreach (ColumnRow col in TableInfo(c, t, n.Key))
				{
					if (!Matches(column, col.Name))
						continue;
					DataRow row = dt.NewRow();
					row["TABLE_NAME"] = n.Key;
					row["COLUMN_NAME"] = col.Name;
					row["ORDINAL_POSITION"] = col.Cid + 1;
					row["COLUMN_HASDEFAULT"] = col.Default != DBNull.Value;
					if (col.Default != DBNull.Value)
						row["COLUMN_DEFAULT"] = Convert.ToString(col.Default);
					row["IS_NULLABLE"] = !col.NotNull && col.PkOrder == 0;
					OleDbType type = JetTypes.OleDbTypeOf(col.Decl);
					row["DATA_TYPE"] = (int)type;
					long? max = JetTypes.MaxLength(col.Decl);
					if (type == OleDbType.WChar && max.HasValue)
					{
						row["CHARACTER_MAXIMUM_LENGTH"] = max.Value;
						row["CHARACTER_OCTET_LENGTH"] = max.Value * 2;
					}
					if (type == OleDbType.Integer) row["NUMERIC_PRECISION"] = 10;
					else if (type == OleDbType.SmallInt) row["NUMERIC_PRECISION"] = 5;
					else if (type == OleDbType.TinyInt) row["NUMERIC_PRECISION"] = 3;
					else if (type == OleDbType.Double) row["NUMERIC_PRECISION"] = 15;
					else if (type == OleDbType.Single) row["NUMERIC_PRECISION"] = 7;
					dt.Rows.Add(row);
				}
			}
			return dt;
		}

		private static DataTable Indexes(SqliteConnection c, SqliteTransaction t, string index, string table)
		{
			DataTable dt = NewTable("Indexes", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
				"INDEX_CATALOG", typeof(string), "INDEX_SCHEMA", typeof(string), "INDEX_NAME", typeof(string), "PRIMARY_KEY", typeof(bool),
				"UNIQUE", typeof(bool), "CLUSTERED", typeof(bool), "TYPE", typeof(int), "NULLS", typeof(int),
				"ORDINAL_POSITION", typeof(long), "COLUMN_NAME", typeof(string), "COLLATION", typeof(short));
			foreach (KeyValuePair<string, string> n in TableNames(c, t))
			{
				if (n.Value != "table" || !Matches(table, n.Key))
					continue;
				List<ColumnRow> cols = TableInfo(c, t, n.Key);
				cols.Sort(delegate (ColumnRow a, ColumnRow b) { return a.PkOrder.CompareTo(b.PkOrder); });
				string pkName = JetDdl.PrimaryKeyName(c, t, n.Key);
				if (pkName != null && Matches(index, pkName))
				{
					foreach (ColumnRow col in cols)
						if (col.PkOrder > 0)
							dt.Rows.Add(null, null, n.Key, null, null, pkName, true, true, false, 1, 1, (long)col.PkOrder, col.Name, (short)1);
				}
				List<KeyValuePair<string, bool>> indexes = new List<KeyValuePair<string, bool>>();
				using (SqliteCommand cmd = new SqliteCommand("PRAGMA index_list([" + n.Key + "])", c))
				{
					cmd.Transaction = t;
					using (SqliteDataReader r = cmd.ExecuteReader())
						while (r.Read())
							if (Convert.ToString(r.GetValue(3)) != "pk")
								indexes.Add(new KeyValuePair<string, bool>(r.GetString(1), Convert.ToInt64(r.GetValue(2)) != 0));
				}
				foreach (KeyValuePair<string, bool> ix in indexes)
				{
					if (!Matches(index, ix.Key))
						continue;
					using (SqliteCommand cmd = new SqliteCommand("PRAGMA index_info([" + ix.Key + "])", c))
					{
						cmd.Transaction = t;
						using (SqliteDataReader r = cmd.ExecuteReader())
							while (r.Read())
								dt.Rows.Add(null, null, n.Key, null, null, ix.Key, false, ix.Value, false, 1, 1,
									Convert.ToInt64(r.GetValue(0)) + 1, r.GetString(2), (short)1);
					}
				}
			}
			return dt;
		}

		private static DataTable PrimaryKeys(SqliteConnection c, SqliteTransaction t, string table)
		{
			DataTable dt = NewTable("Primary_Keys", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
				"COLUMN_NAME", typeof(string), "COLUMN_GUID", typeof(Guid), "COLUMN_PROPID", typeof(long), "ORDINAL", typeof(long), "PK_NAME", typeof(string));
			foreach (KeyValuePair<string, string> n in TableNames(c, t))
			{
				if (n.Value != "table" || !Matches(table, n.Key))
					continue;
				string pkName = JetDdl.PrimaryKeyName(c, t, n.Key);
				foreach (ColumnRow col in TableInfo(c, t, n.Key))
					if (col.PkOrder > 0)
						dt.Rows.Add(null, null, n.Key, col.Name, null, null, (long)col.PkOrder, pkName);
			}
			return dt;
		}
	}
}
