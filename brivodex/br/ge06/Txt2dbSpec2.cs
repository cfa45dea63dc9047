using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Data.Common;
using System.Data.SqlClient;
using Ingres.Client;
using Iesi.Collections.Generic;



namespace brivodex.br.ge06
{
	/// <summary>
	/// Import specification of a table written by Txt2db2.
	/// </summary>
	public class Txt2dbSpec2 : ITxt2dbSpec2, ITxt2dbSpec2Additional
	{
		public const string SPEC_ID_SQL = "SELECT max(SpecID) FROM MSysIMEXSpecs";

		/// <summary>
		/// Fields in primary key. Note that this only defines the primary key in the table which is a OLEDB MSysIMEXSpecs table. 
		/// We still need to actually make the real table with the SQL from CreateTableSQL and then set its primary key from pkFields
		/// fields specified here must appear in cols. Fields can appear more than once. e.g. "field1, field2, field2, field3"
		/// </summary>
		public List<string> pkFields;

		/// <summary>
		/// Indices that are unique values, e.g. a column of ids
		/// </summary>
		public List<List<String>> indicesUnique = new List<List<string>>();

		/// <summary>
		/// Indices that can have duplicate values
		/// </summary>
		public List<List<string>> indicesNonUnique = new List<List<string>>(); 

		public string SpecName;

		public Txt2dbColumn2[] Cols; 

		public Txt2dbSpec2(string _SpecName, Txt2dbColumn2[] _Cols) {
			SpecName = _SpecName;
			Cols = _Cols;
		}		

		/// <summary>
		/// This returns all the SQL commands needed to construct the table along with all its keys
		///  http://msdn.microsoft.com/en-us/library/bb177879.aspx
		/// </summary>
		/// <returns></returns>
		public List<string> GetCreateTableSQL() {
			List<String> l = new List<string>();			

			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE ");
			sb.Append(SpecName);
			sb.Append(" ( ");
			bool first = true;
			foreach (Txt2dbColumn2 c in this.Cols) {
				// Columns are joined with ", " in array order, so the table's column order matches
				// the order in which values are written to the file.
				if (first) first = false; else sb.Append(", ");
				sb.Append(c.GetCreateTableSQL());
			}
			sb.Append(" ) ");

			l.Add(sb.ToString());

			//  OLEDB has some problems that its tables do not have primary keys (it will treat the first field as primary key).
			//  We have to do this additionally by ourselves.
			//  The downside is if any data consistency error occurs, we may need to manually remove duplicated rows before continuing.
			// http://www.sqlservercentral.com/Forums/Topic1105967-149-1.aspx   
			//  That means: please specify pkField ahead!
			if (pkFields != null && pkFields.Count > 0) {
				sb = new StringBuilder();
				sb.Append("ALTER TABLE ");
				sb.Append(SpecName);
				sb.Append(" ADD CONSTRAINT PrimaryKey PRIMARY KEY(");
				first = true;
				foreach (string c in pkFields) {
					if (first) first = false; else sb.Append(",");					
					sb.Append('[');   // delimit field name in case fields are reserved words
					sb.Append(c);
					sb.Append(']');
				}
				sb.Append(")");

				l.Add(sb.ToString());
			}

			// Assign index after assigning primary key  so we should not define a unique index on a field that is a primary key
			int ix = 0;  // they have to be unique index name
			foreach (List<String> fields in indicesUnique) {
				l.Add(BuildIndexCommand(SpecName, fields, true, ix++)); 
			}

			foreach (List<String> fields in indicesNonUnique) {
				l.Add(BuildIndexCommand(SpecName, fields, false, ix++));
			}

			return l;
		}

		/// <summary>
		/// Index name is the table name plus "_x" and the ordinal, so the ordinal must differ per
		/// index within one table.
		/// </summary>
		private static string BuildIndexCommand(string SpecName, List<String> fields, bool isUnique, int ordinal) {
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE ");
			if (isUnique)
				sb.Append("UNIQUE");
			sb.Append(" INDEX ");
			sb.Append(SpecName);
			sb.Append("_x");
			sb.Append(ordinal);
			sb.Append(" ON ");
			sb.Append(SpecName);
			sb.Append(" (");
			bool first = true;
			foreach (String field in fields) {
				// A null entry ends the field list; entries after it are ignored, and a list
				// starting with null yields "()".
				if (field == null) break; // break when see a terminating Null
				if (first) first = false; else sb.Append(", "); // the default IMEXDB dll expects ", "
				sb.Append('[');   // delimit field name in case fields are reserved words
				sb.Append(field);
				sb.Append(']');
			}
			sb.Append(")");

			return sb.ToString();
		}

