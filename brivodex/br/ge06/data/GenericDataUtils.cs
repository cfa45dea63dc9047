/*
 * Generic, reflection-driven helpers over the ADO.NET providers for SQL Server, OLE DB and Ingres.
 * InstantiateAdapter calls InstantiateCommand and wraps the resulting command in an adapter.
 * FillWithAdapter and UpdateWithAdapter then drive that adapter, and InstantiateCommandBuilder
 * attaches a builder to it. Each helper that takes a connection first swaps an
 * IngresConnectionWrapper2 for its inner IngresConnection. The remaining members check values,
 * copy DataTable rows in batches, build connection strings and compare DateTimes, and none of them
 * keeps state.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using brivodex.br.ge06.data;
using Ingres.Client;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.data {

	public class GenericDataUtils {
		
		/// <summary>
		/// Builds the command via InstantiateCommand, then has reflection run the TAdapter
		/// constructor that takes that one command. The new TAdapter() exists only to get the
		/// runtime type, and if no matching constructor exists, reflection throws
		/// MissingMethodException.
		/// </summary>
		public static TAdapter InstantiateAdapter<TConn, TTrans, TAdapter, TCmd> (string mySelectQuery, TConn _Connection, TTrans trans, string adapterName, string cmdName) where TConn : System.Data.Common.DbConnection where TTrans : System.Data.Common.DbTransaction where TAdapter : System.Data.IDataAdapter, new() where TCmd : System.Data.Common.DbCommand, new() {

			System.Data.Common.DbConnection conn2 = _Connection;
			if (_Connection is IngresConnectionWrapper2) {
				conn2 = ((IngresConnectionWrapper2) (object) _Connection).IngresConnection;
			}


			TCmd mySelectCommand = InstantiateCommand < TCmd, TConn, TTrans > (cmdName, conn2, trans, mySelectQuery);

			TAdapter myDataAdapterForFill = default(TAdapter); 
			TAdapter adapter = new TAdapter ();

			Type ty2 = adapter.GetType();
			object adapter2 = ty2.InvokeMember(adapterName, System.Reflection.BindingFlags.CreateInstance, null, null, new object [] { mySelectCommand });

			myDataAdapterForFill = (TAdapter) adapter2;

			return myDataAdapterForFill;
		}


		/// <summary>
		/// Late-bound call to Fill(DataSet, string) on the runtime type, an overload that
		/// IDataAdapter itself lacks; rows go into the table named tableName.
		/// </summary>
		public static void FillWithAdapter < TAdapter > (TAdapter myDataAdapterForFill, DataSet ds, string tableName) where TAdapter : System.Data.IDataAdapter, new() {
			Type ty3 = myDataAdapterForFill.GetType();
			ty3.InvokeMember("Fill", System.Reflection.BindingFlags.InvokeMethod, null, myDataAdapterForFill, new object[] {ds, tableName});
		}



		/// <summary>
		/// Same late binding, with Update(DataSet, string); changed rows need the adapter's insert,
		/// update or delete commands, for example from a command builder.
		/// </summary>
		public static void UpdateWithAdapter < TAdapter > (TAdapter myDataAdapterForUpdate, DataSet ds, string tableName) where TAdapter : System.Data.IDataAdapter, new() {

			Type ty = myDataAdapterForUpdate.GetType();
			ty.InvokeMember("Update", System.Reflection.BindingFlags.InvokeMethod, null, myDataAdapterForUpdate, new object[] {ds, tableName});

		}



		/// <summary>
		/// SqlDataAdapter, OleDbDataAdapter and IngresDataAdapter get the builder constructor that
		/// takes just the adapter. Any other adapter goes to a seven-argument constructor (adapter,
		/// tableName, unwrapped connection, query, transaction, cmdName, adapterName), which the
		/// builder type must declare.
		/// </summary>
		public static TCmdBuilder InstantiateCommandBuilder < TAdapter , TCmdBuilder, TConn, TTrans > (TAdapter myDataAdapterForUpdate, string cmdBuilderName, string tableName, TConn _connection, string mySelectQuery, TTrans trans, string cmdName, string adapterName) where TAdapter : System.Data.IDataAdapter, new () where TCmdBuilder : System.Data.Common.DbCommandBuilder, new () where TConn : System.Data.Common.DbConnection where TTrans : System.Data.Common.DbTransaction {

			System.Data.Common.DbConnection conn2 = _connection;
			if (_connection is IngresConnectionWrapper2) {
				conn2 = ((IngresConnectionWrapper2) (object) _connection).IngresConnection;
			}


			if (myDataAdapterForUpdate is System.Data.SqlClient.SqlDataAdapter || myDataAdapterForUpdate is System.Data.OleDb.OleDbDataAdapter || myDataAdapterForUpdate is Ingres.Client.IngresDataAdapter) {
				TCmdBuilder tmp0 = new TCmdBuilder ();
				Type ty4 = tmp0.GetType();
				object cmdBuilder40 = ty4.InvokeMember(cmdBuilderName, System.Reflection.BindingFlags.CreateInstance, null, null, new object[] {myDataAdapterForUpdate});
				return (TCmdBuilder) cmdBuilder40;
			}
			TCmdBuilder myCmdBuilder1 = new TCmdBuilder ();
			Type ty = myCmdBuilder1.GetType();
			object cmdBuilder5 = ty.InvokeMember(cmdBuilderName, System.Reflection.BindingFlags.CreateInstance, null, null, new object[] {myDataAdapterForUpdate, tableName, conn2, mySelectQuery, trans, cmdName, adapterName});
			return (TCmdBuilder) cmdBuilder5;
		}


		public static void SetTransaction(System.Data.Common.DbCommand cmd, System.Data.IDbTransaction trans) {
			Type ty3 = cmd.GetType();
			ty3.InvokeMember("Transaction", System.Reflection.BindingFlags.SetProperty, null, cmd, new object[] {trans});
		}


		/// <summary>
		/// After unwrapping an Ingres wrapper connection, uses the (query, connection, transaction)
		/// constructor when _trans is not null and the (query, connection) constructor otherwise.
		/// </summary>
		public static TCmd InstantiateCommand < TCmd , TConn, TTrans > (string cmdName, System.Data.Common.DbConnection _connection, TTrans _trans, string mySelectQuery) where TCmd : System.Data.Common.DbCommand, new () where TConn : System.Data.Common.DbConnection where TTrans : System.Data.Common.DbTransaction {

			System.Data.Common.DbConnection conn2 = _connection;
			if (_connection is IngresConnectionWrapper2) {
				conn2 = ((IngresConnectionWrapper2) (object) _connection).IngresConnection;
			}


			TCmd mySelectCommand = null;
			if (_trans != null) {
				TCmd cmd = new TCmd ();
				Type ty = cmd.GetType();
				object myCommand = ty.InvokeMember(cmdName, System.Reflection.BindingFlags.CreateInstance, null, null, new object[] {mySelectQuery, conn2, _trans});
				mySelectCommand = (TCmd) myCommand;
			} else {
				TCmd cmd2 = new TCmd ();
				Type ty2 = cmd2.GetType();
				object myCommand2 = ty2.InvokeMember(cmdName, System.Reflection.BindingFlags.CreateInstance, null, null, new object[] {mySelectQuery, conn2});
				mySelectCommand = (TCmd) myCommand2;
			}

			return mySelectCommand;
		}

		/// <summary>
		/// Null, DBNull.Value and the default DateTime (DateTime.MinValue) count as missing; an
		/// empty string does not.
		/// </summary>
		public static bool IsNull(object o) {
			return o == null || o == DBNull.Value || (o is DateTime && ((DateTime) o) == default(DateTime));
		}
		/// <summary>
		/// True only for a non-empty string that ends in a space and trims to nothing: "   " is
		/// true, while "" and " a " are false. The last-character test rejects most other strings
		/// before Trim runs.
		/// </summary>
		public static bool IsSpaces(object o) {
			if (o != null) {
				if (o != DBNull.Value) {
					if (o is String) {
						String str = (String) o;
						if (str.Length > 0) {
							if (str.LastIndexOf(' ') == str.Length - 1) {
								return str.Trim().Length == 0;
							}
						}
					}
				}
			}
			return false;
		}
		public static bool IsZeroLengthString(object o) {
			return o != null && o != DBNull.Value && o is String && ((String) o) == "";
		}
		public static bool IsNullOrZeroLengthString(object o) {
			return IsNull(o) || IsZeroLengthString(o);
		}
		public static bool IsNullOrZeroLengthOrSpacesString(object o) {
			return IsNull(o) || IsZeroLengthString(o) || IsSpaces(o);
		}
		/// <summary>
		/// Appends copies of dt rows offset to offset+batchSize-1, stopping at the end of dt: with
		/// 120 rows, offset 100 and batchSize 50, it copies rows 100 to 119. Columns are matched by
		/// name and must share a DataType, else NotImplementedException is thrown; the flags in t
		/// decide how blanks and auto-increment columns are treated.
		/// </summary>
		public static void CopyTo(DataTable dt, DataTable dt2, CopyTransformation t, string table2, int offset, int batchSize) {

			for (int i2 = offset; (i2 < (offset + batchSize) && i2 < dt.Rows.Count); i2 ++) {
				System.Data.DataRow row1 = dt.Rows [ i2 ];
				System.Data.DataRow row2 = dt2.NewRow();
				foreach (DataColumn c in dt.Columns) {
					DataColumn c2 = dt2.Columns [ c.ColumnName ];
					if ((object) c.DataType != c2.DataType) {
						throw new NotImplementedException ("what to do?");
					}
					// The Clone flag forces auto-increment columns to be copied as well; otherwise
					// they keep what NewRow gave them.
					if (! c2.AutoIncrement || (t & CopyTransformation.Clone) > 0) {
						//nao copiar o autonumeraval. deixar o gerador autonumeral o fazer :)
						if (! IsNull(row1 [ c.ColumnName ])) {
							// With DBNullForSpaces, an all-space value is not copied, so the
							// target keeps its column default (DBNull if there is none). With
							// SpacesForZeroLengthString, an empty string becomes one space.
							if ( ((t & CopyTransformation.DBNullForSpaces) <= 0) || !(IsSpaces(row1 [ c.ColumnName ]))) {
								if (((t & (CopyTransformation.SpacesForZeroLengthString)) > (0)) && (IsZeroLengthString(row1 [ c.ColumnName ]))) {
									row2 [ c.ColumnName ] = " ";
								} else {
									row2 [ c.ColumnName ] = row1 [ c.ColumnName ];
								}
							}
						} else {
							// A missing source value becomes " " in string columns under
							// SpacesForZeroLengthString. Otherwise it stays unset, which is
							// allowed only if the target column accepts DBNull.
							if (((t & (CopyTransformation.SpacesForZeroLengthString)) > (0)) && (c.DataType == "".GetType())) {
								//fi fe pq nao tem como saber se o campo era mesmo nulo ou nao (pode ter sido um valor promovido de default para nao ter null)
								row2 [ c.ColumnName ] = " ";
							} else {
								if (!c2.AllowDBNull) {
									throw new ApplicationException("missing required value in table: " + table2 + ", column: " + c.ColumnName);
								}
							}
						}
					}
				}
				dt2.Rows.Add(row2);
			}

		}
		/// <summary>
		/// Rejects null, infinite doubles and floats (NaN passes), the default DateTime, empty
		/// strings, and Int32.MaxValue or MinValue; accepts any byte array. Every other type,
		/// DBNull included, throws NotImplementedException.
		/// </summary>
		public static bool IsValidValueForInsert(object v) {
			if (v == null) {
				return false;
			}
			if (v is Double) {
				return !Double.IsInfinity((Double)v);
			}
			if (v is DateTime) {
				DateTime zero_date= new DateTime();
				return !(((DateTime)v).Equals(zero_date));
			}
			if (v is string) {
				return ((string)v).Length != 0;
			}
			if (v is Int32) {
				return ((Int32)v) != Int32.MaxValue && ((Int32)v) != Int32.MinValue;
			}
			if (v is float) {
				return !Single.IsInfinity((float)v);
			}
			if (v is Byte[]) {
				//jah cobrimos o caso em que o valor eh nulo
				return true;
			}
			throw new NotImplementedException ();
		}
		/// <summary>
		/// Any connection type other than SqlConnection, OleDbConnection and the two Ingres types
		/// throws NotImplementedException.
		/// </summary>
		public static DBMS GetDBMS(System.Data.Common.DbConnection conn) {
			if (conn is SqlConnection) {
				return DBMS.MSDE;
			}
			if (conn is OleDbConnection) {
				return DBMS.MDB;
			}
			if (conn is IngresConnection || conn is IngresConnectionWrapper2) {
				return DBMS.Ingres2;
			}
			throw new NotImplementedException ();
		}
		/// <summary>
		/// Windows authentication switches to SSPI and leaves out the user and password.
		/// </summary>
		public static string GetConnectionString(SQLServerConnectionParams p) {
			if (p.useWindowsAuthentication) {
				return "Data Source="+p.host+";Initial Catalog="+p.database+";Persist Security Info=False;Integrated Security=SSPI";
			}
			return "Data Source="+p.host+";Initial Catalog="+p.database+";Persist Security Info=False;User ID="+p.user+";Password="+p.pwd;
		}
		/// <summary>
		/// The database is given as nodename::database; the date format and time zone are fixed
		/// rather than taken from p.
		/// </summary>
		public static string GetConnectionString(IngresConnectionParams p) {
			return "Host="+p.host_and_port
				+";User Id = "+p.user
				+";PWD="+p.pwd
				+";Database="+p.nodename+"::"+p.database
				+";Date_format=MULTINATIONAL4;Timezone=EUROPE-CENTRAL"
				;
		}
		/// <summary>
		/// Compares year, month, day, hour, minute and second in turn and returns the first
		/// non-zero result, so 10:00:05.900 and 10:00:05.100 compare equal; DateTimeKind is ignored
		/// too.
		/// </summary>
		public static int CompareTo_IgnoreMilliseconds(DateTime d1, DateTime d2) {
			int cmp;

			cmp = d1.Year.CompareTo (d2.Year);
			if (cmp != 0) {
				return cmp;
			}
			cmp = d1.Month.CompareTo (d2.Month);
			if (cmp != 0) {
				return cmp;
			}
			cmp = d1.Day.CompareTo (d2.Day);
			if (cmp != 0) {
				return cmp;
			}
			cmp = d1.Hour.CompareTo (d2.Hour);
			if (cmp != 0) {
				return cmp;
			}
			cmp = d1.Minute.CompareTo (d2.Minute);
			if (cmp != 0) {
				return cmp;
			}
			return d1.Second.CompareTo (d2.Second);
		}
		/// <summary>
		/// Same cascade, stopping at the day, so any two times on one calendar day compare equal.
		/// </summary>
		public static int CompareTo_IgnoreTime(DateTime d1, DateTime d2) {
			int cmp;

			cmp = d1.Year.CompareTo (d2.Year);
			if (cmp != 0) {
				return cmp;
			}
			cmp = d1.Month.CompareTo (d2.Month);
			if (cmp != 0) {
				return cmp;
			}
			return d1.Day.CompareTo (d2.Day);
		}
	}
}
