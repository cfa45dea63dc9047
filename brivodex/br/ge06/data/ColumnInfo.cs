/*
 * Describes one database column and translates its provider-specific type into the common MyDbType
 * set. The constructor fixes which provider the column came from, and DataType reads only the
 * matching type field: the SQL type name for MSDE, the OleDbType for MDB, or a CLR Type for
 * Ingres2. MyDbTypeStr turns a MyDbType into a type name, and GetDataTypeSql maps a CLR type to an
 * SQL Server type name. The comparers in this namespace compare DataType, so a column with an
 * unmapped type makes those comparisons throw.
 */
using System;
using System.Data.OleDb;

namespace brivodex.br.ge06.data
{
	public class ColumnInfo : ICloneable
	{
        protected DBMS dbms;

		public bool Nullable;
		public string TableName;
		/// <summary>
		/// Position and PositionInPK stay -1 until assigned, and ColumnInfoPositionOnlyComparer
		/// orders columns by Position.
		/// </summary>
		public int Position = -1;
        // same as Position but in the Primary Key
        public int PositionInPK = -1;
        public string ColumnName;
		public string DataTypeSql;
		public OleDbType DataTypeOleDb;
		public Type DataTypeIngres;
		public long CharacterMaximumLength;
        protected int _hashCode;
        protected bool _hasHashCode;
		
