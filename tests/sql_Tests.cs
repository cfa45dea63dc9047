using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using Ingres.Client;
using Mono.Data.Sqlite;
using Xunit;

namespace GE06Tests
{
	/// <summary>
	/// The jobs of the generic data provider on the MDB stand-in (DataProviderForAccess)
	/// and on the Ingres stand-in (DataProviderForIngres2), the row classes and their comparers, the
	/// connection strings and saved server lists.
	/// </summary>
	public class sql_Tests : IDisposable
	{
		// the Ingres stand-in's folder setting as it was before the test
		readonly string m_ingresDir = Environment.GetEnvironmentVariable(IngresConnection.DirectorySetting);

		/// <summary>
		/// xUnit disposes the class instance after each test. The folder setting is an environment
		/// variable of the whole process, so putting it back keeps a value set by one test from
		/// steering later tests or other classes.
		/// </summary>
		public void Dispose()
		{
			Environment.SetEnvironmentVariable(IngresConnection.DirectorySetting, m_ingresDir);
		}

		/// <summary>
		/// A new database of the kind ("mdb" or "ingres") holding the tables of the DDL, and the
		/// provider on it. prefix is what names a table in the schema calls ("" or "ge06.").
		/// </summary>
		static IGenericDataProvider NewDb(string kind, out string prefix, params string[] ddl)
		{
			// Each call gets its own new folder, so every database starts with only the tables of
			// the DDL.
			string dir = TestUtil.NewTempDir();
			string file;
			if (kind == "mdb")
			{
				file = Path.Combine(dir, "t.mdb");
				prefix = "";
			}
			else
			{
				Directory.CreateDirectory(Path.Combine(dir, "testdb"));
				file = Path.Combine(dir, "testdb", "ge06.sqlite");
				prefix = "ge06.";
			}
			// The DDL runs straight on SQLite before any provider exists, so the tables are
			// already in the file when the provider first opens it. Opening the connection creates
			// the file if it is not there.
			using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
			{
				c.Open();
				foreach (string sql in ddl)
				{
					using (SqliteCommand cmd = new SqliteCommand(sql, c))
						cmd.ExecuteNonQuery();
				}
			}
			if (kind == "mdb")
			{
				// System.Data.OleDb is named by both the framework and the program's stand-in, so
				// the stand-in's connection is made by reflection.
				Type t = typeof(DataProviderForAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection", true);
				object conn = Activator.CreateInstance(t, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";User Id=admin;Password=;");
				return (IGenericDataProvider)Activator.CreateInstance(typeof(DataProviderForAccess), conn);
			}
			// This is set before the connection is made, so the file at dir/testdb/ge06.sqlite is
			// the database named "testdb" below. It changes the whole process, which is why
			// Dispose puts it back.
			Environment.SetEnvironmentVariable(IngresConnection.DirectorySetting, dir);
			IngresConnectionParams p = new IngresConnectionParams();
			p.host_and_port = "localhost:II7"; p.user = "ge06"; p.pwd = ""; p.nodename = "node"; p.database = "testdb";
			// The program's own builder makes the connection string. Following the format asserted
			// in ConnectionStringsAndSavedServerLists, these parameters give
			// "Host=localhost:II7;User Id = ge06;PWD=;Database=node::testdb;…".
			return new DataProviderForIngres2(new IngresConnectionWrapper2(new IngresConnection(GenericDataUtils.GetConnectionString(p))));
		}

		const string RmksDdl = "CREATE TABLE rrc_rmks (id INTEGER NOT NULL, pub_no INTEGER, terrakey INTEGER, remark_1 VARCHAR(80), remark_2 VARCHAR(80), remark_3 VARCHAR(80), PRIMARY KEY (id))";

		[Theory]
		[InlineData("mdb")]
		[InlineData("ingres")]
		public void Transactions_ExecuteQueriesAdapterUpdateReaderAndScalar(string kind)
		{
			string pre;
			IGenericDataProvider db = NewDb(kind, out pre, "CREATE TABLE t (id INTEGER NOT NULL, name VARCHAR(20), PRIMARY KEY (id))");

			// Inside the transaction the count sees the row that is not yet committed. After the
			// rollback the row is gone and HasTransaction is false again.
			db.StartTransaction();
			db.Execute("INSERT INTO t (id, name) VALUES (1, 'one')");
			Assert.Equal(1, db.GetScalarNoException("SELECT COUNT(*) FROM t"));
			db.RollBackTransaction();
			Assert.False(db.HasTransaction);
			Assert.Equal(0, db.GetScalarNoException("SELECT COUNT(*) FROM t"));

			// the connection is closed again when idle, or StartTransaction would refuse
			db.StartTransaction();
			db.Execute("INSERT INTO t (id, name) VALUES (1, 'one')");
			db.Execute("INSERT INTO t (id, name) VALUES (2, 'two')");
			db.CommitTransaction();
			Assert.Equal(2, db.GetScalarNoException("SELECT COUNT(*) FROM t"));
			Assert.Equal(2, db.GetScalarNoException("SELECT MAX(id) FROM t"));
			// A query that fails, here on a missing table, yields -1 rather than an exception.
			Assert.Equal(-1, db.GetScalarNoException("SELECT COUNT(*) FROM no_such_table"));
			Assert.Equal(2, db.GetDataTable("SELECT * FROM t").Rows.Count);
			Assert.Equal("two", db.GetDataSet("SELECT name FROM t WHERE id = 2").Tables[0].Rows[0][0]);

			DbDataAdapter adapter = null;
			// adapter goes in as null and comes back through ref as the adapter that filled the
			// set. Update is handed that same adapter to write back the edited row 1 and the added
			// row 3.
			DataSet ds = db.GetDataSet("SELECT * FROM t", "t", ref adapter);
			ds.Tables["t"].Select("id = 1")[0]["name"] = "uno";
			DataRow added = ds.Tables["t"].NewRow();
			added["id"] = 3; added["name"] = "tres";
			ds.Tables["t"].Rows.Add(added);
			db.Update(ds, "t", adapter);
			Assert.Equal(new List<string> { "uno", "two", "tres" }, db.FillListOfString("SELECT name FROM t ORDER BY id", true, true));

			db.StartTransaction();
			List<int> ids = new List<int>();
			// The reader is read and closed by the using block before CommitTransaction runs.
			using (DbDataReader r = db.GetDataReader("SELECT id FROM t ORDER BY id"))
			{
				while (r.Read())
					ids.Add(Convert.ToInt32(r.GetValue(0)));
			}
			db.CommitTransaction();
			Assert.Equal(new List<int> { 1, 2, 3 }, ids);

			// Without a transaction the reader opens the idle connection, and closing it closes that again
			ids.Clear();
			using (DbDataReader r = db.GetDataReader("SELECT id FROM t ORDER BY id"))
			{
				while (r.Read())
					ids.Add(Convert.ToInt32(r.GetValue(0)));
			}
			Assert.Equal(new List<int> { 1, 2, 3 }, ids);
			// This empty transaction adds no rows. It only checks that closing the reader left the
			// connection closed.
			db.StartTransaction();
			db.CommitTransaction();
		}

		[Theory]
		[InlineData("mdb")]
		[InlineData("ingres")]
		public void RowClasses_InsertUpdateDeleteAndConsumers(string kind)
		{
			string pre;
			IGenericDataProvider db = NewDb(kind, out pre, RmksDdl,
				"CREATE TABLE contour_pt (contourkey INTEGER NOT NULL, test_pt INTEGER NOT NULL, lat_deg INTEGER, lat_ns VARCHAR(1), lat_min INTEGER, lat_sec INTEGER,"
				+ " long_deg INTEGER, long_ew VARCHAR(1), long_min INTEGER, long_sec INTEGER, PRIMARY KEY (contourkey, test_pt))");
			List<BakRrcRmksData> rows = new List<BakRrcRmksData>();
			rows.Add(new BakRrcRmksData(false, 1, 7, 100, "first", "second", "third"));
			rows.Add(new BakRrcRmksData(false, 2, 7, 101, "alone", null, null));

			// Only the Insert runs in a transaction; Update and Delete below run without one.
			db.StartTransaction();
			db.Insert(pre + "rrc_rmks", rows);
			db.CommitTransaction();
			// Update is given only row 1 with its changed remark_2, and Delete only row 2. So
			// exactly one row should remain, holding the new remark_2 and its untouched remark_3.
			rows[0].remark_2 = "changed";
			db.Update(pre + "rrc_rmks", rows.GetRange(0, 1));
			db.Delete(pre + "rrc_rmks", rows.GetRange(1, 1));

			BakRrcRmksConsumer cons = new BakRrcRmksConsumer();
			// Plain SQL names the table without the "ge06." prefix even on Ingres. Only the
			// row-class calls and schema calls take it.
			db.FillReaderConsumer(cons, "SELECT " + cons.FieldsForSQL + " FROM rrc_rmks t ORDER BY t.terrakey");
			Assert.Single(cons.Rows);
			Assert.Equal(100, cons.Rows[0].terrakey);
			Assert.Equal("changed", cons.Rows[0].remark_2);
			Assert.Equal("third", cons.Rows[0].remark_3);

			// Worked example for the asserts below. 45°30'00" N gives 45 + 30/60 + 0/3600 = 45.5.
			// 7°15'36" W gives −(7 + 0.25 + 0.01) = −7.26. Point 2 leaves every coordinate column
			// null, so its text form is empty.
			db.Execute("INSERT INTO contour_pt VALUES (5, 1, 45, 'N', 30, 0, 7, 'W', 15, 36)");
			db.Execute("INSERT INTO contour_pt (contourkey, test_pt) VALUES (5, 2)");
			ContourPtConsumer pts = new ContourPtConsumer();
			db.FillReaderConsumer(pts, "SELECT " + pts.FieldsForSQL + " FROM contour_pt t ORDER BY t.test_pt");
			Assert.Equal(2, pts.Rows.Count);
			Assert.Equal(45.5, pts.Rows[0].lat_dec, 9);
			Assert.Equal(-7.26, pts.Rows[0].lon_dec, 9);
			Assert.Equal("45°30'00\" N", pts.Rows[0].lat_dec_noNull);
			Assert.Equal("007°15'36\" W", pts.Rows[0].lon_dec_noNull);
			Assert.Equal("", pts.Rows[1].lat_dec_noNull);
		}

		[Theory]
		[InlineData("mdb")]
		[InlineData("ingres")]
		public void CopyTo_TransformationsAndCreatingTheTarget(string kind)
		{
			string pre;
			IGenericDataProvider db = NewDb(kind, out pre, "CREATE TABLE src (id INTEGER NOT NULL, s VARCHAR(20), PRIMARY KEY (id))");
			db.Execute("INSERT INTO src VALUES (1, '')");
			db.Execute("INSERT INTO src VALUES (2, '   ')");
			db.Execute("INSERT INTO src (id) VALUES (3)");
			db.Execute("INSERT INTO src VALUES (4, 'x')");
			DataTable dt = db.GetDataTable("SELECT id, s FROM src ORDER BY id");

			// dest does not exist yet, so it is made from dt's columns. All four rows are copied.
			// Only row 3 has a null s, which gives 3 non-null values: '' and '   ' arrive
			// unchanged.
			db.CopyTo(dt, "dest", CopyTransformation.DropnoExistingCreateIfNecessary);
			Assert.Contains(db.GetTableNames(), n => n == pre + "dest");
			Assert.Equal(4, db.GetScalarNoException("SELECT COUNT(*) FROM dest"));
			Assert.Equal(3, db.GetScalarNoException("SELECT COUNT(*) FROM dest WHERE s IS NOT NULL"));

			// the table exists now: it is neither dropped nor made again
			db.CopyTo(dt, "dest", CopyTransformation.DropnoExistingCreateIfNecessary | CopyTransformation.Clone);
			// The count of 8, with id 4 seen twice, also shows that the table made by the first
			// copy accepts the same id again.
			Assert.Equal(8, db.GetScalarNoException("SELECT COUNT(*) FROM dest"));
			Assert.Equal(2, db.GetScalarNoException("SELECT COUNT(*) FROM dest WHERE id = 4 AND s = 'x'"));

			db.Execute("DELETE FROM dest");
			// Under SpacesForZeroLengthString, '' and the null of row 3 both arrive as a single
			// space, while '   ' and 'x' stay as they are.
			db.CopyTo(dt, "dest", CopyTransformation.SpacesForZeroLengthString);
			Assert.Equal(new List<string> { " ", "   ", " ", "x" }, db.FillListOfString("SELECT s FROM dest ORDER BY id", false, false));

			db.Execute("DELETE FROM dest");
			// Under DBNullForSpaces, the all-space '   ' becomes null, while the empty string of
			// row 1 and the null of row 3 stay as they were.
			db.CopyTo(dt, "dest", CopyTransformation.DBNullForSpaces);
			Assert.Equal(new List<string> { "", null, null, "x" }, db.FillListOfString("SELECT s FROM dest ORDER BY id", false, false));
		}

		/// <summary>With Clone the target rows keep the source's autonumber values.</summary>
		[Fact]
		public void CopyTo_CloneKeepsAutonumberValues()
		{
			string pre;
			// This runs on the mdb kind only. Without Clone the AUTOINCREMENT column would number
			// the rows itself; the assert expects the source ids 40 and 57.
			IGenericDataProvider db = NewDb("mdb", out pre, "CREATE TABLE src (id INTEGER, s VARCHAR(20))",
				"CREATE TABLE dest (id INTEGER PRIMARY KEY AUTOINCREMENT, s VARCHAR(20))");
			db.Execute("INSERT INTO src VALUES (40, 'a')");
			db.Execute("INSERT INTO src VALUES (57, 'b')");
			db.CopyTo(db.GetDataTable("SELECT id, s FROM src ORDER BY id"), "dest", CopyTransformation.Clone);
			Assert.Equal(new List<int> { 40, 57 }, db.FillListOfInt("SELECT id FROM dest ORDER BY id"));
		}

		[Theory]
		[InlineData("mdb")]
		[InlineData("ingres")]
		public void Schema_TablesColumnsIndexesAndPrimaryKey(string kind)
		{
			string pre;
			IGenericDataProvider db = NewDb(kind, out pre,
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER NOT NULL, azm INTEGER NOT NULL, eff_hgt SMALLINT, remark VARCHAR(40), PRIMARY KEY (terrakey, azm))",
				"CREATE INDEX ix_hgt ON fmtv_ant_hgt (eff_hgt, remark)",
				"CREATE TABLE other (a INTEGER)");

			List<string> tables = db.GetTableNames();
			Assert.Contains(pre + "fmtv_ant_hgt", tables);
			Assert.Contains(pre + "other", tables);

			// The key columns come back in key order, not name order. A table without a key gives
			// an empty list, not null.
			Assert.Equal(new List<string> { "terrakey", "azm" }, db.GetPrimaryKey(pre + "fmtv_ant_hgt"));
			Assert.Empty(db.GetPrimaryKey(pre + "other"));

			List<ColumnInfo> cols = db.GetColumnInfos(pre + "fmtv_ant_hgt");
			Assert.Equal(new[] { "terrakey", "azm", "eff_hgt", "remark" }, cols.ConvertAll(c => c.ColumnName).ToArray());
			// The declared SQL types map as INTEGER to INT32, SMALLINT to INT16 and VARCHAR to
			// String.
			Assert.Equal(new[] { ColumnInfo.MyDbType.INT32, ColumnInfo.MyDbType.INT32, ColumnInfo.MyDbType.INT16, ColumnInfo.MyDbType.String },
				cols.ConvertAll(c => c.DataType).ToArray());
			// PositionInPK is the column's place in the primary key, counted from 0, and −1 for a
			// column outside it.
			Assert.Equal(new[] { 0, 1, -1, -1 }, cols.ConvertAll(c => c.PositionInPK).ToArray());

			List<IndexInfo> idx = db.GetIndices(pre + "fmtv_ant_hgt", true);
			// The list holds both the named index, with its columns in declared order, and the
			// primary key as a PKInfo.
			IndexInfo ix = idx.Find(i => i.Name == "ix_hgt");
			Assert.NotNull(ix);
			Assert.Equal(new List<string> { "eff_hgt", "remark" }, ix.ColNames);
			Assert.False(ix.Unique);
			Assert.Contains(idx, i => i is PKInfo && i.ColNames.Count == 2 && i.ColNames[0] == "terrakey");

			// A table without a key is described inside a transaction too
			db.StartTransaction();
			Assert.Equal(new[] { "a" }, db.GetColumnInfos(pre + "other").ConvertAll(c => c.ColumnName).ToArray());
			db.CommitTransaction();
			// Ingres keeps table names in lower case; a name given in upper case finds its columns
			if (kind == "ingres")
				Assert.Equal(4, db.GetColumnInfos(pre + "FMTV_ANT_HGT").Count);
		}

