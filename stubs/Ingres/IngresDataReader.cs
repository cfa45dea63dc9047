// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): IngresDataReader.
// Reads the rows of the SQLite stand-in (see IngresConnection.cs) and types each value as the
// column's declared Ingres type: INTEGER -> Int32, SMALLINT -> Int16, INTEGER1 -> Byte,
// BIGINT/INTEGER8 -> Int64, FLOAT -> Double, REAL/FLOAT4 -> Single, DATE -> DateTime,
// DECIMAL/MONEY -> Decimal, CHAR/VARCHAR/TEXT/LONG VARCHAR -> String; integer expressions -> Int32.
// Ingres's empty date ('') reads as default(DateTime) and is written back as ''.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Ingres.Client
{
	/// <summary>
	/// Forward-only rows of an IngresCommand, typed as Ingres types them.
	/// </summary>
	public sealed class IngresDataReader : DbDataReader
	{
		private SqliteDataReader m_inner;
		private SqliteCommand m_command;
		private Type[] m_types;

		internal IngresDataReader(SqliteDataReader inner, SqliteCommand command)
		{
			m_inner = inner;
			m_command = command;
		}

		private Type[] Types
		{
			get
			{
				if (m_types == null)
				{
					Type[] types = new Type[m_inner.FieldCount];
					for (int i = 0; i < types.Length; i++)
						types[i] = IngresSql.ClrTypeOf(m_inner.GetDataTypeName(i), m_inner.GetFieldType(i));
					m_types = types;
				}
				return m_types;
			}
		}

		public override int Depth { get { return m_inner.Depth; } }
		public override int FieldCount { get { return m_inner.FieldCount; } }
		public override bool HasRows { get { return m_inner.HasRows; } }
		public override bool IsClosed { get { return m_inner.IsClosed; } }
		public override int RecordsAffected { get { return m_inner.RecordsAffected; } }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override bool Read()
		{
			return m_inner.Read();
		}

		public override bool NextResult()
		{
			m_types = null;
			return m_inner.NextResult();
		}

		public override void Close()
		{
			m_inner.Close();
			if (m_command != null)
			{
				m_command.Dispose();
				m_command = null;
			}
		}

		public override string GetName(int ordinal)
		{
			return m_inner.GetName(ordinal);
		}

		public override int GetOrdinal(string name)
		{
			return m_inner.GetOrdinal(name);
		}

		public override string GetDataTypeName(int ordinal)
		{
			return IngresSql.IngresTypeName(m_inner.GetDataTypeName(ordinal), Types[ordinal]);
		}

		public override Type GetFieldType(int ordinal)
		{
			return Types[ordinal];
		}

		public override bool IsDBNull(int ordinal)
		{
			return GetValue(ordinal) == DBNull.Value;
		}

		public override object GetValue(int ordinal)
		{
			if (m_inner.IsDBNull(ordinal))
				return DBNull.Value;
			Type t = Types[ordinal];
			object raw;
			if (t == typeof(DateTime))
			{
				// read as text: SQLite holds the Ingres date as text ('' is Ingres's empty date)
				try
				{
					raw = m_inner.GetString(ordinal);
				}
				catch (InvalidCastException)
				{
					raw = m_inner.GetValue(ordinal);
				}
			}
			else
			{
				raw = m_inner.GetValue(ordinal);
			}
			return IngresSql.FromStoredValue(raw, t);
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++)
				values[i] = GetValue(i);
			return n;
		}

		public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return m_inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string s = GetString(ordinal);
			if (buffer == null)
				return s.Length;
			int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
			s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
			return n;
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}

		/// <summary>SQLite's schema table, with DataType as this reader types the columns.</summary>
		public override DataTable GetSchemaTable()
		{
			DataTable dt = m_inner.GetSchemaTable();
			if (dt == null)
				return null;
			foreach (DataColumn c in dt.Columns)
				c.ReadOnly = false;
			DataColumn col = dt.Columns[SchemaTableColumn.DataType];
			DataColumn catalog = dt.Columns[SchemaTableOptionalColumn.BaseCatalogName];
			DataColumn schema = dt.Columns[SchemaTableColumn.BaseSchemaName];
			for (int i = 0; i < dt.Rows.Count && i < FieldCount; i++)
			{
				dt.Rows[i][col] = Types[i];
				// the SQLite database of the column ("main" or an attached owner) is its Ingres schema
				if (catalog != null && schema != null && dt.Rows[i][catalog] != DBNull.Value)
				{
					dt.Rows[i][schema] = dt.Rows[i][catalog];
					dt.Rows[i][catalog] = DBNull.Value;
				}
			}
			return dt;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}
}
