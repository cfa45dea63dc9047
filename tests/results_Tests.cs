using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.forms;
using brivodex.br.ge06.utils;

namespace GE06Tests
{
	/// <summary>Jobs of 012 (result files, dumps and diffs, text exports) and 010 (planning-exercise export).</summary>
	public class results_Tests
	{
		/// <summary>Issue 11: the LF/MF upload files are reformatted column by column and sorted (the lost overload).</summary>
		[Fact]
		public void SortAndReformatTabDelimitedColumns_ReformatsAndSorts()
		{
			string dir = TestUtil.NewTempDir();
			File.WriteAllText(Path.Combine(dir, "lfmf_pub_hist.txt"),
				"         12\t  7        \tGE75    \t2008.05.03\r\n" +
				"          5\t]^NULL^[   \tGE75    \t2011.12.31\r\n");
			var styles = new Dictionary<string, ColumnReformatStyle[]>();
			styles.Add("lfmf_pub_hist.txt", new ColumnReformatStyle[] {
				ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.M1, ColumnReformatStyle.NONE, ColumnReformatStyle.LFMF_DATE });

			ResultFileRewriter.SortAndReformatTabDelimitedColumns(dir, styles, true);

			Assert.Equal(
				"         5\t-1\tGE75    \t31.12.2011\n" +
				"        12\t7\tGE75    \t03.05.2008\n",
				File.ReadAllText(Path.Combine(dir, "lfmf_pub_hist.txt")));
		}

		/// <summary>Issue 12: two sorted dumps compared by key give the add/modify/delete files.</summary>
		[Fact]
		public void DiffWithPK_WritesAddModifyDelete()
		{
			string dir = TestUtil.NewTempDir();
			File.WriteAllText(Path.Combine(dir, "t.1.txt"), "START\nkey  value\n001  a\n002  b\n004  d\n\n");
			File.WriteAllText(Path.Combine(dir, "t.2.txt"), "START\nkey  value\n001  a\n002  B\n003  c\n\n");
			int onlyIn1, changed, same, onlyIn2;

			ResultFileReader.DiffWithPK(dir, "t.1.txt", "t.2.txt", "t", 3, false, out onlyIn1, out changed, out same, out onlyIn2);

			Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { onlyIn1, changed, same, onlyIn2 });
			Assert.Equal(new[] { "004  d" }, File.ReadAllLines(Path.Combine(dir, "t.diffAdd")));
			Assert.Equal(new[] { "002  b", "002  B" }, File.ReadAllLines(Path.Combine(dir, "t.diffModify")));
			Assert.Equal(new[] { "003  c" }, File.ReadAllLines(Path.Combine(dir, "t.diffDelete")));
		}

		/// <summary>Issue 12: the publication additions of an LF/MF upload are what is not yet in production.</summary>
		[Fact]
		public void CreatePubAddFilesForLfmf_WritesOnlyNewPublications()
		{
			string dir = TestUtil.NewTempDir();
			DataTable all = PubHist(new object[] { 1, 2650, "GE75", "A" }, new object[] { 2, 2650, "GE75", "A" }, new object[] { 3, 2651, "GE75", "B" });
			DataTable prod = PubHist(new object[] { 1, 2650, "GE75", "A" });

			PrepareDataUtil.CreatePubAddFilesForLfmf(dir, all, prod, 77);

			Assert.Equal(new[] { "2650^GE75^77", "2651^GE75^77" }, File.ReadAllLines(Path.Combine(dir, "PubAdd.txt")));
			Assert.Equal(new[] { "2650^GE75^A^1", "2651^GE75^B^1" }, File.ReadAllLines(Path.Combine(dir, "Pub_totalsAdd.txt")));
		}

