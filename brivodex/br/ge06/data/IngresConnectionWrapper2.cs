/*
 * Adapts an Ingres.Client connection to the DbConnection base class, so code written against
 * DbConnection can use it. Every member forwards to the one wrapped connection, which the
 * IngresConnection property also exposes directly; opening, closing, state, schema and command
 * creation all act on that object.
 */
using System.Data;
using System.Data.Common;
using Ingres.Client;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Summary description for IngresConnectionWrapper.
	/// </summary>
	public class IngresConnectionWrapper2 : DbConnection
	{
		protected IngresConnection conn;
		public IngresConnection IngresConnection {get{return conn;}}

		public IngresConnectionWrapper2(IngresConnection _conn)
		{
			conn = _conn;
		}

		/// <summary>
		/// An Unspecified isolation level becomes ReadCommitted before the transaction begins; any
		/// other level passes through unchanged.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel _isolationLevel)
		{
			IsolationLevel iso = _isolationLevel;
			if (iso == IsolationLevel.Unspecified) iso = IsolationLevel.ReadCommitted;
			return conn.BeginTransaction(iso);
		}

		public override void ChangeDatabase(string databaseName)
		{
			conn.ChangeDatabase(databaseName);
		}

		public override void Close()
		{
			conn.Close();
		}

		public override string ConnectionString
		{
			get
			{
				return conn.ConnectionString;
			}
			set
			{
				conn.ConnectionString = value;
			}
		}

		protected override DbCommand CreateDbCommand()
		{
			return conn.CreateCommand();
		}

		public override string DataSource
		{
			get
			{
				return conn.DataSource;
			}
		}

		public override string Database
		{
			get
			{
				return conn.Database;
			}
		}

		public override void Open()
		{
			conn.Open();
		}

		public override string ServerVersion
		{
			get
			{
				return conn.ServerVersion;
			}
		}

		public override System.Data.ConnectionState State
		{
			get
			{
				return conn.State;
			}
		}

		public override DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			return conn.GetSchema(collectionName, restrictionValues);
		}
	}
}
