// Part of the stand-in for System.Data.OleDb over the Jet engine (Microsoft.Jet.OLEDB.4.0), which
// Mono lacks: the Jet statements that SQLite cannot run as they are, carried out by several
// SQLite statements:
//  - SELECT ... INTO t FROM ...          -> CREATE TABLE t (columns typed as the source's) + INSERT ... SELECT
//  - ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY (cols) -> the table is rebuilt with the key
//  - CREATE TABLE with a counter (autonumber) column     -> INTEGER column + trigger numbering new rows
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Jet statements done in several SQLite steps.
	/// </summary>
	internal static class JetDdl
	{
		/// <summary>
		/// Carries out the statement if it is one of those above; returns false (and does nothing)
		/// for any other statement. sql is already translated by JetSql.
		/// </summary>
		public static bool TryExecute(SqliteConnection conn, SqliteTransaction trans, string sql, out int rows)
		{
			rows = 0;
			List<JetToken> tokens = JetSql.Tokenize(sql);
			List<JetToken> words = new List<JetToken>();
			foreach (JetToken t in tokens)
				if (t.Kind != JetToken.Kinds.Space) words.Add(t);
			if (words.Count < 4)
				return false;

			if (words[0].Is("SELECT"))
			{
				int into = IndexAtTopLevel(tokens, "INTO");
				if (into < 0)
					return false;
				rows = SelectInto(conn, trans, tokens, into);
				return true;
			}
			if (words[0].Is("CREATE") && words[1].Is("TABLE"))
			{
				return CreateTableWithCounter(conn, trans, sql, words[2].Name);
			}
			if (words[0].Is("ALTER") && words[1].Is("TABLE") && words.Count >= 6)
			{
				string table = words[2].Name;
				if (words[3].Is("ADD") && words[4].Is("CONSTRAINT"))
				{
					string name = words[5].Name;
					int k = 6;
					if (words.Count > k + 1 && words[k].Is("PRIMARY") && words[k + 1].Is("KEY"))
					{
						AddPrimaryKey(conn, trans, table, name, ColumnList(words, k + 2));
						return true;
					}
				}
			}
			return false;
		}

		private static int IndexAtTopLevel(List<JetToken> tokens, string word)
		{
			int depth = 0;
			for (int i = 0; i < tokens.Count; i++)
			{
				if (tokens[i].Is("(")) depth++;
				else if (tokens[i].Is(")")) depth--;
				else if (depth == 0 && tokens[i].Is(word)) return i;
				else if (depth == 0 && tokens[i].Is("FROM")) return -1;
			}
			return -1;
		}

		/// <summary>The names in the parenthesis that starts at words[k].</summary>
		private static List<string> ColumnList(List<JetToken> words, int k)
		{
			List<string> cols = new List<string>();
			for (int i = k + 1; i < words.Count && !words[i].Is(")"); i++)
			{
				if (!words[i].Is(","))
					cols.Add(words[i].Name);
			}
			return cols;
		}

		private static string Brackets(List<string> cols)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string c in cols)
				sb.Append(sb.Length > 0 ? ", " : "").Append('[').Append(c).Append(']');
			return sb.ToString();
		}

		private static int Run(SqliteConnection conn, SqliteTransaction trans, string sql)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, conn))
			{
				cmd.Transaction = trans;
				return cmd.ExecuteNonQuery();
			}
		}

		private static object Scalar(SqliteConnection conn, SqliteTransaction trans, string sql, params object[] args)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, conn))
			{
				cmd.Transaction = trans;
				foreach (object a in args)
					cmd.Parameters.Add(new SqliteParameter { Value = a });
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// SELECT list INTO target FROM ...: the new table gets the source columns' declared types
		/// (expressions: the type of their first value), then the rows.
		/// </summary>
		private static int SelectInto(SqliteConnection conn, SqliteTransaction trans, List<JetToken> tokens, int into)
		{
			// the target: a name, or alias.[name] for a table of another file
			int targetIndex = into + 1;
			while (tokens[targetIndex].Kind == JetToken.Kinds.Space) targetIndex++;
			string target = tokens[targetIndex].Text;
			while (targetIndex + 2 < tokens.Count && tokens[targetIndex + 1].Is("."))
			{
				targetIndex += 2;
				target += "." + tokens[targetIndex].Text;
			}
			List<JetToken> select = new List<JetToken>(tokens);
			select.RemoveRange(into, targetIndex - into + 1);
			string selectSql = JetSql.Join(select);

			if (Scalar(conn, trans, "SELECT count(*) FROM " + SchemaOf(target) + "sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", BareName(target)).ToString() != "0")
			{
				throw new OleDbException("Table '" + BareName(target) + "' already exists.", null);
			}
			List<string[]> items = SelectItems(tokens, into);
			StringBuilder create = new StringBuilder("CREATE TABLE " + target + " (");
			using (SqliteCommand cmd = new SqliteCommand(selectSql, conn))
			{
				cmd.Transaction = trans;
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					List<string> names = new List<string>();
					for (int i = 0; i < r.FieldCount; i++)
						names.Add(r.GetName(i));
					// Jet names a column that the list has twice after its table too: fxm_geo.ctry -> fxm_geo_ctry
					List<string> given = new List<string>(names);
					for (int i = 0; items != null && items.Count == names.Count && i < names.Count; i++)
					{
						string name = given[i];
						if (items[i] != null && given.FindAll(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)).Count > 1)
							names[i] = items[i][0] + "_" + items[i][1];
					}
					for (int i = 0; i < r.FieldCount; i++)
					{
						string decl = r.GetDataTypeName(i);
						if (string.IsNullOrEmpty(decl))
						{
							Type t = r.GetFieldType(i);
							decl = t == typeof(long) ? "int" : t == typeof(double) ? "double" : t == typeof(byte[]) ? "longbinary" : "text";
						}
						create.Append(i > 0 ? ", " : "").Append('[').Append(names[i]).Append("] ").Append(decl);
					}
				}
			}
			create.Append(")");
			Run(conn, trans, create.ToString());
			return Run(conn, trans, "INSERT INTO " + target + " " + selectSql);
		}

		/// <summary>
		/// The items of the select list before INTO: {table, column} for a plain table.column,
		/// null for other items; null when the list has a * (its columns can't be told from it).
		/// </summary>
		private static List<string[]> SelectItems(List<JetToken> tokens, int into)
		{
			List<string[]> items = new List<string[]>();
			List<JetToken> item = new List<JetToken>();
			int depth = 0;
			int start = 0;
			while (start < into && !tokens[start].Is("SELECT")) start++;
			for (int i = start + 1; i <= into; i++)
			{
				JetToken t = tokens[i];
				if (t.Is("(")) depth++;
				else if (t.Is(")")) depth--;
				if (i == into || (depth == 0 && t.Is(",")))
				{
					if (item.Count == 1 && item[0].Is("*"))
						return null;
					bool plain = item.Count == 3 && item[1].Is(".") && item[0].Kind != JetToken.Kinds.Symbol && item[2].Kind != JetToken.Kinds.Symbol;
					if (item.Count == 3 && item[2].Is("*"))
						return null;
					items.Add(plain ? new string[] { item[0].Name, item[2].Name } : null);
					item = new List<JetToken>();
				}
				else if (t.Kind != JetToken.Kinds.Space && !(item.Count == 0 && (t.Is("DISTINCT") || t.Is("ALL"))))
				{
					item.Add(t);
				}
			}
			return items;
		}

		/// <summary>"alias." of alias.[t], or "" for a table of the main file.</summary>
		private static string SchemaOf(string target)
		{
			int dot = target.IndexOf(".[");
			return dot > 0 ? target.Substring(0, dot + 1) : "";
		}

		private static string BareName(string target)
		{
			int dot = target.IndexOf(".[");
			string name = dot > 0 ? target.Substring(dot + 1) : target;
			return name.Trim('[', ']');
		}

		/// <summary>
		/// Jet numbers counter columns itself; SQLite only its rowid. Creates the table with the
		/// counter columns as INTEGER and a trigger per column that numbers new rows (max + 1).
		/// Returns false when the table has no counter column (then nothing is done).
		/// </summary>
		private static bool CreateTableWithCounter(SqliteConnection conn, SqliteTransaction trans, string sql, string table)
		{
			Regex counter = new Regex(@"(\[[^\]]+\]|\w+)\s+(counter)\b(\s*\(\s*\d+\s*,\s*\d+\s*\))?", RegexOptions.IgnoreCase);
			List<string> cols = new List<string>();
			string created = counter.Replace(sql, delegate (Match m)
			{
				cols.Add(m.Groups[1].Value.Trim('[', ']'));
				return m.Groups[1].Value + " INTEGER";
			});
			if (cols.Count == 0)
				return false;
			Run(conn, trans, created);
			foreach (string c in cols)
			{
				Run(conn, trans, "CREATE TRIGGER [" + table + "_" + c + "_counter] AFTER INSERT ON [" + table + "] WHEN NEW.[" + c + "] IS NULL BEGIN "
					+ "UPDATE [" + table + "] SET [" + c + "] = (SELECT ifnull(max([" + c + "]), 0) + 1 FROM [" + table + "]) WHERE rowid = NEW.rowid; END");
			}
			return true;
		}

		/// <summary>The CREATE TABLE statement of table as SQLite keeps it.</summary>
		private static string TableSql(SqliteConnection conn, SqliteTransaction trans, string table)
		{
			object o = Scalar(conn, trans, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", table);
			if (o == null || o == DBNull.Value)
				throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + table + "'.", null);
			return (string)o;
		}

		/// <summary>The name of table's primary key, "PrimaryKey" where the CREATE statement names none; null without a key.</summary>
		public static string PrimaryKeyName(SqliteConnection conn, SqliteTransaction trans, string table)
		{
			bool hasKey = false;
			using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", conn))
			{
				cmd.Transaction = trans;
				using (SqliteDataReader r = cmd.ExecuteReader())
					while (r.Read())
						hasKey |= Convert.ToInt32(r.GetValue(5)) > 0;
			}
			if (!hasKey)
				return null;
			Match m = Regex.Match(TableSql(conn, trans, table), @"CONSTRAINT\s+(\[[^\]]+\]|""[^""]+""|\w+)\s+PRIMARY\s+KEY", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value.Trim('[', ']', '"') : "PrimaryKey";
		}

		/// <summary>
		/// Jet adds a key to a filled table; SQLite can't: the table is made again with the key,
		/// the rows copied over (a null or a duplicate in the key fails, as in Jet), its indexes
		/// and triggers made again.
		/// </summary>
		private static void AddPrimaryKey(SqliteConnection conn, SqliteTransaction trans, string table, string name, List<string> cols)
		{
			if (PrimaryKeyName(conn, trans, table) != null)
				throw new OleDbException("Table '" + table + "' already has a primary key.", null);
			StringBuilder nulls = new StringBuilder();
			foreach (string c in cols)
				nulls.Append(nulls.Length > 0 ? " OR " : "").Append('[').Append(c).Append("] IS NULL");
			if (Convert.ToInt64(Scalar(conn, trans, "SELECT count(*) FROM [" + table + "] WHERE " + nulls)) > 0)
				throw new OleDbException("Index or primary key cannot contain a Null value.", null);
			Rebuild(conn, trans, table, name, cols);
		}

		/// <summary>
		/// Makes table again from its CREATE statement with the key (name, cols) added.
		/// </summary>
		private static void Rebuild(SqliteConnection conn, SqliteTransaction trans, string table, string name, List<string> cols)
		{
			string sql = TableSql(conn, trans, table);
			int open = sql.IndexOf('(');
			int close = sql.LastIndexOf(')');
			string body = sql.Substring(open + 1, close - open - 1);
			body += ", CONSTRAINT [" + name + "] PRIMARY KEY (" + Brackets(cols) + ")";
			List<string> others = new List<string>();
			using (SqliteCommand cmd = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type IN ('index', 'trigger') AND tbl_name = ? COLLATE NOCASE AND sql IS NOT NULL", conn))
			{
				cmd.Transaction = trans;
				cmd.Parameters.Add(new SqliteParameter { Value = table });
				using (SqliteDataReader r = cmd.ExecuteReader())
					while (r.Read())
						others.Add(r.GetString(0));
			}
			string temp = table + "_jet_rebuild";
			Run(conn, trans, "PRAGMA legacy_alter_table = ON");
			Run(conn, trans, "SAVEPOINT jet_rebuild");
			try
			{
				Run(conn, trans, "CREATE TABLE [" + temp + "] (" + body + ")");
				Run(conn, trans, "INSERT INTO [" + temp + "] SELECT * FROM [" + table + "]");
				Run(conn, trans, "DROP TABLE [" + table + "]");
				Run(conn, trans, "ALTER TABLE [" + temp + "] RENAME TO [" + table + "]");
				foreach (string o in others)
					Run(conn, trans, o);
				Run(conn, trans, "RELEASE jet_rebuild");
			}
			catch
			{
				Run(conn, trans, "ROLLBACK TO jet_rebuild");
				Run(conn, trans, "RELEASE jet_rebuild");
				throw;
			}
			finally
			{
				Run(conn, trans, "PRAGMA legacy_alter_table = OFF");
			}
		}
	}
}
