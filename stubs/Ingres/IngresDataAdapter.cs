// Stand-in for the Ingres .NET data provider (namespace Ingres.Client): IngresDataAdapter and
// IngresCommandBuilder over the SQLite stand-in (see IngresConnection.cs). The builder writes
// UPDATE/INSERT/DELETE with positional "?" parameters, as Ingres takes them.
using System;
using System.Data;
using System.Data.Common;

namespace Ingres.Client
{
	/// <summary>
	/// Fills DataSets from IngresCommands and writes their changes back.
	/// </summary>
	public sealed class IngresDataAdapter : DbDataAdapter
	{
		/// <summary>Raised before a row's command runs in Update (the command builder listens).</summary>
		public event EventHandler<RowUpdatingEventArgs> RowUpdating;

		public IngresDataAdapter()
		{
		}

		public IngresDataAdapter(IngresCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public IngresDataAdapter(string selectCommandText, IngresConnection connection)
		{
			SelectCommand = new IngresCommand(selectCommandText, connection);
		}

		public new IngresCommand SelectCommand
		{
			get { return (IngresCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
			if (handler != null)
				handler(this, value);
			base.OnRowUpdating(value);
		}
	}

	/// <summary>
	/// Builds the INSERT, UPDATE and DELETE commands of an IngresDataAdapter from its select.
	/// </summary>
	public sealed class IngresCommandBuilder : DbCommandBuilder
	{
		public IngresCommandBuilder()
		{
		}

		public IngresCommandBuilder(IngresDataAdapter adapter)
		{
			DataAdapter = adapter;
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
			Type t = row[SchemaTableColumn.DataType] as Type;
			if (t != null)
				parameter.DbType = IngresSql.DbTypeOf(t);
		}

		protected override string GetParameterName(int parameterOrdinal)
		{
			return "p" + parameterOrdinal.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		protected override string GetParameterName(string parameterName)
		{
			return parameterName;
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			return "?";
		}

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			IngresDataAdapter a = (IngresDataAdapter)adapter;
			if (a == base.DataAdapter)
				a.RowUpdating -= OnRowUpdating;
			else
				a.RowUpdating += OnRowUpdating;
		}

		private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
