// Stand-in for System.Data.OleDb with the Jet engine (Provider=Microsoft.Jet.OLEDB.4.0), which
// Mono does not have ("OleDb is not implemented"). These classes are compiled into the program
// and take the place of the framework's. An .mdb is an SQLite database file here, opened through
// Mono.Data.Sqlite: "Data Source=x.mdb" names the file, "Mode=Share Deny Write" opens it
// read-only. This file: OleDbConnection, OleDbTransaction, OleDbException, OleDbSchemaGuid.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// A connection to an .mdb file (an SQLite file here).
	/// </summary>
	public sealed class OleDbConnection : DbConnection
	{
		private string m_connectionString = "";
		private SqliteConnection m_inner;
		private OleDbTransaction m_transaction;
		private Dictionary<string, string> m_aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private HashSet<string> m_attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return m_connectionString; }
			set
			{
				if (m_inner != null)
					throw new InvalidOperationException("The ConnectionString property cannot be changed while the connection is open.");
				m_connectionString = value ?? "";
			}
		}

		/// <summary>The value of key in the connection string ("" where it is absent).</summary>
		private string Setting(string key)
		{
			foreach (string part in m_connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return part.Substring(eq + 1).Trim();
			}
			return "";
		}

		public override string DataSource
		{
			get { return Setting("Data Source"); }
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string ServerVersion
		{
			get { return "04.00.0000"; }
		}

		public override ConnectionState State
		{
			get { return m_inner == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		internal SqliteConnection Inner
		{
			get { return m_inner; }
		}

		internal OleDbTransaction ActiveTransaction
		{
			get { return m_transaction; }
			set { m_transaction = value; }
		}

		/// <summary>The file as this machine names it (the code writes Windows paths).</summary>
		internal static string LocalPath(string path)
		{
			if (Path.DirectorySeparatorChar == '/' && !File.Exists(path))
				path = path.Replace('\\', '/');
			return path;
		}

		public override void Open()
		{
			if (m_inner != null)
				throw new InvalidOperationException("The connection is already open.");
			string file = LocalPath(DataSource);
			if (file.Length == 0 || !File.Exists(file))
				throw new OleDbException("Could not find file '" + DataSource + "'.", null);
			bool readOnly = Setting("Mode").IndexOf("Share Deny Write", StringComparison.OrdinalIgnoreCase) >= 0;
			SqliteConnection inner = new SqliteConnection("Data Source=" + file + ";Default Timeout=30" + (readOnly ? ";Read Only=True" : ""));
			try
			{
				inner.Open();
			}
			catch (SqliteException e)
			{
				inner.Dispose();
				throw new OleDbException(e.Message, e);
			}
			m_inner = inner;
			m_attached.Clear();
			OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
		}

		public override void Close()
		{
			if (m_inner == null)
				return;
			if (m_transaction != null)
			{
				m_transaction.Abandon();
				m_transaction = null;
			}
			m_inner.Dispose();
			m_inner = null;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
		}

		/// <summary>
		/// Makes the other .mdb files that statements named (t IN 'file.mdb'; JetSql put them in
		/// Aliases) reachable under their aliases.
		/// </summary>
		internal void AttachAliases()
		{
			foreach (KeyValuePair<string, string> f in m_aliases)
			{
				if (m_attached.Contains(f.Key))
					continue;
				string file = LocalPath(f.Key);
				if (!File.Exists(file))
					throw new OleDbException("Could not find file '" + f.Key + "'.", null);
				using (SqliteCommand cmd = new SqliteCommand("ATTACH DATABASE ? AS " + f.Value, m_inner))
				{
					cmd.Parameters.Add(new SqliteParameter { Value = file });
					cmd.ExecuteNonQuery();
				}
				m_attached.Add(f.Key);
			}
		}

		/// <summary>Other .mdb files by name, and the schema alias each is attached under.</summary>
		internal Dictionary<string, string> Aliases
		{
			get { return m_aliases; }
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return BeginTransaction(isolationLevel);
		}

		public new OleDbTransaction BeginTransaction()
		{
			return BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			if (m_inner == null)
				throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
			if (m_transaction != null)
				throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
			m_transaction = new OleDbTransaction(this, m_inner.BeginTransaction(), isolationLevel);
			return m_transaction;
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new InvalidOperationException("A Jet connection has one database, its file; open another connection for another file.");
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		public new OleDbCommand CreateCommand()
		{
			return new OleDbCommand("", this);
		}

		/// <summary>
		/// The OLE DB schema rowsets the code reads (Tables, Columns, Indexes, Primary_Keys), from
		/// SQLite's catalog; restrictions as OLE DB orders them.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			if (m_inner == null)
				throw new InvalidOperationException("GetOleDbSchemaTable requires an open and available Connection.");
			return JetSchema.Get(this, schema, restrictions ?? new object[0]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A transaction on an .mdb connection.
	/// </summary>
	public sealed class OleDbTransaction : DbTransaction
	{
		private OleDbConnection m_connection;
		private SqliteTransaction m_inner;
		private IsolationLevel m_isolationLevel;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
		{
			m_connection = connection;
			m_inner = inner;
			m_isolationLevel = isolationLevel;
		}

		internal SqliteTransaction Inner
		{
			get { return m_inner; }
		}

		public new OleDbConnection Connection
		{
			get { return m_connection; }
		}

		protected override DbConnection DbConnection
		{
			get { return m_connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return m_isolationLevel; }
		}

		public override void Commit()
		{
			Finish().Commit();
		}

		public override void Rollback()
		{
			Finish().Rollback();
		}

		private SqliteTransaction Finish()
		{
			if (m_inner == null)
				throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
			SqliteTransaction inner = m_inner;
			m_inner = null;
			if (m_connection.ActiveTransaction == this)
				m_connection.ActiveTransaction = null;
			return inner;
		}

		/// <summary>The connection closes: the work is rolled back.</summary>
		internal void Abandon()
		{
			if (m_inner != null)
			{
				m_inner.Rollback();
				m_inner = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_inner != null)
				Rollback();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// An error the database engine reports.
	/// </summary>
	[Serializable]
	public sealed class OleDbException : DbException
	{
		internal OleDbException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}

	/// <summary>
	/// The schema rowsets GetOleDbSchemaTable answers.
	/// </summary>
	public sealed class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("4a455401-0000-4000-8000-000000000001");
		public static readonly Guid Columns = new Guid("4a455401-0000-4000-8000-000000000002");
		public static readonly Guid Indexes = new Guid("4a455401-0000-4000-8000-000000000003");
		public static readonly Guid Primary_Keys = new Guid("4a455401-0000-4000-8000-000000000004");

		private OleDbSchemaGuid()
		{
		}
	}
}