		[Fact]
		public void GenericComparer_SortsRowClassesByTheirRegisteredComparers()
		{
			AnalogPlanData a = NewAnalogPlan("B", 10, 1), b = NewAnalogPlan("A", 20, 2), c = NewAnalogPlan("B", 30, 3);
			ArrayList list = new ArrayList { a, b, c };
			// The sort is by adm ascending, then by erp_h_dbw descending for equal adm. b (A, 20)
			// comes first, then c (B, 30) before a (B, 10).
			list.Sort(new GenericComparer(typeof(AnalogPlanData), new ArrayList { "adm", "-erp_h_dbw" }));
			Assert.Equal(new object[] { b, c, a }, list.ToArray());

			// comparersByType maps a type's full name to a Hashtable of comparers. The 3 × 51
			// means AnalogPlanData registers 51 fields, each under the three keys "f", "+f" and
			// "-f".
			Assert.Equal(3 * 51, ((Hashtable)GenericComparer.comparersByType[typeof(AnalogPlanData).FullName]).Count);

			// every comparer that a row class registers ("f" and "+f" ascending, "-f" descending)
			// orders two records of it that differ in every field
			int tables = 0;
			foreach (Type t in typeof(GenericComparer).Assembly.GetTypes())
			{
				// The scan keeps only concrete classes of the sql namespace whose names end in
				// Data and that have a parameterless constructor. Classes that register no
				// comparer table are then skipped.
				if (t.Namespace != "brivodex.br.ge06.sql" || !t.Name.EndsWith("Data") || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null)
					continue;
				object lo = Activator.CreateInstance(t), hi = Activator.CreateInstance(t);
				Hashtable table = (Hashtable)GenericComparer.comparersByType[t.FullName];
				if (table == null)
					continue;
				tables++;
				// Every settable field of lo is now below the same field of hi (1 vs 2, "v1" vs
				// "v2", false vs true, 2001 vs 2002). Keys starting with "-" must therefore
				// compare positive, all others negative.
				SetAll(lo, 1); SetAll(hi, 2);
				foreach (DictionaryEntry e in table)
				{
					string key = t.Name + " " + e.Key;
					Assert.True((((string)e.Key).StartsWith("-") ? 1 : -1) == Math.Sign(((IComparer)e.Value).Compare(lo, hi)), key);
					Assert.True(0 == ((IComparer)e.Value).Compare(lo, lo), key);
				}
			}
			// This guards against a scan that silently matched no classes, which would let the
			// loop above pass while checking nothing.
			Assert.True(tables > 100, tables.ToString());
		}

