/*
 * Provides a base data retriever that holds one database connection and one generic data provider,
 * and forwards almost every query, update, schema and transaction call to that provider. Only
 * GetScalar and GetObject build their own command on the connection. They pick the SqlClient, OLE
 * DB or Ingres command class from the connection's runtime type. Both follow the provider's
 * transaction state: inside a transaction the command is enlisted and the connection is left open;
 * otherwise the connection is opened and closed around the single call. Subclasses must set the
 * connection and the provider in their constructors, because the base constructor leaves both
 * null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Implements both interfaces over the same provider instance, so callers can use either view.
	/// ReadOnly, TablePrefix and IsAuthorizedUserForAssignCirc have restrictive defaults that
	/// subclasses override.
	/// </summary>
	public class LocalDataRetriever : IDataRetriever, IGenericDataProvider
	{
		#region Fields (3)

		/// <summary>
		/// Used directly by GetScalar and GetObject. The subclasses shown build their provider on
		/// this same connection object, so both paths share one connection.
		/// </summary>
		protected DbConnection m_Connection;
		/// <summary>
		/// Target of nearly every forwarded call. It stays null until a subclass constructor sets
		/// it, so any forwarding member called before then throws NullReferenceException.
		/// </summary>
		protected IGenericDataProvider gdp;
		/// <summary>
		/// Backing store for TableSuffix; starts empty.
		/// </summary>
		protected string suffix = "";

		#endregion // Fields
		#region Properties (2)

		public DbConnection Connection
		{
			get { return m_Connection; }
		}

		#endregion // Properties

		#region Constructors (1)

		/// <summary>
		/// Protected so that only subclasses create instances; it initialises nothing.
		/// </summary>
		protected LocalDataRetriever()
		{
		}
		#endregion // Constructors

		#region Methods (42)

		// Public Methods (31) 

		public virtual bool IsAuthorizedUserForAssignCirc()
		{
			// Denies authorization by default. The SQL Server subclass replaces this with a table
			// lookup, and the Access subclass throws instead.
			return false;
		}
		/// <summary>
		/// The base prefix is always empty and cannot be changed; setting it throws
		/// NotSupportedException unless a subclass overrides the property.
		/// </summary>
		public virtual string TablePrefix
		{
			get { return ""; }
			set { throw new NotSupportedException(); }
		}

		public virtual string TableSuffix
		{
			get { return suffix; }
			set { suffix = value; }
		}

		public int GetScalarNoException(string query)
		{
			return gdp.GetScalarNoException(query);
		}

 		/// <summary>
 		/// Connections that are neither SqlClient nor OLE DB fall into the Ingres branch. Any other
 		/// connection class therefore fails at the cast with InvalidCastException before the query
 		/// runs.
 		/// </summary>
 		public int GetScalar(string query)
		{
			int res = 0;
			DbCommand cmd = null;
			if(m_Connection is System.Data.SqlClient.SqlConnection)
			{
				cmd = new System.Data.SqlClient.SqlCommand(query,
					(System.Data.SqlClient.SqlConnection)m_Connection);

			}
			else
				if(m_Connection is OleDbConnection)
			{
				cmd = new System.Data.OleDb.OleDbCommand(query,
					(OleDbConnection)m_Connection);
			}
			else
			{
				cmd = new Ingres.Client.IngresCommand(query,
					(Ingres.Client.IngresConnection)m_Connection);
							
			}

			// Inside a transaction the command is attached to it and the connection is left as the
			// transaction holds it. Otherwise this method owns opening the connection here and
			// closing it in finally.
			if(HasTransaction)
				SetTransaction(cmd);
			else
				m_Connection.Open();
			try
			{
				// A query with no rows returns null, and a non-int value such as a COUNT_BIG long
				// cannot be unboxed to int. Both failures, like any execution error, surface as
				// NoScalarFoundException, while COUNT(*) returning an int succeeds.
				res = (int)cmd.ExecuteScalar();
			}
			catch
			{
				throw new NoScalarFoundException();
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return res;
		}

		/// <summary>
		/// Returns the first column of the first row as stored, so a SQL NULL comes back as
		/// DBNull.Value, not null.
		/// </summary>
		public object GetObject(string query)
		{
			object res = null;
			DbCommand cmd = null;
			if(m_Connection is System.Data.SqlClient.SqlConnection)
			{
				cmd = new System.Data.SqlClient.SqlCommand(query,
					(System.Data.SqlClient.SqlConnection)m_Connection);

			}
			else
				if(m_Connection is OleDbConnection)
			{
				cmd = new System.Data.OleDb.OleDbCommand(query,
					(OleDbConnection)m_Connection);
			}
			else
			{
				cmd = new Ingres.Client.IngresCommand(query,
					(Ingres.Client.IngresConnection)m_Connection);
							
			}

			if(HasTransaction)
				SetTransaction(cmd);
			else
				m_Connection.Open();
			// Tells an empty result apart from a read value, since res may hold any value. An
			// empty result throws NoObjectFoundException only after finally has closed the
			// connection.
			bool foundGood = false;
			try
			{
				IDataReader reader = cmd.ExecuteReader();
				if(reader.Read())
				{
					foundGood = true;
					res = reader.GetValue(0);
				}
				reader.Close();
			}
			catch
			{
				throw new NoObjectFoundException();
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			if(!foundGood)
			{
				throw new NoObjectFoundException();
			}
			return res;
		}
		/// <summary>
		/// Base retrievers report read-only; subclasses return their own flag.
		/// </summary>
		public virtual bool ReadOnly
		{
			get { return true; }
		}
		public DataSet GetDataSet(string query, string tableName, ref DbDataAdapter adapter)
		{
			return gdp.GetDataSet(query, tableName, ref adapter);
		}

		public void Update(DataSet ds, string tableName, DbDataAdapter adapter)
		{
			gdp.Update(ds, tableName, adapter);
		}

		public void CopyTo(DataTable dt, string destTable)
		{
			gdp.CopyTo(dt, destTable);
		}

		public void CopyTo(DataTable dt, string destTable, CopyTransformation t)
		{
			gdp.CopyTo(dt, destTable,t);
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query1, string query2, bool isTesting)
		{
			gdp.FillReaderConsumer(rc, query1, query2, isTesting);
		}

		public void Close()
		{
			gdp.Close();
		}

		public void StartTransaction()
		{
			gdp.StartTransaction();
		}

		public void CommitTransaction()
		{
			gdp.CommitTransaction();
		}

		public void RollBackTransaction()
		{
			gdp.RollBackTransaction();
		}

		public void Insert(string tableName, IList rows)
		{
			gdp.Insert(tableName, rows);
		}

		public void Update(string tableName, IList rows)
		{
			gdp.Update(tableName, rows);
		}

		public void Delete(string tableName, IList rows)
		{
			gdp.Delete(tableName, rows);
		}

		public DataSet GetDataSet(string query)
		{
			return gdp.GetDataSet(query);
		}

		public void Execute(string queryNoResult)
		{
			gdp.Execute(queryNoResult);
		}


		public void FillReaderConsumer(IReaderConsumer rc, string query)
		{
			gdp.FillReaderConsumer(rc, query);
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query, bool isTesting)
		{
			gdp.FillReaderConsumer(rc, query, isTesting);
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query1, string query2)
		{
			gdp.FillReaderConsumer(rc, query1, query2);
		}

		public void FillReaderConsumer(IReaderConsumer rc, List<string> queries)
		{
			gdp.FillReaderConsumer(rc, queries);
		}
		public void FillReaderConsumer(IReaderConsumer rc, List<string> queries, bool isTesting)
		{
			gdp.FillReaderConsumer(rc, queries, isTesting);
		}
		public void FillReaderConsumer(IReaderConsumer rc, IReaderConsumer rc2, string query)
		{
			gdp.FillReaderConsumer(rc, rc2, query);
		}
		public System.Data.Common.DbDataReader GetDataReader(string tableName)
		{
			return gdp.GetDataReader(tableName);
		}

		/// <summary>
		/// Read from the provider, so GetScalar and GetObject see a transaction begun through
		/// StartTransaction on this object.
		/// </summary>
		public bool HasTransaction
		{
			get { return gdp.HasTransaction; }
		}
		public void SetTransaction(DbCommand cmd)
		{
			gdp.SetTransaction(cmd);
		}
		#endregion // Methods

		#region IGenericDataProvider Members


		public System.Data.DataTable GetDataTable(string query)
		{
			return gdp.GetDataTable(query);
		}

		public bool LaunchSqlServerAgentJob(string packageName)
		{
			return gdp.LaunchSqlServerAgentJob(packageName);
		}

		public int BulkImport_(IGenericDataProvider gdpSource, string tableName)
		{
			return gdp.BulkImport_(gdpSource, tableName);
		}

		public void PopulateDictionary<TKey, TValue>(string query, Dictionary<TKey, TValue> lookup)
		{
			gdp.PopulateDictionary<TKey, TValue>(query, lookup);
		}

		public void PopulateDictionaryEitherOr<TKey, TValue>(string query, Dictionary<TKey, TValue> lookup)
		{
			gdp.PopulateDictionaryEitherOr<TKey, TValue>(query, lookup);
		}

		public List<string> GetPrimaryKey(string tableName)
		{
			return gdp.GetPrimaryKey(tableName);
		}

		public List<ColumnInfo> GetColumnInfos(string _tableName)
		{
			return gdp.GetColumnInfos(_tableName);
		}

		public List<IndexInfo> GetIndices(string _tableName, bool includePK)
		{
			return gdp.GetIndices(_tableName, includePK);
		}

		public List<string> GetTableNames()
		{
			return gdp.GetTableNames();
		}

		public List<string> GetTableNames(bool includeViews)
		{
			return gdp.GetTableNames(includeViews);
		}

		public List<int> FillListOfInt(string query)
		{
			return gdp.FillListOfInt(query);
		}

		public List<int> FillListOfInt(string query1, string query2)
		{
			return gdp.FillListOfInt(query1, query2);
		}

		public List<int> FillListOfInt(List<string> queries)
		{
			return gdp.FillListOfInt(queries);
		}

		public List<string> FillListOfString(string query, bool trim, bool skipNull)
		{
			return gdp.FillListOfString(query, trim, skipNull);
		}

		public List<string> FillListOfString(List<string> queries, bool trim, bool skipNull)
		{
			return gdp.FillListOfString(queries, trim, skipNull);
		}


		public void PopulateDictionaryIgnoreSpacesOnly<TKey>(string query, Dictionary<TKey, string> lookup)
		{
			gdp.PopulateDictionaryIgnoreSpacesOnly<TKey>(query, lookup);
		}

		public string GetDelimiterOpening()
		{
			return gdp.GetDelimiterOpening();
		}

		public string GetDelimiterClosing()
		{
			return gdp.GetDelimiterClosing();
		}


		public System.Data.Common.DbCommand NewCommand(string query)
		{
			return gdp.NewCommand(query);
		}

        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return gdp.GetSchema(collectionName, restrictionValues);
        }

        public string GetParameterPlaceholder(string fieldName)
        {
            return gdp.GetParameterPlaceholder(fieldName);
        }
        public string GetParameterName(string fieldName)
        {
            return gdp.GetParameterName(fieldName);
        }
        #endregion

    }
}
