// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): IngresTransaction,
// a transaction of the SQLite database behind an IngresConnection (see IngresConnection.cs).
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Ingres.Client
{
	/// <summary>
	/// A transaction on an IngresConnection, carried out by SQLite.
	/// </summary>
	public sealed class IngresTransaction : DbTransaction
	{
		private IngresConnection m_connection;
		private SqliteTransaction m_inner;
		private IsolationLevel m_isolationLevel;

		internal IngresTransaction(IngresConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
		{
			m_connection = connection;
			m_inner = inner;
			m_isolationLevel = isolationLevel;
		}

		internal SqliteTransaction Inner { get { return m_inner; } }

		protected override DbConnection DbConnection { get { return m_connection; } }

		public override IsolationLevel IsolationLevel { get { return m_isolationLevel; } }

		public override void Commit()
		{
			CheckActive();
			m_inner.Commit();
			Finish();
		}

		public override void Rollback()
		{
			CheckActive();
			m_inner.Rollback();
			Finish();
		}

		private void CheckActive()
		{
			if (m_connection == null)
				throw new InvalidOperationException("the transaction has already been committed or rolled back");
		}

		private void Finish()
		{
			if (m_connection.ActiveTransaction == this)
				m_connection.ActiveTransaction = null;
			m_connection = null;
		}

		/// <summary>The connection closes: SQLite rolls the open transaction back.</summary>
		internal void EndOnClose()
		{
			m_connection = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_connection != null && m_connection.State == ConnectionState.Open)
				Rollback();
			base.Dispose(disposing);
		}
	}
}
