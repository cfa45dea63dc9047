using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace brivodex.br.ge06.data
{
	public abstract partial class CommandBuilder<TCmd, TConn, TParam, TAdapter, TTrans> : DbCommandBuilder
		where TCmd : DbCommand, new()
		where TConn : DbConnection
		where TParam : DbParameter, new()
		where TAdapter : DbDataAdapter, new()
		where TTrans : DbTransaction
	{
		protected DataTable dataTable;
		protected TConn conn = null;

		protected virtual string Top
		{
			get { return " TOP "; }
		}

		protected TCmd cmdDelete = null;
		protected TCmd cmdInsert = null;
		protected TCmd cmdUpdate = null;
		protected string selectQuery;

		protected List<DbDataAdapter> rowUpdatingHandlers = new  List<DbDataAdapter>();

		public CommandBuilder(){}

		public CommandBuilder(TAdapter _adapter, string tableName, TConn _connection, string _selectQuery, TTrans trans, string cmdName, string adapterName)
		{
			this.DataAdapter = _adapter;
			conn = _connection;
			selectQuery = _selectQuery;
			Init(tableName, trans, cmdName, adapterName);
		}

		protected virtual void Init(string tableName, TTrans trans, string cmdName, string adapterName)
		{
			try
			{
				//Create a dataset that is not bound to the connection
				DataSet emptyDataSet = new DataSet();

				//Fill the dataset using the adapter with a limit of 1 rows,
				//so data is limited
				string getTableSchemaCmd = "SELECT " + Top + " 1 * FROM " + tableName;

				TAdapter dataAdapter = GenericDataUtils.InstantiateAdapter<TConn,TTrans,TAdapter,TCmd>(getTableSchemaCmd,conn,trans,adapterName,cmdName);

				// Without a transaction, the builder opens and closes the connection itself. With
				// a transaction, the connection must already be open.
				if (trans == null) conn.Open();
				dataAdapter.Fill(emptyDataSet);

				//Obtain the DataTable containing the schema
				dataTable = emptyDataSet.Tables[tableName];
			}
			finally
			{
				if (trans == null) conn.Close();
			}

			//Tell the data adapter to use this class to
			//build its required commands
			this.DataAdapter.DeleteCommand = this.DeleteCommand;				
			this.DataAdapter.InsertCommand = this.InsertCommand;
			this.DataAdapter.UpdateCommand = this.UpdateCommand;
		}

		public new TCmd GetDeleteCommand()
		{
			return DeleteCommand;
		}
		/// <summary>
		/// The DbCommand used to delete rows for this custom builder class. Can use after the DataAdapter has
		/// been constructed eg to set a command timeout
		/// </summary>
		public new TCmd DeleteCommand
		{
			get
			{
				if (cmdDelete == null)
				{
					TCmd deleteCommand = GetTextCommand("");

					StringBuilder pkWhere = new StringBuilder();

					// The WHERE clause matches every primary-key column, for example "a = @a AND b
					// = @b". If there are no key columns, the statement ends in an empty WHERE.
					foreach (DataColumn pkCol in dataTable.PrimaryKey)
					{
						if (pkWhere.Length > 0)
							pkWhere.Append(" AND ");
						pkWhere.Append(pkCol.ColumnName).Append(" = @").Append(pkCol.ColumnName);
						deleteCommand.Parameters.Add(this.CreateParam(pkCol));
					}

					string deleteText = "DELETE FROM " + this.TableName + " WHERE " + pkWhere.ToString();
					deleteCommand.CommandText = deleteText;
					cmdDelete = deleteCommand;
				}

				return cmdDelete;
			}
		}

		public new TCmd GetInsertCommand()
		{
			return InsertCommand;
		}
		/// <summary>
		/// The DbCommand used to insert rows for this custom builder class. Can use after the DataAdapter has
		/// been constructed eg to set a command timeout
		/// </summary>
		public new TCmd InsertCommand
		{
			get
			{
				if (cmdInsert == null)
				{
					TCmd insertCommand = GetTextCommand("");

					StringBuilder cols = new StringBuilder();
					StringBuilder vals = new StringBuilder();

					ArrayList autoIncPKCols = AutoincrementKeyColumns;
					
					foreach (DataColumn dc in dataTable.Columns)
					{
						//Don't insert into the auto-increment key columns
						if (!autoIncPKCols.Contains(dc))
						{
							if (cols.Length > 0)
							{
								cols.Append(", ");
								vals.Append(", ");
							}
							cols.Append(dc.ColumnName);
							vals.Append("@").Append(dc.ColumnName);
							insertCommand.Parameters.Add(this.CreateParam(dc));
						}
					}

					string insertText = "INSERT INTO " + this.TableName + "(" + cols.ToString() + ") VALUES (" + vals.ToString() + "); ";

					//There can be only one auto_increment column - return it's value 
					if (autoIncPKCols.Count > 0)
					{
						insertText += "SELECT SCOPE_IDENTITY() AS ";
						insertText += ((DataColumn)autoIncPKCols[0]).ColumnName;
					}
					insertCommand.CommandText = insertText;

					cmdInsert = insertCommand;
				}

				return cmdInsert;
			}
		}

		public new TCmd GetUpdateCommand()
		{
			return UpdateCommand;
		}
		/// <summary>
		/// The DbCommand used to update rows for this custom builder class. Can use after the DataAdapter has
		/// been constructed eg to set a command timeout
		/// </summary>
		public new TCmd UpdateCommand
		{
			get
			{
				if (cmdUpdate == null)
				{
					TCmd updateCommand = GetTextCommand("");

					StringBuilder setString = new StringBuilder();
					StringBuilder whereString = new StringBuilder();

					BuildUpdateCommand(setString, whereString, updateCommand);

					string updateString = "UPDATE " + TableName + " SET " + setString.ToString() + " WHERE " + whereString.ToString();

					updateCommand.CommandText = updateString;

					cmdUpdate = updateCommand;
				}

				return cmdUpdate;
			}
		}

		/// <summary>
		/// Return a list with the auto-increment columns from the primary key columns for the table
		/// </summary>
		private ArrayList AutoincrementKeyColumns
		{
			get
			{
				ArrayList retCols = new ArrayList();
				
				foreach (DataColumn pkCol in dataTable.PrimaryKey)
				{
					if (pkCol.AutoIncrement)
					{
						retCols.Add(pkCol);
					}
				}

				return retCols;
			}
		}

		/// <summary>
		/// Create a DbParameter based on the input column
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		protected TParam CreateParam(DataColumn column)
		{
			TParam param = new TParam();
			string paramName = column.ColumnName;
			// The parameter name is the column name with @ in front, and it is bound to the
			// same-named source column.
			param.ParameterName = "@" + paramName;
			param.SourceColumn = paramName;
			return param;
		}

		protected virtual TCmd GetTextCommand(string text)
		{
			TCmd cmd = new TCmd();
			cmd.CommandType = System.Data.CommandType.Text;
			cmd.CommandText = text;
			cmd.Connection = conn;
			return cmd;
		}

		protected string TableName
		{
			// The table name is wrapped in square brackets.
			get { return "[" + dataTable.TableName + "]"; }
		}

		protected string ColumnsString
		{
			get
			{
				StringBuilder cols = new StringBuilder();
				//Process each column
				foreach (DataColumn dc in dataTable.Columns)
				{
					//Append the comma only if it's not the first column name being added
					if (cols.Length > 0)
						cols.Append(", ");
					cols.Append(dc.ColumnName);
				}

				return cols.ToString();
			}
		}

		
		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
			// These DbCommandBuilder hooks throw when called. The commands above are built
			// directly instead.
			throw new Exception("The method or operation is not implemented.");
		}

		protected override string GetParameterName(int parameterOrdinal)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected override string GetParameterName(string name)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			throw new Exception("The method or operation is not implemented.");
		}

	
	}
}
