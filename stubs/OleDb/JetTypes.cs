// Part of the stand-in for System.Data.OleDb over the Jet engine (see OleDbConnection.cs): the
// Jet column types, from the type a column is declared with in the SQLite file, as the values
// come back (INT/INTEGER/LONG/COUNTER -> Int32, SMALLINT -> Int16, BYTE -> Byte, DOUBLE/FLOAT ->
// Double, REAL/SINGLE -> Single, BIT/YESNO -> Boolean, DATETIME -> DateTime, TEXT/MEMO -> String)
// and as OLE DB type codes. Values without a declared type (COUNT(*), MAX(x), ...) come back as
// Jet gives them: integers as Int32.
using System;
using System.Globalization;

namespace System.Data.OleDb
{
	/// <summary>
	/// Jet's types by declared SQLite type.
	/// </summary>
	internal static class JetTypes
	{
		/// <summary>The declared type without its size: "text(24)" -> "text".</summary>
		private static string BaseName(string decl)
		{
			if (decl == null)
				return "";
			decl = decl.Trim().ToLowerInvariant();
			int p = decl.IndexOfAny(new char[] { '(', ' ' });
			return p < 0 ? decl : decl.Substring(0, p);
		}

		/// <summary>The CLR type of a column declared decl; null for no (known) declared type.</summary>
		public static Type ClrType(string decl)
		{
			switch (BaseName(decl))
			{
				case "int": case "integer": case "long": case "counter":
					return typeof(int);
				case "smallint": case "short":
					return typeof(short);
				case "byte": case "tinyint":
					return typeof(byte);
				case "bigint":
					return typeof(long);
				case "double": case "float":
					return typeof(double);
				case "real": case "single":
					return typeof(float);
				case "bit": case "yesno": case "boolean":
					return typeof(bool);
				case "datetime": case "date":
					return typeof(DateTime);
				case "currency": case "decimal": case "numeric":
					return typeof(decimal);
				case "text": case "varchar": case "char": case "memo": case "longtext":
					return typeof(string);
				case "binary": case "longbinary": case "image": case "blob":
					return typeof(byte[]);
			}
			return null;
		}

		/// <summary>The OLE DB type code Jet reports for a column declared decl.</summary>
		public static OleDbType OleDbTypeOf(string decl)
		{
			Type t = ClrType(decl);
			if (t == typeof(int)) return OleDbType.Integer;
			if (t == typeof(short)) return OleDbType.SmallInt;
			if (t == typeof(byte)) return OleDbType.TinyInt;
			if (t == typeof(long)) return OleDbType.BigInt;
			if (t == typeof(double)) return OleDbType.Double;
			if (t == typeof(float)) return OleDbType.Single;
			if (t == typeof(bool)) return OleDbType.Boolean;
			if (t == typeof(DateTime)) return OleDbType.Date;
			if (t == typeof(decimal)) return BaseName(decl) == "currency" ? OleDbType.Currency : OleDbType.Numeric;
			if (t == typeof(byte[])) return OleDbType.Binary;
			return OleDbType.WChar;
		}

		/// <summary>
		/// The maximum length of a text column: n of text(n); 255 for TEXT/VARCHAR/CHAR without
		/// size; 0 for memo (Jet reports memo so); null for other types.
		/// </summary>
		public static long? MaxLength(string decl)
		{
			if (ClrType(decl) != typeof(string) && ClrType(decl) != null)
				return null;
			string b = BaseName(decl);
			int open = decl == null ? -1 : decl.IndexOf('(');
			int close = decl == null ? -1 : decl.IndexOf(')');
			long n;
			if (open > 0 && close > open && long.TryParse(decl.Substring(open + 1, close - open - 1).Trim(), out n))
				return n;
			if (b == "varchar" || b == "char")
				return 255;
			return 0;
		}

		public static DbType DbTypeOf(OleDbType t)
		{
			switch (t)
			{
				case OleDbType.SmallInt: return DbType.Int16;
				case OleDbType.Integer: return DbType.Int32;
				case OleDbType.TinyInt: return DbType.Byte;
				case OleDbType.BigInt: return DbType.Int64;
				case OleDbType.Single: return DbType.Single;
				case OleDbType.Double: return DbType.Double;
				case OleDbType.Currency: return DbType.Currency;
				case OleDbType.Decimal:
				case OleDbType.Numeric: return DbType.Decimal;
				case OleDbType.Date: return DbType.DateTime;
				case OleDbType.Boolean: return DbType.Boolean;
				case OleDbType.Binary: return DbType.Binary;
			}
			return DbType.String;
		}

		/// <summary>The type a column of a result comes back as: by its declared type, else as Jet types expressions.</summary>
		public static Type ResultType(string decl, Type sqliteType)
		{
			Type t = ClrType(decl);
			if (t != null)
				return t;
			if (sqliteType == typeof(long) || sqliteType == typeof(int) || sqliteType == typeof(short) || sqliteType == typeof(byte))
				return typeof(int);
			if (sqliteType == typeof(float) || sqliteType == typeof(double) || sqliteType == typeof(decimal) || sqliteType == typeof(bool)
				|| sqliteType == typeof(DateTime) || sqliteType == typeof(byte[]))
				return sqliteType;
			return typeof(string);
		}

		/// <summary>A value read from the SQLite file, as the column's Jet type.</summary>
		public static object ToJet(object v, Type t)
		{
			if (v == null || v == DBNull.Value || v.GetType() == t)
				return v ?? DBNull.Value;
			if (t == typeof(int) && v is long && ((long)v > int.MaxValue || (long)v < int.MinValue))
				return (double)(long)v;
			if (t == typeof(DateTime))
			{
				string s = v as string;
				if (s != null)
					return DateTime.Parse(s, CultureInfo.InvariantCulture);
				if (v is double || v is long)
					return DateTime.FromOADate(Convert.ToDouble(v));
			}
			if (t == typeof(bool))
			{
				string s = v as string;
				if (s != null)
					return s == "-1" || s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
				return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
			}
			if (t == typeof(string))
			{
				if (v is DateTime)
					return ((DateTime)v).ToString(CultureInfo.CurrentCulture);
				if (v is byte[])
					return Convert.ToBase64String((byte[])v);
				return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
			if (t == typeof(byte[]))
				return v is string ? System.Text.Encoding.UTF8.GetBytes((string)v) : v;
			if (v is string && (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(long)
				|| t == typeof(double) || t == typeof(float) || t == typeof(decimal)))
			{
				double d;
				if (!double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					return v;
				v = d;
			}
			if (v is double && (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(long)))
			{
				double d = (double)v;
				if (d != Math.Floor(d))
					return v;
			}
			return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}

		/// <summary>A parameter value as the SQLite file holds it (DateTime as Mono.Data.Sqlite writes it, Boolean as Jet's -1/0 kept as 1/0).</summary>
		public static object ToStored(object v)
		{
			if (v == null)
				return DBNull.Value;
			if (v is bool)
				return (bool)v ? 1 : 0;
			if (v is Enum)
				return Convert.ToInt64(v);
			return v;
		}
	}
}