		/// <summary>Issue 12: a table to fixed-width text with its spec discovered from the schema (Txt2db2 through ExportMDB).</summary>
		[Fact]
		public void ExportMDB_WritesFixedWidthTextFromDiscoveredSpec()
		{
			string dir = TestUtil.NewTempDir();
			string mdb = Sqlite(Path.Combine(dir, "src.mdb"),
				"CREATE TABLE t (id INTEGER NOT NULL PRIMARY KEY, name VARCHAR(5), val DOUBLE, d DATETIME);" +
				"INSERT INTO t VALUES (1, 'abc', 1.5, '2020-01-02 00:00:00'); INSERT INTO t VALUES (2, NULL, NULL, NULL);");
			var srcToDest = new Dictionary<string, string>();
			srcToDest.Add("t", "t_out");

			PrepareDataUtil.ExportMDB(new msAccessDataRetriever(mdb), new Dictionary<string, ITxt2dbSpec2>(), dir, srcToDest,
				new Dictionary<string, List<string>>(), null, false, true);

			Assert.Equal(new[] {
				"          1abc  " + new string(' ', 27) + "1.502.01.2020",
				"          2" + new string(' ', 5 + 30 + 10) },
				File.ReadAllLines(Path.Combine(dir, "t_out.txt")));
		}

		/// <summary>Issue 12: two databases compared table by table, and the second synched from the first.</summary>
		[Fact]
		public void AreSame_WithSynch_AppliesAddModifyDelete()
		{
			string dir = TestUtil.NewTempDir();
			string ddl = "CREATE TABLE t (id INTEGER NOT NULL PRIMARY KEY, name VARCHAR(10), val DOUBLE);";
			string m1 = Sqlite(Path.Combine(dir, "one.mdb"), ddl + "INSERT INTO t VALUES (1,'a',1.5); INSERT INTO t VALUES (2,'b',2.5); INSERT INTO t VALUES (4,'d',4.5);");
			string m2 = Sqlite(Path.Combine(dir, "two.mdb"), ddl + "INSERT INTO t VALUES (1,'a',1.5); INSERT INTO t VALUES (2,'B',2.5); INSERT INTO t VALUES (3,'c',3.5);");
			var r1 = new msAccessDataRetriever(m1);
			var r2 = new msAccessDataRetriever(m2);
			var tables = new List<TableForDiff>();
			tables.Add(new TableForDiff("t", "t", "t", null, null, null, 3, 3));
			ResultFileReader.DiscoverSpecsForTableDiffs(tables, r1, r2);
			var sb = new StringBuilder();
			bool ok = false;

			var res = ResultFileReader.AreSame(r1, r2, tables, dir, true, sb, true, null, null, null, null, null, null,
				false, false, true, null, 100, false, ref ok);

			Assert.False(res[tables[0]]);
			Assert.Contains("onlyIn1: 1; changed: 1; same: 1; onlyIn2: 1", sb.ToString());
			var rows = new List<string>();
			foreach (DataRow r in r2.GetDataTable("SELECT id, name FROM t ORDER BY id").Rows) rows.Add(r[0] + "|" + r[1]);
			Assert.Equal(new[] { "1|a", "2|b", "4|d" }, rows);
		}

		/// <summary>Issue 7: rrc_aux_contour_shape holds the extents in radians of the contours and of the geo areas.</summary>
		[Fact]
		public void PrepareInputDBInsidePRILATRO_FillsAuxContourShape()
		{
			string dir = TestUtil.NewTempDir();
			string ddl = "CREATE TABLE rrc_allotment (allotkey INTEGER, terrakey INTEGER, geo_area VARCHAR(7));" +
				"CREATE TABLE rrc_sub_area (allotkey INTEGER, contourkey INTEGER);" +
				"CREATE TABLE rrc_contour_pt (contourkey INTEGER, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1));" +
				"INSERT INTO rrc_sub_area VALUES (1, 7);" +
				"INSERT INTO rrc_contour_pt VALUES (7, 10,0,0,'E', 45,0,0,'N'); INSERT INTO rrc_contour_pt VALUES (7, 12,30,0,'E', 46,0,0,'N'); INSERT INTO rrc_contour_pt VALUES (7, 9,0,0,'W', 44,0,0,'S');" +
				"INSERT INTO rrc_allotment VALUES (1, 100, NULL);";
			string mdb = Sqlite(Path.Combine(dir, "in.mdb"), ddl + "INSERT INTO rrc_allotment VALUES (2, 200, 'ALB');");

			InputDBUtil.PrepareInputDBInsidePRILATRO(MdbConnection(mdb));

			DataTable dt = new msAccessDataRetriever(mdb).GetDataTable("SELECT * FROM rrc_aux_contour_shape ORDER BY terrakey");
			Assert.Equal(2, dt.Rows.Count);
			AssertRow(dt.Rows[0], 100, 7, -9, 12.5, -44, 46);
			AssertRow(dt.Rows[1], 200, -1, 19.282499313, 21.051942825, 39.651386261, 42.643054962);

			string mdb2 = Sqlite(Path.Combine(dir, "in2.mdb"), ddl + "INSERT INTO rrc_allotment VALUES (2, 200, 'NOSUCH');");
			Assert.Throws<NullReferenceException>(() => InputDBUtil.PrepareInputDBInsidePRILATRO(MdbConnection(mdb2)));
		}

