/*
 * Wraps one ADO.NET connection and an optional transaction, and offers queries, row inserts,
 * updates and deletes, table copying and schema lookup for any provider whose connection, adapter,
 * command, command builder, transaction and reader types are given as type arguments. Most
 * operations follow one pattern: build the command or adapter through GenericDataUtils from the
 * stored type names, open the connection only when no transaction is active, run, then close it in
 * a finally block. With a transaction, StartTransaction has already opened the connection, and
 * only CommitTransaction or RollBackTransaction closes it. Row writes match the public properties
 * of the first object in a list to same-named table columns by reflection, and find existing rows
 * by the key columns that GetPrimaryKey reads from the adapter's schema. Derived classes supply
 * identifier delimiters and column metadata, and may override the null value, the TOP keyword and
 * the parameter syntax.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Reflection;
using System.Text;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Summary description for GenericDataProvider.
	/// </summary>
	public abstract class GenericDataProvider<TConn, TAdapter, TCmd, TCmdBuilder, TTrans, TReader> : IGenericDataProvider
		where TConn : DbConnection
		where TAdapter : DbDataAdapter, new()
		where TCmd : DbCommand, new()
		where TCmdBuilder : DbCommandBuilder, new()
		where TTrans : DbTransaction
		where  TReader : DbDataReader //overkill, but whatever
	{
		#region properties

		/// <summary>
		/// The connection every operation uses; with no transaction it is expected to be closed
		/// between calls, since each call opens it and closes it again.
		/// </summary>
		protected TConn conn;
		/// <summary>
		/// Non-null only between StartTransaction and CommitTransaction or RollBackTransaction;
		/// every method checks it to choose between opening the connection per call and reusing the
		/// connection the transaction keeps open.
		/// </summary>
		protected TTrans trans;
		/// <summary>
		/// Type names handed to GenericDataUtils whenever an adapter, command or command builder is
		/// created.
		/// </summary>
		protected string	adapterName,
							cmdName,
							cmdBuilderName;

		/// <summary>
		/// GetPrimaryKey puts this between SELECT and "1 *", giving "SELECT  TOP  1 * FROM ...";
		/// the surrounding spaces keep the concatenation valid, and dialects with other row-limit
		/// syntax override it.
		/// </summary>
		protected virtual string Top { get { return " TOP "; } }

		public virtual bool HasTransaction { get { return (trans != null); } }
		/// <summary>
		/// Used by GetScalarNoException to put a command inside the pending transaction; calling it
		/// with no transaction throws instead of leaving the command outside one.
		/// </summary>
		public virtual void SetTransaction(DbCommand cmd)
		{
			if(this.HasTransaction)
			{
				cmd.Transaction = trans;
			}
			else
			{
				throw new ApplicationException("should not call without a transaction");
			}
		}

		#endregion

		#region constructor

		/// <summary>
		/// Only stores the connection and the three type names; nothing is opened or checked here.
		/// </summary>
		public GenericDataProvider(
			TConn	_conn,
			string	_adapterName,
			string	_cmdName,
			string	_cmdBuilderName)
		{
			// the connection must already be opened
			this.conn				= _conn;

			// and these type names must be known before calling FillWithDataAdapter()
			this.adapterName		= _adapterName;
			this.cmdName			= _cmdName;
			this.cmdBuilderName		= _cmdBuilderName;
		}

		#endregion

		#region connection and transaction handling

		/// <summary>
		/// Refuses to close while a transaction is pending, so an uncommitted transaction is never
		/// dropped silently; after closing, conn is set to null.
		/// </summary>
		public virtual void Close()
		{
			// close() implicitly aborts any transaction
			if(trans != null)
			{
				throw new ApplicationException("cannot close while in transation");
			}
			if(this.conn != null)
			{
				this.conn.Close();
			}

			conn = null;
		}

		/// <summary>
		/// The connection must be closed on entry; it is opened here and stays open until commit or
		/// rollback. The cast throws InvalidCastException if the provider's BeginTransaction
		/// returns another transaction type than TTrans.
		/// </summary>
		public virtual void StartTransaction()
		{
			// open() fails if already open, but we prefer to throw a more descriptive exception
			if(conn.State != System.Data.ConnectionState.Closed)
			{
				throw new ApplicationException("start on open connection");
			}
			conn.Open();
			trans = (TTrans)conn.BeginTransaction();
		}

		public virtual void RollBackTransaction()
		{
			// rollback() fails if no transaction, but we prefer to throw a more descriptive exception
			if(trans != null)
			{
				// Rollback runs before Close, and trans is cleared last, so later calls go back to
				// opening and closing the connection themselves.
				trans.Rollback();
				conn.Close();
				trans =  null;
			}
			else
			{
				throw new ApplicationException("rollback on no transation");
			}
		}

		public virtual void CommitTransaction()
		{
			// commit() fails if no transaction, but we prefer to throw a more descriptive exception
			if(trans != null)
			{
				// Commit must come before Close, which would otherwise end the transaction;
				// clearing trans afterwards returns later calls to open-per-call mode.
				trans.Commit();
				conn.Close();
				trans = null;
			}
			else
			{
				throw new ApplicationException("commit on no transation");
			}
		}

		#endregion

		#region bulk input

		/// <summary>
		/// Issues one DELETE per object, with a WHERE clause over every primary key column. Each
		/// key value is read from the object's public property of the same name. For key {Id, Code}
		/// and an object with Id 5 and Code O'Hara the statement is "DELETE FROM T WHERE Id = 5 AND
		/// Code = 'O''Hara' ". Each statement goes through Execute, so with no transaction the
		/// connection is opened and closed once per row.
		/// </summary>
		public virtual void Delete(string tableName, IList rows)
		{
			if(rows == null || rows.Count == 0)
			{
				return;
			}
			List<string> pk = GetPrimaryKey(tableName);
			// A table without a key cannot be addressed row by row, so the call fails before any
			// statement is sent.
			if(pk.Count == 0)
			{
				throw new ApplicationException("table " + tableName + " has no primary key");
			}
			StringBuilder sb;
			foreach(object o in rows)
			{
				sb = new StringBuilder();
				sb.Append("DELETE FROM ");
				sb.Append(tableName);
				sb.Append(" WHERE ");
				bool isFirst = true;
				foreach(string f in pk)
				{
					if(isFirst)
					{
						isFirst = false;
					}
					else
					{
						sb.Append(" AND ");
					}
					sb.Append(f);
					sb.Append(" = ");
					// Throws if the object has no readable public property named after the key
					// column.
					object oPK = o.GetType().InvokeMember(f, BindingFlags.GetProperty, null, o, new object[0]);
					if(oPK is string)
					{
						sb.Append("'");
					}
					// Only strings are quoted, with each single quote doubled; every other value
					// is written through its ToString form.
					sb.Append(oPK is string ? (object)((string)oPK).Replace("'", "''") : oPK);
					if(oPK is string)
					{
						sb.Append("'");
					}
					sb.Append(" ");
				}
				Execute(sb.ToString());
			}
		}

		/// <summary>
		/// Builds an adapter on a SELECT that can return no rows, reads the table's schema from it,
		/// adds one new DataRow per object and lets Update push them all through the command
		/// builder's INSERT. Columns are picked from the properties of the first object only, then
		/// read by name from every object, so all objects are expected to share those property
		/// names.
		/// </summary>
		public void Insert(string tableName, IList rows)
		{
			if(rows == null || rows.Count == 0)
			{
				return;
			}
			// force nulls into DBNull
			StringBuilder sb;
			DataSet ds;
			TAdapter da;
			TCmdBuilder cb;
			DataTable dt;

			sb = new StringBuilder();
			sb.Append("SELECT * FROM ");
			sb.Append(tableName);
			// "0=1" keeps the result empty, so the schema comes back without reading any data.
			sb.Append(" WHERE 0=1 ");

			string query = sb.ToString();
			ds = new DataSet();
			da = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
			cb = GenericDataUtils.InstantiateCommandBuilder<TAdapter, TCmdBuilder, TConn, TTrans>(
				da,
				cmdBuilderName,
				tableName,
				conn,
				da.SelectCommand.CommandText,
				trans,
				cmdName,
				adapterName);

			// All three builder commands and the select get the pending transaction, so each
			// statement the adapter runs belongs to it.
			if(trans != null)
			{
				da.SelectCommand.Transaction           = trans;
				cb.GetInsertCommand().Transaction      = trans;
				cb.GetUpdateCommand().Transaction      = trans;
				cb.GetDeleteCommand().Transaction      = trans;
			}

			da.FillSchema(ds, SchemaType.Source);
			// FillSchema names the unmapped result "Table"; renaming it lets the lookups below and
			// Update find it by the real table name.
			dt = ds.Tables["Table"];
			dt.TableName = tableName;
			List<string> writableFields = new List<string>();
			object firstObj = rows[0];
			PropertyInfo[] piArray = firstObj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			foreach (PropertyInfo pi in piArray)
			{
				string columnName = pi.Name;
				// Properties with no matching column are skipped rather than causing a failure.
				if(dt.Columns[columnName] != null)
				{
					writableFields.Add(columnName);
				}
			}
			foreach(object o in rows)
			{
				DataRow dr = ds.Tables[tableName].NewRow();
				foreach(string field in writableFields)
				{
					object objNotNull = o.GetType().InvokeMember(field, BindingFlags.GetProperty, null, o, new object[0]);
					// Values that IsValidValueForInsert rejects go through GetNullValue, which
					// yields DBNull unless a derived class overrides it.
					if(GenericDataUtils.IsValidValueForInsert(objNotNull))
					{
						dr[field] = objNotNull;
					}
					else
					{
						dr[field] =GetNullValue(objNotNull);
					}
				}
				// The hook sees the row after every field is set and before it joins the table.
				this.PreventNullStrings(ds.Tables[tableName].Columns, dr);
				ds.Tables[tableName].Rows.Add(dr);
			}
			this.Update(ds, tableName, da);
		}

		/// <summary>
		/// Empty by default; derived classes may replace null string values in the row just before
		/// it is added.
		/// </summary>
		protected virtual void PreventNullStrings(DataColumnCollection cols, DataRow oRow)
		{
		}

		#endregion

		#region query without consumer

		/// <summary>
		/// The adapter is created before the connection opens; the finally block closes it only in
		/// open-per-call mode, so a pending transaction's connection stays open.
		/// </summary>
		public virtual DataTable GetDataTable(string query)
		{
			DataTable result = new DataTable();
			try
			{
				TAdapter oDA = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
				if(trans == null)
				{
					conn.Open();
				}
				oDA.Fill(result);
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}
			return result;
		}

		public virtual DataSet GetDataSet(string query)
		{
			DataSet result = new DataSet();
			try
			{
				TAdapter oDA = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
				if(trans == null)
				{
					conn.Open();
				}
				oDA.Fill(result);
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Hands the adapter back through the ref parameter so the caller can later pass it to
		/// Update with the filled DataSet; the result table carries tableName.
		/// </summary>
		public virtual DataSet GetDataSet(string query, string tableName, ref DbDataAdapter adapter)
		{
			DataSet result = new DataSet();
			try
			{
				adapter = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
				if(trans == null)
				{
					conn.Open();
				}
				GenericDataUtils.FillWithAdapter<TAdapter>(adapter as TAdapter, result, tableName);
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Attaches a command builder to the given adapter, so insert, update and delete commands
		/// are derived from its select text, then sends every pending change in the named table.
		/// With a transaction, the derived commands are bound to it; otherwise the connection is
		/// opened for this call only.
		/// </summary>
		public virtual void Update(DataSet ds, string tableName, DbDataAdapter adapter)
		{
			try
			{
				TCmdBuilder cb = GenericDataUtils.InstantiateCommandBuilder<TAdapter, TCmdBuilder, TConn, TTrans>(
					adapter as TAdapter,
					cmdBuilderName,
					tableName,
					conn,
					adapter.SelectCommand.CommandText,
					trans, cmdName, adapterName);

				if(trans == null)
				{
					conn.Open();
				}
				else
				{
					GenericDataUtils.SetTransaction(cb.GetInsertCommand(), trans);
					GenericDataUtils.SetTransaction(cb.GetUpdateCommand(), trans);
					GenericDataUtils.SetTransaction(cb.GetDeleteCommand(), trans);
				}
				GenericDataUtils.UpdateWithAdapter<TAdapter>(adapter as TAdapter, ds, tableName);
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Updates each object's row in place. Writable fields are the first object's public
		/// properties that are table columns and not key columns, so key values are never written.
		/// For key {Id}, properties Id, Name and Extra, and columns Id and Name, each object
		/// produces "SELECT Id , Name FROM T WHERE Id = 7 "; the fetched row gets the new Name and
		/// Update sends the builder's UPDATE.
		/// </summary>
		public virtual void Update(string tableName, IList rows)
		{
			if(rows == null || rows.Count == 0)
			{
				return;
			}
			List<string> lstPrimaryKey = GetPrimaryKey(tableName);
			// Dictionary.Add in GetColumnsByName throws if the metadata lists one column name
			// twice.
			Dictionary<string, ColumnInfo> dColumnInfoByName = GetColumnsByName(tableName);

			if(lstPrimaryKey.Count == 0)
			{
				throw new ApplicationException("table " + tableName + " has no primary key");
			}
			List<string> lstWriableFields = new List<string>();
			object firstObj = rows[0];
			PropertyInfo[] piArray = firstObj.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
			foreach (PropertyInfo pi in piArray)
			{
				string columnName = pi.Name;
				if(dColumnInfoByName.ContainsKey(columnName) && !lstPrimaryKey.Contains(columnName))
				{
					lstWriableFields.Add(columnName);
				}
			}
			// update each one
			foreach(object o in rows)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("SELECT ");
				bool isFirst = true;
				foreach(string f in GenericUtils.ConcatenateLists<string>(lstPrimaryKey, lstWriableFields))
				{
					if(isFirst)
					{
						isFirst = false;
					}
					else
					{
						sb.Append(" , ");
					}
					sb.Append(f);
				}
				sb.Append(" FROM ");
				sb.Append(tableName);
				sb.Append(" WHERE ");
				isFirst = true;
				foreach(string f in lstPrimaryKey)
				{
					if(isFirst)
					{
						isFirst = false;
					}
					else
					{
						sb.Append(" AND ");
					}
					sb.Append(f);
					sb.Append(" = ");
					// Key values are quoted the same way as in Delete: strings in single quotes
					// with inner quotes doubled, other values as text.
					object oPK = o.GetType().InvokeMember(f, BindingFlags.GetProperty, null, o, new object[0]);
					if(oPK is string)
					{
						sb.Append("'");
					}
					sb.Append(oPK is string ? (object)((string)oPK).Replace("'", "''") : oPK);
					if(oPK is string)
					{
						sb.Append("'");
					}
					sb.Append(" ");
				}

				string	query = sb.ToString();
				DataSet ds = new DataSet();
				TAdapter da = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
				TCmdBuilder cb = GenericDataUtils.InstantiateCommandBuilder<TAdapter, TCmdBuilder, TConn, TTrans>(da,
									cmdBuilderName, tableName, conn, da.SelectCommand.CommandText, trans, cmdName, adapterName);
				if(trans != null)
				{
					da.SelectCommand.Transaction		= trans;
					cb.GetInsertCommand().Transaction	= trans;
					cb.GetUpdateCommand().Transaction	= trans;
					cb.GetDeleteCommand().Transaction	= trans;
				}

				GenericDataUtils.FillWithAdapter<TAdapter>(da, ds, tableName);
				DataTable dt = ds.Tables[tableName];

				// Zero or several matching rows both throw; rows earlier in the list are already
				// written and stay so unless an enclosing transaction is rolled back.
				if(dt.Rows.Count != 1)
				{
					throw new ApplicationException("update row count: " + dt.Rows.Count);
				}

				foreach(string field in lstWriableFields)
				{
					object newObj = o.GetType().InvokeMember(field, BindingFlags.GetProperty, null, o, new object[0]);
					if(GenericDataUtils.IsValidValueForInsert(newObj))
					{
						dt.Rows[0][field] = newObj;
					}
					else
					{
						dt.Rows[0][field] = GetNullValue(newObj);
					}
				}
				this.Update(ds, tableName, da);
			}
		}

		/// <summary>
		/// Default null for values rejected on insert or update; the argument is the rejected
		/// value, for overrides that pick a null by type.
		/// </summary>
		protected virtual object GetNullValue(object oNull)
		{
			// this is the default handling, may be overridden to otherwise
			return System.DBNull.Value;
		}

		/// <summary>
		/// Indexes the metadata from _GetColumnInfos by column name for the writable-field check in
		/// Update.
		/// </summary>
		private Dictionary<string, ColumnInfo> GetColumnsByName(string tableName)
		{
			Dictionary<string, ColumnInfo> dColumnInfoByName = new Dictionary<string, ColumnInfo>();
			List<ColumnInfo> lstCIs = _GetColumnInfos(tableName);
			foreach(ColumnInfo ci in lstCIs)
			{
				dColumnInfoByName.Add(ci.ColumnName, ci);
			}
			return dColumnInfoByName;
		}

		/// <summary>
		/// The command is created before the connection opens; with a transaction the connection is
		/// left open for the next call.
		/// </summary>
		public virtual void Execute(string nonQuery)
		{
			TCmd oCmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, nonQuery);

			if(trans == null)
			{
				conn.Open();
			}

			try
			{
				oCmd.ExecuteNonQuery();
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}

		}

		public virtual void CopyTo(DataTable dt, string table2)
		{
			this.CopyTo(dt, table2, CopyTransformation.None);
		}

		/// <summary>
		/// Copies the contents of this table to table2 in batches of 100,000 rows
		/// to adapt to the 64Mb memory limit of MSDE
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="table2"></param>
		public virtual void CopyTo(DataTable dt, string table2, CopyTransformation t)
		{
			// Each pass copies at most this many rows. The loop runs from 0 to Count/batch
			// inclusive: 250,000 rows give passes 0, 1 and 2 at offsets 0, 100,000 and 200,000; an
			// empty table still makes one pass at offset 0.
			const int batch = 100*1000;
			// Flags are tested bitwise; the table is created only when the flag is set and no
			// table of that name exists yet.
			if((t & CopyTransformation.DropnoExistingCreateIfNecessary) > 0 && !this.TableExists(table2))
			{
				this.CreateTable(dt, table2);
			}
			for(int rowsDone = 0; rowsDone <= dt.Rows.Count/batch; rowsDone++)
			{
				DbDataAdapter adapter = null;
				// Each pass takes a fresh empty DataSet and adapter for the target, so only one
				// batch of rows is held at a time; the adapter returns through ref for the Update
				// call below.
				DataSet ds = this.GetDataSet("select * from " + table2 + " where 0=1" , table2, ref adapter);
				DataTable dt2 = ds.Tables[table2];
				GenericDataUtils.CopyTo(dt, dt2, t, table2, rowsDone*batch, batch);
				if((t & CopyTransformation.Clone) > 0)
				{
					// the builder's INSERT leaves autonumber columns out: a clone names them all and keeps their values
					List<string> cols = new List<string>();
					List<string> marks = new List<string>();
					adapter.InsertCommand = this.NewCommand("");
					foreach(DataColumn c in dt2.Columns)
					{
						cols.Add(this.GetDelimiterOpening() + c.ColumnName + this.GetDelimiterClosing());
						// Placeholder and parameter name come from overridable methods; with the
						// default positional "?", each parameter is added in the same column order
						// as its mark. For columns Id and Name the text is "INSERT INTO T2 (Id,
						// Name) VALUES (?, ?)", with the derived class's delimiters around each
						// name.
						marks.Add(this.GetParameterPlaceholder(c.ColumnName));
						DbParameter p = adapter.InsertCommand.CreateParameter();
						p.ParameterName = this.GetParameterName(c.ColumnName);
						p.SourceColumn = c.ColumnName;
						adapter.InsertCommand.Parameters.Add(p);
					}
					adapter.InsertCommand.CommandText = "INSERT INTO " + table2 + " (" + string.Join(", ", cols.ToArray()) + ") VALUES (" + string.Join(", ", marks.ToArray()) + ")";
				}
				// The adapter's own InsertCommand, when a clone set it, is used for the inserts;
				// otherwise the builder created in Update supplies one.
				this.Update(ds, table2, adapter);
			}
		}

		/// <summary>
		/// Whether the table (with or without its owner prefix) is among this database's tables
		/// </summary>
		protected virtual bool TableExists(string tableName)
		{
			// Matches either the whole name or just the part after the last dot, ignoring case:
			// "dbo.Orders" matches a listed "dbo.Orders" as well as a listed "Orders".
			string name = tableName.Substring(tableName.LastIndexOf('.') + 1);
			foreach(string t in this.GetTableNames(false))
			{
				if(t.Equals(tableName, StringComparison.OrdinalIgnoreCase) ||
					t.Substring(t.LastIndexOf('.') + 1).Equals(name, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Creates table2 with the columns (names, types, nullability) of dt
		/// </summary>
		protected virtual void CreateTable(DataTable dt, string table2)
		{
			// Emits one definition per DataColumn, adding NOT NULL only where the column disallows
			// DBNull; no key, index or default is created. The table name and each column name are
			// wrapped in the derived class's delimiters.
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE ");
			sb.Append(this.GetDelimiterOpening() + table2 + this.GetDelimiterClosing());
			sb.Append(" (");
			bool isFirst = true;
			foreach(DataColumn c in dt.Columns)
			{
				if(isFirst)
				{
					isFirst = false;
				}
				else
				{
					sb.Append(", ");
				}
				sb.Append(this.GetDelimiterOpening() + c.ColumnName + this.GetDelimiterClosing());
				sb.Append(" ");
				sb.Append(this.GetColumnTypeForCreate(c));
				if(!c.AllowDBNull)
				{
					sb.Append(" NOT NULL");
				}
			}
			sb.Append(")");
			this.Execute(sb.ToString());
		}

		/// <summary>
		/// The column type of a CREATE TABLE for a column of this CLR type (SQL Server names)
		/// </summary>
		protected virtual string GetColumnTypeForCreate(DataColumn c)
		{
			// Strings up to 8000 characters become varchar of that length, longer ones text:
			// MaxLength 50 gives varchar(50), a computed length of 9000 gives text. Types not
			// handled here go to ColumnInfo.GetDataTypeSql.
			if(c.DataType == typeof(string))
			{
				int len = GetStringLengthForCreate(c);
				return (len <= 8000) ? "varchar(" + len + ")" : "text";
			}
			if(c.DataType == typeof(bool))
			{
				return "bit";
			}
			if(c.DataType == typeof(byte))
			{
				return "tinyint";
			}
			return ColumnInfo.GetDataTypeSql(c.DataType);
		}

		/// <summary>
		/// The column's MaxLength when the schema gave one, otherwise the longest value in its table
		/// (at least 255)
		/// </summary>
		protected static int GetStringLengthForCreate(DataColumn c)
		{
			// DataColumn.MaxLength is -1 when unset, so the rows of the column's own table are
			// scanned instead. With values of 10, 300 and 40 characters the result is 300; if none
			// exceeds 255, the result is 255.
			if(c.MaxLength > 0)
			{
				return c.MaxLength;
			}
			int len = 255;
			foreach(DataRow r in c.Table.Rows)
			{
				string s = r[c] as string;
				if(s != null && s.Length > len)
				{
					len = s.Length;
				}
			}
			return len;
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query)
		{
			FillReaderConsumer(rc, query, false);
		}

		/// <summary>
		/// Both consumers read the same reader row: the first from field 0, the second from an
		/// offset equal to the first's FieldCount, so with three fields in the first the second
		/// begins at field 3.
		/// </summary>
		public void FillReaderConsumer(IReaderConsumer rc, IReaderConsumer rc2, string query)
		{
			TCmd oCmd = null;
			int rowCount = 0;
			int fieldShift = rc.FieldCount;
			oCmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
			// 900 seconds, for long-running queries.
			oCmd.CommandTimeout = 900; // 15 mins
			if(trans == null)
			{
				this.conn.Open();
			}
			DbDataReader dr = null;
			try
			{
				dr = oCmd.ExecuteReader();
				while (dr.Read())
				{
					rc.AddRow(dr, 0);
					rc2.AddRow(dr, fieldShift);
					rowCount++;
				}
			}
			finally
			{
				if(dr != null)
				{
					dr.Close();
					dr = null;
				}
				if(trans == null)
				{
					this.conn.Close();
				}				
			}
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query, bool isTesting)
		{
			List<string> queries = new List<string>();
			queries.Add(query);
			FillReaderConsumer(rc, queries, isTesting);
		}

		public void FillReaderConsumer(IReaderConsumer rc, string query1, string query2)
		{
			FillReaderConsumer(rc, query1, query2, false);
		}
		public void FillReaderConsumer(IReaderConsumer rc, string query1, string query2, bool isTesting)
		{
			List<string> queries = new List<string>();
			queries.Add(query1);
			queries.Add(query2);
			FillReaderConsumer(rc, queries, isTesting);
		}

		public void FillReaderConsumer(IReaderConsumer rc, List<string> queries)
		{
			FillReaderConsumer(rc, queries, false);
		}

		/// <summary>
		/// Runs the queries one after another on a fresh command, opening and closing the
		/// connection around each when no transaction is active. In testing mode the 1000-row cap
		/// counts rows across all queries together, not per query.
		/// </summary>
		public void FillReaderConsumer(IReaderConsumer rc, List<string> queries, bool isTesting)
		{
			TCmd oCmd = null;
			int nRowCount = 0;
			foreach(string query in queries)
			{
				oCmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
				oCmd.CommandTimeout = 900; // 15 mins
				if(trans == null)
				{
					this.conn.Open();
				}
				DbDataReader dr = null;
				try
				{
					dr = oCmd.ExecuteReader();
					while (dr.Read() && (!isTesting || nRowCount<1000))
					{
						rc.AddRow(dr, 0);
						nRowCount++;
					}
				}
				finally
				{
					if(dr != null)
					{
						dr.Close();
						dr = null;
					}
					if(trans == null)
					{
						this.conn.Close();
					}				
				}
			}
		}
		/// <summary>
		/// Text containing neither "SELECT" nor "select" is treated as a table name and wrapped in
		/// delimiters; the check is case-sensitive and looks only for those two spellings.
		/// </summary>
		public DbDataReader GetDataReader(string tableNameOrQuery)
		{
			string query = null;
			if(tableNameOrQuery.Trim().IndexOf("SELECT") < 0 &&
				tableNameOrQuery.Trim().IndexOf("select") < 0)
			{
				query = "SELECT * FROM " + this.GetDelimiterOpening() + tableNameOrQuery + this.GetDelimiterClosing();
			}
			else
			{
				query = tableNameOrQuery;
			}
			TCmd oCmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
			// When this call opens the connection itself, CloseConnection ties its closing to the
			// reader's, so the caller must close the reader; otherwise the connection stays as it
			// was.
			if(trans == null && conn.State == ConnectionState.Closed)
			{
				conn.Open();
				return oCmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			return oCmd.ExecuteReader();
		}
		#endregion

		#region bcp

		/// <summary>
		/// Bulk load data from the source data provider.
		/// </summary>
		/// <param name="gdpSource">The IGenericDataProvider to copy data from (from the given table)</param>
		/// <param name="tableName">The table to copy data from</param>
		/// <returns>Number of rows copied</returns>
		public virtual int BulkImport_(
			IGenericDataProvider	gdpSource,
			string					tableName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Give a CREATE JOB command, e.g.
		/// 
		/// EXEC msdb.dbo.sp_start_job @job_name = N'packageName'
		/// </summary>
		/// <param name="packageName"></param>
		public virtual bool LaunchSqlServerAgentJob(string packageName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns -1 when the result is null, of an unhandled type, or when anything inside the
		/// try throws, since the empty catch swallows it. A double is rounded with Math.Round,
		/// which rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		public int GetScalarNoException(string query)
		{
			int result = -1;
			DbCommand cmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
			if(HasTransaction)
			{
				SetTransaction(cmd);
			}
			else
			{
				conn.Open();
			}
			try
			{
				object ret = cmd.ExecuteScalar();
				if(!GenericDataUtils.IsNull(ret))
				{
					if(ret is int)
					{
						result = (int)ret;
					}
					else if(ret is double)
					{
						result = (int)Math.Round((double)ret);
					}
					else
					{
						throw new ApplicationException("unhandled type: " + ret.GetType());
					}
				}
			}
			catch
			{
			}
			finally
			{
				// regardless of what happens
				if(!HasTransaction)
				{
					conn.Close();
				}
			}
			return result;
		}

		public void PopulateDictionary<TKey,TValue>(string query, Dictionary<TKey,TValue> lookup)
		{
			// Expects a two-column result of key and value.
			PopulateDictionary<TKey, TValue>(query, lookup, 2, false);
		}
		public void PopulateDictionaryIgnoreSpacesOnly<TKey>(string query, Dictionary<TKey, string> lookup)
		{
			PopulateDictionary<TKey, string>(query, lookup, 2, true);
		}
		public void PopulateDictionaryEitherOr<TKey, TValue>(string query, Dictionary<TKey, TValue> lookup)
		{
			// Expects three columns: key, a main value and a fallback value.
			PopulateDictionary<TKey, TValue>(query, lookup, 3, true);
		}
		/// <summary>
		/// Fills lookup from a reader whose first column is the key. Only the first row for each
		/// key counts, and later duplicates are ignored. The cast of a boxed value to TKey or
		/// TValue needs the exact type, so an int column read as long throws InvalidCastException.
		/// </summary>
		protected void PopulateDictionary<TKey,TValue>(string query, Dictionary<TKey,TValue> lookup, int cols, bool ignoreSpacesOnly)
		{
			TCmd cmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
			if(!HasTransaction)
			{
				conn.Open();
			}
			try
			{
				TReader dr = (TReader)cmd.ExecuteReader();
				int fieldCount = dr.FieldCount;
				// The column count must equal the count the overload expects, 2 or 3; otherwise
				// nothing is read.
				if(cols != fieldCount)
				{
					throw new Exception("PopulateDictionary: Too many or few columns in query result");
				}
				while(dr.Read())
				{
					TKey key = (TKey)dr.GetValue(0);
					if(!lookup.ContainsKey(key))
					{
						object oTarget;
						int j = fieldCount;
						switch(j)
						{
							case 2:
								oTarget = dr.GetValue(1);
								// Null values are skipped; strings are trimmed, and with
								// ignoreSpacesOnly a value that is empty or only spaces is skipped
								// as well.
								if(!GenericDataUtils.IsNull(oTarget))
								{
									if(oTarget is string)
									{
										oTarget = ((string)oTarget).Trim();
									}
									if(!ignoreSpacesOnly || !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(oTarget))
									{
										lookup.Add(key, (TValue)oTarget);
									}
								}
								break;
							case 3:
								object o2;
								o2 = dr.GetValue(1);
								// When the main value is null, empty or spaces, the fallback
								// column is used; if both are blank the call throws, so every key
								// in a three-column result ends up with a value.
								if(GenericDataUtils.IsNullOrZeroLengthOrSpacesString(o2))
								{
									o2 = dr.GetValue(2); //variant name may be null
								}
								if(GenericDataUtils.IsNullOrZeroLengthOrSpacesString(o2))
								{
									throw new ArgumentException("at least one value must be non-null and non-spaces");
								}
								if(o2 is string)
								{
									o2 = ((string)o2).Trim();
								}
								lookup.Add(key, (TValue)o2);
								break;
							default:
								throw new Exception("PopulateDictionary: Too many or too few columns in query result");
						}
					}
				}
				dr.Close();
			}
			finally
			{
				if(!HasTransaction)
				{
					conn.Close();
				}
			}
		}

		#endregion

		#region meta information

		/// <summary>
		/// Get the name(s) of the primary key columns for a table
		/// As long as we are saving to SQL Server, we could use
		/// select c2.name
		///   from sysobjects t,
		///	      sysobjects c1,
		///		  syscolumns c2
		///	  where t.id = OBJECT_ID('TABLENAME')
		///	    and c1.PARENT_OBJ = t.id
		///		and c1.xtype = 'PK'
		///		and c2.id = t.id
		///		and c2.colid = indexproperty(t.id, c1.name, 'IndexKeyID')
		/// </summary>
		/// <param name="tableName"></param>
		public virtual List<string> GetPrimaryKey(string tableName)
		{
			// stupid hack to get the primary key with the generic Data Adapter stuff
			DataSet ds = new DataSet();
			List<string> result = new List<string>();
			// Selects at most one row with FillSchema so the provider reports key columns without
			// reading data; the table name is wrapped in the derived class's delimiters.
			String query = "SELECT " + this.Top + " 1 * FROM " + this.GetDelimiterOpening() + tableName + this.GetDelimiterClosing();
			TAdapter da = GenericDataUtils.InstantiateAdapter<TConn, TTrans, TAdapter, TCmd>(query, conn, trans, adapterName, cmdName);
			TCmdBuilder cb = GenericDataUtils.InstantiateCommandBuilder<TAdapter, TCmdBuilder, TConn, TTrans>(
				da,
				cmdBuilderName,
				tableName,
				conn,
				da.SelectCommand.CommandText,
				trans,
				cmdName,
				adapterName);

			if(HasTransaction)
			{
				da.SelectCommand.Transaction           = trans;
				cb.GetInsertCommand().Transaction      = trans;
				// update and delete exist only for keyed tables
				try
				{
					cb.GetUpdateCommand().Transaction  = trans;
					cb.GetDeleteCommand().Transaction  = trans;
				}
				catch(InvalidOperationException) { }
			}

			// SchemaType.Source keeps the source table's key; a table without one yields an empty
			// list, which Delete and Update reject.
			da.FillSchema(ds, SchemaType.Source);
			DataTable dataTable = ds.Tables["Table"];
			dataTable.TableName = tableName;
			foreach(DataColumn dc in dataTable.PrimaryKey)
			{
				result.Add(dc.ColumnName);
			}
			return result;
		}


		/// <summary>
		/// Works only for the DBMS.MSDE and DBMS.MDB branches; any other kind throws. A leading
		/// "dbo." is stripped because the schema restrictions take the bare table name, while
		/// GetPrimaryKeyAsPKInfo still gets the original name.
		/// </summary>
		public virtual List<IndexInfo> GetIndices(string _tableName, bool includePK)
		{
			string tableName = _tableName;
			if(tableName.StartsWith("dbo."))
			{
				tableName = tableName.Substring(4);
			}
			DBMS dbms = GenericDataUtils.GetDBMS(conn);
			OleDbConnection oc;
			SqlConnection sc;
			List<IndexInfo> lstResult = new List<IndexInfo>();
			if(dbms == DBMS.MSDE || dbms == DBMS.MDB)
			{
				try
				{
					if(!this.HasTransaction)
					{
						conn.Open();
					}
					DataTable dt = null;
					string pkName = null;

					if(dbms == DBMS.MDB)
					{
						oc = (OleDbConnection)(object)conn;
						dt = oc.GetOleDbSchemaTable(OleDbSchemaGuid.Indexes, new Object[]{null,null,null,null,tableName});
					}
					else
					{
						sc = (SqlConnection)(object)conn;
						foreach(DataRow dr in sc.GetSchema("Indexes", new string[]{null, null, tableName, null}).Rows)
						{
							string name = (string)dr["constraint_name"];
							// On the MSDE branch the key index is found by name only, a "PK_"
							// prefix or "_pk" suffix; two such names make the key ambiguous and
							// the call throws.
							if(name.StartsWith("PK_") || name.EndsWith("_pk"))
							{
								if(pkName == null)
								{
									pkName = name;
								}
								else
								{
									throw new ApplicationException("ambiguous index name (" + pkName + " vs. " + name + " - cannot determine primary key in table: " +
										tableName);
								}
							}
						}

						dt = sc.GetSchema("IndexColumns", new string[]{null, null, tableName, null});
					}
					Dictionary<string, IndexInfo> dIndexInfo = new Dictionary<string, IndexInfo>();
					Dictionary<string, string[]> dColumns = new Dictionary<string, string[]>();
					// Each row holds one column of one index. Rows are grouped by index name into
					// a ten-slot array indexed by 1-based ordinal, so ordinals 1 and 2 of index IX
					// fill slots 0 and 1; an ordinal above 10 throws IndexOutOfRangeException.
					foreach(DataRow dr in dt.Rows)
					{
						string idx;
						if(dbms == DBMS.MSDE)
						{
							idx = (string)dr["constraint_name"];

							if(pkName != null && pkName.Equals(idx))
							{
								continue; //is the primary key
							}
						}
						else
						{
							idx = (string)dr["INDEX_NAME"];
							if(idx.Equals("PrimaryKey") || (bool)dr["PRIMARY_KEY"])
							{
								continue;
							}
						}
						string columnName = ((dbms == DBMS.MSDE)? (string)dr["column_name"] : (string)dr["COLUMN_NAME"]);
						// The MDB schema reports ordinals as a boxed long, so it is unboxed as
						// long before narrowing to int.
						int ord = (dbms == DBMS.MSDE? (int)dr["ordinal_position"] : (int)(long)dr["ORDINAL_POSITION"]);

						if(dIndexInfo.ContainsKey(idx))
						{
							dColumns[idx][ord-1] = columnName;
						}
						else
						{
							// Names with this prefix are never added, so every later row for them
							// takes this branch again and is skipped too.
							if(!idx.StartsWith("_WA_Sys_")) //see http://www.codeproject.com/database/database_enum.asp
							{
								IndexInfo ii = new IndexInfo(idx);
								string[] colNames = new string[10];
								colNames[ord-1] = columnName;
								dColumns.Add(ii.Name, colNames);
								if(dbms == DBMS.MSDE)
								{
									ii.Unique = false; //screw MSDE
								}
								else
								{
									ii.Unique = (bool)dr["UNIQUE"];
								}
								dIndexInfo.Add(idx, ii);
							}
						}
					}
					foreach(KeyValuePair<string, string[]> kvp in dColumns)
					{
						List<string> cols = new List<string>();
						// Columns are taken in slot order up to the first empty slot, so an index
						// filling slots 0 and 1 gets the list [A, B].
						foreach(string s in kvp.Value)
						{
							if(s == null)
							{
								break;
							}
							cols.Add(s);
						}
						dIndexInfo[kvp.Key].ColNames = cols;
					}
					lstResult = GenericUtils.GetGenericList<string, IndexInfo>(dIndexInfo.Values);

				}
				finally
				{
					if(!HasTransaction)
					{
						conn.Close();
					}
				}
			}
			else
			{
				// if you get this, you need to write code!
				throw new NotImplementedException();
			}

			// The primary key is added, when requested, as a PKInfo after the other indexes, and
			// the sort then orders the whole list by IndexInfo's own comparison.
			if(includePK)
			{
				PKInfo pkTemp = this.GetPrimaryKeyAsPKInfo(_tableName);
				if(pkTemp != null)
				{
					lstResult.Add(pkTemp);
				}
			}

			lstResult.Sort();
			return lstResult;
		}


		/// <summary>
		/// Returns null rather than an empty PKInfo when the table has no key, so callers can skip
		/// it.
		/// </summary>
		protected PKInfo GetPrimaryKeyAsPKInfo(string _tableName)
		{
			List<string> pkCols = GetPrimaryKey(_tableName);
			if(pkCols != null && pkCols.Count > 0)
			{
				PKInfo pi = new PKInfo();
				pi.ColNames.AddRange(pkCols);
				return pi;
			}
			return null;
		}

		/// <summary>
		/// Get the column names and types of all the exposed columns in the table
		/// </summary>
		/// <param name="tableName"></param>
		public virtual List<ColumnInfo> GetColumnInfos(string tableName)
		{
			// Sorts the metadata by column position, then sets PositionInPK from the order
			// GetPrimaryKey returns, starting at 0: key (B, A) gives B position 0 and A position
			// 1. A key column missing from the metadata makes the dictionary lookup throw
			// KeyNotFoundException.
			List<ColumnInfo> lst = this._GetColumnInfos(tableName);
			lst.Sort(new ColumnInfoPositionOnlyComparer());
			if(lst != null && lst.Count > 0)
			{
				// Since the driver may/may not have return key_column_list_position,
				// we find the column info of the columns that constitute the pk and 
				// assign the positional info manually
				List<string> pkInfo = this.GetPrimaryKey(tableName);
				if(pkInfo != null && pkInfo.Count > 0)
				{
					Dictionary<string, ColumnInfo> dci = new Dictionary<string, ColumnInfo>(lst.Count);
					foreach(ColumnInfo ci in lst)
					{
						dci.Add(ci.ColumnName, ci);
					}
					int posInPK = 0;
					foreach(string colInPk in pkInfo)
					{
						dci[colInPk].PositionInPK = posInPK++;
					}
				}
			}
			return lst;
		}

		// in derived classes:
		// evt. build a DataSet from the OleDbConnection.GetSchema("Columns", colInfoValues)
		// evt. build a IDbConnection.CreateCommand(sSql) and cmd.Parameters.Add()
		protected abstract List<ColumnInfo> _GetColumnInfos(string tableName);

		public virtual List<string> GetTableNames()
		{
			return this.GetTableNames(false);
		}

		/// <summary>
		/// Reads the provider's table list, adding views when asked, and drops names starting with
		/// "MSys" or "sys" and the name "dtproperties". Item 2 of each schema row is the table name
		/// and item 1 its schema, so every branch except MDB returns "schema.name" while MDB
		/// returns bare names.
		/// </summary>
		public virtual List<string> GetTableNames(bool includeViews)
		{
			DBMS dbms = GenericDataUtils.GetDBMS(conn);
			List<string> lstResult = new List<string>();
			try
			{
				if(!this.HasTransaction)
				{
					conn.Open();
				}
				DataTable dt = null;
				if(dbms == DBMS.MDB)
				{
					// The fourth restriction is TABLE_TYPE: "TABLE" keeps only tables, null lets
					// views and every other type through.
					dt = (conn as OleDbConnection).GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[]{null,null,null,
																	(includeViews)? null: "TABLE"});// TABLE_TYPE
				}
				else if(dbms == DBMS.MSDE)
				{
					SqlConnection sc = (SqlConnection)(object)conn;
					dt = sc.GetSchema("Tables");
					if(includeViews)
					{
						dt.Merge(sc.GetSchema("Views"));
					}
				}
				else if(dbms == DBMS.Ingres2)
				{
					// introducing a dependency to IngresDotNet is possible if they bundle their shit as a OleDB provider
					// otherwise we have to use custom code like this
					if(conn is Ingres.Client.IngresConnection)
					{
						dt = (conn as Ingres.Client.IngresConnection).GetSchema("Tables");
						if(includeViews)
						{
							dt.Merge((conn as Ingres.Client.IngresConnection).GetSchema("Views"));
						}
					}
					else
					{
						dt = (conn as brivodex.br.ge06.data.IngresConnectionWrapper2).IngresConnection.GetSchema("Tables");
						if(includeViews)
						{
							dt.Merge((conn as brivodex.br.ge06.data.IngresConnectionWrapper2).IngresConnection.GetSchema("Views"));
						}
					}
				}
				else
				{
					throw new NotImplementedException();
				}
				foreach(DataRow dr in dt.Rows)
				{
					string tableName				= ((string)dr.ItemArray[2]).Trim();
					if(!tableName.StartsWith("MSys") && !tableName.Equals("dtproperties") && !tableName.StartsWith("sys"))
					{
						// the table_catalog is not reliable and cannot be added
						if(dbms != DBMS.MDB)
						{
							tableName  = ((string)dr.ItemArray[1]).Trim() + "." + tableName;
						}
						lstResult.Add(tableName);
					}
				}
			}
			finally
			{
				if(!this.HasTransaction)
				{
					conn.Close();
				}
			}
			return lstResult;
		}
		#endregion

		#region convenience

		/// <summary>
		/// Given SQL queries with a select list of just one varchar or nvarchar column
		/// optionally trim() that column
		/// and fill an internal collection with the results
		/// and return those values
		/// </summary>
		/// <param name="queries">the string queries</param>
		/// <param name="trim">whether or not to trim the result value</param>
		/// <param name="skipNull">whether or not to leave out null values</param>
		public List<string> FillListOfString(List<string> queries, bool trim, bool skipNull)
		{
			// Results of all queries are appended in query order. A null first column adds null
			// unless skipNull is set; otherwise GetString needs a string column, optionally
			// trimmed.
			List<string> queryResult = new List<string>();
			DbCommand cmd = null;
			IDataReader rdr;
			foreach(string query in queries)
			{
				cmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
				if(!this.HasTransaction)
				{
					conn.Open();
				}
				try
				{
					rdr = cmd.ExecuteReader();
					while(rdr.Read())
					{
						if(GenericDataUtils.IsNull(rdr.GetValue(0)))
						{
							if(!skipNull)
							{
								queryResult.Add(null);
							}
						}
						else
						{
							if(trim)
							{
								queryResult.Add(rdr.GetString(0).Trim());
							}
							else
							{
								queryResult.Add(rdr.GetString(0));
							}
						}
					}
					rdr.Close();
				}
				finally
				{
					if(!this.HasTransaction)
					{
						conn.Close();
					}
				}
			}
			return queryResult;
		}

		public List<string> FillListOfString(string query, bool trim, bool skipNull)
		{
			List<string> queries = new List<string>();
			queries.Add(query);
			return this.FillListOfString(queries, trim, skipNull);
		}
	
		public List<int> FillListOfInt(string query)
		{
			List<string> queries = new List<string>();
			queries.Add(query);
			return this.FillListOfInt(queries);
		}

		public List<int> FillListOfInt(string query1, string query2)
		{
			List<string> queries = new List<string>();
			queries.Add(query1);
			queries.Add(query2);
			return FillListOfInt(queries);
		}

		/// <summary>
		/// Reads the first column of each row as Int32 and appends the values of all queries in
		/// order, opening and closing the connection per query when no transaction is active.
		/// </summary>
		public List<int> FillListOfInt(List<string> queries)
		{
			List<int> result = new List<int>();
			DbCommand cmd = null;
			IDataReader rdr;
			foreach(string query in queries)
			{
				cmd = GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
				if(!this.HasTransaction)
				{
					conn.Open();
				}
				try
				{
					rdr = cmd.ExecuteReader();
					while(rdr.Read())
					{
						result.Add(rdr.GetInt32(0));
					}
					rdr.Close();
				}
				finally
				{
					if(!this.HasTransaction)
					{
						conn.Close();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The command is built with the current connection and transaction; CopyTo uses it for the
		/// clone INSERT.
		/// </summary>
		public virtual DbCommand NewCommand(string query)
		{
			return GenericDataUtils.InstantiateCommand<TCmd, TConn, TTrans>(cmdName, conn, trans, query);
		}

		/// <summary>
		/// The connection is opened before the try, so a failed Open is not followed by a Close;
		/// with a transaction, the already open connection is used as is.
		/// </summary>
		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			DataTable result = new DataTable();
			if(trans == null)
			{
				conn.Open();
			}
			try
			{
				result = conn.GetSchema(collectionName, restrictionValues);
			}
			finally
			{
				if(trans == null)
				{
					conn.Close();
				}
			}
			return result;
		}

		#endregion

		#region delim

		public abstract string GetDelimiterOpening();
		public abstract string GetDelimiterClosing();

		/// <summary>
		/// Default for positional parameters: every field gets "?", so parameter order alone links
		/// values to columns; providers with named parameters override this and GetParameterName
		/// together.
		/// </summary>
		public virtual string GetParameterPlaceholder(string fieldName)
		{
			return "?"; // for Jet, and because special chars in field names is out!
		}

		public virtual string GetParameterName(string fieldName)
		{
			return fieldName;
		}

		#endregion
	}
}
