/*
 * Tests, written for xUnit, of the program's result-file rewriting, dump and diff, fixed-width
 * text import and export, and planning-exercise export. Each test makes its inputs in a new
 * temporary folder: SQLite files built by Sqlite from inline DDL, and fixed-width text whose
 * character positions must match what the readers expect. The results are read back through
 * msAccessDataRetriever, or by opening the file through MdbConnection. Some tests reach private
 * members by reflection, so those member names must stay as they are. Tests that change
 * process-wide settings such as an environment variable, the current culture or the current
 * directory put the old value back in finally blocks.
 */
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
	/// <summary>Jobs of the result files, dumps and diffs, text exports (brivodex.br.ge06, brivodex.br.rrc06) and of the planning-exercise export (PlanningExerciseLib).</summary>
	public class results_Tests
	{
		/// <summary>The LF/MF upload files are reformatted column by column and sorted (the lost overload).</summary>
		[Fact]
		public void SortAndReformatTabDelimitedColumns_ReformatsAndSorts()
		{
			// Each test gets its own folder, so fixed file names such as lfmf_pub_hist.txt cannot
			// collide between tests.
			string dir = TestUtil.NewTempDir();
			// Three CRLF lines that are not in key order; the second holds the ]^NULL^[ marker in
			// column 2, and the third holds a value that is not a date in the date column.
			File.WriteAllText(Path.Combine(dir, "lfmf_pub_hist.txt"),
				"         12\t  7        \tGE75    \t2008.05.03\r\n" +
				"          5\t]^NULL^[   \tGE75    \t2011.12.31\r\n" +
				"        300\t 10        \tGE75    \t      1.25\r\n");
			// Styles are looked up by file name, and each holds one style per tab-separated column
			// in column order, so this file's four columns need exactly four entries.
			var styles = new Dictionary<string, ColumnReformatStyle[]>();
			styles.Add("lfmf_pub_hist.txt", new ColumnReformatStyle[] {
				ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.M1, ColumnReformatStyle.NONE, ColumnReformatStyle.LFMF_DATE });

			// The file is rewritten in place. In the expected text the key moves from 11 to 10
			// right-aligned characters, '  7        ' is trimmed to '7', the NULL marker becomes
			// -1, the NONE column keeps its padding, 2008.05.03 becomes 03.05.2008, the non-date '
			// 1.25' passes through unchanged, and line ends become LF.
			ResultFileRewriter.SortAndReformatTabDelimitedColumns(dir, styles, true);

			// Rows come out as 5, 12, 300. The keys are right-aligned, so text order matches
			// number order: '         5' sorts before '        12' because a space sorts before
			// '1'.
			Assert.Equal(
				"         5\t-1\tGE75    \t31.12.2011\n" +
				"        12\t7\tGE75    \t03.05.2008\n" +
				"       300\t10\tGE75    \t      1.25\n",
				File.ReadAllText(Path.Combine(dir, "lfmf_pub_hist.txt")));
		}

		/// <summary>A file as the planning tools write it (Windows-1252, no byte-order mark) is sorted in place and
		/// written back the same way.</summary>
		[Fact]
		public void SortAndRewriteResultFile_KeepsAToolWrittenFileWithoutMark()
		{
			string dir = TestUtil.NewTempDir();
			// The file name fits the read73 result-file pattern that SortAndRewriteResultFile is
			// called with.
			string file = Path.Combine(dir, "peuhf_read73.UHF");
			// The lines end in LF and there is no byte-order mark; the middle line holds one byte
			// above 127, which shows whether the rewrite keeps single-byte encoding.
			File.WriteAllBytes(file, new byte[] { (byte)'z', (byte)'z', 10, (byte)'b', 0xE9, 10, (byte)'a', (byte)'a', 10 });

			// Only the folder and file name are passed; the file is sorted where it lies.
			ResultFileRewriter.SortAndRewriteResultFile(dir, "peuhf_read73.UHF");

			// The output is the same bytes in sorted order: the high byte is still one byte, no
			// mark is added and the LF ends are kept, so the rewrite reads and writes with the
			// same single-byte encoding.
			Assert.Equal(new byte[] { (byte)'a', (byte)'a', 10, (byte)'b', 0xE9, 10, (byte)'z', (byte)'z', 10 }, File.ReadAllBytes(file));

			// A file of three chunks (as over 100 MB) whose chunks hold the same line at the same time during the merge
			var merged = new MemoryStream();
			// SortAndRewrite is private, so it is found by name through reflection; if it is
			// renamed or its parameters change, GetMethod returns null and the Invoke line throws.
			// The reader holds six lines, three pairs of equal 'b' and 'a'.
			using (var sr = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes("b\na\nb\na\nb\na\n"))))
			using (var sw = new StreamWriter(merged))
				typeof(ResultFileRewriter).GetMethod("SortAndRewrite", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { sr, sw, 6, 300000000L });
			// Disposing the writer flushes it into the MemoryStream, and ToArray still works on
			// the closed stream. The output is split on Environment.NewLine, so the writer ends
			// lines with that, and all three copies of each equal line survive the merge.
			Assert.Equal(new[] { "a", "a", "a", "b", "b", "b" }, Encoding.ASCII.GetString(merged.ToArray()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>Two sorted dumps compared by key give the add/modify/delete files.</summary>
		[Fact]
		public void DiffWithPK_WritesAddModifyDelete()
		{
			string dir = TestUtil.NewTempDir();
			// Both dumps have the layout DiffWithPK reads: a START line, a header line, data lines
			// keyed by their first three characters, and a blank line at the end.
			File.WriteAllText(Path.Combine(dir, "t.1.txt"), "START\nkey  value\n001  a\n002  b\n004  d\n\n");
			File.WriteAllText(Path.Combine(dir, "t.2.txt"), "START\nkey  value\n001  a\n002  B\n003  c\n\n");
			// The four counts are filled in order: lines only in the first file, lines changed,
			// lines the same, and lines only in the second file.
			int onlyIn1, changed, same, onlyIn2;

			// The keys here are three characters wide, as is the 3 passed. The output files are
			// named from the prefix 't' with the endings diffAdd, diffModify and diffDelete.
			ResultFileReader.DiffWithPK(dir, "t.1.txt", "t.2.txt", "t", 3, false, out onlyIn1, out changed, out same, out onlyIn2);

			// Key 001 is the same, 002 has changed (b to B), 004 is only in file 1 and 003 is only
			// in file 2, so each count is 1.
			Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { onlyIn1, changed, same, onlyIn2 });
			// diffAdd holds what is only in the first file, that is, what the second lacks.
			Assert.Equal(new[] { "004  d" }, File.ReadAllLines(Path.Combine(dir, "t.diffAdd")));
			// diffModify holds the old line followed by the new one for each changed key.
			Assert.Equal(new[] { "002  b", "002  B" }, File.ReadAllLines(Path.Combine(dir, "t.diffModify")));
			// diffDelete holds what is only in the second file.
			Assert.Equal(new[] { "003  c" }, File.ReadAllLines(Path.Combine(dir, "t.diffDelete")));
		}

		/// <summary>The publication additions of an LF/MF upload are what is not yet in production.</summary>
		[Fact]
		public void CreatePubAddFilesForLfmf_WritesOnlyNewPublications()
		{
			string dir = TestUtil.NewTempDir();
			// All three rows of the upload: terrakeys 1 and 2 are in publication 2650, and
			// terrakey 3 is in 2651.
			DataTable all = PubHist(new object[] { 1, 2650, "GE75", "A" }, new object[] { 2, 2650, "GE75", "A" }, new object[] { 3, 2651, "GE75", "B" });
			// Production already has terrakey 1 in publication 2650.
			DataTable prod = PubHist(new object[] { 1, 2650, "GE75", "A" });

			// 77 is written as the third field of each PubAdd line.
			PrepareDataUtil.CreatePubAddFilesForLfmf(dir, all, prod, 77);

			// 2650 is still added, because terrakey 2 is new there even though terrakey 1 is not;
			// each publication appears once.
			Assert.Equal(new[] { "2650^GE75^77", "2651^GE75^77" }, File.ReadAllLines(Path.Combine(dir, "PubAdd.txt")));
			// The last field counts the new rows per publication: 2650 has only terrakey 2, so it
			// gets 1 and not 2, and 2651 has terrakey 3, so it gets 1.
			Assert.Equal(new[] { "2650^GE75^A^1", "2651^GE75^B^1" }, File.ReadAllLines(Path.Combine(dir, "Pub_totalsAdd.txt")));
		}

		/// <summary>A table to fixed-width text with its spec discovered from the schema (Txt2db2 through ExportMDB).</summary>
		[Fact]
		public void ExportMDB_WritesFixedWidthTextFromDiscoveredSpec()
		{
			string dir = TestUtil.NewTempDir();
			// The second row is NULL in every column except its key, which checks how empty values
			// are padded.
			string mdb = Sqlite(Path.Combine(dir, "src.mdb"),
				"CREATE TABLE t (id INTEGER NOT NULL PRIMARY KEY, name VARCHAR(5), val DOUBLE, d DATETIME);" +
				"INSERT INTO t VALUES (1, 'abc', 1.5, '2020-01-02 00:00:00'); INSERT INTO t VALUES (2, NULL, NULL, NULL);");
			// Source table t is written to the file t_out.txt.
			var srcToDest = new Dictionary<string, string>();
			srcToDest.Add("t", "t_out");

			// The empty spec dictionary means the layout has to be discovered from the table's
			// schema.
			PrepareDataUtil.ExportMDB(new msAccessDataRetriever(mdb), new Dictionary<string, ITxt2dbSpec2>(), dir, srcToDest,
				new Dictionary<string, List<string>>(), null, false, true);

			// The widths follow from the expected text: INTEGER is 11 right-aligned, VARCHAR(5) is
			// 5 left-aligned, DOUBLE is 30 right-aligned (27 blanks + '1.5'), and DATETIME is 10
			// as dd.MM.yyyy. The NULL row is blank-filled across all 5 + 30 + 10 characters.
			Assert.Equal(new[] {
				"          1abc  " + new string(' ', 27) + "1.502.01.2020",
				"          2" + new string(' ', 5 + 30 + 10) },
				File.ReadAllLines(Path.Combine(dir, "t_out.txt")));
		}

		/// <summary>Two databases compared table by table, and the second synched from the first.</summary>
		[Fact]
		public void AreSame_WithSynch_AppliesAddModifyDelete()
		{
			string dir = TestUtil.NewTempDir();
			string ddl = "CREATE TABLE t (id INTEGER NOT NULL PRIMARY KEY, name VARCHAR(10), val DOUBLE);";
			// Database one has rows 1 a, 2 b and 4 d.
			string m1 = Sqlite(Path.Combine(dir, "one.mdb"), ddl + "INSERT INTO t VALUES (1,'a',1.5); INSERT INTO t VALUES (2,'b',2.5); INSERT INTO t VALUES (4,'d',4.5);");
			// Database two shares row 1, has 2 changed to B, lacks 4 and has an extra row 3.
			string m2 = Sqlite(Path.Combine(dir, "two.mdb"), ddl + "INSERT INTO t VALUES (1,'a',1.5); INSERT INTO t VALUES (2,'B',2.5); INSERT INTO t VALUES (3,'c',3.5);");
			var r1 = new msAccessDataRetriever(m1);
			var r2 = new msAccessDataRetriever(m2);
			var tables = new List<TableForDiff>();
			// The same table name is used for the first three parameters; the later file-compare
			// test passes identical values.
			tables.Add(new TableForDiff("t", "t", "t", null, null, null, 3, 3));
			// The specs of both tables are discovered into the TableForDiff entries before AreSame
			// runs.
			ResultFileReader.DiscoverSpecsForTableDiffs(tables, r1, r2);
			var sb = new StringBuilder();
			bool ok = false;

			// The arguments are the same as in AreSame_FileCompareThenSynchTable except the fifth,
			// which is true here, and the second database, which is a retriever here. In this form
			// the second database ends up changed by the call itself.
			var res = ResultFileReader.AreSame(r1, r2, tables, dir, true, sb, true, null, null, null, null, null, null,
				false, false, true, null, 100, false, ref ok);

			// The result is keyed by the TableForDiff object; false means the table was found
			// different.
			Assert.False(res[tables[0]]);
			// The counts are worked out as in the DiffWithPK test: key 4 only in one, key 2
			// changed, key 1 the same, key 3 only in two.
			Assert.Contains("onlyIn1: 1; changed: 1; same: 1; onlyIn2: 1", sb.ToString());
			var rows = new List<string>();
			foreach (DataRow r in r2.GetDataTable("SELECT id, name FROM t ORDER BY id").Rows) rows.Add(r[0] + "|" + r[1]);
			// After the synch, database two equals database one: 2 is back to b, 3 is deleted and
			// 4 is added.
			Assert.Equal(new[] { "1|a", "2|b", "4|d" }, rows);
		}

		/// <summary>rrc_aux_contour_shape holds the extents in radians of the contours and of the geo areas.</summary>
		[Fact]
		public void PrepareInputDBInsidePRILATRO_FillsAuxContourShape()
		{
			string dir = TestUtil.NewTempDir();
			// Allotment 1, terrakey 100, has no geo area and one sub-area on contour 7.
			string ddl = "CREATE TABLE rrc_allotment (allotkey INTEGER, terrakey INTEGER, geo_area VARCHAR(7));" +
				"CREATE TABLE rrc_sub_area (allotkey INTEGER, contourkey INTEGER);" +
				"CREATE TABLE rrc_contour_pt (contourkey INTEGER, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1));" +
				"INSERT INTO rrc_sub_area VALUES (1, 7);" +
				"INSERT INTO rrc_contour_pt VALUES (7, 10,0,0,'E', 45,0,0,'N'); INSERT INTO rrc_contour_pt VALUES (7, 12,30,0,'E', 46,0,0,'N'); INSERT INTO rrc_contour_pt VALUES (7, 9,0,0,'W', 44,0,0,'S');" +
				"INSERT INTO rrc_allotment VALUES (1, 100, NULL);";
			// The second allotment, terrakey 200, has geo area ALB and no sub-area.
			string mdb = Sqlite(Path.Combine(dir, "in.mdb"), ddl + "INSERT INTO rrc_allotment VALUES (2, 200, 'ALB');");

			// rrc_aux_contour_shape is not in the DDL, so this call creates and fills it.
			InputDBUtil.PrepareInputDBInsidePRILATRO(MdbConnection(mdb));

			DataTable dt = new msAccessDataRetriever(mdb).GetDataTable("SELECT * FROM rrc_aux_contour_shape ORDER BY terrakey");
			Assert.Equal(2, dt.Rows.Count);
			// The contour's extent worked out from the points: longitude -9 to 12.5 and latitude
			// -44 to 46.
			AssertRow(dt.Rows[0], 100, 7, -9, 12.5, -44, 46);
			// contourkey -1 marks the row built from the geo area and not from a contour. Its
			// extents do not come from any point in this database.
			AssertRow(dt.Rows[1], 200, -1, 19.282499313, 21.051942825, 39.651386261, 42.643054962);

			// Allotments with geo areas only, no contour point at all
			string geoOnly = Sqlite(Path.Combine(dir, "geo.mdb"), ddl.Substring(0, ddl.IndexOf("INSERT")) + "INSERT INTO rrc_allotment VALUES (2, 200, 'ALB');");
			InputDBUtil.PrepareInputDBInsidePRILATRO(MdbConnection(geoOnly));
			dt = new msAccessDataRetriever(geoOnly).GetDataTable("SELECT * FROM rrc_aux_contour_shape");
			// The geo-area row is still written when rrc_contour_pt is empty.
			Assert.Equal(1, dt.Rows.Count);
			AssertRow(dt.Rows[0], 200, -1, 19.282499313, 21.051942825, 39.651386261, 42.643054962);
		}

		/// <summary>
		/// Takes the expected extents in degrees and compares them as radians, rounded to 9 decimal
		/// places.
		/// </summary>
		private static void AssertRow(DataRow r, int terrakey, int contourkey, double longMin, double longMax, double latMin, double latMax)
		{
			Assert.Equal(terrakey, Convert.ToInt32(r["terrakey"]));
			Assert.Equal(contourkey, Convert.ToInt32(r["contourkey"]));
			Assert.Equal(longMin * Math.PI / 180, Convert.ToDouble(r["long_min_rdn"]), 9);
			Assert.Equal(longMax * Math.PI / 180, Convert.ToDouble(r["long_max_rdn"]), 9);
			Assert.Equal(latMin * Math.PI / 180, Convert.ToDouble(r["lat_min_rdn"]), 9);
			Assert.Equal(latMax * Math.PI / 180, Convert.ToDouble(r["lat_max_rdn"]), 9);
		}

		/// <summary>
		/// Records what OpenDatabase receives, so the form test can check what was passed and
		/// whether it was called at all.
		/// </summary>
		private class Opener : IDatabaseOpener
		{
			public string Opened; public ArrayList Forms;
			public void OpenDatabase(string filename, ArrayList frmsToClose) { Opened = filename; Forms = frmsToClose; }
		}

		/// <summary>The dialog opens with its resources and two map viewers; the second click hands the database to the opener.</summary>
		[Fact]
		public void ResultFileReaderForm_OpensAndHandsDatabaseToOpener()
		{
			var opener = new Opener();
			var forms = new ArrayList();
			// The form gets the opener, the shared form list, a results folder, the database path
			// and a row of flags.
			using (var frm = new ResultFileReaderForm(opener, forms, "/tmp/results", "/tmp/res.mdb", null, true, false, false,
				false, false, false, false, false, false, false, false, false, false, false, false, false, false))
			{
				// Show creates the window and its controls before they are inspected.
				frm.Show();
				Assert.NotNull(frm.Icon);
				Assert.True(frm.Controls.Contains(frm.GISAnalog) && frm.Controls.Contains(frm.GISDigital));
				// btnResultImport is private and read by reflection, so the test depends on that
				// field name.
				var btn = (Button)typeof(ResultFileReaderForm).GetField("btnResultImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
				Assert.True(btn.Enabled);
				btn.PerformClick();
				// The first click does not reach the opener yet.
				Assert.Null(opener.Opened);
				btn.PerformClick();
				// The second click passes the database path given to the constructor.
				Assert.Equal("/tmp/res.mdb", opener.Opened);
				// The very list given to the constructor is passed on, and by then it holds the
				// form itself.
				Assert.Same(forms, opener.Forms);
				Assert.Contains(frm, forms.ToArray());
			}
		}

		/// <summary>The notices, allotments and antenna tables the planning-exercise export reads: an assignment (10) and an allotment (20) with one contour.</summary>
		private const string PE_SCHEMA =
			"CREATE TABLE fmtv_terra (terrakey INTEGER PRIMARY KEY, intent VARCHAR(8), fragment VARCHAR(8), assgn_id VARCHAR(9), adm_ref_id VARCHAR(20), notice_typ VARCHAR(3), adm VARCHAR(3), ctry VARCHAR(3), d_adm_ntc DATETIME, stn_cls VARCHAR(2), hgt_agl DOUBLE, eff_hgtmax INTEGER, erp_h_dbw DOUBLE, erp_v_dbw DOUBLE, polar VARCHAR(1), ant_dir VARCHAR(1), site_name VARCHAR(30), long_deg INTEGER, long_ew VARCHAR(1), long_min INTEGER, long_sec INTEGER, lat_deg INTEGER, lat_ns VARCHAR(1), lat_min INTEGER, lat_sec INTEGER, site_alt INTEGER, d_updated DATETIME, src_update VARCHAR(20), tran_sys VARCHAR(2), rx_mode VARCHAR(10), ref_plan_cfg VARCHAR(4), sfn_id VARCHAR(30), assoc_allot_id VARCHAR(20), spect_mask VARCHAR(1), freq_block VARCHAR(3), tv_chan VARCHAR(4));" +
			"CREATE TABLE rrc_allotment (allotkey INTEGER, terrakey INTEGER, typ_ref_netwk VARCHAR(3), allot_name VARCHAR(30), geo_area VARCHAR(3), nb_sub_areas INTEGER);" +
			"CREATE TABLE rrc_sub_area (allotkey INTEGER, contourkey INTEGER);" +
			"CREATE TABLE rrc_contour_pt (contourkey INTEGER, test_pt INTEGER, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1));" +
			"CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar VARCHAR(1), attn DOUBLE);" +
			"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER);" +
			"INSERT INTO fmtv_terra (terrakey, intent, fragment, assgn_id, notice_typ, adm, ctry, site_name, long_deg, long_ew, long_min, long_sec, lat_deg, lat_ns, lat_min, lat_sec, tv_chan)" +
			" VALUES (10, 'ADD', 'GE06D', 'A1', 'GT1', 'F', 'F', 'PARIS', 2, 'E', 20, 0, 48, 'N', 51, 0, '21');" +
			"INSERT INTO fmtv_terra (terrakey, intent, fragment, notice_typ, adm, ctry, long_deg, long_ew, long_min, long_sec, lat_deg, lat_ns, lat_min, lat_sec, tv_chan)" +
			" VALUES (20, 'ADD', 'GE06D', 'DT2', 'F', 'F', 3, 'E', 0, 0, 47, 'N', 0, 0, '22');" +
			"INSERT INTO rrc_allotment VALUES (5, 20, 'RN1', 'ALLOT A', 'F', 1); INSERT INTO rrc_sub_area VALUES (5, 7);" +
			"INSERT INTO rrc_contour_pt VALUES (7, 1, 3,0,0,'E', 47,0,0,'N'); INSERT INTO rrc_contour_pt VALUES (7, 2, 4,0,0,'E', 48,0,0,'N');" +
			"INSERT INTO fmtv_ant_diag VALUES (10, 0.0, 'H', 0.0); INSERT INTO fmtv_ant_diag VALUES (10, 10.0, 'H', 1.5);" +
			"INSERT INTO fmtv_ant_hgt VALUES (10, 0.0, 300);";

		/// <summary>Other-service tables of the OS export: one GE06L fixed station.</summary>
		private const string PE_OS_SCHEMA =
			"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, adm VARCHAR(3), assgn_id VARCHAR(9), bdwdth DOUBLE, bdwdth_cde VARCHAR(4), d_inuse DATETIME, d_recog DATETIME, emi_cls VARCHAR(9), freq_assgn DOUBLE, geo_key INTEGER, intent VARCHAR(10), notice_typ VARCHAR(3), stn_cls VARCHAR(2), stn_type VARCHAR(2), fragment VARCHAR(8), target INTEGER);" +
			"CREATE TABLE fxm_ant (terrakey INTEGER, ant_key INTEGER, ant_dir VARCHAR(1), azm_max_e DOUBLE, bmwdth DOUBLE, elev DOUBLE, gain_max DOUBLE, hgt_agl DOUBLE, polar VARCHAR(2), pwr_ant DOUBLE, pwr_dbw DOUBLE, pwr_eiv VARCHAR(1), tx_rx VARCHAR(2));" +
			"CREATE TABLE fxm_geo (geo_key INTEGER, ctry VARCHAR(3), geo_type VARCHAR(12), radius DOUBLE, site_name VARCHAR(30), zone_id VARCHAR(20));" +
			"CREATE TABLE fxm_geo_pt (geo_key INTEGER, geo_pt INTEGER, lat_deg INTEGER, lat_min INTEGER, lat_ns VARCHAR(1), lat_sec INTEGER, long_deg INTEGER, long_ew VARCHAR(1), long_min INTEGER, long_sec INTEGER, site_alt INTEGER);" +
			"CREATE TABLE fxm_rot (terrakey INTEGER, ant_key INTEGER, azm_fr DOUBLE, azm_to DOUBLE); CREATE TABLE fxm_rx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER);" +
			"CREATE TABLE fxm_tx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER); CREATE TABLE fxm_system_type (terrakey INTEGER, system_type VARCHAR(3));" +
			"INSERT INTO fxm_terra VALUES (500, 'F', 'OS500', 25.0, 'K', NULL, NULL, 'F3E', 480.0, 1, 'ADD', 'T11', 'FB', 'FX', 'GE06L', NULL);" +
			"INSERT INTO fxm_ant VALUES (500, 1, 'D', 90.0, 30.0, 0.0, 6.0, 20.0, 'V', NULL, 10.0, 'E', 'TX');" +
			"INSERT INTO fxm_geo VALUES (1, 'F', 'POINT', NULL, 'LYON', NULL); INSERT INTO fxm_geo_pt VALUES (1, 1, 45, 45, 'N', 0, 4, 'E', 50, 0, 200);" +
			"INSERT INTO fxm_system_type VALUES (500, 'NB7');";

		/// <summary>The fixed-width input files of the planning software and its work tables, from an MDB.</summary>
		[Fact]
		public void ExportPlanningExerciseFileDigital_WritesReqFiles()
		{
			string dir = TestUtil.NewTempDir();
			// PE_SCHEMA holds assignment 10 and allotment 20, whose contour 7 has two points, plus
			// two diagram rows and one height row for terrakey 10.
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), PE_SCHEMA);

			// The first list holds the assignment terrakeys and the second the allotment
			// terrakeys.
			new PlanningExerciseLib.ExportToAscii(mdb, dir).ExportPlanningExerciseFileDigital(new List<int> { 10 }, new List<int> { 20 });

			string[] req = File.ReadAllLines(Path.Combine(dir, "tReq_data_rrc.txt"));
			Assert.Equal(2, req.Length);
			// The expected prefix fixes the widths: terrakey 11, intent 8, fragment 8, assgn_id 9,
			// a blank adm_ref_id of 20, a 3-character notice type, then adm and ctry of 3 each.
			Assert.StartsWith("10         ADD     GE06D   A1       " + new string(' ', 20) + "DT1F  F  ", req[0]);
			Assert.StartsWith("20         ADD     GE06D   ", req[1]);
			// The allotment line carries allotkey 5 in 11 characters, the name padded to 30, geo
			// area 3, sub-area count 11 and contourkey 11.
			Assert.Contains("5          ALLOT A                       F  1          7          ", req[1]);
			// Each contour-point field is 11 wide, except that the one-letter hemisphere sits
			// directly before the minutes: contourkey, test point, degrees, E/W, minutes, seconds,
			// and then the same for latitude.
			Assert.Equal(new[] {
				"7          1          3          E0          0          47         N0          0          ",
				"7          2          4          E0          0          48         N0          0          " },
				File.ReadAllLines(Path.Combine(dir, "tReq_contourpts_rrc.txt")));
			// Both diagram rows of terrakey 10 are exported.
			Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "tReq_ant_diag_rrc.txt")).Length);
			// The height row has the azimuth with two decimals, left-aligned, followed by the
			// effective height 300.
			Assert.Equal(new[] { "10         0.00                  300        " }, File.ReadAllLines(Path.Combine(dir, "tReq_ant_hgt_rrc.txt")));
			// Only the assignment gets a coordination-status line, with its adm and SELF;
			// allotment 20 gets none.
			Assert.Equal(new[] { "10         F   SELF" }, File.ReadAllLines(Path.Combine(dir, "tReq_Coord_status_rrc.txt")));
			var planned = new List<string>();
			// The export also writes the work table tks_for_planning into the source database,
			// holding both keys.
			foreach (DataRow r in new msAccessDataRetriever(mdb).GetDataTable("SELECT terrakey FROM tks_for_planning ORDER BY terrakey").Rows) planned.Add(r[0].ToString());
			Assert.Equal(new[] { "10", "20" }, planned);
		}

		/// <summary>GetAssignIdsForFootnote returns the footnote's OS assignments located in an acceptable adm/country (tx rows checked for the same pair).</summary>
		[Fact]
		public void GetAssignIdsForFootnote_ReturnsAcceptableAssignIds()
		{
			string dir = TestUtil.NewTempDir();
			// OS1 is a GE06L T11 station in zone F; OS2 is located in country MCO; OS3 shares
			// OS1's zone but is GE06D. OS1's transmitter row points at zone 13, another F zone.
			string mdb = Sqlite(Path.Combine(dir, "os.mdb"),
				"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, assgn_id VARCHAR(9), geo_key INTEGER, adm VARCHAR(3), notice_typ VARCHAR(3), fragment VARCHAR(8));" +
				"CREATE TABLE fxm_geo (geo_key INTEGER, geo_type VARCHAR(12), ctry VARCHAR(3), zone_id VARCHAR(20), site_name VARCHAR(30), radius DOUBLE);" +
				"CREATE TABLE fxm_geo_pt (geo_key INTEGER, geo_pt INTEGER, long_rdn DOUBLE, lat_rdn DOUBLE);" +
				"CREATE TABLE fxm_tx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER);" +
				"INSERT INTO fxm_terra VALUES (1, 'OS1', 11, 'F', 'T11', 'GE06L'); INSERT INTO fxm_terra VALUES (2, 'OS2', 12, 'F', 'G11', 'GE06L');" +
				"INSERT INTO fxm_terra VALUES (3, 'OS3', 11, 'F', 'T11', 'GE06D');" +
				"INSERT INTO fxm_geo VALUES (11, 'ZONE', 'F', NULL, NULL, NULL); INSERT INTO fxm_geo VALUES (12, 'COUNTRY', 'MCO', NULL, NULL, NULL);" +
				"INSERT INTO fxm_geo VALUES (13, 'ZONE', 'F', NULL, NULL, NULL); INSERT INTO fxm_tx VALUES (1, 5, 13);");
			var acceptable = new Dictionary<AdmGeoPair, int>();
			// Only the pair (F, F) is acceptable; the int value is 0.
			acceptable.Add(new AdmGeoPair("F", "F"), 0);

			// The condition is inserted into the query as SQL text and keeps only adm F.
			Dictionary<string, int> ids = ResultFileReader.GetAssignIdsForFootnote(new msAccessDataRetriever(mdb), "fxm_terra.adm = 'F'", acceptable, false);

			// Only OS1 is returned: OS2 sits in MCO and OS3 is GE06D. OS1's transmitter zone gives
			// the same F/F pair, so it stays.
			Assert.Equal(new[] { "OS1" }, new List<string>(ids.Keys).ToArray());
			// The id maps to 1.
			Assert.Equal(1, ids["OS1"]);
		}

		/// <summary>Points without a country get it from the world map (the idwm stand-in's outlines file, named by
		/// GE06_IDWM_COUNTRIES), for a point (no country given) and a circle; a point in neither outline is refused.</summary>
		[Fact]
		public void GetAssignIdsForFootnote_CountryOfPointFromWorldMap()
		{
			string dir = TestUtil.NewTempDir();
			string outlines = Path.Combine(dir, "countries.txt");
			// The outline file holds a comment line, then a code followed by longitude/latitude
			// corners in degrees: F covers 0–5°E, 43–50°N and D covers 6–14°E, 47–54°N.
			File.WriteAllText(outlines, "# code, then longitude latitude pairs (degrees)\nF 0 43 5 43 5 50 0 50\nD 6 47 14 47 14 54 6 54\n");
			// Degrees become a radian literal written with the round-trip format and the invariant
			// culture, so the SQL gets a dot decimal and full precision.
			Func<double, string> rdn = deg => (deg * Math.PI / 180).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			string mdb = Sqlite(Path.Combine(dir, "os.mdb"),
				"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, assgn_id VARCHAR(9), geo_key INTEGER, adm VARCHAR(3), notice_typ VARCHAR(3), fragment VARCHAR(8));" +
				"CREATE TABLE fxm_geo (geo_key INTEGER, geo_type VARCHAR(12), ctry VARCHAR(3), zone_id VARCHAR(20), site_name VARCHAR(30), radius DOUBLE);" +
				"CREATE TABLE fxm_geo_pt (geo_key INTEGER, geo_pt INTEGER, long_rdn DOUBLE, lat_rdn DOUBLE); CREATE TABLE fxm_tx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER);" +
				"INSERT INTO fxm_terra VALUES (1, 'OS1', 11, 'F', 'T11', 'GE06L'); INSERT INTO fxm_terra VALUES (2, 'OS2', 12, 'D', 'T11', 'GE06L');" +
				"INSERT INTO fxm_geo VALUES (11, 'POINT', NULL, NULL, 'P', NULL); INSERT INTO fxm_geo VALUES (12, 'CIRCLE', NULL, NULL, NULL, 10.0);" +
				"INSERT INTO fxm_geo_pt VALUES (11, 1, " + rdn(2) + ", " + rdn(46) + "); INSERT INTO fxm_geo_pt VALUES (12, 1, " + rdn(10) + ", " + rdn(50) + ");");
			var acceptable = new Dictionary<AdmGeoPair, int>();
			acceptable.Add(new AdmGeoPair("F", "F"), 0);
			acceptable.Add(new AdmGeoPair("D", "D"), 0);
			// Wrapped in a lambda so the same query can be run after the coordinates change; '<>
			// ''' keeps every station with a non-empty adm.
			Func<Dictionary<string, int>> lookup = () => ResultFileReader.GetAssignIdsForFootnote(new msAccessDataRetriever(mdb), "fxm_terra.adm <> ''", acceptable, false);
			// The previous value is kept so the finally block can put it back.
			string before = Environment.GetEnvironmentVariable("GE06_IDWM_COUNTRIES");
			Environment.SetEnvironmentVariable("GE06_IDWM_COUNTRIES", outlines);
			try
			{
				var ids = new List<string>(lookup().Keys);
				// Sorted because the order of a Dictionary's keys is not asserted.
				ids.Sort();
				Assert.Equal(new[] { "OS1", "OS2" }, ids);

				// Sqlite opens the existing file and runs the UPDATE on it, which moves OS2's
				// centre to 20°E, outside both outlines.
				Sqlite(mdb, "UPDATE fxm_geo_pt SET long_rdn = " + rdn(20) + " WHERE geo_key = 12;");
				Assert.Equal("pt is in sea", Assert.Throws<ApplicationException>(() => lookup()).Message);
			}
			finally
			{
				// Restores the earlier value, null included, so the remaining tests see the
				// environment unchanged.
				Environment.SetEnvironmentVariable("GE06_IDWM_COUNTRIES", before);
			}
		}

		/// <summary>rrc06.Txt2db creates the rrc_result_* tables by their specs and loads a fixed-width file row by row over OLE DB.</summary>
		[Fact]
		public void Rrc06ImportFiles_LoadsFixedWidthRows()
		{
			string dir = TestUtil.NewTempDir();
			// The database holds only an unrelated table, so the import has to create
			// rrc_result_linked_lookup_u itself.
			string db = Sqlite(Path.Combine(dir, "res.mdb"), "CREATE TABLE other (x INTEGER);");
			string file = Path.Combine(dir, "ll.txt");
			// terrakey fills characters 1–8 and linked_idx 9–16, the starts the Access-spec test
			// reads back.
			File.WriteAllText(file, "     101       1\r\n     102       1\r\n     205       2\r\n");
			var map = new Hashtable();
			// Each entry maps a target table name to the file to load into it.
			map.Add("rrc_result_linked_lookup_u", file);

			// The sixth argument is true in this call and in the malformed-number call below. Here
			// the file is gone after success, while there it is kept after failure.
			bool ok = brivodex.br.rrc06.Txt2db.ImportFiles(db, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db, map, null, false, true,
				new StringBuilderStringBuilder(), null, new ArrayList(), false);

			Assert.True(ok);
			Assert.False(File.Exists(file));
			var rows = new List<string>();
			foreach (DataRow r in new msAccessDataRetriever(db).GetDataTable("SELECT terrakey, linked_idx FROM rrc_result_linked_lookup_u ORDER BY terrakey").Rows) rows.Add(r[0] + "|" + r[1]);
			Assert.Equal(new[] { "101|1", "102|1", "205|2" }, rows);

			// Decimal points read on a decimal-comma machine
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			string db2 = Sqlite(Path.Combine(dir, "res2.mdb"), "CREATE TABLE other (x INTEGER);");
			// A rrc_aux_freq_av line with 474.0000 and 482.0000 written with decimal points.
			File.WriteAllText(file, "     101F  474.0000482.0000\r\n");
			var freqMap = new Hashtable();
			freqMap.Add("rrc_aux_freq_av", file);
			try
			{
				// de-DE uses a decimal comma, so parsing by the thread culture would not give 474.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				Assert.True(brivodex.br.rrc06.Txt2db.ImportFiles(db2, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db2, freqMap, null, false, false,
					new StringBuilderStringBuilder(), null, new ArrayList(), false));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			// Getting 474.0 shows the numbers were read independently of the thread culture.
			Assert.Equal(474.0, Convert.ToDouble(TestUtil.Scalar(db2, "select freq_min from rrc_aux_freq_av")));

			// A malformed number fails the import and keeps the file
			string db3 = Sqlite(Path.Combine(dir, "res3.mdb"), "CREATE TABLE other (x INTEGER);");
			// '1x2' is not an integer, so the whole import must fail.
			File.WriteAllText(file, "     101       1\r\n     1x2       1\r\n");
			Assert.False(brivodex.br.rrc06.Txt2db.ImportFiles(db3, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db3, map, null, false, true,
				new StringBuilderStringBuilder(), null, new ArrayList(), false));
			// After the failure the input file is still there.
			Assert.True(File.Exists(file));
		}

		/// <summary>AppendToShadow copies the notice tables into the shadow and merges the publication totals.</summary>
		[Fact]
		public void AppendToShadow_CopiesRowsAndMergesPubTotals()
		{
			string dir = TestUtil.NewTempDir();
			// pub_totals is keyed on number, prefix and part, so rows that match on all three are
			// merged rather than duplicated.
			string ddl = "CREATE TABLE fmtv_terra (terrakey INTEGER PRIMARY KEY, adm VARCHAR(3));" +
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix VARCHAR(10), pub_part VARCHAR(10), no_publish INTEGER, corrigendum VARCHAR(10), addendum VARCHAR(10), PRIMARY KEY (pub_no, pub_prefix, pub_part));";
			// The source has notices 3 and 4, and totals of 2 for 2650 and 1 for 2651.
			string src = Sqlite(Path.Combine(dir, "src.mdb"), ddl + "INSERT INTO fmtv_terra VALUES (3,'F'); INSERT INTO fmtv_terra VALUES (4,'D');" +
				"INSERT INTO pub_totals VALUES (2650,'GE06D','A',2,NULL,NULL); INSERT INTO pub_totals VALUES (2651,'GE06D','A',1,NULL,NULL);");
			// The shadow already has notice 1 and a total of 5 for 2650.
			string shadow = Sqlite(Path.Combine(dir, "shadow.mdb"), ddl + "INSERT INTO fmtv_terra VALUES (1,'I'); INSERT INTO pub_totals VALUES (2650,'GE06D','A',5,NULL,NULL);");
			// The same query-provider object is used for the source and for the shadow.
			var q = new sqlQueryProvider.sqlQuery(false, false, "");

			int n = PrepareDataUtil.AppendToShadow(null, q, new msAccessDataRetriever(src), null, q, new msAccessDataRetriever(shadow), CopyTransformation.None);

			// 4 matches the two copied notice rows plus the two publication-total rows.
			Assert.Equal(4, n);
			var rows = new List<string>();
			var r2 = new msAccessDataRetriever(shadow);
			foreach (DataRow r in r2.GetDataTable("SELECT terrakey, adm FROM fmtv_terra ORDER BY terrakey").Rows) rows.Add(r[0] + "|" + r[1]);
			foreach (DataRow r in r2.GetDataTable("SELECT pub_no, no_publish FROM pub_totals ORDER BY pub_no").Rows) rows.Add(r[0] + "|" + r[1]);
			// Notice 1 stays, 3 and 4 are added, 2650 becomes 5 + 2 = 7, and 2651 arrives with 1.
			Assert.Equal(new[] { "1|I", "3|F", "4|D", "2650|7", "2651|1" }, rows);
		}

		/// <summary>A digital coverage file (header + coordinate lines) into rrc_result_cov_digital_u (transmitter point and service-area polygon).</summary>
		[Fact]
		public void CoverageDigital_LoadsServiceAreaPolygons()
		{
			string dir = TestUtil.NewTempDir();
			string cov = Path.Combine(dir, "cov.txt");
			// A header line giving adm F, terrakey 101, channel 21 and a point count of 3,
			// followed by three longitude/latitude lines in degrees.
			File.WriteAllText(cov,
				"F           101 21  A                  1      3\r\n" +
				"            2.0000  48.0000\r\n" +
				"            2.5000  48.5000\r\n" +
				"            3.0000  48.0000\r\n");
			// The transmitter position, in radians, is only in fmtv_terra.
			string mdb = Sqlite(Path.Combine(dir, "res.mdb"), "CREATE TABLE fmtv_terra (terrakey INTEGER PRIMARY KEY, notice_typ VARCHAR(3), long_rdn DOUBLE, lat_rdn DOUBLE);" +
				"INSERT INTO fmtv_terra VALUES (101, 'DT1', 0.0349, 0.8378);");
			var lookup = new Dictionary<int, DigitalReq>();
			// The lookup is keyed by terrakey; this requirement holds 2.0/48.0 as coordinates.
			lookup.Add(101, new DigitalReq(101, "REF", 0, 0, "F", 0, "F", 1, 0, "21", 474.0, null, 0UL, null, 0UL, 30, 30, 2.0, 48.0, 0, 0, null, null, false));

			// The connection comes from MdbConnection; Txt2db takes a list of coverage files.
			new ResultFileReader_CoverageDigital(mdb, false, true, MdbConnection(mdb), lookup).Txt2db(new[] { cov });

			DataTable dt = new msAccessDataRetriever(mdb).GetDataTable("SELECT terrakey, tx_pt_obj, rx_shps_obj FROM rrc_result_cov_digital_u");
			Assert.Equal(1, dt.Rows.Count);
			Assert.Equal(101, Convert.ToInt32(dt.Rows[0][0]));
			byte[] tx = (byte[])dt.Rows[0][1], rx = (byte[])dt.Rows[0][2];
			// The transmitter point is fmtv_terra's 0.0349 rad converted to degrees, not the 2.0
			// in the DigitalReq.
			Assert.Equal(0.0349 * 180 / Math.PI, BitConverter.ToDouble(tx, 0), 9);
			// 48 bytes are the three points at two 8-byte doubles each; no closing point is added.
			Assert.Equal(48, rx.Length);
			// The polygon keeps the file's order of points, longitude before latitude.
			Assert.Equal(new[] { 2.0, 48.0, 2.5, 48.5, 3.0, 48.0 }, new[] { BitConverter.ToDouble(rx, 0), BitConverter.ToDouble(rx, 8), BitConverter.ToDouble(rx, 16), BitConverter.ToDouble(rx, 24), BitConverter.ToDouble(rx, 32), BitConverter.ToDouble(rx, 40) });
		}

		/// <summary>Two digital requirements (F FR1 and D DE1, both on UHF channel 21) to be planned, for the result imports.</summary>
		private const string RESULTS_REQS =
				"CREATE TABLE fmtv_terra (terrakey INTEGER PRIMARY KEY, adm_ref_id VARCHAR(20), notice_typ VARCHAR(3), ctry VARCHAR(3), freq_assgn DOUBLE, adm VARCHAR(3), erp_h_dbw DOUBLE, erp_v_dbw DOUBLE, ref_plan_cfg VARCHAR(5), sfn_id VARCHAR(30), assoc_allot_id VARCHAR(20), long_rdn DOUBLE, lat_rdn DOUBLE, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1), rx_mode VARCHAR(10), freq_block VARCHAR(3), tv_chan VARCHAR(4), intent VARCHAR(10));" +
				"CREATE TABLE tks_for_planning (terrakey INTEGER); CREATE TABLE rrc_allotment (allotkey INTEGER, terrakey INTEGER, typ_ref_netwk VARCHAR(3));" +
				"INSERT INTO fmtv_terra VALUES (1, 'FR1', 'DT1', 'F', 474.0, 'F', 30.0, NULL, 'RPC1', NULL, NULL, 0.0349, 0.8378, 2,0,0,'E', 48,0,0,'N', 'FX', NULL, '21', 'ADD');" +
				"INSERT INTO fmtv_terra VALUES (2, 'DE1', 'DT1', 'D', 474.0, 'D', 30.0, NULL, 'RPC1', NULL, NULL, 0.1396, 0.8727, 8,0,0,'E', 50,0,0,'N', 'FX', NULL, '21', 'ADD');" +
				"INSERT INTO tks_for_planning VALUES (1); INSERT INTO tks_for_planning VALUES (2);";

		/// <summary>The OS station of PE_OS_SCHEMA with the frequency range and radian coordinates the result imports read.</summary>
		private static string ResultsOsSchema()
		{
			// Adds freq_min/freq_max columns and values 479.9875/480.0125 around 480 MHz, and
			// radian columns to fxm_geo_pt. Replace does nothing when its text is not found, so if
			// PE_OS_SCHEMA is edited so that one pattern no longer matches, the changed column and
			// value counts break the INSERTs.
			return PE_OS_SCHEMA.Replace("fragment VARCHAR(8), target INTEGER)", "fragment VARCHAR(8), target INTEGER, freq_min DOUBLE, freq_max DOUBLE)")
					.Replace("'GE06L', NULL)", "'GE06L', NULL, 479.9875, 480.0125)")
					.Replace("geo_pt INTEGER, lat_deg", "geo_pt INTEGER, long_rdn DOUBLE, lat_rdn DOUBLE, lat_deg").Replace("VALUES (1, 1, 45", "VALUES (1, 1, 0.0843, 0.7985, 45");
		}

		/// <summary>ImportResults reads UHF read74 and read84 files (linked sets numbered by the synthesis index) against the requirements and other services of the MDB, writes the auxiliary text files and loads them (row by row).</summary>
		[Fact]
		public void ImportResults_Read74AndRead84IntoDatabase()
		{
			string dir = TestUtil.NewTempDir();
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), RESULTS_REQS + ResultsOsSchema());
			// one read74 line: F FR1 on channel 21 incompatible with D DE1 on channel 21, margins -12.5/-10.0/3.25
			char[] l = new string(' ', 177).ToCharArray();
			// Writes v into the 177-character buffer at a 0-based position. The lambda captures
			// the variable l, so after l is given a new buffer, later calls write there.
			Action<int, string> put = (pos, v) => v.CopyTo(0, l, pos, v.Length);
			// The wanted station: adm at 0, channel right-aligned in 37–41, reference id at 43.
			// The interfering station: adm at 64, channel at 101, reference id at 107.
			put(0, "F  "); put(37, "   21"); put(43, "FR1"); put(64, "D  "); put(101, "   21"); put(107, "DE1");
			// The assertions below show that 132 loads into dist, 139 into nfs and 145 into
			// margin.
			put(129, "D"); put(132, "  -12.5"); put(139, " -10.0"); put(145, "  3.25");
			File.WriteAllText(Path.Combine(dir, "peuhf_read74.UHF"), new string(l) + "\r\n");
			// one read84 line (no read64): FR1 on channel 21 against the OS station OS500 at 480 MHz
			l = new string(' ', 177).ToCharArray();
			// In read84 the interferer is the OS station: its frequency is at 99 and its
			// assignment id OS500 at 107.
			put(0, "F  "); put(37, "   21"); put(43, "FR1"); put(64, "F  "); put(99, "480.000"); put(107, "OS500");
			// The text at 152 ends up in stc_used.
			put(129, "D"); put(132, "  -12.5"); put(139, " -10.0"); put(145, "  3.25"); put(152, "NB");
			File.WriteAllText(Path.Combine(dir, "peuhf_read84.UHF"), new string(l) + "\r\n");
			// the synthesis index numbers the linked sets the other way round: terrakey 1 -> 2, terrakey 2 -> 1
			Func<int, int, string> synth = (tk, linked) => (tk.ToString().PadLeft(7) + new string(' ', 57) + tk.ToString().PadLeft(8) + new string(' ', 9) + linked.ToString().PadLeft(7));
			// A START line comes before the entries.
			File.WriteAllText(Path.Combine(dir, "peuhf_synth_index1.UHF"), "START\r\n" + synth(1, 2) + "\r\n" + synth(2, 1) + "\r\n");
			var sb = new StringBuilderStringBuilder();

			// A lambda, so the same import can be run twice on one database.
			Func<bool> import = () => ResultFileReader.ImportResults(dir, mdb, false, false, false, false, false, false, false, false, true, true, false, false, false,
				false, false, false, false, false, false, false, false, sb, ResultFileDefs.OptionsAD.NoAction, true, null, false, false, 0, false, false, false, false);

			// On failure the log text becomes the assertion message.
			Assert.True(import(), sb.ToString());
			// A second import into the same MDB replaces the result tables
			Assert.True(import(), sb.ToString());
			// The log is shared by both runs, so it holds the messages of each.
			Assert.Contains("Importing read84", sb.ToString());
			// The auxiliary text file is still in the results folder after loading.
			Assert.True(File.Exists(Path.Combine(dir, "digital_incompat_UHF.txt")));
			var r = new msAccessDataRetriever(mdb);
			DataRow inc = r.GetDataTable("SELECT terrakey_dig, ch_dig, terrakey_dig2, ch_dig2, dist, nfs, margin, linked_idx, linked_idx2 FROM rrc_result_dig_incompat_UHF").Rows[0];
			// FR1 and DE1 resolve to terrakeys 1 and 2, the margins come from the line, and the
			// linked indexes 2 and 1 come from the synthesis index. The invariant culture keeps
			// '-12.5' free of the machine's culture.
			Assert.Equal("1|21|2|21|-12.5|-10|3.25|2|1", string.Join("|", Array.ConvertAll(inc.ItemArray, o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture))));
			// Only one row after two imports, so the second replaced the table rather than adding
			// to it.
			Assert.Equal(1, Convert.ToInt32(r.GetScalar("SELECT count(*) FROM rrc_result_dig_incompat_UHF")));
			var lookup = new List<string>();
			foreach (DataRow row in r.GetDataTable("SELECT terrakey, linked_idx FROM rrc_result_linked_lookup_u ORDER BY terrakey").Rows) lookup.Add(row[0] + "|" + row[1]);
			Assert.Equal(new[] { "1|2", "2|1" }, lookup);
			DataRow os = r.GetDataTable("SELECT terrakey_dig, incompat_dir, ch_dig, terrakey_os, freq_os, stc_used FROM rrc_result_os_incompat_UHF").Rows[0];
			// incompat_dir is 84, from the read84 file; OS500 resolves to terrakey 500 at 480 MHz.
			Assert.Equal("1|84|21|500|480|NB", string.Join("|", Array.ConvertAll(os.ItemArray, o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture))));
			// the assigned channel 21 (470-478 MHz) of each requirement and of each linked set
			var assigned = new List<string>();
			foreach (DataRow row in r.GetDataTable("SELECT terrakey, ctry, freq_min, freq_max FROM rrc_aux_freq_as ORDER BY terrakey").Rows) assigned.Add(string.Join("|", row.ItemArray));
			foreach (DataRow row in r.GetDataTable("SELECT idx, ctry, freq_min, freq_max FROM rrc_aux_freq_linked_as ORDER BY idx").Rows) assigned.Add(string.Join("|", row.ItemArray));
			// Linked set 1 is terrakey 2 (D) and set 2 is terrakey 1 (F), so the linked rows have
			// the countries in reverse order.
			Assert.Equal(new[] { "1|F|470|478", "2|D|470|478", "1|D|470|478", "2|F|470|478" }, assigned);
		}

		/// <summary>
		/// Sets ConfigFilesForPE after the base constructor has run with a null fourth argument.
		/// </summary>
		private class Server : PlanningExerciseLib.ReplanningExerciseServer
		{
			// no SQL Server here: the schedule's provider is null, so scheduling fails the way the code reports it (-1)
			public Server(string mdb, string baseFolder, int id, string config) : base(mdb, baseFolder, id, null) { ConfigFilesForPE = config; }
		}

		private class Client : PlanningExerciseLib.ReplanningExerciseClient
		{
			/// <summary>
			/// The client runs the command set here; the third base argument is null.
			/// </summary>
			public Client(string baseFolder, int id, string command) : base(baseFolder, id, null) { ClientCommand = command; }
		}

		/// <summary>The replanning server exports the inputs and runs its batch (stand-in), the client runs the tool (stand-in) on a bin and collects its results.</summary>
		[Fact]
		public void ReplanningExercise_ServerThenClient()
		{
			string dir = TestUtil.NewTempDir();
			// stubs/planning is four folders above the test binaries; it holds the config and the
			// d2duhf tool.
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/planning"));
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), PE_SCHEMA + PE_OS_SCHEMA);
			// More than two system types, one of them unknown to the mapping
			Sqlite(mdb, "INSERT INTO fxm_system_type VALUES (500, 'XG'); INSERT INTO fxm_system_type VALUES (500, 'AA'); INSERT INTO fxm_system_type VALUES (500, 'QQ');");
			string baseFolder = dir + "\\svc\\";
			// The PE and PEClient folders under svc must exist before the server and client write
			// into them.
			Directory.CreateDirectory(Path.Combine(dir, "svc/PE"));
			Directory.CreateDirectory(Path.Combine(dir, "svc/PEClient"));
			// The current directory is saved so the finally block can restore it.
			string cwd = Directory.GetCurrentDirectory();
			try
			{
				// The server writes its inputs into svc/PE before scheduling returns -1.
				int rs = new Server(mdb, baseFolder, 7, Path.Combine(stubs, "config")).RunServer(new List<int> { 10 }, new List<int> { 20 });

				Assert.Equal(-1, rs);
				string pe = Path.Combine(dir, "svc/PE");
				Assert.Single(File.ReadAllLines(Path.Combine(pe, "tOS_rrc.txt")));
				// The OS line starts with terrakey 500 in 11 characters, adm and ctry of 3, then
				// notice type, station class, station type and assignment id.
				Assert.StartsWith("500        F  F  T11FBFXOS500", File.ReadAllLines(Path.Combine(pe, "tOS_rrc.txt"))[0]);
				// The first two system types fill the 6-character pair, so pwr_ant keeps its column
				string os = File.ReadAllLines(Path.Combine(pe, "tOS_rrc.txt"))[0];
				// The line stays 673 characters long, and the six characters at offset 647 hold
				// two three-character codes in either order.
				Assert.Equal(673, os.Length);
				Assert.Contains(os.Substring(647, 6), new[] { "NB XG ", "XG NB " });
				// input.dat lists the six exported files by name, in alphabetical order.
				Assert.Equal(new[] { "tOS_rrc.txt", "tReq_Coord_status_rrc.txt", "tReq_ant_diag_rrc.txt", "tReq_ant_hgt_rrc.txt", "tReq_contourpts_rrc.txt", "tReq_data_rrc.txt" },
					File.ReadAllLines(Path.Combine(pe, "input.dat")));

				// what the server copies into the job folder once its bins are scheduled
				Directory.CreateDirectory(Path.Combine(dir, "Compatibility_7"));
				File.Copy(Path.Combine(pe, "input.dat"), Path.Combine(dir, "Compatibility_7/input.dat"));
				// The command runs d2duhf with input.dat on standard input; the bin arguments 1
				// and 2 become the _7_1_2 ending of the collected file names.
				int rc = new Client(baseFolder, 7, Path.Combine(stubs, "d2duhf") + " < input.dat").RunClient(1, 2, (int)ExeType.d2dUHF);

				// As on the server, the client returns -1.
				Assert.Equal(-1, rc);
				string client = Path.Combine(dir, "svc/PEClient");
				// The client collects the tool's read73 output, which has six lines.
				Assert.Equal(6, File.ReadAllLines(Path.Combine(client, "peuhf_read73.UHF_7_1_2")).Length);
				Assert.True(File.Exists(Path.Combine(client, "peuhf_read74.UHF_7_1_2")));
			}
			finally
			{
				// Puts back the current directory whatever the server or client calls left it as.
				Directory.SetCurrentDirectory(cwd);
			}
		}

		/// <summary>Remarks dumped in the old fixed-width layout, long texts cut into 80-character lines numbered per terrakey and type.</summary>
		[Fact]
		public void DumpFmtvRmksForBackwardCompatible_NumbersAndSplitsRemarks()
		{
			string dir = TestUtil.NewTempDir();
			// The first remark is 82 characters, 80 'a' and then 'bc', so it needs two lines; the
			// second has no code.
			string mdb = Sqlite(Path.Combine(dir, "r.mdb"), "CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type VARCHAR(12), rmk_code VARCHAR(12), rmk_text VARCHAR(255));" +
				"INSERT INTO fmtv_rmks VALUES (7, 'A', 'X', '" + new string('a', 80) + "bc'); INSERT INTO fmtv_rmks VALUES (7, 'B', NULL, 'short');");
			string file = Path.Combine(dir, "rmks.txt");

			// The query's ORDER BY fixes the order in which the remarks are written.
			PrepareDataUtil.DumpFmtvRmksForBackwardCompatible(new msAccessDataRetriever(mdb), "SELECT * FROM fmtv_rmks ORDER BY terrakey, rmk_type", file);

			// Layout: terrakey 11 right-aligned, type 12 left-aligned, line number 11
			// right-aligned, code 12, text padded to 80. Numbering restarts for each terrakey and
			// type, so B starts again at 1, and a NULL code becomes 12 blanks.
			Assert.Equal(new[] {
				"          7A                     1X           " + new string('a', 80),
				"          7A                     2X           " + "bc".PadRight(80),
				"          7B                     1            " + "short".PadRight(80) },
				File.ReadAllLines(file));
		}

		/// <summary>The acceptable channels of a read73 file (x3) checked against the requirements' own.</summary>
		[Fact]
		public void AcceptableChannels_X3_ValidatedAgainstRequirements()
		{
			string dir = TestUtil.NewTempDir();
			// A read73 line: adm in 3 characters, 32 blanks, reference id padded to 20, 24 blanks,
			// then the bitmap padded to 49 characters.
			Func<string, string> read73 = bitmap => "F  " + new string(' ', 32) + "FR1".PadRight(20) + new string(' ', 24) + bitmap.PadRight(49) + "\r\n";
			var fromDb = new Dictionary<string, DigitalReq>();
			// The key is the adm padded to 3 plus the reference id; the requirement's own
			// acceptable bitmap is worked out from 474 MHz.
			fromDb.Add("F  FR1", new DigitalReq(1, "F  FR1", 0, 0, "F", 0, "F", 1, 20, "21", 474.0, null, ChannelUtilUHF.GetCompressedBitmapFromFreq(474.0), null, 0UL, 30, 30, 2.0, 48.0, 0, 0, null, null, false));

			// '1' in the first place of the bitmap is channel 21.
			File.WriteAllText(Path.Combine(dir, "peuhf_read73.UHF"), read73("1"));
			// '?' in the pattern matches one character, so read33, read43 and so on would also be
			// picked up.
			var lookup = ResultFileReader_x3.PrepareAcceptableChLookup(dir, "*uhf_read?3.UHF", true);
			// The first place of the bitmap becomes the lowest bit of the compressed value, giving
			// 1.
			Assert.Equal(1UL, ((DigitalReq)lookup["F  FR1"]).bitmapAcceptableUHF);
			// Equal bitmaps: the check passes without throwing.
			ResultFileReader_x3.ValidateAcceptableCh(fromDb, lookup, true);

			// '01' marks the second channel instead, which no longer matches the requirement's
			// channel.
			File.WriteAllText(Path.Combine(dir, "peuhf_read73.UHF"), read73("01"));
			var ex = Assert.Throws<Exception>(() => ResultFileReader_x3.ValidateAcceptableCh(fromDb, ResultFileReader_x3.PrepareAcceptableChLookup(dir, "*uhf_read?3.UHF", true), true));
			Assert.Contains("Acceptable channels mismatch", ex.Message);
		}

		/// <summary>SimpleImportFiles writes the import specs, creates the table and loads the text file by them.
		/// A duplicate line is dropped beforehand, or, when the counts are checked, left to the unique index and reported.</summary>
		[Fact]
		public void SimpleImportFiles_LoadsTheFilesAndReportsCountsThatDiffer()
		{
			foreach (bool doubleCheckCounts in new[] { false, true })
			{
				string dir = TestUtil.NewTempDir();
				string mdb = Path.Combine(dir, "target.mdb");
				// Each pass starts from a fresh copy of the blank template database kept next to
				// the test binaries.
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templateDB", "blank_ge06.mdb"), mdb);
				// An id of 11 characters, not nullable, then a name of 5 characters.
				var spec = new Txt2dbSpec2("t_in", new Txt2dbColumn2[] { new Txt2dbInteger4Column2("id", false), new Txt2dbStringColumn2("name", true, true, 5) });
				// The unique index on id is what rejects the repeated line when the counts are
				// checked.
				spec.indicesUnique.Add(new List<string> { "id" });
				// Key 2 appears twice with identical text.
				File.WriteAllText(Path.Combine(dir, "t_in.txt"), "          2beta \n          1alpha\n          2beta \n");
				var sb = new StringBuilderStringBuilder();

				// The return value is true without the count check and false with it, because the
				// counts differ.
				Assert.Equal(!doubleCheckCounts, Txt2db2.SimpleImportFiles(mdb, new List<ITxt2dbSpec2> { spec }, sb, false, doubleCheckCounts, true));

				// With the check, the log gives the 3 lines read and the 2 rows kept.
				Assert.Equal(doubleCheckCounts ? "t_in: different counts after import (before: 3; after: 2)" + Environment.NewLine : "", sb.ToString());
				// In both passes only one 'beta' is stored.
				Assert.Equal("alpha,beta", TestUtil.Scalar(mdb, "select group_concat(name) from (select name from t_in order by id)"));
				// No temporary database is left in the folder afterwards.
				Assert.False(File.Exists(Path.Combine(dir, "tempdb.mdb")));
			}
		}

		/// <summary>The linked coverage reader groups the service areas by linked set into rrc_result_cov_linked_u with its extent:
		/// a single assignment (set 1) and an SFN of two assignments without an allotment (set 2: areas united, both transmitters).</summary>
		[Fact]
		public void CoverageLinked_LoadsLinkedServiceAreas()
		{
			string dir = TestUtil.NewTempDir();
			string cov = Path.Combine(dir, "cov.txt");
			// Each square is a header with terrakey in 6 characters after 'F' and eight blanks,
			// then four corners in 9-character fields: (lon,48), (lon+1,48), (lon+1,49), (lon,49).
			Func<int, int, string> square = (tk, lon) => "F        " + tk.ToString().PadLeft(6) + " 21  A                  1      4\r\n" +
				string.Format("{0,9}{1,9}{2,9}\r\n{0,9}{3,9}{2,9}\r\n{0,9}{3,9}{4,9}\r\n{0,9}{1,9}{4,9}\r\n", "", lon, 48, lon + 1, 49);
			// The squares span 2–3°, 10–11° and 11–12° of longitude.
			File.WriteAllText(cov, square(101, 2) + square(102, 10) + square(103, 11));
			string mdb = Sqlite(Path.Combine(dir, "res.mdb"), "CREATE TABLE fmtv_terra (terrakey INTEGER PRIMARY KEY, notice_typ VARCHAR(3), long_rdn DOUBLE, lat_rdn DOUBLE);" +
				"INSERT INTO fmtv_terra VALUES (101, 'DT1', 0.0436, 0.8465); INSERT INTO fmtv_terra VALUES (102, 'DT1', 0.18, 0.8465); INSERT INTO fmtv_terra VALUES (103, 'DT1', 0.2, 0.8465);");
			var lookup = new Dictionary<int, DigitalReq>();
			foreach (int tk in new[] { 101, 102, 103 })
			{
				var req = new DigitalReq(tk, "REF" + tk, 0, 0, "F", 0, "F", 1, 0, "21", 474.0, null, 0UL, null, 0UL, 30, 30, 2.5, 48.5, 0, 0, null, null, false);
				// 101 is a single assignment in set 1; 102 and 103 form an SFN without an
				// allotment in set 2.
				req.linkedType = tk == 101 ? ReqUtil.LINKED_NOT_LINKED_ASSIGNMENT : ReqUtil.LINKED_SFN_NO_ALLOTMENT;
				req.linkedIdx = tk == 101 ? 1 : 2;
				lookup.Add(tk, req);
			}

			// Same reader pattern as the digital coverage, but rows are grouped by linkedIdx.
			new ResultFileReader_CoverageLinked(mdb, false, true, MdbConnection(mdb), lookup).Txt2db(new[] { cov });

			DataTable dt = new msAccessDataRetriever(mdb).GetDataTable("SELECT idx, long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn, tx_pts_obj, rx_shps_obj FROM rrc_result_cov_linked_u ORDER BY idx");
			// Three requirements give two rows, one per linked set.
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal(10.0 * Math.PI / 180, Convert.ToDouble(dt.Rows[1]["long_min_rdn"]), 9);
			// Set 2's extent runs from 102's west edge at 10° to 103's east edge at 12°.
			Assert.Equal(12.0 * Math.PI / 180, Convert.ToDouble(dt.Rows[1]["long_max_rdn"]), 9);
			// 32 bytes are two transmitter points, one each for 102 and 103.
			Assert.Equal(32, ((byte[])dt.Rows[1]["tx_pts_obj"]).Length);
			DataRow row = dt.Rows[0];
			Assert.Equal(1, Convert.ToInt32(row["idx"]));
			Assert.Equal(2.0 * Math.PI / 180, Convert.ToDouble(row["long_min_rdn"]), 9);
			Assert.Equal(3.0 * Math.PI / 180, Convert.ToDouble(row["long_max_rdn"]), 9);
			Assert.Equal(48.0 * Math.PI / 180, Convert.ToDouble(row["lat_min_rdn"]), 9);
			Assert.Equal(49.0 * Math.PI / 180, Convert.ToDouble(row["lat_max_rdn"]), 9);
			// Set 1 has one transmitter point of 16 bytes.
			Assert.Equal(16, ((byte[])row["tx_pts_obj"]).Length);
			// 64 bytes are the four corners of 101's square, at 16 bytes a point.
			Assert.Equal(64, ((byte[])row["rx_shps_obj"]).Length);
		}

		/// <summary>Tables of two provider types with a text key are dumped to sorted fixed-width files and diffed by key
		/// (DumpTable, DiffWithPK, headers and RTF report); SynchTable then applies the diff files to the second database.</summary>
		[Fact]
		public void AreSame_FileCompareThenSynchTable()
		{
			string dir = TestUtil.NewTempDir();
			string ddl = "CREATE TABLE t (code VARCHAR(5) NOT NULL PRIMARY KEY, name VARCHAR(10), val DOUBLE);";
			string m1 = Sqlite(Path.Combine(dir, "one.mdb"), ddl + "INSERT INTO t VALUES ('A','a',1.5); INSERT INTO t VALUES ('B','b',2.5); INSERT INTO t VALUES ('D','d',4.5);");
			// The same differences as the integer-key AreSame test, but with text keys A, B, C and
			// D.
			string m2 = Sqlite(Path.Combine(dir, "two.mdb"), ddl + "INSERT INTO t VALUES ('A','a',1.5); INSERT INTO t VALUES ('B','B',2.5); INSERT INTO t VALUES ('C','c',3.5);");
			var r1 = new msAccessDataRetriever(m1);
			// The second side is a generic provider built from the program's OleDb connection, so
			// the two sides use different provider types.
			var g2 = (IGenericDataProvider)Activator.CreateInstance(typeof(DataProviderForAccess), MdbConnection(m2));
			var tables = new List<TableForDiff>();
			tables.Add(new TableForDiff("t", "t", "t", null, null, null, 3, 3));
			ResultFileReader.DiscoverSpecsForTableDiffs(tables, r1, new msAccessDataRetriever(m2));
			var sb = new StringBuilder();
			bool ok = false;

			// With the fifth argument false, the tables are dumped to text files and diffed; the
			// second database is not changed by this call.
			ResultFileReader.AreSame(r1, g2, tables, dir, false, sb, true, null, null, null, null, null, null, false, false, true, null, 100, false, ref ok);

			Assert.Contains("t: different (onlyIn1: 1; changed: 1; same: 1; onlyIn2: 1)", sb.ToString());
			// Header layout: the key column name is followed by '*' and padded to 5, the name to
			// 10, and the value to 30.
			string head = "code*name      val" + new string(' ', 27);
			// Data lines: key 5, name 10, and val right-aligned in 30, which gives 36 blanks after
			// 'a' (9 + 27).
			Assert.Equal(new[] { "START", head, "A    a" + new string(' ', 36) + "1.5", "B    b" + new string(' ', 36) + "2.5", "D    d" + new string(' ', 36) + "4.5" },
				File.ReadAllLines(Path.Combine(dir, "t.1.txt")));
			// Here the diff files also carry the START and header lines.
			Assert.Equal(new[] { "START", head, "C    c" + new string(' ', 36) + "3.5" }, File.ReadAllLines(Path.Combine(dir, "t.diffDelete")));
			// The RTF report highlights the changed column's name in bold.
			Assert.Contains("code*{\\highlight1\\b name      }val", File.ReadAllText(Path.Combine(dir, "t.diffModify.rtf")));

			var specs1 = Txt2db2.DiscoverSpecs(r1, new List<string> { "t" }, true);
			var specs2 = Txt2db2.DiscoverSpecs(g2, new List<string> { "t" }, true);
			// SynchTable works inside a transaction that the caller opens and commits on the
			// provider.
			g2.StartTransaction();
			// The key and other columns come from the spec that DiscoverSpecsForTableDiffs filled
			// in.
			ResultFileReader.SynchTable(g2, dir, "t", "t", tables[0].ColsToComparePK, tables[0].ColsToCompareOther, specs1["t"], specs2["t"], false, false, true);
			g2.CommitTransaction();

			var rows = new List<string>();
			foreach (DataRow r in new msAccessDataRetriever(m2).GetDataTable("SELECT code, name FROM t ORDER BY code").Rows) rows.Add(r[0] + "|" + r[1]);
			// Database two now equals database one: B gets b, C is removed and D is added.
			Assert.Equal(new[] { "A|a", "B|b", "D|d" }, rows);
		}

		/// <summary>SynchToShadow compares the plan tables of an MDB with its shadow, synchs them and rebuilds the shadow's plan remarks.</summary>
		[Fact]
		public void SynchToShadow_SynchsPlanTablesAndRemarks()
		{
			string dir = TestUtil.NewTempDir();
			string ddl = "";
			// every table the plan synch compares, with its key and one other column
			foreach (string t in new[] { "fmtv_terra(terrakey|fragment,is_public,is_notice,adm)", "rrc_contour(contourkey|adm)", "pub(pub_no,pub_prefix|circ_no)",
				"circ(circ_no|pub_status)", "pub_current_circ(circ_no|pub_status)", "pub_totals(pub_no,pub_prefix,pub_part|pub_status)", "rrc_contour_pt(contourkey,test_pt|adm)",
				"rrc_rmks(terrakey|remark_1,remark_2,remark_3)", "rrc_allotment(allotkey|terrakey)", "rrc_aux_border_contour(contourkey|adm)", "rrc_aux_border_contour_pt(contourkey,test_pt|adm)",
				"rrc_sub_area(allotkey,contourkey|adm)", "fmtv_ant_diag(terrakey,azm|adm)", "fmtv_ant_hgt(terrakey,azm|adm)", "fmtv_coord(terrakey,adm|coord_st)",
				"fmtv_pub_hist(terrakey,pub_no,pub_prefix|pub_part)", "fmtv_rmks(terrakey,rmk_type,rmk_seq_no|rmk_text)", "fmtv_status(terrakey,status_typ|status)",
				"fmtv_ge06_plan_rmks(terrakey,plan_rmk_type,adm|)" })
			{
				// 'rrc_contour(contourkey|adm)' splits into name, key list and other list (plus an
				// empty last piece).
				string[] p = t.Split('(', '|', ')');
				var cols = new List<string>();
				// Names ending in key or _no, and test_pt and azm, become INTEGER; everything else
				// becomes VARCHAR(10).
				Func<string, string> typed = c => c + (c.EndsWith("key") || c.EndsWith("_no") || c == "test_pt" || c == "azm" ? " INTEGER" : " VARCHAR(10)");
				foreach (string c in p[1].Split(',')) cols.Add(typed(c) + " NOT NULL");
				// The last entry lists no other columns, so p[2] is empty and only its keys are
				// created.
				if (p[2].Length > 0) foreach (string c in p[2].Split(',')) cols.Add(typed(c));
				// For example: CREATE TABLE rrc_contour (contourkey INTEGER NOT NULL, adm
				// VARCHAR(10), PRIMARY KEY (contourkey));
				ddl += "CREATE TABLE " + p[0] + " (" + string.Join(", ", cols) + ", PRIMARY KEY (" + p[1] + "));";
			}
			// The source has GE06D notices 1 and 2, GE06L notice 4, plan remarks for 1 and one
			// status row.
			string src = Sqlite(Path.Combine(dir, "src.mdb"), ddl + "INSERT INTO fmtv_terra VALUES (1, 'GE06D', 'TRUE', 'TRUE', 'F'); INSERT INTO fmtv_terra VALUES (2, 'GE06D', 'TRUE', 'TRUE', 'D');" +
				"INSERT INTO fmtv_terra VALUES (4, 'GE06L', 'TRUE', 'TRUE', 'I'); INSERT INTO rrc_rmks VALUES (1, 'F,I', NULL, 'D'); INSERT INTO fmtv_status VALUES (1, 'ST', 'A');");
			// The shadow has notice 1 with a different adm, and notice 3, which the source lacks.
			string shadow = Sqlite(Path.Combine(dir, "shadow.mdb"), ddl + "INSERT INTO fmtv_terra VALUES (1, 'GE06D', 'TRUE', 'TRUE', 'X'); INSERT INTO fmtv_terra VALUES (3, 'GE06D', 'TRUE', 'TRUE', 'D');");
			var q = new sqlQueryProvider.sqlQuery(false, false, "");
			var sb = new StringBuilder();

			// The same query-provider object is used for both sides.
			bool ok = PrepareDataUtil.SynchToShadow(null, q, new msAccessDataRetriever(src), null, q, new msAccessDataRetriever(shadow), false, true, false, false, sb, null, false, false, false);

			Assert.True(ok, sb.ToString());
			// Key 2 is only in the source, 1 has changed, 3 is only in the shadow; the GE06L row 4
			// is not counted.
			Assert.Contains("fmtv_terra: different (onlyIn1: 1; changed: 1; same: 0; onlyIn2: 1)", sb.ToString());
			var rows = new List<string>();
			var r2 = new msAccessDataRetriever(shadow);
			foreach (string sql in new[] { "SELECT terrakey, adm FROM fmtv_terra ORDER BY terrakey", "SELECT terrakey, status FROM fmtv_status",
				"SELECT plan_rmk_type, adm FROM fmtv_ge06_plan_rmks ORDER BY plan_rmk_type, adm" })
				foreach (DataRow r in r2.GetDataTable(sql).Rows) rows.Add(r[0] + "|" + r[1]);
			// Notice 3 is removed and notice 4 is not copied. The remark columns become
			// plan-remark rows: remark_1 'F,I' becomes Analog for F and for I, and remark_3 'D'
			// becomes OPS.
			Assert.Equal(new[] { "1|F", "2|D", "1|A", "Analog|F", "Analog|I", "OPS|D" }, rows);
		}

		/// <summary>A 177-character line of a read64/74/84 result file with the given texts at the given positions.</summary>
		private static string ResultLine(params object[] posAndText)
		{
			// Every read64/74/84 line the tests write is 177 characters long.
			char[] l = new string(' ', 177).ToCharArray();
			// Arguments come in pairs of a 0-based position and the text written there.
			for (int i = 0; i < posAndText.Length; i += 2) ((string)posAndText[i + 1]).CopyTo(0, l, (int)posAndText[i], ((string)posAndText[i + 1]).Length);
			return new string(l);
		}

		/// <summary>The requirements path (read44/54) with validation: the synthesis inputs 1 and 2 are rewritten and compared (Diff)
		/// with what the import computes (available channels, read74 incompatibilities); a difference stops the import.</summary>
		[Fact]
		public void ImportResults_Read44Validated_ChecksSynthInputs()
		{
			string dir = TestUtil.NewTempDir();
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), RESULTS_REQS);
			// An empty read44 file is enough here; the checks work on the read74 and synthesis
			// files.
			File.WriteAllText(Path.Combine(dir, "peuhf_read44.UHF"), "");
			File.WriteAllText(Path.Combine(dir, "peuhf_read74.UHF"), ResultLine(0, "F  ", 37, "   21", 43, "FR1", 64, "D  ", 101, "   21", 107, "DE1", 129, "D", 132, "  -12.5", 139, " -10.0", 145, "  3.25") + "\r\n");
			// both linked sets have channel 21 (the first of the 49 UHF channels) available; set 1 is incompatible with set 2
			string ch21 = "1" + new string('0', 48);
			// synth_input1 lines: index in 7, 21 blanks, then a bitmap of 49 UHF channels.
			File.WriteAllText(Path.Combine(dir, "peuhf_synth_input1.UHF"), "      1" + new string(' ', 21) + ch21 + "\r\n      2" + new string(' ', 21) + ch21 + "\r\n");
			// synth_input2 lines: index, count, then the incompatible set; 1 and 2 are listed as
			// incompatible with each other.
			File.WriteAllText(Path.Combine(dir, "peuhf_synth_input2.UHF"), "      1   1      2\r\n      2   1      1\r\n");
			Func<bool> import = () => ResultFileReader.ImportResults(dir, mdb, false, false, false, false, false, true, false, false, true, false, false, false, true,
				false, false, false, false, false, false, false, false, new StringBuilderStringBuilder(), ResultFileDefs.OptionsAD.NoAction, false, null, false, false, 0, false, false, false, false);

			Assert.True(import());
			// The rewritten .txt of input 1 keeps only the bitmaps.
			Assert.Equal(new[] { ch21, ch21 }, File.ReadAllLines(Path.Combine(dir, "pe3uhf_synth_input1.UHF.txt")));
			// The count is dropped and each pair is listed once, under set 1; set 2's line has no
			// partner.
			Assert.Equal(new[] { "      1      2", "      2" }, File.ReadAllLines(Path.Combine(dir, "pe3uhf_synth_input2.UHF.txt")));
			// The .test file has the same lines as the .txt file.
			Assert.Equal(File.ReadAllLines(Path.Combine(dir, "pe3uhf_synth_input2.UHF.txt")), File.ReadAllLines(Path.Combine(dir, "pe3uhf_synth_input2.UHF.test")));

			// Both counts are now 0, while read74 still has one incompatibility.
			File.WriteAllText(Path.Combine(dir, "peuhf_synth_input2.UHF"), "      1   0 \r\n      2   0 \r\n");
			// read74's check needs only the synthesis input 2 that it reads
			File.Delete(Path.Combine(dir, "peuhf_synth_input1.UHF"));
			var ex = Assert.Throws<Exception>(() => import());
			// The first differing line is reported in the exception.
			Assert.Contains("difference found at line: 1", ex.Message);
		}

		/// <summary>The same on VHF (7 MHz channel 5, bitmaps of 70 channels, read74 with its frequency offset), loaded into the MDB.</summary>
		[Fact]
		public void ImportResults_VhfRead44Validated_IntoDatabase()
		{
			string dir = TestUtil.NewTempDir();
			// The requirements move to 177.5 MHz and channel 5.
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), RESULTS_REQS.Replace("474.0", "177.5").Replace("'21', 'ADD'", "'5', 'ADD'"));
			File.WriteAllText(Path.Combine(dir, "pevhf_read44.VHF"), "");
			// The VHF read74 line carries a value at 152, which loads into overlap_mhz.
			File.WriteAllText(Path.Combine(dir, "pevhf_read74.VHF"), ResultLine(0, "F  ", 37, "    5", 43, "FR1", 64, "D  ", 101, "    5", 107, "DE1", 129, "D", 132, "  -12.5", 139, " -10.0", 145, "  3.25", 152, "  0.50") + "\r\n");
			// 70 places with a 1 in the 40th, which is channel 5.
			string ch5 = new string('0', 39) + "1" + new string('0', 30);
			// The VHF synth_input1 lines have 4 blanks after the index, not the 21 of the UHF
			// ones.
			File.WriteAllText(Path.Combine(dir, "pevhf_synth_input1.VHF"), "      1    " + ch5 + "\r\n      2    " + ch5 + "\r\n");
			File.WriteAllText(Path.Combine(dir, "pevhf_synth_input2.VHF"), "      1   1      2 \r\n      2   1      1 \r\n");
			var sb = new StringBuilderStringBuilder();

			bool ok = ResultFileReader.ImportResults(dir, mdb, true, false, false, true, false, false, false, false, false, false, false, false, true,
				false, false, false, false, false, false, false, false, sb, ResultFileDefs.OptionsAD.NoAction, true, null, false, false, 0, false, false, false, false);

			Assert.True(ok, sb.ToString());
			var r = new msAccessDataRetriever(mdb);
			DataRow inc = r.GetDataTable("SELECT terrakey_dig, ch_dig, terrakey_dig2, ch_dig2, dist, overlap_mhz FROM rrc_result_dig_incompat_VHF").Rows[0];
			Assert.Equal("1|5|2|5|-12.5|0.5", string.Join("|", Array.ConvertAll(inc.ItemArray, o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture))));
			DataRow av = r.GetDataTable("SELECT ch_or_freq_block, avail_ch_or_freq_block, ch_idx_ac, ch_idx_av, has_av FROM rrc_result_avail_channels_v WHERE terrakey = 2").Rows[0];
			// Channel 5 is in 40th place in the bitmap, so both indexes are 40 and has_av is 1.
			Assert.Equal("5|5|40|40|1", string.Join("|", av.ItemArray));
		}

		/// <summary>A read64 file (digital wanted, OS interfering) through the x4 rewriter: the OS incompatibility is loaded and
		/// takes the requirement's only acceptable channel out of its available channels (available-channel writer, into the MDB).</summary>
		[Fact]
		public void ImportResults_Read64RemovesAvailableChannel()
		{
			string dir = TestUtil.NewTempDir();
			string mdb = Sqlite(Path.Combine(dir, "pe.mdb"), RESULTS_REQS + ResultsOsSchema());
			// The read64 file starts with a UHF header line before its result line.
			File.WriteAllText(Path.Combine(dir, "peuhf_read64.UHF"), "UHF\r\n" +
				ResultLine(0, "F  ", 37, "   21", 43, "FR1", 64, "F  ", 99, "480.000", 107, "OS500", 129, "D", 132, "  -12.5", 139, " -10.0", 145, "  3.25", 152, "NB") + "\r\n");
			var sb = new StringBuilderStringBuilder();

			bool ok = ResultFileReader.ImportResults(dir, mdb, false, false, false, false, false, false, false, true, false, false, false, false, false,
				false, false, false, false, false, false, false, false, sb, ResultFileDefs.OptionsAD.NoAction, true, null, false, false, 0, false, false, false, false);

			Assert.True(ok, sb.ToString());
			var r = new msAccessDataRetriever(mdb);
			DataRow os = r.GetDataTable("SELECT terrakey_dig, incompat_dir, ch_dig, terrakey_os, stc_used FROM rrc_result_os_incompat_UHF").Rows[0];
			// incompat_dir is 64, from the file read.
			Assert.Equal("1|64|21|500|NB", string.Join("|", os.ItemArray));
			var av = new List<string>();
			foreach (DataRow row in r.GetDataTable("SELECT terrakey, all_incompat_64, ch_or_freq_block, ch_idx_ac, ch_idx_av, has_av FROM rrc_result_avail_channels_u ORDER BY terrakey").Rows)
				av.Add(string.Join("|", row.ItemArray));
			// Requirement 1's only acceptable channel is index 0; the OS incompatibility takes it,
			// leaving ch_idx_av -1 and has_av 0. Requirement 2 is not affected.
			Assert.Equal(new[] { "1|1|21|0|-1|0", "2|0|21|0|0|1" }, av);
			DataRow linked = r.GetDataTable("SELECT idx, ref_id, all_incompat_64, adm, reqs, ch_idx_av FROM rrc_result_avail_channels_linked_UHF WHERE idx = 1").Rows[0];
			// Set 1 is FR1, with reference 'F  FR1' and one requirement, and carries the same -1.
			Assert.Equal("1|F  FR1|1|F|1|-1", string.Join("|", linked.ItemArray));
		}

		/// <summary>The synthesis index file gives each terrakey its index, and each index its requirement (checked against the lookup).</summary>
		[Fact]
		public void SynthIndex1_LooksUpIndexesAndRequirements()
		{
			string dir = TestUtil.NewTempDir();
			// Line: index in 7, a blank, reference id padded to 20, ' DT1', 32 blanks, terrakey in
			// 8, 9 blanks and a linked field.
			Func<int, string, int, string> line = (idx, admRef, tk) => idx.ToString().PadLeft(7) + " " + admRef.PadRight(20) + " DT1" + new string(' ', 32) + tk.ToString().PadLeft(8) + new string(' ', 9) + "      1";
			// The lines before START are skipped.
			File.WriteAllText(Path.Combine(dir, "peuhf_synth_index1.UHF"), "header\r\nSTART\r\n" + line(1, "FR1", 101) + "\r\n" + line(2, "DE1", 102) + "\r\n");
			var digital = new Hashtable();
			var d1 = new DigitalReq(101, "FR1", 0, 0, "F", 0, "F", 1, 0, "21", 474.0, null, 0UL, null, 0UL, 30, 30, 2.0, 48.0, 0, 0, null, null, false);
			var d2 = new DigitalReq(102, "DE1", 0, 0, "D", 0, "D", 1, 0, "21", 474.0, null, 0UL, null, 0UL, 30, 30, 8.0, 50.0, 0, 0, null, null, false);
			// The requirements are looked up by notice type plus reference id.
			digital.Add("DT1FR1", d1);
			digital.Add("DT1DE1", d2);
			var order = new ArrayList();

			// order receives the terrakeys in file order; the returned table maps terrakey to
			// index.
			Hashtable idxByTk = ResultFileReader_synth_index1.PrepareTerrakeyToIdxLookup(dir, "*uhf_synth_index1.UHF", order);
			// The array is indexed by the synthesis index, so slot 0 is left null.
			DigitalReq[] byIdx = new ResultFileReader_synth_index1(digital).PrepareSynthIndexLookup(dir, "*uhf_synth_index1.UHF", idxByTk);

			Assert.Equal(new object[] { 101, 102 }, order.ToArray());
			Assert.Equal(new object[] { 1, 2 }, new[] { idxByTk[101], idxByTk[102] });
			Assert.Equal(new[] { null, d1, d2 }, byIdx);
			// Terrakey 102 now claims index 3 while the file gives it 2, so the second pass must
			// throw.
			idxByTk[102] = 3;
			Assert.Contains("Idx mismatch", Assert.Throws<Exception>(() => new ResultFileReader_synth_index1(digital).PrepareSynthIndexLookup(dir, "*uhf_synth_index1.UHF", idxByTk)).Message);
		}

		/// <summary>The OS coordination file: per terrakey the required administrations, then the notified ones from column 267.</summary>
		[Fact]
		public void ResultFileWriterOSCoord_WritesRequiredThenNotified()
		{
			string file = Path.Combine(TestUtil.NewTempDir(), "os_coord.txt");
			var required = new Dictionary<int, string>();
			// Required and notified keys are added out of order and only partly overlap.
			required.Add(7, "F,D");
			required.Add(3, "I");
			var notified = new Dictionary<int, string>();
			notified.Add(7, "SUI");
			notified.Add(9, "AUT");

			new ResultFileWriterOSCoord(required, notified).WriteResultFile(file);

			Assert.Equal(new[] { "          3I", "          7" + "F,D".PadRight(255) + "SUI", "          9" + new string(' ', 255) + "AUT" }, File.ReadAllLines(file));
		}

		/// <summary>Other-service coverage: a calculated transmitter contour from the file, a point transmitter with its receiver point
		/// and a receiving zone (its country's contour from the borders file), into rrc_result_cov_OS01_u with their extents (the VHF station is left out).</summary>
		[Fact]
		public void CoverageOS01_LoadsOtherServiceShapes()
		{
			string dir = TestUtil.NewTempDir();
			string mdb = Sqlite(Path.Combine(dir, "os.mdb"),
				"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, geo_key INTEGER, notice_typ VARCHAR(3), freq_assgn DOUBLE, freq_min DOUBLE, freq_max DOUBLE);" +
				"CREATE TABLE fxm_geo (geo_key INTEGER, geo_type VARCHAR(12), ctry VARCHAR(3), zone_id VARCHAR(20), site_name VARCHAR(30), radius DOUBLE);" +
				"CREATE TABLE fxm_geo_pt (geo_key INTEGER, geo_pt INTEGER, long_dec DOUBLE, lat_dec DOUBLE);" +
				"CREATE TABLE fxm_rx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER); CREATE TABLE fxm_tx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER);" +
				"INSERT INTO fxm_terra VALUES (500, 1, 'T11', 480.0, 479.9, 480.1); INSERT INTO fxm_geo VALUES (1, 'CIRCLE', 'F', NULL, NULL, 10.0); INSERT INTO fxm_geo_pt VALUES (1, 1, 4.5, 45.5);" +
				"INSERT INTO fxm_terra VALUES (501, 2, 'T11', 480.0, 479.9, 480.1); INSERT INTO fxm_geo VALUES (2, 'POINT', 'F', NULL, 'LYON', NULL); INSERT INTO fxm_geo_pt VALUES (2, 1, 5.0, 46.0);" +
				"INSERT INTO fxm_geo VALUES (3, 'POINT', 'F', NULL, 'RX', NULL); INSERT INTO fxm_geo_pt VALUES (3, 1, 5.5, 46.5); INSERT INTO fxm_rx VALUES (501, 1, 3);" +
				"INSERT INTO fxm_terra VALUES (502, 4, 'T11', 100.0, 99.9, 100.1); INSERT INTO fxm_geo VALUES (4, 'POINT', 'F', NULL, 'VHF', NULL); INSERT INTO fxm_geo_pt VALUES (4, 1, 1.0, 1.0);" +
				"INSERT INTO fxm_terra VALUES (503, 5, 'T13', 480.0, 479.9, 480.1); INSERT INTO fxm_geo VALUES (5, 'ZONE', 'F', NULL, NULL, NULL);");
			string borders = Path.Combine(dir, "cntbnds.txt");
			// The border file gives F three points; the header is padded to 61 characters.
			File.WriteAllText(borders, "F         50      3".PadRight(61) + "\r\n  2.000000  48.000000\r\n  3.000000  48.000000\r\n  2.500000  49.000000\r\n");
			string cov = Path.Combine(dir, "os_cov.txt");
			// The calculated contour of 500 is three points around the circle's centre.
			File.WriteAllText(cov, "F  Z1       500     SITE             TX       3\r\n" +
				string.Format("{0,9}{1,9}{2,9}\r\n{0,9}{3,9}{2,9}\r\n{0,9}{4,9}{5,9}\r\n", "", "4.4", "45.4", "4.6", "4.5", "45.6"));
			// Frequencies are given for 500, 501 and 503 only.
			var freq = new Dictionary<int, double>();
			freq.Add(500, 480.0);
			freq.Add(501, 480.0);
			freq.Add(503, 480.0);

			new ResultFileReader_CoverageOS01(mdb, false, true, MdbConnection(mdb), borders, freq).Txt2db(new[] { cov });

			DataTable dt = new msAccessDataRetriever(mdb).GetDataTable("SELECT * FROM rrc_result_cov_OS01_u ORDER BY terrakey");
			// Three rows: 502 is not among them.
			Assert.Equal(3, dt.Rows.Count);
			// The calculated contour comes from the file, in file order.
			Assert.Equal(new[] { 4.4, 45.4, 4.6, 45.4, 4.5, 45.6 }, Doubles(dt.Rows[0]["calculated_tx_shps_obj"]));
			Assert.IsType<byte[]>(dt.Rows[0]["notice_tx_shps_obj"]);
			// The midpoint of the latitude extent is the circle's centre, to 4 decimals.
			Assert.Equal(45.5 * Math.PI / 180, (Convert.ToDouble(dt.Rows[0]["lat_min_rdn"]) + Convert.ToDouble(dt.Rows[0]["lat_max_rdn"])) / 2, 4);
			Assert.Equal(new[] { 5.0, 46.0 }, Doubles(dt.Rows[1]["common_tx_pts_obj"]));
			Assert.Equal(new[] { 5.5, 46.5 }, Doubles(dt.Rows[1]["common_rx_pts_obj"]));
			Assert.Equal(5.0 * Math.PI / 180, Convert.ToDouble(dt.Rows[1]["long_min_rdn"]), 9);
			// The extent takes the transmitter's 5° as minimum longitude and the receiver's 46.5°
			// as maximum latitude.
			Assert.Equal(46.5 * Math.PI / 180, Convert.ToDouble(dt.Rows[1]["lat_max_rdn"]), 9);
			// The zone's shape is the border contour of its country F.
			Assert.Equal(new[] { 2.0, 48.0, 3.0, 48.0, 2.5, 49.0 }, Doubles(dt.Rows[2]["common_rx_shps_obj"]));
		}

		private static double[] Doubles(object blob)
		{
			// Each double takes 8 bytes in the machine's byte order; bytes beyond a multiple of 8
			// are ignored.
			byte[] b = (byte[])blob;
			double[] d = new double[b.Length / 8];
			for (int i = 0; i < d.Length; i++) d[i] = BitConverter.ToDouble(b, 8 * i);
			return d;
		}

		/// <summary>rrc06.Txt2db.ImportFiles through the Access application (stand-in): the import specs go to the MSysIMEX* tables and the fixed-width file is loaded by them.</summary>
		[Fact]
		public void Rrc06ImportFiles_ThroughAccessWithSpecs()
		{
			string dir = TestUtil.NewTempDir();
			string db = Sqlite(Path.Combine(dir, "res.mdb"), "CREATE TABLE other (x INTEGER);");
			string file = Path.Combine(dir, "ll.txt");
			File.WriteAllText(file, "     101       1\r\n     205       2\r\n");
			var map = new Hashtable();
			map.Add("rrc_result_linked_lookup_u", file);
			// The static field stays set for later tests in the process.
			brivodex.br.rrc06.Txt2db.hasSystemTables = false;

			// The fifth argument is true here, unlike in the row-by-row import test.
			bool ok = brivodex.br.rrc06.Txt2db.ImportFiles(db, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db, map, null, true, false,
				new StringBuilderStringBuilder(), null, new ArrayList(), false);

			Assert.True(ok);
			var r = new msAccessDataRetriever(db);
			var rows = new List<string>();
			foreach (string sql in new[] { "SELECT SpecName, FileType FROM MSysIMEXSpecs", "SELECT FieldName, Start FROM MSysIMEXColumns ORDER BY Start", "SELECT terrakey, linked_idx FROM rrc_result_linked_lookup_u ORDER BY terrakey" })
				foreach (DataRow row in r.GetDataTable(sql).Rows) rows.Add(row[0] + "|" + row[1]);
			// The spec row has code page 1252; the columns start at 1 and 9; the data rows follow.
			Assert.Equal(new[] { "rrc_result_linked_lookup_u|1252", "terrakey|1", "linked_idx|9", "101|1", "205|2" }, rows);

			// A second database in the same process gets its own import-spec tables
			string db2 = Sqlite(Path.Combine(dir, "res2.mdb"), "CREATE TABLE other (x INTEGER);");
			Assert.True(brivodex.br.rrc06.Txt2db.ImportFiles(db2, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + db2, map, null, true, false,
				new StringBuilderStringBuilder(), null, new ArrayList(), false));
			// The count comes back as a long.
			Assert.Equal(2L, TestUtil.Scalar(db2, "select count(*) from rrc_result_linked_lookup_u"));
		}

		/// <summary>Txt2db2.DiscoverSpecs reads a table's schema into a fixed-width spec: one column kind and width per type, key and indexes.</summary>
		[Fact]
		public void DiscoverSpecs_FromSchema()
		{
			// One column of each type the spec reader knows, with a two-column key, a unique index
			// and a plain index.
			string db = Sqlite(Path.Combine(TestUtil.NewTempDir(), "x.mdb"), "CREATE TABLE t (a INTEGER NOT NULL, b SMALLINT NOT NULL, c BYTE, d REAL, e DOUBLE, f VARCHAR(7) NOT NULL," +
				" g MEMO, h DATETIME, i BIT, PRIMARY KEY (a, b)); CREATE UNIQUE INDEX ux ON t (f); CREATE INDEX ix ON t (h);");

			// The result is a dictionary keyed by table name.
			Txt2dbSpec2 spec = Txt2db2.DiscoverSpecs(new msAccessDataRetriever(db), new List<string> { "t" }, false)["t"];

			var cols = new List<string>();
			foreach (Txt2dbColumn2 c in spec.Cols) cols.Add(c.FieldName + ":" + c.DataType + ":" + c.Width + (c.Nullable ? "" : "!"));
			// The widths come from the type: Integer4 11, Integer2 6, Byte 4, Single and Double
			// 30, Text its declared 7, Memo 0, Date 19, Bool 5; '!' marks NOT NULL.
			Assert.Equal(new[] { "a:Integer4:11!", "b:Integer2:6!", "c:Byte:4", "d:Single:30", "e:Double:30", "f:Text:7!", "g:Memo:0", "h:Date:19", "i:Bool:5" }, cols);
			Assert.Equal(new[] { "a", "b" }, spec.pkFields);
			// Each index is a list of column names; the first unique one is ux on f.
			Assert.Equal(new[] { "f" }, spec.indicesUnique[0]);
			Assert.Equal(new[] { "h" }, spec.indicesNonUnique[0]);
		}

		/// <summary>The databases the verification can compare are named by the tables_*.csv lists in the program's templateDB folder.</summary>
		[Fact]
		public void GetMDBsNames_FromTemplateTableLists()
		{
			// The name comes from the template lists, not from a database opened here.
			Assert.Contains("ge06_brific.mdb", ResultFileReader.GetMDBsNames());
		}

		/// <summary>A new SQLite file (the MDB stand-in's format) made by the SQL given.</summary>
		private static string Sqlite(string file, string sql)
		{
			// Mono.Data.Sqlite creates the file if it is missing, so the same helper builds new
			// databases and runs updates on existing ones.
			using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + file))
			{
				c.Open();
				// The whole string, with many statements, runs as one command.
				using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
			}
			// Returns the path so a call can be nested in a constructor call.
			return file;
		}

		/// <summary>The program's OleDbConnection (the Jet stand-in) on the file; named through the program's assembly, as System.Data has one too.</summary>
		private static DbConnection MdbConnection(string mdb)
		{
			// Taken from the program's assembly by name, because a type of the same name exists
			// elsewhere.
			Type t = typeof(DataProviderForAccess).Assembly.GetType("System.Data.OleDb.OleDbConnection");
			// The connection is created but not opened; its users open it.
			return (DbConnection)Activator.CreateInstance(t, "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mdb + ";User Id=admin;Password=;");
		}

		/// <summary>
		/// Each object[] gives terrakey, pub_no, pub_prefix and pub_part in that order.
		/// </summary>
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
