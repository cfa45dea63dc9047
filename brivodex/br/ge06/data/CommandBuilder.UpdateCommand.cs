using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace brivodex.br.ge06.data
{
	public abstract partial class CommandBuilder<TCmd, TConn, TParam, TAdapter, TTrans>
	{
		/// <summary>
		/// Fills the SET list ("col = @col" for every column outside the primary key) and the WHERE
		/// clause on the primary-key columns ("pk = @pk AND ..."), adding one parameter per column
		/// to the update command, the same way DeleteCommand and InsertCommand build theirs.
		/// </summary>
		protected void BuildUpdateCommand(StringBuilder setString, StringBuilder whereString, TCmd updateCommand)
		{
			foreach (DataColumn dc in dataTable.Columns)
			{
				if (Array.IndexOf(dataTable.PrimaryKey, dc) < 0)
				{
					if (setString.Length > 0)
						setString.Append(", ");
					setString.Append(dc.ColumnName).Append(" = @").Append(dc.ColumnName);
					updateCommand.Parameters.Add(this.CreateParam(dc));
				}
			}

			foreach (DataColumn pkCol in dataTable.PrimaryKey)
			{
				if (whereString.Length > 0)
					whereString.Append(" AND ");
				whereString.Append(pkCol.ColumnName).Append(" = @").Append(pkCol.ColumnName);
				updateCommand.Parameters.Add(this.CreateParam(pkCol));
			}
		}
	}
}
