// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): IngresConnection.
// Only the members that the program calls. No Ingres server is ever contacted: the database of the
// connection string ("Database=node::db") names a local folder <dir>/<db>/ of SQLite files, where <dir>
// is the environment variable GE06_INGRES_DIR (default: the folder "ingres" beside the program).
// In that folder, <user>.sqlite (user = "User Id" of the connection string) is the main database and
// every other <owner>.sqlite is attached under the name <owner>, so "owner.table" names work as in Ingres.
// The work is handed on to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Ingres.Client
{
	/// <summary>
	/// A session on a local SQLite stand-in of an Ingres database (see the file header).
	/// </summary>
	public sealed class IngresConnection : DbConnection
	{
		/// <summary>Environment variable naming the folder that holds the stand-in databases.</summary>
		public const string DirectorySetting = "GE06_INGRES_DIR";

		private string m_connectionString = "";
		private string m_node = "";
		private string m_database = "";
		private string m_user = "";
		private SqliteConnection m_inner;
		private IngresTransaction m_transaction;
		private List<string> m_owners = new List<string>();

		public IngresConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal SqliteConnection Inner { get { return m_inner; } }
		internal string User { get { return m_user; } }
		internal IngresTransaction ActiveTransaction
		{
			get { return m_transaction; }
			set { m_transaction = value; }
		}

		/// <summary>The owners (schemas) of this database: the user first, then the attached files.</summary>
		internal List<string> Owners { get { return m_owners; } }

		public override string ConnectionString
		{
			get { return m_connectionString; }
			set
			{
				if (State != ConnectionState.Closed)
					throw new InvalidOperationException("the connection string cannot be changed while the connection is open");
				m_connectionString = value ?? "";
				ParseConnectionString(m_connectionString);
			}
		}

		private void ParseConnectionString(string cs)
		{
			m_node = "";
			m_database = "";
			m_user = "";
			foreach (string part in cs.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq < 0)
					continue;
				string key = part.Substring(0, eq).Replace(" ", "").ToLowerInvariant();
				string val = part.Substring(eq + 1).Trim();
				switch (key)
				{
					case "database":
					case "db":
						int sep = val.IndexOf("::", StringComparison.Ordinal);
						if (sep >= 0)
						{
							m_node = val.Substring(0, sep);
							m_database = val.Substring(sep + 2);
						}
						else
						{
							m_database = val;
						}
						break;
					case "userid":
					case "uid":
					case "user":
						m_user = val;
						break;
				}
			}
		}

		public override string Database { get { return m_database; } }

		/// <summary>The vnode part of "Database=node::db" (the server is never contacted).</summary>
		public override string DataSource { get { return m_node; } }

		public override string ServerVersion
		{
			get
			{
				if (m_inner == null || m_inner.State != ConnectionState.Open)
					throw new InvalidOperationException("connection is not open");
				return "SQLite " + m_inner.ServerVersion;
			}
		}

		public override ConnectionState State
		{
			get { return m_inner == null ? ConnectionState.Closed : m_inner.State; }
		}

		/// <summary>The folder of the stand-in database files of this connection.</summary>
		internal string DatabaseFolder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable(DirectorySetting);
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ingres");
				return Path.Combine(dir, m_database);
			}
		}

		public override void Open()
		{
			if (State != ConnectionState.Closed)
				throw new InvalidOperationException("connection is already open");
			if (m_database.Length == 0)
				throw new ArgumentException("no database in the connection string");
			string folder = DatabaseFolder;
			if (!Directory.Exists(folder))
				throw new DataException("database " + m_database + " does not exist (no folder " + folder + ")");

			string user = m_user.Length > 0 ? m_user : "ingres";
			m_owners = new List<string>();
			m_owners.Add(user);
			m_inner = new SqliteConnection("Data Source=" + Path.Combine(folder, user + ".sqlite") + ";Version=3");
			m_inner.Open();
			// Ingres's LIKE tells upper from lower case
			using (SqliteCommand pragma = new SqliteCommand("pragma case_sensitive_like = on", m_inner))
				pragma.ExecuteNonQuery();
			string[] files = Directory.GetFiles(folder, "*.sqlite");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
			{
				string owner = Path.GetFileNameWithoutExtension(file);
				if (string.Equals(owner, user, StringComparison.OrdinalIgnoreCase))
					continue;
				using (SqliteCommand attach = new SqliteCommand("attach database ? as \"" + owner.Replace("\"", "\"\"") + "\"", m_inner))
				{
					attach.Parameters.Add(new SqliteParameter { Value = file });
					attach.ExecuteNonQuery();
				}
				m_owners.Add(owner);
			}
		}

		public override void Close()
		{
			if (m_transaction != null)
			{
				m_transaction.EndOnClose();
				m_transaction = null;
			}
			if (m_inner != null)
			{
				m_inner.Close();
				m_inner.Dispose();
				m_inner = null;
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			bool wasOpen = State == ConnectionState.Open;
			if (wasOpen)
				Close();
			m_database = databaseName;
			if (wasOpen)
				Open();
		}

		public new IngresTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			if (State != ConnectionState.Open)
				throw new InvalidOperationException("connection is not open");
			if (m_transaction != null)
				throw new InvalidOperationException("a transaction is already active on this connection");
			// SQLite has one isolation: the Ingres level is kept for the caller to read back.
			m_transaction = new IngresTransaction(this, m_inner.BeginTransaction(), isolationLevel);
			return m_transaction;
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return BeginTransaction(isolationLevel);
		}

		protected override DbCommand CreateDbCommand()
		{
			IngresCommand cmd = new IngresCommand();
			cmd.Connection = this;
			cmd.Transaction = m_transaction;
			return cmd;
		}

		public override DataTable GetSchema(string collectionName)
		{
			return GetSchema(collectionName, null);
		}

		/// <summary>
		/// "Tables" and "Views": TABLE_CATALOG, TABLE_SCHEMA (the owner), TABLE_NAME, TABLE_TYPE;
		/// restrictions in that order (null = any).
		/// </summary>
		public override DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			if (State != ConnectionState.Open)
				throw new InvalidOperationException("connection is not open");
			string type;
			if (string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
				type = "table";
			else if (string.Equals(collectionName, "Views", StringComparison.OrdinalIgnoreCase))
				type = "view";
			else
				throw new ArgumentException("unknown schema collection: " + collectionName);

			DataTable dt = new DataTable(collectionName);
			dt.Columns.Add("TABLE_CATALOG", typeof(string));
			dt.Columns.Add("TABLE_SCHEMA", typeof(string));
			dt.Columns.Add("TABLE_NAME", typeof(string));
			dt.Columns.Add("TABLE_TYPE", typeof(string));
			foreach (IngresCatalog.TableEntry t in IngresCatalog.ListTables(this))
			{
				if (t.Type != type)
					continue;
				if (!Matches(restrictionValues, 0, m_database) || !Matches(restrictionValues, 1, t.Owner)
					|| !Matches(restrictionValues, 2, t.Name))
					continue;
				dt.Rows.Add(m_database, t.Owner, t.Name, type == "view" ? "VIEW" : "TABLE");
			}
			return dt;
		}

		private static bool Matches(string[] restrictions, int i, string value)
		{
			return restrictions == null || restrictions.Length <= i || restrictions[i] == null
				|| string.Equals(restrictions[i].Trim(), value, StringComparison.OrdinalIgnoreCase);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}
}
