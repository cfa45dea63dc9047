// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): the Ingres system catalogs
// that the program reads (iitables, iicolumns, iiindexes, iiindex_columns, iiconstraints), made as
// temporary tables from SQLite's own catalog just before a statement that reads them runs
// (see IngresConnection.cs for the owners). A primary key of a SQLite table is a 'P' constraint;
// tables are heaps (no storage-structure key); indexes made by "create index" are user indexes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Ingres.Client
{
	internal static class IngresCatalog
	{
		internal sealed class TableEntry
		{
			public string Schema;	// SQLite schema name ("main" or the attached owner)
			public string Owner;	// Ingres owner
			public string Name;
			public string Type;		// "table" or "view"
		}

		private static readonly Regex s_catalog = new Regex(
			@"\bii(tables|columns|indexes|index_columns|constraints)\b", RegexOptions.IgnoreCase);

		private static readonly string[] s_create = new string[] {
			"create temp table if not exists iitables (table_name varchar(256), table_owner varchar(256), table_type char(1),"
				+ " storage_structure varchar(16), unique_rule char(1), is_compressed char(1))",
			"create temp table if not exists iicolumns (table_name varchar(256), table_owner varchar(256), column_name varchar(256),"
				+ " column_datatype varchar(32), column_length integer, column_scale integer, column_nulls char(1),"
				+ " column_defaults char(1), column_sequence integer, key_sequence integer, sort_direction char(1),"
				+ " column_system_maintained char(1), column_default_val varchar(1500))",
			"create temp table if not exists iiindexes (index_name varchar(256), index_owner varchar(256), base_name varchar(256),"
				+ " base_owner varchar(256), storage_structure varchar(16), unique_rule char(1), system_use char(1), persistent char(1))",
			"create temp table if not exists iiindex_columns (index_name varchar(256), index_owner varchar(256),"
				+ " column_name varchar(256), key_sequence integer, sort_direction char(1))",
			"create temp table if not exists iiconstraints (constraint_name varchar(256), schema_name varchar(256),"
				+ " table_name varchar(256), constraint_type char(1), text_sequence integer, text_segment varchar(2000), system_use char(1))"
		};

		internal static bool IsCatalogQuery(string sql)
		{
			return sql != null && s_catalog.IsMatch(sql);
		}

		private static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}

		private static string Literal(string s)
		{
			return "'" + s.Replace("'", "''") + "'";
		}

		private static SqliteCommand Command(IngresConnection conn, string sql)
		{
			SqliteCommand cmd = new SqliteCommand(sql, conn.Inner);
			if (conn.ActiveTransaction != null && conn.ActiveTransaction.Inner != null)
				cmd.Transaction = conn.ActiveTransaction.Inner;
			return cmd;
		}

		/// <summary>The tables and views of every owner of the connection's database.</summary>
		internal static List<TableEntry> ListTables(IngresConnection conn)
		{
			List<TableEntry> list = new List<TableEntry>();
			for (int i = 0; i < conn.Owners.Count; i++)
			{
				string schema = i == 0 ? "main" : conn.Owners[i];
				using (SqliteCommand cmd = Command(conn, "select name, type from " + Quote(schema)
					+ ".sqlite_master where type in ('table', 'view') and name not like 'sqlite\\_%' escape '\\' order by name"))
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					while (r.Read())
					{
						TableEntry t = new TableEntry();
						t.Schema = schema;
						t.Owner = conn.Owners[i];
						t.Name = r.GetString(0);
						t.Type = r.GetString(1);
						list.Add(t);
					}
				}
			}
			return list;
		}

		private static List<object[]> Rows(IngresConnection conn, string sql)
		{
			List<object[]> rows = new List<object[]>();
			using (SqliteCommand cmd = Command(conn, sql))
			using (SqliteDataReader r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					object[] row = new object[r.FieldCount];
					r.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		private static void Insert(IngresConnection conn, string table, params object[] values)
		{
			StringBuilder sb = new StringBuilder("insert into temp." + table + " values (");
			for (int i = 0; i < values.Length; i++)
				sb.Append(i == 0 ? "?" : ", ?");
			sb.Append(")");
			using (SqliteCommand cmd = Command(conn, sb.ToString()))
			{
				foreach (object v in values)
					cmd.Parameters.Add(new SqliteParameter { Value = v ?? DBNull.Value });
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>Fills the temporary catalog tables from SQLite's catalog of every owner.</summary>
		internal static void Refresh(IngresConnection conn)
		{
			foreach (string sql in s_create)
			{
				using (SqliteCommand cmd = Command(conn, sql))
					cmd.ExecuteNonQuery();
			}
			foreach (string t in new string[] { "iitables", "iicolumns", "iiindexes", "iiindex_columns", "iiconstraints" })
			{
				using (SqliteCommand cmd = Command(conn, "delete from temp." + t))
					cmd.ExecuteNonQuery();
			}

			foreach (TableEntry t in ListTables(conn))
			{
				string table = t.Name.ToLowerInvariant();
				string qualified = Quote(t.Schema) + "." + Quote(t.Name);
				Insert(conn, "iitables", table, t.Owner, t.Type == "view" ? "V" : "T", "HEAP", " ", "N");

				// cid, name, type, notnull, dflt_value, pk
				List<object[]> cols = Rows(conn, "pragma " + Quote(t.Schema) + ".table_info(" + Literal(t.Name) + ")");
				SortedDictionary<long, string> pk = new SortedDictionary<long, string>();
				foreach (object[] c in cols)
				{
					string declared = Convert.ToString(c[2]);
					Type clr = IngresSql.ClrTypeOf(declared, typeof(string));
					string name = Convert.ToString(c[1]).ToLowerInvariant();
					bool notNull = Convert.ToInt64(c[3]) != 0;
					bool hasDefault = c[4] != null && c[4] != DBNull.Value;
					// The column's scale and key_sequence are always 0 here, and its sort
					// direction is always "A", whatever the declared type. Ingres reports the
					// scale of a decimal column in column_scale.
					Insert(conn, "iicolumns", table, t.Owner, name, IngresSql.IngresTypeName(declared, clr),
						IngresSql.IngresLength(declared, clr), 0, notNull ? "N" : "Y", hasDefault ? "Y" : "N",
						Convert.ToInt64(c[0]) + 1, 0, "A", "N", hasDefault ? Convert.ToString(c[4]) : null);
					long pkSeq = Convert.ToInt64(c[5]);
					if (pkSeq > 0)
						pk[pkSeq] = name;
				}
				if (pk.Count > 0)
				{
					StringBuilder text = new StringBuilder("CONSTRAINT \"$" + table + "_pk\" PRIMARY KEY (");
					bool first = true;
					foreach (string col in pk.Values)
					{
						text.Append(first ? "\"" : ", \"").Append(col).Append("\"");
						first = false;
					}
					text.Append(")");
					Insert(conn, "iiconstraints", "$" + table + "_pk", t.Owner, table, "P", 1, text.ToString(), "U");
				}

				if (t.Type != "table")
					continue;
				// seq, name, unique, origin ('c' create index, 'u' unique constraint, 'pk'), partial
				foreach (object[] ix in Rows(conn, "pragma " + Quote(t.Schema) + ".index_list(" + Literal(t.Name) + ")"))
				{
					string origin = ix.Length > 3 ? Convert.ToString(ix[3]) : "c";
					if (origin == "pk")
						continue;
					string index = Convert.ToString(ix[1]);
					Insert(conn, "iiindexes", index.ToLowerInvariant(), t.Owner, table, t.Owner, "ISAM",
						Convert.ToInt64(ix[2]) != 0 ? "U" : "D", origin == "c" ? "U" : "G", "Y");
					// seqno, cid, name
					foreach (object[] ic in Rows(conn, "pragma " + Quote(t.Schema) + ".index_info(" + Literal(index) + ")"))
						Insert(conn, "iiindex_columns", index.ToLowerInvariant(), t.Owner,
							Convert.ToString(ic[2]).ToLowerInvariant(), Convert.ToInt64(ic[0]) + 1, "A");
				}
			}
		}
	}
}