		private static void AssertRow(DataRow r, int terrakey, int contourkey, double longMin, double longMax, double latMin, double latMax)
		{
			Assert.Equal(terrakey, Convert.ToInt32(r["terrakey"]));
			Assert.Equal(contourkey, Convert.ToInt32(r["contourkey"]));
			Assert.Equal(longMin * Math.PI / 180, Convert.ToDouble(r["long_min_rdn"]), 9);
			Assert.Equal(longMax * Math.PI / 180, Convert.ToDouble(r["long_max_rdn"]), 9);
			Assert.Equal(latMin * Math.PI / 180, Convert.ToDouble(r["lat_min_rdn"]), 9);
			Assert.Equal(latMax * Math.PI / 180, Convert.ToDouble(r["lat_max_rdn"]), 9);
		}

		private class Opener : IDatabaseOpener
		{
			public string Opened; public ArrayList Forms;
			public void OpenDatabase(string filename, ArrayList frmsToClose) { Opened = filename; Forms = frmsToClose; }
		}

		/// <summary>Issue 11: the dialog opens with its resources and two map viewers; the second click hands the database to the opener.</summary>
		[Fact]
		public void ResultFileReaderForm_OpensAndHandsDatabaseToOpener()
		{
			var opener = new Opener();
			var forms = new ArrayList();
			using (var frm = new ResultFileReaderForm(opener, forms, "/tmp/results", "/tmp/res.mdb", null, true, false, false,
				false, false, false, false, false, false, false, false, false, false, false, false, false, false))
			{
				frm.Show();
				Assert.NotNull(frm.Icon);
				Assert.True(frm.Controls.Contains(frm.GISAnalog) && frm.Controls.Contains(frm.GISDigital));
				var btn = (Button)typeof(ResultFileReaderForm).GetField("btnResultImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
				Assert.True(btn.Enabled);
				btn.PerformClick();
				Assert.Null(opener.Opened);
				btn.PerformClick();
				Assert.Equal("/tmp/res.mdb", opener.Opened);
				Assert.Same(forms, opener.Forms);
				Assert.Contains(frm, forms.ToArray());
			}
		}

		/// <summary>A new SQLite file (the MDB stand-in's format) made by the SQL given.</summary>
		private static string Sqlite(string file, string sql)
		{
			using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + file))
			{
				c.Open();
				using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
			}
			return file;
		}

		/// <summary>The program's OleDbConnection (the Jet stand-in) on the file; named through the program's assembly, as System.Data has one too.</summary>
		private static DbConnection MdbConnection(string mdb)
		{
			Type t = typeof(DataProviderForAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
			return (DbConnection)Activator.CreateInstance(t, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mdb + ";User Id=admin;Password=;");
		}

		private static DataTable PubHist(params object[][] rows)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("terrakey", typeof(int));
			dt.Columns.Add("pub_no", typeof(int));
			dt.Columns.Add("pub_prefix", typeof(string));
			dt.Columns.Add("pub_part", typeof(string));
			foreach (object[] r in rows) dt.Rows.Add(r);
			return dt;
		}
	}
}