		public string GetSpecCSV(int ordinal) {
			return Txt2dbSpec2Util.GetSpecCSV(ordinal, SpecName, this.FileExtension);
		}

		public string FileExtension {
			get {
				return ".txt";
			}
		}


		public string TableName {
			get {
				return SpecName;
			}
		}

		/// <summary>
		/// True as soon as any column is a Txt2dbLongStringColumn2; false for an empty column
		/// array.
		/// </summary>
		public bool HasLongStringField {
			get {
				foreach (Txt2dbColumn2 c in Cols) {
					if (c is Txt2dbLongStringColumn2)
						return true;
				}
				return false;
			}
		}
	}

	public static class Txt2dbSpec2Util {
		/// <summary>
		/// Create the import specification table. It must have this schema. We cannot use MSSQLServer-specific format, since this OLEDB driver is shared with data
		/// uploading in VisualBasic, and it only supports the original Access SQL syntax.
		/// In addition, we have to set the primary key (since we always know it) because otherwise the uploader will think the first field in the entire
		/// figure out the table has a primary key, and will complain of duplicate values.
		/// </summary>
		public const string SYSTEM_TABLE_SQL_CREATE = "CREATE TABLE " + "MSysIMEXSpecs"
			+ " ("
			+ "DateDelim text(2), "
			+ "DateFourDigitYear bit, "
			+ "DateLeadingZeros bit, "
			+ "DateOrder smallint, "
			+ "DecimalPoint text(2), "
			+ "FieldSeparator text(2), "
			+ "FileType smallint, "
			+ "SpecID counter, "
			+ "SpecName text(64), "
			+ "SpecType byte, "
			+ "StartRow int, "
			+ "TextDelim text(2), "
			+ "TimeDelim text(2), "
			+ "CONSTRAINT PrimaryKey PRIMARY KEY (SpecName)"
			+ " )";

		/// <summary>
		/// The ordinal is not used; every spec line has the same layout and differs only by decimal
		/// separator and file name.
		/// </summary>
		public static string GetSpecCSV(int ordinal, string SpecName, string FileExtension)
		{
			// The following format is that used by Access import utility.

			//. -1-10         , 1252      Specification Name                                                              Sample
			//********************************************************************
			//Character set (1252 = ANSI Latin-1)
			//Field separator = {comma, semicolon, tab, space, specify}
			//Text delimiter - NULL = |  ""  or {single quote, doublequote}
			//File type = {Delim}
			//    DateDelim =  "-"   |  "/" or {dash,  forwardslash}
			//    DateOrder =  -1    |   -0 = {YMD,  MDY,  DMY)
			//    4digityear = True  | False
			//    DateLeadingZeros = True  |  False
			//    TimeDelim = ":" | ":"
			//**---- End of Schema definition
			//    <FIELD DECLARATION>
			//      FieldName  DateType  Width
			// Character-set
			// the decimal separator is taken from the current culture so we cannot hard code "."
			return string.Format(". -1-10         {0}   1252      {1,-64}20                     : ",
				System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator,
				SpecName + FileExtension
				);
		}
	}

	public class Txt2dbSpec2Additional : ITxt2dbSpec2Additional
	{
		public string SpecName;
		public Txt2dbColumn2[] Cols;

		protected string _FileExtension;
		public string FileExtension {
			get { return _FileExtension; }
		}

		public string TableName {
			get { return SpecName; }
		}

		public Txt2dbSpec2Additional(string _SpecName, Txt2dbColumn2[] _Cols, string __FileExtension) {
			SpecName = _SpecName;
			Cols = _Cols;
			_FileExtension = __FileExtension;
		}

		public string GetSpecCSV(int ordinal) {
			return Txt2dbSpec2Util.GetSpecCSV(ordinal, SpecName, FileExtension);
		}
	}

	// Actually this class is the same as its ancestor.
	// But we create it since the two classes are almost never used at the same time
	public class Txt2upload : Txt2db2
	{
		/// <summary>
		/// Passes true as the last base argument and also sets forUpload, so every column is
		/// written in upload format.
		/// </summary>
		public Txt2upload(String _dir, Txt2dbSpec2 _spec, bool _append) : base(_dir, _spec, false, _append, true) {
			forUpload = true;
		}
	}
}
