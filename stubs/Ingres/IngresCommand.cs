// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): IngresCommand,
// IngresParameter and IngresParameterCollection. The Ingres SQL is translated (IngresSql.cs) and
// run by SQLite on the connection's database (see IngresConnection.cs). Parameters are positional ("?").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Ingres.Client
{
	/// <summary>
	/// An Ingres SQL statement run on the SQLite stand-in.
	/// </summary>
	public sealed class IngresCommand : DbCommand
	{
		private string m_commandText = "";
		private IngresConnection m_connection;
		private IngresTransaction m_transaction;
		private IngresParameterCollection m_parameters = new IngresParameterCollection();
		private int m_commandTimeout = 30;
		private CommandType m_commandType = CommandType.Text;
		private UpdateRowSource m_updatedRowSource = UpdateRowSource.Both;
		private bool m_designTimeVisible = true;
		private SqliteCommand m_running;

		public IngresCommand()
		{
		}

		public IngresCommand(string commandText, IngresConnection connection)
		{
			m_commandText = commandText;
			m_connection = connection;
		}

		public IngresCommand(string commandText, IngresConnection connection, IngresTransaction transaction)
		{
			m_commandText = commandText;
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
			set
			{
				// Any type but Text throws in this stub. The Ingres provider also accepts
				// CommandType.StoredProcedure, which calls a database procedure by name.
				if (value != CommandType.Text)
					throw new ArgumentException("the Ingres stand-in runs only CommandType.Text");
				m_commandType = value;
			}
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

		public new IngresConnection Connection
		{
			get { return m_connection; }
			set { m_connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return m_connection; }
			set { m_connection = (IngresConnection)value; }
		}

		public new IngresTransaction Transaction
		{
			get { return m_transaction; }
			set { m_transaction = value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return m_transaction; }
			set { m_transaction = (IngresTransaction)value; }
		}

		public new IngresParameterCollection Parameters { get { return m_parameters; } }

		protected override DbParameterCollection DbParameterCollection { get { return m_parameters; } }

		protected override DbParameter CreateDbParameter()
		{
			return new IngresParameter();
		}

		public override void Cancel()
		{
			// Only a statement running inside ExecuteNonQuery can be cancelled. m_running is never
			// set while a reader from ExecuteReader or ExecuteScalar is open, so Cancel then does
			// nothing.
			SqliteCommand running = m_running;
			if (running != null)
				running.Cancel();
		}

		/// <summary>Checks the statement by translating it (SQLite prepares when it runs).</summary>
		public override void Prepare()
		{
			CheckConnection();
			IngresSql.Translate(m_commandText, m_connection);
		}

		private void CheckConnection()
		{
			if (m_connection == null)
				throw new InvalidOperationException("the command has no connection");
			if (m_connection.State != ConnectionState.Open)
				throw new InvalidOperationException("the connection is not open");
		}

		/// <summary>The SQLite command for this Ingres statement: translated text, transaction, parameters.</summary>
		private SqliteCommand BuildInner()
		{
			CheckConnection();
			string sql = IngresSql.Translate(m_commandText, m_connection);
			if (IngresCatalog.IsCatalogQuery(m_commandText))
				IngresCatalog.Refresh(m_connection);
			SqliteCommand cmd = new SqliteCommand(sql, m_connection.Inner);
			IngresTransaction trans = m_transaction ?? m_connection.ActiveTransaction;
			if (trans != null && trans.Inner != null)
				cmd.Transaction = trans.Inner;
			cmd.CommandTimeout = m_commandTimeout;
			foreach (IngresParameter p in m_parameters)
			{
				SqliteParameter sp = new SqliteParameter();
				sp.Value = IngresSql.ToStoredValue(p.Value);
				cmd.Parameters.Add(sp);
			}
			return cmd;
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand cmd = BuildInner())
			{
				m_running = cmd;
				try
				{
					return cmd.ExecuteNonQuery();
				}
				finally
				{
					m_running = null;
				}
			}
		}

		public override object ExecuteScalar()
		{
			using (IngresDataReader reader = Execute(CommandBehavior.Default))
			{
				if (reader.Read() && reader.FieldCount > 0)
					return reader.GetValue(0);
				return null;
			}
		}

		private IngresDataReader Execute(CommandBehavior behavior)
		{
			SqliteCommand cmd = BuildInner();
			return new IngresDataReader(cmd.ExecuteReader(behavior), cmd);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return Execute(behavior);
		}
	}

	/// <summary>
	/// A positional parameter ("?") of an IngresCommand.
	/// </summary>
	public sealed class IngresParameter : DbParameter
	{
		private DbType m_dbType = DbType.String;
		private bool m_dbTypeSet;
		private ParameterDirection m_direction = ParameterDirection.Input;
		private bool m_isNullable;
		private string m_parameterName = "";
		private int m_size;
		private string m_sourceColumn = "";
		private bool m_sourceColumnNullMapping;
		private DataRowVersion m_sourceVersion = DataRowVersion.Current;
		private object m_value;

		public IngresParameter()
		{
		}

		public override DbType DbType
		{
			get { return m_dbTypeSet ? m_dbType : IngresSql.DbTypeOf(m_value); }
			set { m_dbType = value; m_dbTypeSet = true; }
		}

		public override void ResetDbType()
		{
			m_dbTypeSet = false;
		}

		public override ParameterDirection Direction
		{
			get { return m_direction; }
			set
			{
				if (value != ParameterDirection.Input)
					throw new ArgumentException("the Ingres stand-in has input parameters only");
				m_direction = value;
			}
		}

		public override bool IsNullable
		{
			get { return m_isNullable; }
			set { m_isNullable = value; }
		}

		public override string ParameterName
		{
			get { return m_parameterName; }
			set { m_parameterName = value ?? ""; }
		}

		public override int Size
		{
			get { return m_size; }
			set { m_size = value; }
		}

		public override string SourceColumn
		{
			get { return m_sourceColumn; }
			set { m_sourceColumn = value ?? ""; }
		}

		public override bool SourceColumnNullMapping
		{
			get { return m_sourceColumnNullMapping; }
			set { m_sourceColumnNullMapping = value; }
		}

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
	}

	/// <summary>
	/// The parameters of an IngresCommand, bound by position.
	/// </summary>
	public sealed class IngresParameterCollection : DbParameterCollection
	{
		private List<IngresParameter> m_list = new List<IngresParameter>();
		private object m_syncRoot = new object();

		public override int Count { get { return m_list.Count; } }

		public override object SyncRoot { get { return m_syncRoot; } }

		public override int Add(object value)
		{
			m_list.Add((IngresParameter)value);
			return m_list.Count - 1;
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
			return value is IngresParameter && m_list.Contains((IngresParameter)value);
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

		protected override DbParameter GetParameter(int index)
		{
			return m_list[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0)
				throw new IndexOutOfRangeException("no parameter " + parameterName);
			return m_list[i];
		}

		public override int IndexOf(object value)
		{
			return value is IngresParameter ? m_list.IndexOf((IngresParameter)value) : -1;
		}

		public override int IndexOf(string parameterName)
		{
			for (int i = 0; i < m_list.Count; i++)
			{
				if (string.Equals(m_list[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		public override void Insert(int index, object value)
		{
			m_list.Insert(index, (IngresParameter)value);
		}

		public override void Remove(object value)
		{
			m_list.Remove((IngresParameter)value);
		}

		public override void RemoveAt(int index)
		{
			m_list.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0)
				throw new IndexOutOfRangeException("no parameter " + parameterName);
			m_list.RemoveAt(i);
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			m_list[index] = (IngresParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			int i = IndexOf(parameterName);
			if (i < 0)
				throw new IndexOutOfRangeException("no parameter " + parameterName);
			m_list[i] = (IngresParameter)value;
		}
	}
}
