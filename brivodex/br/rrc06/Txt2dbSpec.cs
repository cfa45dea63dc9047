/*
 * Groups the columns of one import spec under a name that also serves as the table name. It builds
 * the statements that create and index that table, a SELECT of its columns in order, and the
 * MSysIMEXSpecs row for the spec.
 */
using System;
using System.Collections;
namespace brivodex.br.rrc06
{
	public class Txt2dbSpec
	{	
		public const string SYSTEM_TABLE_SQL = "CREATE TABLE MSysIMEXSpecs (DateDelim text(2), DateFourDigitYear bit, DateLeadingZeros bit, DateOrder smallint, DecimalPoint text(2), FieldSeparator text(2), FileType smallint, SpecID counter, SpecName text(64), SpecType byte, StartRow int, TextDelim text(2), TimeDelim text(2), CONSTRAINT PrimaryKey PRIMARY KEY (SpecName) )";
		/// <summary>
		/// After the spec row is inserted, SpecID comes from the counter column, and this query
		/// returns the highest value, which is available to pass to Txt2dbColumn.GetSpecSQL for the
		/// column rows.
		/// </summary>
		public const string SPEC_ID_SQL = "SELECT max(SpecID) FROM MSysIMEXSpecs";
		public string SpecName;
		public Txt2dbColumn[] Cols;
		
		public Txt2dbSpec(string _SpecName, Txt2dbColumn[] _Cols)
		{
			SpecName = _SpecName;
			Cols = _Cols;
		}
		/// <summary>
		/// The first element is always the CREATE TABLE statement. It is followed by one statement
		/// for each NoDuplicates or DuplicatesOK column, in column order.
		/// </summary>
		public string[] GetCreateTableSQL()
		{
			ArrayList lines = new ArrayList();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("CREATE TABLE ");
			sb.Append(this.SpecName);
			sb.Append(" ( ");
			bool first = true;
			foreach(Txt2dbColumn col in this.Cols)
			{
				if(first)
					first=false;
				else
					sb.Append(", ");
				sb.Append(col.GetCreateTableSQL());
			}
			sb.Append(" ) ");
			lines.Add(sb.ToString());
			foreach(Txt2dbColumn col in this.Cols)
			{
				if(col.IndexType == Txt2db.IndexTypes.NoDuplicates)
				{
					 sb = new System.Text.StringBuilder();
					sb.Append("ALTER TABLE ");
					sb.Append(this.SpecName);
					sb.Append(" ADD CONSTRAINT PrimaryKey PRIMARY KEY(");
					sb.Append(col.FieldName);
					sb.Append(")");
					lines.Add(sb.ToString());
				}
				else if(col.IndexType == Txt2db.IndexTypes.DuplicatesOK)
				{
					sb = new System.Text.StringBuilder();
					sb.Append("CREATE INDEX ");
					sb.Append(this.SpecName);
					sb.Append("_x");
					// The suffix is the number of statements built so far, which keeps index names
					// distinct. Example: spec "T" with a NoDuplicates first column and a
					// DuplicatesOK third column gets index "T_x2".
					sb.Append(lines.Count);
					sb.Append(" ON ");
					sb.Append(this.SpecName);
					sb.Append(" (");
					sb.Append(col.FieldName);
					sb.Append(")");
					lines.Add(sb.ToString());
				}
			}
			string[] result = new string[lines.Count];
			lines.CopyTo(result);
			return result;
		}
		/// <summary>
		/// Lists the column names in Cols order, so the result columns line up with the spec's
		/// column order.
		/// </summary>
		public string GetUpdateTableSQL()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(" SELECT ");
			bool first = true;
			foreach(Txt2dbColumn col in this.Cols)
			{
				if(first)
					first=false;
				else
					sb.Append(", ");
				sb.Append(col.FieldName);
				sb.Append(" ");
			}
			sb.Append(" FROM ");
			sb.Append(this.SpecName);
			return sb.ToString();
		}
		public string GetSpecSQL()
		{
			// Only the name varies. The decimal point '.', FileType 1252, SpecType 2 and StartRow
			// 0 are fixed, and SpecID is left for the counter column to assign.
			return string.Format("INSERT INTO MSysIMEXSpecs  (DecimalPoint, FileType, SpecName, SpecType, StartRow)  Values ('.', 1252, '{0}', 2, 0)", this.SpecName);
		}
	}
}
