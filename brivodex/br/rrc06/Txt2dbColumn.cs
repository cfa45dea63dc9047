/*
 * Describes one fixed-width text column by its type, name, 1-based start and width. It turns that
 * into a row for the MSysIMEXColumns import-spec table and into a column definition that
 * Txt2dbSpec joins into CREATE TABLE.
 */
using System;
namespace brivodex.br.rrc06
{
	public class Txt2dbColumn
	{	
		public const string SYSTEM_TABLE_SQL = "CREATE TABLE MSysIMEXColumns (Attributes int, DataType smallint, FieldName text(64), IndexType byte, SkipColumn bit, SpecID int, Start smallint, Width smallint, CONSTRAINT PrimaryKey PRIMARY KEY (SpecID, FieldName))";
		public Txt2db.DataTypes DataType = Txt2db.DataTypes.Text;
		public Txt2db.IndexTypes IndexType;
		public string FieldName;
		/// <summary>
		/// Character position counted from 1, written unchanged as Start in the spec row.
		/// </summary>
		public int Start1Based = 1;
		public int Width = 1;
		public Txt2dbColumn(Txt2db.DataTypes _DataType, string _FieldName, Txt2db.IndexTypes _IndexType, int _Start1Based, int _Width)
		{
			this.DataType = _DataType;
			this.FieldName = _FieldName;
			this.IndexType = _IndexType;
			this.Start1Based = _Start1Based;
			this.Width = _Width;
		}
		public string GetSpecSQL(int SpecID)
		{
			string result;
			// Attributes, IndexType and SkipColumn are written as 0 whatever the column's
			// settings. The DataType enum is written as its integer value.
			result = string.Format("INSERT INTO MSysIMEXColumns  (Attributes, DataType, FieldName, IndexType, SkipColumn, SpecID, Start, Width)  Values (0, {0}, '{1}', {2}, 0, {3}, {4}, {5})", new object[]
									{
										(int) this.DataType, 
										this.FieldName, 
										0, 
										SpecID, 
										this.Start1Based, 
										this.Width
									});
			return result;
		}
		/// <summary>
		/// Example: FieldName "Code", Text, Width 10 and NoDuplicates produce "Code  text(10)  NOT
		/// NULL ". A data type not listed in the switch gets no SQL type.
		/// </summary>
		public string GetCreateTableSQL()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(this.FieldName);
			sb.Append(" ");
			switch (this.DataType)
			{
				case Txt2db.DataTypes.Double:
					sb.Append(" double ");
					break;
				case Txt2db.DataTypes.Integer4:
					sb.Append(" int ");
					break;
				case Txt2db.DataTypes.Byte:
					sb.Append(" tinyint ");
					break;
				case Txt2db.DataTypes.Integer2:
					sb.Append(" smallint ");
					break;
				case Txt2db.DataTypes.Text:
					sb.Append(" text(");
					sb.Append(Width);
					sb.Append(") ");
					break;
			}
			// Only the NOT NULL is added here. The index or primary key itself comes from
			// Txt2dbSpec.GetCreateTableSQL.
			switch (this.IndexType)
			{
				case Txt2db.IndexTypes.DuplicatesOK:
				case Txt2db.IndexTypes.NoDuplicates:
					sb.Append(" NOT NULL ");
					break;
			}
			
			return sb.ToString();
		}
	}
}