        /// <summary>
        /// The second line adds aliases that share the numbers of the upper-case names, e.g. String
        /// equals VARCHAR (2) and Bool equals BOOL (10), so either spelling gives the same value in
        /// switches and comparisons.
        /// </summary>
        public enum MyDbType {DOUBLE=1,VARCHAR,INT64,INT32,INT16,INT8,SINGLE,DATE,BLOB,BOOL,LONGVARCHAR,
            Double=DOUBLE,String=VARCHAR,varChar=VARCHAR,Int64=INT64,Int32=INT32,Int16=INT16,Byte=INT8,Single=SINGLE,Date=DATE,Blob=BLOB,Bool=BOOL,LongString=LONGVARCHAR};
        /// <summary>
        /// Because aliases share values, MyDbTypeStr(MyDbType.String) also yields "VARCHAR". BOOL
        /// is spelled "BIT" and LONGVARCHAR "LONG VARCHAR", and a value outside the enumeration
        /// throws.
        /// </summary>
        public static string MyDbTypeStr(MyDbType d) {
            switch (d) {
                case MyDbType.VARCHAR: return "VARCHAR";
                case MyDbType.SINGLE: return "SINGLE";
                case MyDbType.INT8: return "INT8";
                case MyDbType.INT64: return "INT64";
                case MyDbType.INT32: return "INT32";
                case MyDbType.INT16: return "INT16";
                case MyDbType.DOUBLE: return "DOUBLE";
                case MyDbType.DATE: return "DATE";
                case MyDbType.BLOB: return "BLOB";
                case MyDbType.BOOL: return "BIT";
                case MyDbType.LONGVARCHAR: return "LONG VARCHAR";
            default: throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Each provider branch throws ApplicationException for a type it cannot map, and a DBMS
        /// value other than the three handled throws NotImplementedException, so there is no
        /// fallback type.
        /// </summary>
        public MyDbType DataType {
            get {
                if (dbms == DBMS.MSDE) {
                    // Names must match exactly, case included. Fixed-length char and ntext are
                    // folded into VARCHAR along with the variable-length types.
                    if (DataTypeSql.Equals("nvarchar") || DataTypeSql.Equals("char") || DataTypeSql.Equals("ntext") || DataTypeSql.Equals("varchar"))
                        return MyDbType.VARCHAR;
                    if (DataTypeSql.Equals("int")) return MyDbType.INT32;
                    if (DataTypeSql.Equals("smallint")) return MyDbType.INT16;
                    if (DataTypeSql.Equals("float")) return MyDbType.DOUBLE;
                    if (DataTypeSql.Equals("real")) return MyDbType.SINGLE;
                    if (DataTypeSql.Equals("datetime") || DataTypeSql.Equals("smalldatetime")) return MyDbType.DATE;
                    if (DataTypeSql.Equals("image")) return MyDbType.BLOB;
                    if (DataTypeSql.Equals("bit")) return MyDbType.BOOL;
                    throw new ApplicationException("Unknown Mapping From SqlDbType: " + DataTypeSql);
                }
                else if (dbms == DBMS.MDB) {
                    // Every character and wide-character OleDbType becomes VARCHAR except the long
                    // variants, which become LONGVARCHAR.
                    switch (this.DataTypeOleDb) {
                        case OleDbType.Date: return MyDbType.DATE;
                        case OleDbType.Double: return MyDbType.DOUBLE;
                        case OleDbType.Integer: return MyDbType.INT32;
                        case OleDbType.Single: return MyDbType.SINGLE;
                        case OleDbType.SmallInt: return MyDbType.INT16;
                        case OleDbType.TinyInt: return MyDbType.INT8;
                        case OleDbType.BSTR:
                        case OleDbType.Char:
                        case OleDbType.WChar:
                        case OleDbType.VarChar:
                        case OleDbType.VarWChar:
                            return MyDbType.VARCHAR;
                        case OleDbType.BigInt: return MyDbType.INT64;
                        case OleDbType.Boolean: return MyDbType.BOOL;
                        case OleDbType.Binary: return MyDbType.BLOB;
                        case OleDbType.LongVarChar:
                        case OleDbType.LongVarWChar:
                            return MyDbType.LONGVARCHAR;
                        default: throw new ApplicationException("Unknown Mapping From OleDbType: " + this.DataTypeOleDb);
                    }
                }
                else if (dbms == DBMS.Ingres2)
                {
                    // DataTypeIngres holds a CLR type, and only the LongString wrapper class in
                    // this namespace yields LONGVARCHAR. Types such as long, byte[] or bool fall
                    // through to the exception.
                    if (DataTypeIngres == typeof(string))
                        return MyDbType.VARCHAR;
                    else if (DataTypeIngres == typeof(int))
                        return MyDbType.INT32;
                    else if (DataTypeIngres == typeof(short))
                        return MyDbType.INT16;
                    else if (DataTypeIngres == typeof(double))
                        return MyDbType.DOUBLE;
                    else if (DataTypeIngres == typeof(float))
                        return MyDbType.SINGLE;
                    else if (DataTypeIngres == typeof(DateTime))
                        return MyDbType.DATE;
                    else if (DataTypeIngres == typeof(LongString))
                        return MyDbType.LONGVARCHAR;
                    else
                        throw new ApplicationException("Unknown Mapping From IngresDbType: " + this.DataTypeIngres);
                }
                else
                    throw new NotImplementedException("");
            }
        }
		
		public ColumnInfo(DBMS _dbms)
		{
            dbms = _dbms;
		}

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the provider and every field are copied, and
        /// strings and the Type reference stay shared with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Runs the opposite way to the MSDE branch of DataType for the types it lists. For
        /// example, typeof(double) gives "float", which DataType maps back to DOUBLE, and
        /// typeof(byte[]) gives "image", which maps back to BLOB. Any other type, long or bool
        /// included, throws.
        /// </summary>
        public static string GetDataTypeSql(Type type)
        {
            if (type == typeof(string))
                return "varchar";
            else if (type == typeof(int))
                return "int";
            else if (type == typeof(short))
                return "smallint";
            else if (type == typeof(double))
                return "float";
            else if (type == typeof(float))
                return "real";
            else if (type == typeof(DateTime))
                return "datetime";
            else if (type == typeof(byte[]))
                return "image";
            else
                throw new ApplicationException("Unknown Mapping From Type to SqlDbType: " + type);
        }
    }
}
