// Stand-in for System.Data.OleDb with the Jet engine (see OleDbConnection.cs): OleDbCommand,
// OleDbParameter, OleDbParameterCollection, OleDbType. A command's Jet SQL is translated
// (JetSql.cs, JetDdl.cs) and run by SQLite; parameters are positional ("?"), as in OLE DB.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// A Jet SQL statement on an .mdb connection.
	/// </summary>
	public sealed class OleDbCommand : DbCommand
	{
		private string m_commandText = "";
		private OleDbConnection m_connection;
		private OleDbTransaction m_transaction;
		private OleDbParameterCollection m_parameters = new OleDbParameterCollection();
		private int m_commandTimeout = 30;
		private CommandType m_commandType = CommandType.Text;
		private UpdateRowSource m_updatedRowSource = UpdateRowSource.Both;
		private bool m_designTimeVisible = true;

		public OleDbCommand()
		{
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			m_connection = connection;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
		{
			CommandText = cmdText;
			m_connection = connection;
			m_transaction = transaction;
		}

		public override string CommandText
		{
			get { return m_commandText; }
			set { m_commandText = value ?? ""; }
		}

		public override int CommandTimeout
		{
			get { return m_commandTimeout; }
			set { m_commandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return m_commandType; }
			// CommandType is stored but nothing reads it, so every command runs CommandText as SQL
			// text; System.Data.OleDb instead calls a stored procedure for StoredProcedure and
			// reads a whole table for TableDirect.
			set { m_commandType = value; }
		}

		public override UpdateRowSource UpdatedRowSource
		{
			get { return m_updatedRowSource; }
			set { m_updatedRowSource = value; }
		}

		public override bool DesignTimeVisible
		{
			get { return m_designTimeVisible; }
			set { m_designTimeVisible = value; }
		}

		public new OleDbConnection Connection
		{
			get { return m_connection; }
			set { m_connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return m_connection; }
			set { m_connection = (OleDbConnection)value; }
		}

		public new OleDbTransaction Transaction
		{
			get { return m_transaction; }
			set { m_transaction = value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return m_transaction; }
			set { m_transaction = (OleDbTransaction)value; }
		}

		public new OleDbParameterCollection Parameters
		{
			get { return m_parameters; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return m_parameters; }
		}

		public new OleDbParameter CreateParameter()
		{
			return new OleDbParameter();
		}

		protected override DbParameter CreateDbParameter()
		{
			return CreateParameter();
		}

		/// <summary>SQLite has nothing to stop mid-statement here; a running statement ends by itself.</summary>
		public override void Cancel()
		{
		}

		/// <summary>Checks the statement (SQLite prepares it when it runs).</summary>
		public override void Prepare()
		{
			Translated();
		}

		/// <summary>The statement in SQLite's SQL; the files it names are attached.</summary>
		private string Translated()
		{
			if (m_connection == null)
				throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
			if (m_connection.State != ConnectionState.Open)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
			string sql = JetSql.Translate(m_commandText, m_connection.Aliases);
			try
			{
				m_connection.AttachAliases();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			return sql;
		}

		private SqliteTransaction InnerTransaction
		{
			get
			{
				// A command whose own Transaction is null joins the connection's open transaction
				// here, whereas System.Data.OleDb throws InvalidOperationException when the
				// connection has a pending local transaction that the command does not carry.
				OleDbTransaction t = m_transaction ?? m_connection.ActiveTransaction;
				return t == null ? null : t.Inner;
			}
		}

		private SqliteCommand Inner(string sql)
		{
			SqliteCommand cmd = new SqliteCommand(sql, m_connection.Inner);
			cmd.Transaction = InnerTransaction;
			cmd.CommandTimeout = m_commandTimeout;
			foreach (OleDbParameter p in m_parameters)
			{
				if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
					cmd.Parameters.Add(new SqliteParameter { Value = JetTypes.ToStored(p.Value) });
			}
			return cmd;
		}

		public override int ExecuteNonQuery()
		{
			string sql = Translated();
			try
			{
				int rows;
				if (m_parameters.Count == 0 && JetDdl.TryExecute(m_connection.Inner, InnerTransaction, sql, out rows))
					return rows;
				using (SqliteCommand cmd = Inner(sql))
					return cmd.ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		public override object ExecuteScalar()
		{
			using (OleDbDataReader r = ExecuteReader())
			{
				if (r.Read() && r.FieldCount > 0)
					return r.GetValue(0);
				return null;
			}
		}

		public new OleDbDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			string sql = Translated();
			SqliteCommand cmd = null;
			try
			{
				// a make-table (SELECT ... INTO) run as a query: done, no result set
				int rows;
				if (m_parameters.Count == 0 && JetDdl.TryExecute(m_connection.Inner, InnerTransaction, sql, out rows))
					return new OleDbDataReader(rows, behavior, m_connection);
				cmd = Inner(sql);
				return new OleDbDataReader(cmd, cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), behavior, m_connection);
			}
			catch (SqliteException e)
			{
				if (cmd != null)
					cmd.Dispose();
				throw new OleDbException(e.Message, e);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}
	}

	/// <summary>
	/// The OLE DB type codes (DATA_TYPE of the schema rowsets).
	/// </summary>
	public enum OleDbType
	{
		/// <summary>
		/// Only some of System.Data.OleDb's OleDbType members are declared here (there is no Empty,
		/// Guid or Variant, for example); those that are keep the library's numeric values.
		/// </summary>
		SmallInt = 2,
		Integer = 3,
		Single = 4,
		Double = 5,
		Currency = 6,
		Date = 7,
		BSTR = 8,
		Boolean = 11,
		Decimal = 14,
		TinyInt = 16,
		BigInt = 20,
		Binary = 128,
		Char = 129,
		WChar = 130,
		Numeric = 131,
		VarChar = 200,
		LongVarChar = 201,
		VarWChar = 202,
		LongVarWChar = 203
	}

	/// <summary>
	/// A positional parameter ("?") of a command.
	/// </summary>
	public sealed class OleDbParameter : DbParameter
	{
		private string m_name = "";
		private string m_sourceColumn = "";
		private object m_value;
		private DbType m_dbType = DbType.String;
		private OleDbType m_oleDbType = OleDbType.VarWChar;
		private ParameterDirection m_direction = ParameterDirection.Input;
		private DataRowVersion m_sourceVersion = DataRowVersion.Current;

		public OleDbParameter()
		{
		}

		public override DbType DbType
		{
			get { return m_dbType; }
			// Setting DbType leaves OleDbType as it was in this stub, whereas System.Data.OleDb
			// derives OleDbType from the DbType given; only the OleDbType setter below keeps the
			// two in step.
			set { m_dbType = value; }
		}

		public OleDbType OleDbType
		{
			get { return m_oleDbType; }
			set { m_oleDbType = value; m_dbType = JetTypes.DbTypeOf(value); }
		}

		public override void ResetDbType()
		{
			m_dbType = DbType.String;
			m_oleDbType = OleDbType.VarWChar;
		}

		public override ParameterDirection Direction
		{
			get { return m_direction; }
			set { m_direction = value; }
		}

		public override bool IsNullable { get; set; }

		public override string ParameterName
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public override int Size { get; set; }

		public override string SourceColumn
		{
			get { return m_sourceColumn; }
			set { m_sourceColumn = value ?? ""; }
		}

		public override bool SourceColumnNullMapping { get; set; }

		public override DataRowVersion SourceVersion
		{
			get { return m_sourceVersion; }
			set { m_sourceVersion = value; }
		}

		public override object Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		public override string ToString()
		{
			return m_name;
		}
	}

	/// <summary>
	/// The parameters of a command, in the order of the "?" they fill.
	/// </summary>
	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> m_list = new List<OleDbParameter>();

		public override int Count
		{
			get { return m_list.Count; }
		}

		public override object SyncRoot
		{
			get { return ((ICollection)m_list).SyncRoot; }
		}

		public new OleDbParameter this[int index]
		{
			get { return m_list[index]; }
			set { m_list[index] = value; }
		}

		public new OleDbParameter this[string name]
		{
			get { return m_list[IndexOfExisting(name)]; }
			set { m_list[IndexOfExisting(name)] = value; }
		}

		public override int Add(object value)
		{
			m_list.Add((OleDbParameter)value);
			return m_list.Count - 1;
		}

		public OleDbParameter Add(OleDbParameter value)
		{
			// A null parameter is accepted and added here, whereas System.Data.OleDb throws
			// ArgumentNullException.
			m_list.Add(value);
			return value;
		}

		public override void AddRange(Array values)
		{
			foreach (object o in values)
				Add(o);
		}

		public override void Clear()
		{
			m_list.Clear();
		}

		public override bool Contains(object value)
		{
			return m_list.Contains(value as OleDbParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)m_list).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		public override int IndexOf(object value)
		{
			return m_list.IndexOf(value as OleDbParameter);
		}

		public override int IndexOf(string parameterName)
		{
			return m_list.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
		}

		private int IndexOfExisting(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0)
				throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
			return i;
		}

		public override void Insert(int index, object value)
		{
			m_list.Insert(index, (OleDbParameter)value);
		}

		public override void Remove(object value)
		{
			m_list.Remove((OleDbParameter)value);
		}

		public override void RemoveAt(int index)
		{
			m_list.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			m_list.RemoveAt(IndexOfExisting(parameterName));
		}

		protected override DbParameter GetParameter(int index)
		{
			return m_list[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			return m_list[IndexOfExisting(parameterName)];
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			m_list[index] = (OleDbParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			m_list[IndexOfExisting(parameterName)] = (OleDbParameter)value;
		}
	}
}
