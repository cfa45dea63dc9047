// Stand-in for System.Data.OleDb with the Jet engine (see OleDbConnection.cs): OleDbDataReader,
// the rows of an SQLite result with each column typed as Jet types it (JetTypes.cs).
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Forward-only rows of a command's result.
	/// </summary>
	public sealed class OleDbDataReader : DbDataReader
	{
		private SqliteCommand m_command;
		private SqliteDataReader m_inner;
		private CommandBehavior m_behavior;
		private OleDbConnection m_connection;
		private Type[] m_types;
		private int m_rows = -1;
		private bool m_closed;

		internal OleDbDataReader(SqliteCommand command, SqliteDataReader inner, CommandBehavior behavior, OleDbConnection connection)
		{
			m_command = command;
			m_inner = inner;
			m_behavior = behavior;
			m_connection = connection;
			Describe();
		}

		/// <summary>The reader of a statement without a result set (rows: the rows it changed).</summary>
		internal OleDbDataReader(int rows, CommandBehavior behavior, OleDbConnection connection)
		{
			m_behavior = behavior;
			m_connection = connection;
			m_rows = rows;
			m_types = new Type[0];
		}

		/// <summary>The Jet type of each column of the current result.</summary>
		private void Describe()
		{
			m_types = new Type[m_inner.FieldCount];
			for (int i = 0; i < m_types.Length; i++)
			{
				Type sqliteType;
				try
				{
					sqliteType = m_inner.GetFieldType(i);
				}
				catch (Exception)
				{
					sqliteType = typeof(string);
				}
				m_types[i] = JetTypes.ResultType(m_inner.GetDataTypeName(i), sqliteType);
			}
		}

		public override int Depth
		{
			get { return 0; }
		}

		public override int FieldCount
		{
			get { return m_types.Length; }
		}

		public override bool HasRows
		{
			get { return m_inner != null && m_inner.HasRows; }
		}

		public override bool IsClosed
		{
			get { return m_closed; }
		}

		public override int RecordsAffected
		{
			get { return m_inner == null ? m_rows : m_inner.RecordsAffected; }
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override void Close()
		{
			if (m_closed)
				return;
			m_closed = true;
			if (m_inner != null)
			{
				m_inner.Close();
				m_command.Dispose();
			}
			if ((m_behavior & CommandBehavior.CloseConnection) != 0)
				m_connection.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		public override bool Read()
		{
			if (m_inner == null)
				return false;
			try
			{
				return m_inner.Read();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		public override bool NextResult()
		{
			bool more = m_inner != null && m_inner.NextResult();
			if (more)
				Describe();
			return more;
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
			// This gives the name of an OleDbType value, where System.Data.OleDb gives the
			// provider's DBTYPE_ name for the column.
			return JetTypes.OleDbTypeOf(m_inner.GetDataTypeName(ordinal)).ToString();
		}

		public override Type GetFieldType(int ordinal)
		{
			return m_types[ordinal];
		}

		public override object GetValue(int ordinal)
		{
			return JetTypes.ToJet(m_inner.GetValue(ordinal), m_types[ordinal]);
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++)
				values[i] = GetValue(i);
			return n;
		}

		public override bool IsDBNull(int ordinal)
		{
			return m_inner.IsDBNull(ordinal);
		}

		/// <summary>
		/// This getter and the typed getters below it convert whatever value the column holds with
		/// Convert, so asking for a type other than the column's own can succeed here, where
		/// System.Data.OleDb throws InvalidCastException.
		/// </summary>
		public override bool GetBoolean(int ordinal)
		{
			return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override byte GetByte(int ordinal)
		{
			return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			byte[] data = (byte[])GetValue(ordinal);
			if (buffer == null)
				return data.Length;
			int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			Array.Copy(data, dataOffset, buffer, bufferOffset, n);
			return n;
		}

		public override char GetChar(int ordinal)
		{
			return GetString(ordinal)[0];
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

		public override DateTime GetDateTime(int ordinal)
		{
			return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override decimal GetDecimal(int ordinal)
		{
			return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override double GetDouble(int ordinal)
		{
			return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override float GetFloat(int ordinal)
		{
			return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A value that is not a Guid is parsed from its text here, where System.Data.OleDb throws
		/// InvalidCastException for a column that does not hold a Guid.
		/// </summary>
		public override Guid GetGuid(int ordinal)
		{
			object v = GetValue(ordinal);
			return v is Guid ? (Guid)v : new Guid(Convert.ToString(v, CultureInfo.InvariantCulture));
		}

		public override short GetInt16(int ordinal)
		{
			return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override long GetInt64(int ordinal)
		{
			return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
		}

		public override string GetString(int ordinal)
		{
			object v = GetValue(ordinal);
			if (v == DBNull.Value)
				throw new InvalidCastException("Unable to cast object of type 'System.DBNull' to type 'System.String'.");
			return v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this, (m_behavior & CommandBehavior.CloseConnection) != 0);
		}

		/// <summary>
		/// The columns' schema (names, base table and column, keys, ...) as SQLite gives it, with
		/// the data types Jet gives.
		/// </summary>
		public override DataTable GetSchemaTable()
		{
			DataTable schema = m_inner == null ? null : m_inner.GetSchemaTable();
			if (schema == null)
				return null;
			foreach (DataRow row in schema.Rows)
			{
				int i = Convert.ToInt32(row["ColumnOrdinal"], CultureInfo.InvariantCulture);
				if (i < m_types.Length)
				{
					row["DataType"] = m_types[i];
					string decl = m_inner.GetDataTypeName(i);
					row["ProviderType"] = (int)JetTypes.OleDbTypeOf(decl);
					long? max = JetTypes.MaxLength(decl);
					if (m_types[i] == typeof(string))
					{
						row["ColumnSize"] = max.HasValue && max.Value > 0 ? (int)max.Value : int.MaxValue;
						row["IsLong"] = !max.HasValue || max.Value == 0;
					}
				}
			}
			schema.AcceptChanges();
			return schema;
		}
	}
}
