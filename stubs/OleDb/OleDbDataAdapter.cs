// Stand-in for System.Data.OleDb with the Jet engine (see OleDbConnection.cs): OleDbDataAdapter
// (Fill/Update through the framework's DbDataAdapter) and OleDbCommandBuilder (INSERT/UPDATE/
// DELETE made by the framework's DbCommandBuilder from the select's key columns, "?" parameters,
// [bracketed] names).
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
	public delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);

	public sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
	{
		public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
			: base(dataRow, command, statementType, tableMapping)
		{
		}
	}

	/// <summary>
	/// Fills DataSets from an .mdb and writes their changes back.
	/// </summary>
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		public event OleDbRowUpdatingEventHandler RowUpdating;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand
		{
			get { return (OleDbCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			OleDbRowUpdatingEventHandler handler = RowUpdating;
			if (handler != null)
				handler(this, (OleDbRowUpdatingEventArgs)value);
		}
	}

	/// <summary>
	/// Makes an adapter's INSERT, UPDATE and DELETE commands from its SELECT.
	/// </summary>
	public sealed class OleDbCommandBuilder : DbCommandBuilder
	{
		public OleDbCommandBuilder()
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			// Rows are found by their key: Jet gives back a Single or a date exactly as it holds
			// it, the SQLite file may hold it otherwise (a double, a date without time) so that
			// comparing every original value would miss the row.
			ConflictOption = ConflictOption.OverwriteChanges;
		}

		public OleDbCommandBuilder(OleDbDataAdapter adapter)
			: this()
		{
			DataAdapter = adapter;
		}

		public new OleDbDataAdapter DataAdapter
		{
			get { return (OleDbDataAdapter)base.DataAdapter; }
			set { base.DataAdapter = value; }
		}

		public new OleDbCommand GetInsertCommand()
		{
			return (OleDbCommand)base.GetInsertCommand();
		}

		public new OleDbCommand GetUpdateCommand()
		{
			return (OleDbCommand)base.GetUpdateCommand();
		}

		public new OleDbCommand GetDeleteCommand()
		{
			return (OleDbCommand)base.GetDeleteCommand();
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
			object providerType = row[SchemaTableColumn.ProviderType];
			if (providerType is int)
				((OleDbParameter)parameter).OleDbType = (OleDbType)(int)providerType;
		}

		protected override string GetParameterName(int parameterOrdinal)
		{
			return "p" + parameterOrdinal;
		}

		protected override string GetParameterName(string parameterName)
		{
			return "@" + parameterName;
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			return "?";
		}

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			// called with the adapter being let go while it is still DataAdapter, and with the new one before it is
			OleDbDataAdapter a = (OleDbDataAdapter)adapter;
			if (a == base.DataAdapter)
				a.RowUpdating -= Handler;
			else
				a.RowUpdating += Handler;
		}

		private void Handler(object sender, OleDbRowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
