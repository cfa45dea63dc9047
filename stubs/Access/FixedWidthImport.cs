// Stands in for MS Access's DoCmd.TransferText acImportFixed (the text import the project's
// "txt2db" module runs): reads the import spec from MSysIMEXSpecs/MSysIMEXColumns and appends
// the rows of a fixed-width text file to a table of the SQLite file that stands for the .mdb.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Mono.Data.Sqlite;

namespace Access
{
	/// <summary>
	/// Fixed-width text import by a stored import spec.
	/// </summary>
	internal static class FixedWidthImport
	{
		/// <summary>MSysIMEXColumns.DataType values (Access's field types).</summary>
		private const int BOOL = 1, BYTE = 2, INTEGER2 = 3, INTEGER4 = 4, SINGLE = 6, DOUBLE = 7, DATE = 8;

		private static readonly string[] DATE_FORMATS = {
			"dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "d.M.yyyy H:m:s", "d.M.yyyy",
			"yyyy.MM.dd HH:mm:ss", "yyyy.MM.dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd",
			"MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy" };

		private class Column
		{
			public string FieldName;
			public int Start;
			public int Width;
			public int DataType;
		}

		/// <summary>
		/// Appends the lines of file to table, cut into fields as the spec named specName says.
		/// </summary>
		public static void TransferText(string db, string specName, string table, string file)
		{
			if (!File.Exists(file))
			{
				throw new COMException("The file '" + file + "' doesn't exist.");
			}
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + db))
			{
				conn.Open();
				long specId;
				int startRow;
				string decimalPoint;
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "SELECT SpecID, StartRow, DecimalPoint FROM MSysIMEXSpecs WHERE SpecName = @name";
					cmd.Parameters.AddWithValue("@name", specName);
					using (SqliteDataReader r = cmd.ExecuteReader())
					{
						if (!r.Read())
						{
							throw new COMException("The text file specification '" + specName + "' does not exist.");
						}
						specId = Convert.ToInt64(r.GetValue(0));
						startRow = r.IsDBNull(1) ? 0 : Convert.ToInt32(r.GetValue(1));
						decimalPoint = r.IsDBNull(2) ? "." : Convert.ToString(r.GetValue(2));
					}
				}
				List<Column> cols = new List<Column>();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "SELECT FieldName, Start, Width, DataType, SkipColumn FROM MSysIMEXColumns WHERE SpecID = @id ORDER BY Start";
					cmd.Parameters.AddWithValue("@id", specId);
					using (SqliteDataReader r = cmd.ExecuteReader())
					{
						while (r.Read())
						{
							if (!r.IsDBNull(4) && Convert.ToInt64(r.GetValue(4)) != 0)
							{
								continue;
							}
							Column c = new Column();
							c.FieldName = Convert.ToString(r.GetValue(0));
							c.Start = Convert.ToInt32(r.GetValue(1));
							c.Width = Convert.ToInt32(r.GetValue(2));
							c.DataType = r.IsDBNull(3) ? 10 : Convert.ToInt32(r.GetValue(3));
							cols.Add(c);
						}
					}
				}
				if (cols.Count == 0)
				{
					throw new COMException("The text file specification '" + specName + "' has no fields.");
				}

				StringBuilder names = new StringBuilder();
				StringBuilder values = new StringBuilder();
				for (int i = 0; i < cols.Count; i++)
				{
					names.Append(i == 0 ? "" : ", ").Append('[').Append(cols[i].FieldName).Append(']');
					values.Append(i == 0 ? "" : ", ").Append("@p").Append(i);
				}
				NumberFormatInfo nfi = new NumberFormatInfo();
				nfi.NumberDecimalSeparator = decimalPoint.Trim().Length > 0 ? decimalPoint.Trim() : ".";

				using (SqliteTransaction trans = conn.BeginTransaction())
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.Transaction = trans;
					// a line that breaks a key is left out, as Access leaves it out (the callers compare the counts)
					cmd.CommandText = "INSERT OR IGNORE INTO [" + table + "] (" + names + ") VALUES (" + values + ")";
					for (int i = 0; i < cols.Count; i++)
					{
						cmd.Parameters.Add(new SqliteParameter("@p" + i));
					}
					int lineNo = 0;
					foreach (string line in File.ReadAllLines(file, Encoding.Default))
					{
						lineNo++;
						if (lineNo < startRow || line.Trim().Length == 0)
						{
							continue;
						}
						for (int i = 0; i < cols.Count; i++)
						{
							cmd.Parameters[i].Value = ToValue(Cut(line, cols[i]), cols[i].DataType, nfi, file, lineNo);
						}
						cmd.ExecuteNonQuery();
					}
					trans.Commit();
				}
			}
		}

		/// <summary>The field's text without the padding; null where the line has none.</summary>
		private static string Cut(string line, Column c)
		{
			int start = c.Start - 1;
			if (start >= line.Length)
			{
				return null;
			}
			string s = line.Substring(start, Math.Min(c.Width, line.Length - start)).Trim();
			return s.Length == 0 ? null : s;
		}

		private static object ToValue(string s, int dataType, NumberFormatInfo nfi, string file, int lineNo)
		{
			if (s == null)
			{
				return DBNull.Value;
			}
			try
			{
				switch (dataType)
				{
					case BOOL:
						return s == "-1" || s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)
							|| string.Equals(s, "yes", StringComparison.OrdinalIgnoreCase);
					case BYTE:
					case INTEGER2:
					case INTEGER4:
						return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
					case SINGLE:
					case DOUBLE:
						return double.Parse(s, NumberStyles.Float, nfi);
					case DATE:
						return DateTime.ParseExact(s, DATE_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None);
					default:
						return s;
				}
			}
			catch (FormatException)
			{
				throw new COMException("Type conversion failure in '" + file + "' line " + lineNo + ": '" + s + "'");
			}
		}
	}
}
