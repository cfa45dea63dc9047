// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): the translation of the
// Ingres SQL that the program sends into SQLite SQL, and the typing of values as Ingres types them.
// Translated idioms only: "declare global temporary table session.x as (select ...) on commit
// preserve rows with norecovery", "session." names, date('...') literals, "select first n",
// "delete from x corr_name where ..." (SQLite's delete takes no correlation name), and "<user>."
// (the main database of the connection, see IngresConnection.cs); a string literal compared
// with "=", "<>", "<", ">" ... is compared ignoring trailing blanks, as Ingres does.
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Ingres.Client
{
	internal static class IngresSql
	{
		/// <summary>How dates are stored in the SQLite files (Ingres dates have seconds).</summary>
		internal const string StoredDateFormat = "yyyy-MM-dd HH:mm:ss";

		private static readonly string[] s_dateFormats = new string[] {
			"yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss",
			"dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "d/M/yyyy H:m:s", "d/M/yyyy",
			"dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "yyyy_MM_dd HH:mm:ss", "yyyy_MM_dd",
			"dd-MMM-yyyy HH:mm:ss", "dd-MMM-yyyy"
		};

		private static readonly Regex s_declareTemp = new Regex(
			@"^\s*declare\s+global\s+temporary\s+table\s+session\s*\.\s*(?<name>\w+)\s+as\s+(?<select>.*?)\s+on\s+commit\s+preserve\s+rows(\s+with\s+norecovery)?\s*;?\s*$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex s_selectFirst = new Regex(
			@"^(?<head>\s*select\s+)first\s+(?<n>\d+)\s+", RegexOptions.IgnoreCase);
		private static readonly Regex s_date = new Regex(
			@"\bdate\s*\(\s*'(?<v>(?:[^']|'')*)'\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex s_comparison = new Regex(@"(=|<>|!=|<|>|<=|>=)\s*$");
		private static readonly Regex s_session = new Regex(@"\bsession\s*\.", RegexOptions.IgnoreCase);
		private static readonly Regex s_deleteCorr = new Regex(
			@"^\s*delete\s+from\s+(?<table>[\w.""]+)\s+(as\s+)?(?!where\b)(?<corr>\w+)(?<where>\s+where\b.*?)?\s*;?\s*$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>The SQLite statement for one Ingres statement.</summary>
		internal static string Translate(string sql, IngresConnection conn)
		{
			string s = sql;
			Match m = s_declareTemp.Match(s);
			if (m.Success)
			{
				string select = m.Groups["select"].Value.Trim();
				if (select.StartsWith("(") && select.EndsWith(")") && ClosesAtEnd(select))
					select = select.Substring(1, select.Length - 2);
				s = "create temp table " + m.Groups["name"].Value + " as " + select;
			}

			m = s_deleteCorr.Match(s);
			if (m.Success)
			{
				string table = m.Groups["table"].Value, corr = m.Groups["corr"].Value;
				s = "delete from " + table + " where rowid in (select " + corr + ".rowid from " + table + " " + corr + m.Groups["where"].Value + ")";
			}

			string limit = null;
			m = s_selectFirst.Match(s);
			if (m.Success)
			{
				limit = m.Groups["n"].Value;
				s = m.Groups["head"].Value + s.Substring(m.Length);
			}

			s = OutsideLiterals(s, conn);
			s = s_date.Replace(s, DateLiteral);
			if (limit != null)
				s = s.TrimEnd().TrimEnd(';') + " limit " + limit;
			return s;
		}

		/// <summary>True when the parenthesis opening the text is the one that closes it.</summary>
		private static bool ClosesAtEnd(string s)
		{
			int depth = 0;
			bool inString = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\'')
					inString = !inString;
				else if (!inString && c == '(')
					depth++;
				else if (!inString && c == ')')
				{
					depth--;
					if (depth == 0)
						return i == s.Length - 1;
				}
			}
			return false;
		}

		/// <summary>Rewrites "session." and "user." outside string literals; compared literals get the RTRIM collation.</summary>
		private static string OutsideLiterals(string s, IngresConnection conn)
		{
			Regex user = null;
			if (conn != null && conn.User.Length > 0)
				user = new Regex(@"(?<![\w.])""?" + Regex.Escape(conn.User) + @"""?\s*\.(?=\s*[\w""])", RegexOptions.IgnoreCase);
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < s.Length)
			{
				int q = s.IndexOf('\'', i);
				string code = q < 0 ? s.Substring(i) : s.Substring(i, q - i);
				code = s_session.Replace(code, "temp.");
				if (user != null)
					code = user.Replace(code, "main.");
				sb.Append(code);
				if (q < 0)
					break;
				int end = q + 1;
				while (end < s.Length)
				{
					if (s[end] == '\'')
					{
						if (end + 1 < s.Length && s[end + 1] == '\'')
						{
							end += 2;
							continue;
						}
						break;
					}
					end++;
				}
				end = Math.Min(end + 1, s.Length);
				sb.Append(s, q, end - q);
				// Ingres compares strings ignoring trailing blanks (' ' = ''): so does SQLite's RTRIM collation
				if (s_comparison.IsMatch(code))
					sb.Append(" collate rtrim");
				i = end;
			}
			return sb.ToString();
		}

		private static string DateLiteral(Match m)
		{
			string v = m.Groups["v"].Value.Replace("''", "'").Trim();
			DateTime d;
			if (v.Length == 0)
				return "''";
			if (string.Equals(v, "now", StringComparison.OrdinalIgnoreCase))
				d = DateTime.Now;
			else if (string.Equals(v, "today", StringComparison.OrdinalIgnoreCase))
				d = DateTime.Today;
			else if (!DateTime.TryParseExact(v, s_dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
				throw new DataException("invalid Ingres date: '" + v + "'");
			return "'" + d.ToString(StoredDateFormat, CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>A parameter value as it is stored in the SQLite file.</summary>
		internal static object ToStoredValue(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is DateTime && (DateTime)value == default(DateTime))
				return ""; // Ingres's empty date
			if (value is DateTime)
				return ((DateTime)value).ToString(StoredDateFormat, CultureInfo.InvariantCulture);
			if (value is float)
			{
				// a FLOAT4 value is stored as the double of its shortest text, so 2.2f is kept as 2.2
				// and compares equal to what was stored before (the adapters' optimistic updates)
				return double.Parse(((float)value).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			}
			if (value is bool)
				return ((bool)value) ? 1 : 0;
			return value;
		}

		/// <summary>A stored value typed as the column's Ingres type.</summary>
		internal static object FromStoredValue(object raw, Type t)
		{
			if (raw == null || raw == DBNull.Value)
				return DBNull.Value;
			if (raw.GetType() == t)
				return raw;
			if (t == typeof(DateTime))
			{
				string s = Convert.ToString(raw, CultureInfo.InvariantCulture).Trim();
				if (s.Length == 0)
					return default(DateTime); // Ingres's empty date
				DateTime d;
				if (DateTime.TryParseExact(s, s_dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
					return d;
				return DateTime.Parse(s, CultureInfo.InvariantCulture);
			}
			if (t == typeof(string))
			{
				if (raw is byte[])
					return Encoding.UTF8.GetString((byte[])raw);
				return Convert.ToString(raw, CultureInfo.InvariantCulture);
			}
			if (t == typeof(byte[]))
				return raw is byte[] ? raw : Encoding.UTF8.GetBytes(Convert.ToString(raw, CultureInfo.InvariantCulture));
			return Convert.ChangeType(raw, t, CultureInfo.InvariantCulture);
		}

		/// <summary>The declared type's name without its length, upper case ("VARCHAR(20)" gives "VARCHAR").</summary>
		internal static string BaseTypeName(string declared)
		{
			if (declared == null)
				return "";
			string s = declared.Trim().ToUpperInvariant();
			int p = s.IndexOf('(');
			if (p >= 0)
				s = s.Substring(0, p).Trim();
			return Regex.Replace(s, @"\s+", " ");
		}

		/// <summary>The length written in a declared type ("VARCHAR(20)" gives 20), or -1.</summary>
		internal static int DeclaredLength(string declared)
		{
			if (declared == null)
				return -1;
			Match m = Regex.Match(declared, @"\(\s*(\d+)");
			return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : -1;
		}

		/// <summary>The CLR type of a column from its declared type; expressions keep SQLite's type (integers as Int32).</summary>
		internal static Type ClrTypeOf(string declared, Type sqliteType)
		{
			switch (BaseTypeName(declared))
			{
				case "INTEGER":
				case "INT":
				case "INTEGER4":
				case "INT4":
					return typeof(int);
				case "SMALLINT":
				case "INTEGER2":
				case "INT2":
					return typeof(short);
				case "TINYINT":
				case "INTEGER1":
				case "INT1":
					return typeof(byte);
				case "BIGINT":
				case "INTEGER8":
				case "INT8":
					return typeof(long);
				case "FLOAT":
				case "FLOAT8":
				case "DOUBLE":
				case "DOUBLE PRECISION":
					return typeof(double);
				case "REAL":
				case "FLOAT4":
					return typeof(float);
				case "DATE":
				case "INGRESDATE":
				case "TIMESTAMP":
				case "DATETIME":
					return typeof(DateTime);
				case "DECIMAL":
				case "NUMERIC":
				case "MONEY":
					return typeof(decimal);
				case "CHAR":
				case "CHARACTER":
				case "VARCHAR":
				case "NCHAR":
				case "NVARCHAR":
				case "TEXT":
				case "C":
				case "LONG VARCHAR":
				case "CLOB":
					return typeof(string);
				case "BLOB":
				case "BYTE":
				case "VARBYTE":
				case "LONG BYTE":
					return typeof(byte[]);
				case "":
					if (sqliteType == typeof(long))
						return typeof(int);
					return sqliteType ?? typeof(string);
				default:
					return sqliteType ?? typeof(string);
			}
		}

		/// <summary>The Ingres type name of a column (as the catalog and GetDataTypeName give it).</summary>
		internal static string IngresTypeName(string declared, Type clrType)
		{
			string b = BaseTypeName(declared);
			if (clrType == typeof(int) || clrType == typeof(short) || clrType == typeof(byte) || clrType == typeof(long))
				return "INTEGER";
			if (clrType == typeof(double) || clrType == typeof(float))
				return "FLOAT";
			if (clrType == typeof(DateTime))
				return "DATE";
			if (clrType == typeof(decimal))
				return b == "MONEY" ? "MONEY" : "DECIMAL";
			if (clrType == typeof(string))
			{
				if (b == "CHAR" || b == "CHARACTER" || b == "NCHAR")
					return "CHAR";
				if (b == "TEXT" || b == "C")
					return b;
				if (b == "LONG VARCHAR" || b == "CLOB")
					return "LONG VARCHAR";
				return "VARCHAR";
			}
			if (clrType == typeof(byte[]))
				return "LONG BYTE";
			return b;
		}

		/// <summary>The Ingres storage length of a column (catalog column_length).</summary>
		internal static int IngresLength(string declared, Type clrType)
		{
			if (clrType == typeof(int)) return 4;
			if (clrType == typeof(short)) return 2;
			if (clrType == typeof(byte)) return 1;
			if (clrType == typeof(long)) return 8;
			if (clrType == typeof(double)) return 8;
			if (clrType == typeof(float)) return 4;
			if (clrType == typeof(DateTime)) return 12;
			int n = DeclaredLength(declared);
			return n < 0 ? 0 : n;
		}

		internal static DbType DbTypeOf(Type t)
		{
			if (t == typeof(int)) return DbType.Int32;
			if (t == typeof(short)) return DbType.Int16;
			if (t == typeof(byte)) return DbType.Byte;
			if (t == typeof(long)) return DbType.Int64;
			if (t == typeof(double)) return DbType.Double;
			if (t == typeof(float)) return DbType.Single;
			if (t == typeof(decimal)) return DbType.Decimal;
			if (t == typeof(DateTime)) return DbType.DateTime;
			if (t == typeof(bool)) return DbType.Boolean;
			if (t == typeof(byte[])) return DbType.Binary;
			return DbType.String;
		}

		internal static DbType DbTypeOf(object value)
		{
			if (value == null || value == DBNull.Value)
				return DbType.String;
			return DbTypeOf(value.GetType());
		}
	}
}