		static AnalogPlanData NewAnalogPlan(string adm, double erp, int id)
		{
			AnalogPlanData d = new AnalogPlanData();
			d.adm = adm; d.erp_h_dbw = erp; d.id = id;
			return d;
		}

		/// <summary>Sets every writable property of the record to a value that grows with n.</summary>
		static void SetAll(object o, int n)
		{
			foreach (System.Reflection.PropertyInfo p in o.GetType().GetProperties())
			{
				if (!p.CanWrite || p.GetIndexParameters().Length > 0) continue;
				Type t = p.PropertyType;
				// Types not listed give null and are left at their default, which is the same in
				// both records.
				object v = t == typeof(string) ? "v" + n : t == typeof(int) ? (object)n : t == typeof(double) ? (object)(double)n
					: t == typeof(float) ? (object)(float)n : t == typeof(short) ? (object)(short)n : t == typeof(long) ? (object)(long)n
					: t == typeof(bool) ? (object)(n > 1) : t == typeof(DateTime) ? (object)new DateTime(2000 + n, 1, 1) : null;
				if (v != null) p.SetValue(o, v, null);
			}
		}

		[Fact]
		public void ConnectionStringsAndSavedServerLists()
		{
			SQLServerConnectionParams s = new SQLServerConnectionParams();
			s.description = "prod"; s.host = "srv"; s.database = "ge06"; s.user = "u"; s.pwd = "p";
			Assert.Equal("Data Source=srv;Initial Catalog=ge06;Persist Security Info=False;User ID=u;Password=p", GenericDataUtils.GetConnectionString(s));
			s.useWindowsAuthentication = true;
			// Windows authentication drops User ID and Password in favour of Integrated
			// Security=SSPI.
			Assert.Equal("Data Source=srv;Initial Catalog=ge06;Persist Security Info=False;Integrated Security=SSPI", GenericDataUtils.GetConnectionString(s));

			IngresConnectionParams i = new IngresConnectionParams();
			i.description = "terrasys"; i.host_and_port = "h:II7"; i.user = "ge06"; i.pwd = "pw"; i.nodename = "nd"; i.database = "db";
			string ics = GenericDataUtils.GetConnectionString(i);
			// The node name and database are joined as "nd::db", and the password is written in
			// clear as PWD.
			Assert.Equal("Host=h:II7;User Id = ge06;PWD=pw;Database=nd::db;Date_format=MULTINATIONAL4;Timezone=EUROPE-CENTRAL", ics);

			string file = Path.Combine(TestUtil.NewTempDir(), "servers.xml");
			Serializer.Serialize(file, new List<IngresConnectionParams> { i });
			List<IngresConnectionParams> back = Serializer.Deserialize<List<IngresConnectionParams>>(file);
			// The round trip through the file is checked on every field except pwd.
			Assert.Equal("terrasys|h:II7|ge06|nd|db", back[0].description + "|" + back[0].host_and_port + "|" + back[0].user + "|" + back[0].nodename + "|" + back[0].database);
			// The result of the one-argument Serialize goes straight to Deserialize, so this round
			// trip happens in memory without a file.
			List<SQLServerConnectionParams> back2 = Serializer.Deserialize<List<SQLServerConnectionParams>>(Serializer.Serialize(new List<SQLServerConnectionParams> { s }));
			Assert.True(back2[0].useWindowsAuthentication);
			Assert.Equal("srv", back2[0].host);
		}

		[Fact]
		public void Example_ReadRows_ReadsAnMdbIntoRowClasses()
		{
			string mdb = Path.Combine(TestUtil.NewTempDir(), "refpt.mdb");
			using (SqliteConnection c = new SqliteConnection("Data Source=" + mdb))
			{
				c.Open();
				using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE ge06_ref_pt (groupkey INT, lat_dec DOUBLE, lon_dec DOUBLE);"
					+ " INSERT INTO ge06_ref_pt VALUES (2, 46.2, 6.15); INSERT INTO ge06_ref_pt VALUES (1, -33.5, 18.25)", c))
					cmd.ExecuteNonQuery();
			}
			// The rows were stored with groupkey 2 first, so getting 1, 2 back shows that Read
			// sorts them.
			List<RefPtData> rows = ReadRows.Read(mdb);
			Assert.Equal(new[] { 1, 2 }, rows.ConvertAll(r => r.groupkey).ToArray());
			Assert.Equal(-33.5, rows[0].lat_dec);
			Assert.Equal(6.15, rows[1].lon_dec);
			Assert.Contains("33", rows[0].lat_dec_noNull);
		}
	}
}
