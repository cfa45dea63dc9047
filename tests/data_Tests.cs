/*
 * Runs the local data providers against real SQLite database files. Each test builds a fresh
 * database in a new temp directory from DDL and INSERT strings. It opens that database through
 * DataProviderAccess, or through IngresDataProvider after pointing GE06_INGRES_DIR at a directory
 * laid out as <dir>/<database>/<user>.sqlite. It then calls one provider operation and checks the
 * rows with Scalar or the returned objects. TerraDdl, Ddl and FullRow build columns and values
 * from the data classes by reflection, so the test schemas follow those classes. Tests that change
 * GE06_INGRES_DIR restore it in a finally block or leave it to Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Xunit;
using static GE06Tests.TestUtil;
using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.DBHost;

namespace GE06Tests
{
	/// <summary>
	/// The local data providers over the retrievers and the SQL builders, on the
	/// MDB stand-in (an SQLite file) and on the Ingres stand-in.
	/// </summary>
	public class data_Tests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so this holds the variable's
		/// value from before that test ran. It is null when the variable was unset.
		/// </summary>
		private readonly string m_oldIngresDir = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");

		/// <summary>
		/// xUnit calls this after each test. Provider sets GE06_INGRES_DIR without restoring it, so
		/// tests that use Provider rely on this to put the old value back.
		/// </summary>
		public void Dispose()
		{
			// Setting null removes the variable again, so a test that started without
			// GE06_INGRES_DIR also ends without it.
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", m_oldIngresDir);
		}

		/// <summary>A table with the columns of a data class (int, double, float, date, text), then the extra text (e.g. the key).</summary>
		private static string Ddl(string table, Type data, string extra)
		{
			// Each qualifying property becomes one column. Column order is the order GetProperties
			// returns, and the positional INSERT ... VALUES statements elsewhere in these tests
			// match that order.
			var cols = new List<string>();
			foreach (var p in data.GetProperties())
			{
				Type t = p.PropertyType;
				// Only exact types map. An int? or bool property compares unequal to every listed
				// type, gets null and is left out. float becomes REAL here, unlike in TerraDdl.
				string decl = t == typeof(int) ? "INTEGER" : t == typeof(double) ? "DOUBLE" : t == typeof(float) ? "REAL" : t == typeof(DateTime) ? "DATETIME" : t == typeof(string) ? "TEXT(50)" : null;
				// Read-only properties, names ending in _noNull and the property id are skipped,
				// so none of them gets a column.
				if (decl != null && p.CanWrite && !p.Name.EndsWith("_noNull") && p.Name != "id")
					cols.Add(p.Name + " " + decl);
			}
			// extra is appended straight after the last column and must therefore begin with ", ".
			// For example, Ddl("t", typeof(X), ", PRIMARY KEY (terrakey)") gives "CREATE TABLE t
			// (a INTEGER, b TEXT(50), PRIMARY KEY (terrakey))". The class needs at least one
			// mapped property, or the column list is empty.
			return "CREATE TABLE " + table + " (" + string.Join(", ", cols) + extra + ")";
		}

		/// <summary>A database made of the statements, read through the MDB stand-in or (as user usr) the Ingres stand-in.</summary>
		private static LocalDataProvider Provider(bool onIngres, out string db, params string[] sqls)
		{
			// The Ingres path names the file usr.sqlite because the connection string below logs
			// in as User Id=usr. Mdb gives each call its own temp directory.
			db = Mdb(onIngres ? "usr.sqlite" : "db.mdb", sqls);
			if (!onIngres)
				return new DataProviderAccess(db);
			// The variable points at the grandparent of the file, and the file's own directory
			// becomes the database name. For example, db = <tmp>/abc/usr.sqlite gives
			// GE06_INGRES_DIR = <tmp> and Database=n::abc.
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", Path.GetDirectoryName(Path.GetDirectoryName(db)));
			// The second argument "usr." matches the user of the connection string. The host name
			// h is only a placeholder value in the string.
			return new IngresDataProvider("Host=h;User Id=usr;Database=n::" + Path.GetFileName(Path.GetDirectoryName(db)), "usr.");
		}

		/// <summary>
		/// Each element must implement ITerrakeyable, or Cast throws InvalidCastException. Order is
		/// kept, so the assertions compare the keys in the sequence the provider returned them.
		/// </summary>
		private static List<int> Tks(IEnumerable rows)
		{
			return rows.Cast<ITerrakeyable>().Select(r => r.terrakey).ToList();
		}

		private static List<int> Tks(DataTable t)
		{
			// Convert.ToInt32 accepts an int or a long column value alike. A DBNull terrakey
			// throws.
			return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["terrakey"])).ToList();
		}

		/// <summary>
		/// The column order (terrakey, rmk_type, rmk_code, rmk_text, rmk_seq_no) is the one the
		/// positional inserts such as (1, 'X', NULL, 'R1', 1) follow. Two remarks of one notice
		/// with the same type and sequence number collide on the key.
		/// </summary>
		private const string RmksDdl = "CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type TEXT(50), rmk_code TEXT(50), rmk_text TEXT(255), rmk_seq_no INTEGER, PRIMARY KEY (terrakey, rmk_type, rmk_seq_no))";

		/// <summary>
		/// {0} is the terrakey, {1} is both adm and ctry, and {2} is the table. Row(2, "D")
		/// therefore gives adm_ref_id 'R2', assgn_id 'A2' and site_name 'SITE2', which later
		/// assertions look for. Every row starts at stage COORD, public, with a publication
		/// request. freq_min and freq_max are 500 ∓ 8/2.
		/// </summary>
		private const string TerraRow = "INSERT INTO {2} (terrakey, adm_ref_id, amend_type, is_notice, intent, fragment, assgn_id, notice_typ, adm, ctry, site_name, freq_assgn, bdwdth, freq_min, freq_max, stage, src_update, is_public, d_rcv, stn_cls, tran_sys, is_pub_req, d_pub_req) "
			+ "VALUES ({0}, 'R{0}', 'NOT AMENDED', 'TRUE', 'ADD', 'GE06D', 'A{0}', 'GT1', '{1}', '{1}', 'SITE{0}', 500.0, 8.0, 496.0, 504.0, 'COORD', 'X', 'TRUE', '2020-01-01 00:00:00', 'BT', 'A1', 'TRUE', '2021-02-03 00:00:00')";

		/// <summary>The fmtv_terra table (or one laid out like it): the columns of NoticeFmtvTerraData.</summary>
		private static string TerraDdl(string table, string extraColumns = "")
		{
			var cols = new List<string>();
			foreach (var p in typeof(NoticeFmtvTerraData).GetProperties())
			{
				Type t = p.PropertyType;
				// float has no mapping here, unlike Ddl, and id is not excluded.
				string decl = t == typeof(int) ? "INTEGER" : t == typeof(double) ? "DOUBLE" : t == typeof(DateTime) ? "DATETIME" : t == typeof(string) ? "TEXT(50)" : null;
				if (decl != null && p.CanWrite && !p.Name.EndsWith("_noNull"))
					cols.Add(p.Name + " " + decl + (p.Name == "terrakey" ? " PRIMARY KEY" : ""));
			}
			// extraColumns is appended after the last column. PostPubSqls passes a second PRIMARY
			// KEY clause this way and then strips the inline one, since SQLite allows only one
			// primary key per table.
			return "CREATE TABLE " + table + " (" + string.Join(", ", cols) + extraColumns + ")";
		}

		/// <summary>
		/// Any other table passed in must have all of TerraRow's columns, as ge06_allot_terra built
		/// by TerraDdl does.
		/// </summary>
		private static string Row(int terrakey, string adm, string table = "fmtv_terra")
		{
			return string.Format(TerraRow, terrakey, adm, table);
		}

		/// <summary>A fmtv_terra row with every column given (int 1, double 1.5, text 'X', a date), then the overrides "col=sql; ...".</summary>
		private static string FullRow(string overrides)
		{
			// Keys and Values of a Dictionary enumerate in matching order, so the column list and
			// the value list built from them stay aligned. An override of an existing column keeps
			// its slot.
			var vals = new Dictionary<string, string>();
			foreach (var p in typeof(NoticeFmtvTerraData).GetProperties())
			{
				Type t = p.PropertyType;
				// The defaults are already SQL literals: text and dates are quoted, numbers are
				// not.
				string v = t == typeof(int) ? "1" : t == typeof(double) ? "1.5" : t == typeof(DateTime) ? "'2020-01-01 00:00:00'" : t == typeof(string) ? "'X'" : null;
				if (v != null && p.CanWrite && !p.Name.EndsWith("_noNull"))
					vals[p.Name] = v;
			}
			// Each piece of overrides must contain '='. Otherwise IndexOf returns -1 and Substring
			// throws, which also happens for an empty overrides string. Values are raw SQL, so
			// text needs quotes and NULL is written as it is. For example, "terrakey=3;
			// stage='FINAL PUB'" sets terrakey to 3 and stage to 'FINAL PUB'. A value cannot
			// contain ';'.
			foreach (string kv in overrides.Split(';'))
				vals[kv.Substring(0, kv.IndexOf('=')).Trim()] = kv.Substring(kv.IndexOf('=') + 1).Trim();
			return "INSERT INTO fmtv_terra (" + string.Join(", ", vals.Keys) + ") VALUES (" + string.Join(", ", vals.Values) + ")";
		}

		/// <summary>The table and its backup bak_ table (with pub_no, the special section), both keyed.</summary>
		private static string[] WithBak(string table, string columns, string key)
		{
			// The leading ", " lets the first column match too, and the trailing space stops a
			// longer name that starts with pub_no from matching.
			bool hasPubNo = (", " + columns).Contains(", pub_no ");
			// For pub_queue, pub_no is already a column, so none is added, but the key terrakey
			// gains it: bak_pub_queue is keyed (terrakey, pub_no). For fmtv_pub_hist the key
			// already holds pub_no and stays as given. For rrc_allotment both a pub_no column and
			// pub_no in the key are added.
			return new string[] {
				"CREATE TABLE " + table + " (" + columns + ", PRIMARY KEY (" + key + "))",
				"CREATE TABLE bak_" + table + " (" + columns + (hasPubNo ? "" : ", pub_no INTEGER") + ", PRIMARY KEY (" + key + (key.Contains("pub_no") ? "" : ", pub_no") + "))" };
		}

		private static string Mdb(string name, params string[] sqls)
		{
			// A fresh directory per call lets several tests reuse names such as src.mdb.
			// EmptyTarget later places the target file beside the source in that same directory.
			return NewMdbAt(Path.Combine(NewTempDir(), name), sqls);
		}

		[Fact]
		public void DigitalPlanIsReadFromMdb()
		{
			var dp = new DataProviderAccess(Mdb("plan.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D")));
			// The filter is raw SQL with a leading space and the alias t for the terra table. Only
			// row 1 has adm F, so exactly one plan entry comes back, with the values TerraRow gave
			// it.
			List<DigitalPlanData> plan = dp.GetDigitalPlan(" WHERE t.adm = 'F'");
			Assert.Single(plan);
			Assert.Equal("SITE1", plan[0].site_or_allot_name);
			Assert.Equal(500.0, plan[0].freq_assgn);
		}

		[Fact]
		public void IngresProdHostReachesItsDatabase()
		{
			// PROD (Form1's export button) is the production Ingres database: brprod::trsdb, tables of trsdba.
			string dir = TestUtil.NewTempDir();
			// The PROD setup expects the database directory trsdb with one file per owner: terraro
			// holds only a placeholder table, and the rows sit in trsdba.
			Directory.CreateDirectory(Path.Combine(dir, "trsdb"));
			Exec(Path.Combine(dir, "trsdb", "terraro.sqlite"), "CREATE TABLE unused (x INTEGER)");
			Exec(Path.Combine(dir, "trsdb", "trsdba.sqlite"), TerraDdl("fmtv_terra"), Row(7, "I"), Row(8, "F"));
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", dir);
			try
			{
				// Rows 7 (adm I) and 8 (adm F) are both in trsdba, so getting back just 7 shows
				// that the filter reached that file.
				List<DigitalPlanData> plan = new IngresDataProvider(HostType.PROD).GetDigitalPlan(" WHERE t.adm = 'I'");
				Assert.Single(plan);
				Assert.Equal(7, plan[0].terrakey);
			}
			finally
			{
				// Restoring here returns the variable to its value from before the test as soon as
				// the test ends. Dispose puts back the same value again afterwards.
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
		}

		[Fact]
		public void FailedCoordCheckClearsThePublicationRequest()
		{
			string db = Mdb("coord.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D"));
			// Only terrakey 1 is passed, so row 2 is the control that keeps its publication
			// request.
			new DataProviderAccess(db).UpdateDatabaseAfterCoordCheckFails(new List<int> { 1 });
			Assert.Equal("FALSE", Scalar(db, "SELECT is_pub_req FROM fmtv_terra WHERE terrakey = 1"));
			// d_pub_req must be SQL NULL afterwards, read back as DBNull.Value, while d_updated
			// must have been set.
			Assert.Equal(DBNull.Value, Scalar(db, "SELECT d_pub_req FROM fmtv_terra WHERE terrakey = 1"));
			Assert.NotEqual(DBNull.Value, Scalar(db, "SELECT d_updated FROM fmtv_terra WHERE terrakey = 1"));
			Assert.Equal("TRUE", Scalar(db, "SELECT is_pub_req FROM fmtv_terra WHERE terrakey = 2"));
		}

		[Fact]
		public void PublicationCycleStateIsReadFromCirc()
		{
			var dp = new DataProviderAccess(Mdb("circ.mdb",
				"CREATE TABLE circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME)",
				"INSERT INTO circ VALUES (2600, '2020-01-01 00:00:00', 'ASSIGN CIRC', 'x', NULL)",
				"INSERT INTO circ VALUES (2601, '2020-01-15 00:00:00', 'POSTPUB DONE', 'x', NULL)"));
			// 2600's status ASSIGN CIRC makes the assignment step count as done, but not the
			// post-publication step. 2601's POSTPUB DONE does count for that step.
			Assert.True(dp.IsAssnCircDone(2600));
			Assert.False(dp.IsPostPubDone(2600));
			Assert.True(dp.IsPostPubDone(2601));
			// Circular 2602 has no row, and the query must answer false rather than throw.
			Assert.False(dp.IsAssnCircDone(2602));
		}

		[Fact]
		public void MultipleDataProviderJoinsItsProviders()
		{
			var m = new MultipleDataProvider(
				new DataProviderAccess(Mdb("a.mdb", TerraDdl("fmtv_terra"), Row(1, "F"))),
				new DataProviderAccess(Mdb("b.mdb", TerraDdl("fmtv_terra"), Row(2, "D"))));
			// The two databases each hold one notice, and the combined provider returns both for a
			// filter that matches all keys.
			Assert.Equal(2, m.GetDigitalPlan(" WHERE t.terrakey > 0").Count);
			// Terrakey 2 exists only in the second database, so the lookup has to fall through to
			// that provider. The assgn_id 'A2' comes from Row.
			Assert.Equal("A2", m.GetDigitalPlanCommonData(2).assgn_id);
		}

		[Fact]
		public void SpecialSectionSelectionOnIngresGoesThroughSessionTables()
		{
			string dir = TestUtil.NewTempDir();
			// The database is named db1 and the file usr.sqlite, matching Database=n::db1 and User
			// Id=usr below. This time the owner prefix is empty.
			Directory.CreateDirectory(Path.Combine(dir, "db1"));
			Exec(Path.Combine(dir, "db1", "usr.sqlite"), TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"),
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (1, 5, 'GE06', 'A1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (2, 6, 'GE06', 'A1', NULL, NULL)");
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", dir);
			try
			{
				var sp = new DigitalSelectionParams(new AdmGeo());
				// With only the special-section selection on, publication 5 picks notice 1 alone,
				// since notice 2's history entry is in publication 6.
				sp.IsSpecSecOnly = true;
				sp.PubNumbers.Add(5);
				List<DigitalPlanData> plan = new IngresDataProvider("Host=h;User Id=usr;Database=n::db1", "").GetDigitalPlanOrMIFR(sp);
				Assert.Single(plan);
				Assert.Equal(1, plan[0].terrakey);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AssignCircPublishesTheQueueAndUnAssignCircUndoesIt(bool onIngres)
		{
			// All notices start non-public. Only notice 1 is queued, in part A1 of publication 5.
			// pub_totals already holds an NTFD_RR row under number 5 that must survive the undo,
			// and circular 2600 is the current one.
			string db = Mdb(onIngres ? "usr.sqlite" : "pub.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D"), "UPDATE fmtv_terra SET is_public = 'FALSE'",
				"CREATE TABLE rrc_allotment (terrakey INTEGER PRIMARY KEY, allot_name TEXT(50))",
				"CREATE TABLE pub_queue (terrakey INTEGER PRIMARY KEY, userid TEXT(50), datep DATETIME, pub_part TEXT(50), pub_no INTEGER)",
				"INSERT INTO pub_queue VALUES (1, 'u', '2021-01-01 00:00:00', 'A1', 5)",
				"CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type TEXT(50), rmk_code TEXT(50), rmk_text TEXT(255), rmk_seq_no INTEGER)",
				"CREATE TABLE circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME)",
				"INSERT INTO circ VALUES (2600, '2020-01-01 00:00:00', 'POSTPUB DONE', 'x', NULL)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME)", "INSERT INTO pub_current_circ VALUES (2600, '2020-01-01 00:00:00')",
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (pub_no, pub_prefix))",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (terrakey, pub_no, pub_prefix, pub_part))",
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (pub_no, pub_prefix, pub_part))",
				"INSERT INTO pub_totals VALUES (5, 'NTFD_RR', '1', 3, NULL, NULL)");
			// On Ingres the stand-in's database folder holds <user>.sqlite; the owner prefix lets the provider update by key.
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			// The variable is set in both cases. The MDB provider is simply given the file path
			// instead.
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", Path.GetDirectoryName(Path.GetDirectoryName(db)));
			LocalDataProvider dp = onIngres
				? (LocalDataProvider)new IngresDataProvider("Host=h;User Id=usr;Database=n::" + Path.GetFileName(Path.GetDirectoryName(db)), "usr.")
				: new DataProviderAccess(db);
			var di = new DebugInfo();
			try
			{
				// The call assigns circular 2601 to publication 5. The other arguments are passed
				// as they stand to the provider.
				dp.AssignCirc(di, false, 2601, 5, new DateTime(2021, 3, 1));
				// One queued notice is in part A1, so the debug counter for A1 is 1.
				Assert.Equal(1, di.AssignCircInfo.A1);
				Assert.Equal(2601, dp.GetBRIFICNumber());
				Assert.Equal("ASSIGN CIRC", Scalar(db, "SELECT pub_status FROM circ WHERE circ_no = 2601"));
				// pub_totals gains a part A1 row for publication 5 whose count equals the one
				// queued notice. SQLite integers come back as long, hence 1L.
				Assert.Equal(1L, Scalar(db, "SELECT no_publish FROM pub_totals WHERE pub_no = 5 AND pub_part = 'A1'"));
				Assert.Equal("TRUE", Scalar(db, "SELECT is_public FROM fmtv_terra WHERE terrakey = 1"));
				// Notice 2 was never queued, so it stays non-public.
				Assert.Equal("FALSE", Scalar(db, "SELECT is_public FROM fmtv_terra WHERE terrakey = 2"));
				dp.UnAssignCirc();
				Assert.Equal(2600, dp.GetBRIFICNumber());
				// fmtv_pub_hist was empty before the assignment, so zero rows after the undo mean
				// that everything the assignment wrote there was removed again.
				Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_pub_hist"));
				// the NTFD_RR totals of the same number stay
				Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM pub_totals WHERE pub_prefix = 'NTFD_RR'"));
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
		}

		/// <summary>The tables of the post-publication pass (UpdatePlan) and their backups, with these fmtv_terra rows; circular 2601 assigned.</summary>
		private static List<string> PostPubSqls(params string[] terraRows)
		{
			// bak_fmtv_terra has the terra columns plus pub_no, keyed (terrakey, pub_no). The
			// Replace removes TerraDdl's inline key on terrakey, which would otherwise be a second
			// primary key.
			var sqls = new List<string> { TerraDdl("fmtv_terra"), TerraDdl("bak_fmtv_terra", ", pub_no INTEGER, PRIMARY KEY (terrakey, pub_no)").Replace(" INTEGER PRIMARY KEY,", " INTEGER,"),
				"CREATE TABLE circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME)",
				"INSERT INTO circ VALUES (2601, '2021-03-01 00:00:00', 'ASSIGN CIRC', 'x', NULL)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME)", "INSERT INTO pub_current_circ VALUES (2601, '2021-03-01 00:00:00')",
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER)", "INSERT INTO pub VALUES (5, 'GE06', 2601, NULL, NULL)" };
			// These result tables carry only the key columns the pass joins on, with no primary
			// keys.
			foreach (string r in new[] { "ge06_notice_group (groupkey INTEGER, terrakey INTEGER)", "ge06_ref_pt (groupkey INTEGER)", "ge06_geom_contour (geom_contourkey INTEGER, groupkey INTEGER)",
				"ge06_geom_contour_pt (geom_contourkey INTEGER)", "ge06_fs_contour (fs_contourkey INTEGER, groupkey INTEGER)", "ge06_fs_contour_pt (fs_contourkey INTEGER)",
				"ge06_affected_os (fs_contourkey INTEGER)", "ge06_conformity_potentially_affected_os (fs_contourkey INTEGER)", "ge06_adm_affected_broad (groupkey INTEGER)",
				"ge06_adm_in_1000 (groupkey INTEGER)", "ge06_conformity_calc_pt (groupkey INTEGER)" })
				sqls.Add("CREATE TABLE " + r);
			// A notice group 8 for notice 3 gives the pass something to clear from the result
			// tables.
			sqls.Add("INSERT INTO ge06_notice_group VALUES (8, 3)");
			sqls.AddRange(WithBak("pub_queue", "terrakey INTEGER, fragment TEXT(50), pub_part TEXT(50), pub_no INTEGER, outcome TEXT(50), userid TEXT(50), datep DATETIME", "terrakey"));
			sqls.AddRange(WithBak("fmtv_pub_hist", "terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER", "terrakey, pub_no, pub_prefix, pub_part"));
			sqls.AddRange(WithBak("rrc_allotment", "terrakey INTEGER, allotkey INTEGER, allot_name TEXT(50), geo_area TEXT(50), nb_sub_areas INTEGER, typ_ref_netwk TEXT(50)", "terrakey"));
			sqls.AddRange(WithBak("rrc_sub_area", "allotkey INTEGER, contourkey INTEGER", "allotkey, contourkey"));
			sqls.AddRange(WithBak("rrc_rmks", "terrakey INTEGER, remark_1 TEXT(50), remark_2 TEXT(50), remark_3 TEXT(50)", "terrakey"));
			// Unlike RmksDdl, this fmtv_rmks puts rmk_seq_no before rmk_code, so positional
			// inserts into it must follow this order.
			sqls.AddRange(WithBak("fmtv_rmks", "terrakey INTEGER, rmk_type TEXT(12), rmk_seq_no INTEGER, rmk_code TEXT(12), rmk_text TEXT(80)", "terrakey, rmk_type, rmk_seq_no"));
			sqls.AddRange(WithBak("fmtv_status", "terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME", "terrakey, status_typ"));
			sqls.AddRange(WithBak("fmtv_coord", "terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50)", "terrakey, adm, coord_prov"));
			sqls.AddRange(WithBak("fmtv_ant_diag", "terrakey INTEGER, azm DOUBLE, polar TEXT(50), attn DOUBLE", "terrakey, azm, polar"));
			sqls.AddRange(WithBak("fmtv_ant_hgt", "terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER", "terrakey, azm"));
			// The caller's terra rows go in after every table exists and before the shared queue
			// row, so their terrakeys must not be 3 unless they describe notice 3 itself.
			sqls.AddRange(terraRows);
			// Every scenario has notice 3 queued in part B1 of publication 5, and publication 5
			// belongs to circular 2601 through the pub row above.
			sqls.Add("INSERT INTO pub_queue VALUES (3, 'GE06D', 'B1', 5, 'OK', 'u', '2021-01-01 00:00:00')");
			sqls.Add("INSERT INTO fmtv_pub_hist VALUES (3, 5, 'GE06', 'B1', NULL, NULL)");
			return sqls;
		}

		[Fact]
		public void PostPublicationPassRecordsTheAdditionsAndIsUndone()
		{
			// Notice 1 is an already recorded entry. Notice 3 is a new notice at FINAL PUB with no
			// target, so the pass treats it as an addition.
			string db = Mdb("postpub.mdb", PostPubSqls(FullRow("terrakey=1; intent='RECORDED'; stage='RECORDED'; target=NULL; fragment='GE06D'"),
				FullRow("terrakey=3; intent='ADD'; stage='FINAL PUB'; target=NULL; mod_type=NULL; fragment='GE06D'; notice_typ='GT1'")).ToArray());
			var dp = new DataProviderAccess(db);

			dp.UpdatePlan(new DebugInfo(), false);

			Assert.True(dp.IsPostPubDone(2601));
			// After the pass, notice 3 is recorded and no longer a notice. Its queue row has moved
			// into bak_pub_queue, and its notice group is gone.
			Assert.Equal("RECORDED", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 3"));
			Assert.Equal("FALSE", Scalar(db, "SELECT is_notice FROM fmtv_terra WHERE terrakey = 3"));
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM pub_queue"));
			Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM bak_pub_queue WHERE terrakey = 3"));
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM ge06_notice_group"));

			// and undone from the backups
			dp.UnUpdatePlan();
			Assert.False(dp.IsPostPubDone(2601));
			Assert.Equal("FINAL PUB", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 3"));
			Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM pub_queue WHERE terrakey = 3"));
		}

		[Fact]
		public void PostPublicationPassBacksUpTheModifiedEntryAndRestoresIt()
		{
			// notice 3 modifies (minor) the recorded entry 1, whose status, coordination, heights and history are backed up
			string db = Mdb("postpubmod.mdb", PostPubSqls(
				FullRow("terrakey=1; intent='RECORDED'; stage='RECORDED'; target=NULL; fragment='GE06D'; notice_typ='GT1'; assgn_id='OLD'; is_public='TRUE'"),
				FullRow("terrakey=3; intent='MODIFY'; stage='FINAL PUB'; target=1; mod_type='MINOR'; is_public='TRUE'; fragment='GE06D'; notice_typ='GT1'; assgn_id='NEW'"),
				"INSERT INTO fmtv_status VALUES (1, 'COORDCHK', 'OK', '2020-01-01 00:00:00')", "INSERT INTO fmtv_ant_hgt VALUES (1, 0.0, 150)",
				"INSERT INTO fmtv_coord VALUES (1, 'D', '4.1.2.2', 'COORD COMPLETED', 'S', '2020-01-01 00:00:00', NULL)", "INSERT INTO fmtv_pub_hist VALUES (1, 3, 'GE06', 'B1', NULL, NULL)").ToArray());
			var dp = new DataProviderAccess(db);
			var di = new DebugInfo();

			dp.UpdatePlan(di, false);

			// Exactly one final-publication minor modification was counted.
			Assert.Equal(1, di.PostPubInfo.FinalPubMinorMod);
			// the notice is the recorded entry now, under the old entry's assgn_id; the old entry is in the backups only
			Assert.Equal("3 RECORDED OLD FALSE", Scalar(db, "SELECT group_concat(terrakey || ' ' || stage || ' ' || assgn_id || ' ' || is_notice) FROM fmtv_terra"));
			// Both the old entry and the notice were backed up under pub_no 5, the publication
			// number the queue row carries. The ORDER BY subquery fixes the order for
			// group_concat.
			Assert.Equal("1,3", Scalar(db, "SELECT group_concat(terrakey) FROM (SELECT terrakey FROM bak_fmtv_terra WHERE pub_no = 5 ORDER BY terrakey)"));
			// The only antenna height belonged to entry 1, which is gone from fmtv_ant_hgt while
			// its coordination sits in bak_fmtv_coord.
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_ant_hgt") );
			Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM bak_fmtv_coord WHERE terrakey = 1 AND pub_no = 5"));

			dp.UnUpdatePlan();
			// The undo brings back both rows with their own stages and assgn_ids, plus entry 1's
			// height, its coordination and both history rows (entry 1's in publication 3 and
			// notice 3's in publication 5).
			Assert.Equal("1 RECORDED OLD,3 FINAL PUB NEW", Scalar(db, "SELECT group_concat(terrakey || ' ' || stage || ' ' || assgn_id) FROM (SELECT * FROM fmtv_terra ORDER BY terrakey)"));
			Assert.Equal(150L, Scalar(db, "SELECT eff_hgt FROM fmtv_ant_hgt WHERE terrakey = 1"));
			Assert.Equal("COORD COMPLETED", Scalar(db, "SELECT coord_st FROM fmtv_coord WHERE terrakey = 1"));
			Assert.Equal(2L, Scalar(db, "SELECT count(*) FROM fmtv_pub_hist"));
		}

		[Fact]
		public void CoordExamResultsAreStored()
		{
			// Stage VALIDATED is the starting point, from which the stored results move notice 1
			// on.
			string db = Mdb("exam.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), "UPDATE fmtv_terra SET stage = 'VALIDATED'",
				"CREATE TABLE fmtv_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME, PRIMARY KEY (terrakey, status_typ))",
				"CREATE TABLE fmtv_coord (terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50), PRIMARY KEY (terrakey, adm, coord_prov))");
			var status = new FmtvStatusData { terrakey = 1, status_typ = "COORDEX", status = "OK", d_status_eff = new DateTime(2021, 1, 2) };
			var coord = new CoordData { terrakey = 1, adm = "D", coord_prov = "4.1.2.2", coord_st = "COORD REQUIRED", src_status = "S", d_coord_st = new DateTime(2021, 1, 2) };
			var data = new CoordExamStageAndResultsData();
			data.stati = new List<FmtvStatusData> { status };
			data.tksAdd = new List<int> { 1 };
			data.Results = new CoordExamResultsData { NoticesInGroup = new List<NoticeGroupData> { new NoticeGroupData { terrakey = 1 } }, CoordRequired = new List<CoordData> { coord } };
			// tksAdd holds 1, and the results require coordination with D. The results tables are
			// not created here, yet the call is expected to complete.
			new DataProviderAccess(db).InsertCoordExamResults(data);
			// The notice moves to INIT PUB with mod_type NOT MODIFY, and both the COORDEX status
			// and the required coordination are written.
			Assert.Equal("INIT PUB", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 1"));
			Assert.Equal("NOT MODIFY", Scalar(db, "SELECT mod_type FROM fmtv_terra WHERE terrakey = 1"));
			Assert.Equal("OK", Scalar(db, "SELECT status FROM fmtv_status WHERE terrakey = 1 AND status_typ = 'COORDEX'"));
			Assert.Equal("COORD REQUIRED", Scalar(db, "SELECT coord_st FROM fmtv_coord WHERE terrakey = 1 AND adm = 'D'"));
		}

		/// <summary>An LF/MF source in the new form (emi_cls, after freq_assgn as in the old layout of GE75_terra): notice 11 of GE75 with a publication and a power row.</summary>
		private static string[] LfMfSqls()
		{
			// Notice 11 sits at 48°30'N and 2°15'E, so lat_dec is 48.5 and long_dec is 2.25. It
			// has one GE75 publication (2700, part 1) and one lfmf_oper_r13 row. The other lfmf
			// tables are empty.
			return new[] {
				"CREATE TABLE lfmf_terra (terrakey INTEGER PRIMARY KEY, intent TEXT(8), assgn_id TEXT(9), adm TEXT(3), adm_ref_id TEXT(20), addr_code TEXT(2), call_sign TEXT(10), stn_id TEXT(20), ctry TEXT(3), d_adm_ntc DATETIME, d_inuse DATETIME, d_rcv DATETIME, notice_typ TEXT(3), op_agcy TEXT(3), fragment TEXT(8), prov TEXT(12), region TEXT(1), freq_assgn DOUBLE, emi_cls TEXT(5), lat_deg INTEGER, lat_ns TEXT(1), lat_min INTEGER, lat_sec INTEGER, lat_dec DOUBLE, lat_rdn DOUBLE, long_deg INTEGER, long_ew TEXT(1), long_min INTEGER, long_sec INTEGER, long_dec DOUBLE, long_rdn DOUBLE, site_name TEXT(30), sync_net TEXT(20), gnd_cond DOUBLE, rj81_id INTEGER, rj81_cls TEXT(1), noise_zn TEXT(1), src_notice TEXT(8), d_updated DATETIME, src_update TEXT(20), stage TEXT(12), is_notice TEXT(5), is_public TEXT(5), is_resub TEXT(5), target INTEGER, amend_type TEXT(12), is_pub_req TEXT(5), d_pub_req DATETIME, fdg_observ TEXT(1), d_recog DATETIME)",
				"INSERT INTO lfmf_terra (terrakey, intent, assgn_id, adm, ctry, d_rcv, notice_typ, fragment, region, freq_assgn, lat_deg, lat_ns, lat_min, lat_sec, lat_dec, lat_rdn, long_deg, long_ew, long_min, long_sec, long_dec, long_rdn, site_name, stage, emi_cls) "
					+ "VALUES (11, 'ADD', 'X1', 'F', 'F', '2020-01-01 00:00:00', 'T01', 'GE75', '1', 1.25, 48, 'N', 30, 0, 48.5, 0.846, 2, 'E', 15, 0, 2.25, 0.039, 'ALLOUIS', 'RECORDED', 'X1AS1')",
				"CREATE TABLE lfmf_coord (terrakey INTEGER, adm TEXT(3), coord_prov TEXT(12), coord_st TEXT(15), src_status TEXT(12), d_coord_st DATETIME, decl_affct TEXT(12))",
				"CREATE TABLE lfmf_fdg (terrakey INTEGER, fdg_type TEXT(5), fdg_status TEXT(5), is_favorbl TEXT(5), d_updated DATETIME, src_fdg TEXT(8))",
				"CREATE TABLE lfmf_fdg_act (terrakey INTEGER, fdg_act TEXT(5), d_fdg_act DATETIME)", "CREATE TABLE lfmf_fdg_ref (terrakey INTEGER, fdg_ref TEXT(20))",
				"CREATE TABLE lfmf_history (terrakey INTEGER, h1 TEXT(5), h2 TEXT(5), h3 TEXT(5), h4 TEXT(5))",
				"CREATE TABLE lfmf_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2))", "INSERT INTO lfmf_pub_hist VALUES (11, 2700, 'GE75', '1')",
				"CREATE TABLE lfmf_rmks (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, rmk_type TEXT(12), rmk_code TEXT(12), rmk_text TEXT(80))",
				"CREATE TABLE lfmf_status (terrakey INTEGER, status_typ TEXT(5), status TEXT(5), d_status_eff DATETIME)",
				"CREATE TABLE lfmf_gain (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, azm DOUBLE, lon DOUBLE, gain DOUBLE)",
				"CREATE TABLE lfmf_oper_r13 (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, pwr_kw DOUBLE, pwr_dbw DOUBLE, bdwdth DOUBLE, adj_ratio DOUBLE, ant_type TEXT(1), azm_max_e DOUBLE, e_max DOUBLE, emrp_kw DOUBLE, emrp_dbw DOUBLE, hgt_agl DOUBLE, op_hh_fr INTEGER, op_hh_to INTEGER)",
				"INSERT INTO lfmf_oper_r13 VALUES (11, 'A', 1, 100.0, 20.0, 9.0, NULL, 'A', NULL, NULL, NULL, NULL, 50.0, 0, 2400)",
				"CREATE TABLE lfmf_ref (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, azm DOUBLE, x TEXT(5), y DOUBLE, z DOUBLE)",
				"CREATE TABLE lfmf_top_qrm (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, azm DOUBLE, other INTEGER, val DOUBLE)" };
		}

		[Fact]
		public void LfMfUploadFilesAreWritten()
		{
			// One remark row is added for notice 11 so that the remarks files have content.
			string db = Mdb("lfmf.mdb", LfMfSqls().Concat(new[] { "INSERT INTO lfmf_rmks VALUES (11, 'A', 1, 'X', 'C1', 'R11')" }).ToArray());
			// the publication history already uploaded: the Ingres desktop database (Ingres stand-in), still without 2700
			string ingres = TestUtil.NewTempDir();
			// The uploaded-history database uses the same trsdb layout as the PROD test, with an
			// empty lfmf_pub_hist in trsdba.
			Directory.CreateDirectory(Path.Combine(ingres, "trsdb"));
			Exec(Path.Combine(ingres, "trsdb", "terraro.sqlite"), "CREATE TABLE unused (x INTEGER)");
			Exec(Path.Combine(ingres, "trsdb", "trsdba.sqlite"), "CREATE TABLE lfmf_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2))");
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", ingres);
			string dir = TestUtil.NewTempDir();
			string back = TestUtil.NewTempDir();
			try
			{
				// Both uploads run inside the try, because each needs GE06_INGRES_DIR. The second
				// argument picks the backward layout for the upload into back.
				new DataProviderAccess(db).GenerateFilesForGE75(dir, false, 2701, true);
				new DataProviderAccess(db).GenerateFilesForGE75(back, true, 2701, true);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
			// Each notice is one tab-separated line, and notice 11 is the only one.
			string[] terra = File.ReadAllLines(Path.Combine(dir, "lfmf_terra.txt"));
			Assert.Single(terra);
			// The terrakey is right-aligned in ten characters: eight spaces, then 11.
			Assert.Equal("        11", terra[0].Split('\t')[0]);
			// Field 22 is a decimal written with six digits after the point, 48.500000 for 48.5.
			Assert.Equal("48.500000", terra[0].Split('\t')[22]);
			// Field 24 holds a number zero-padded to three digits.
			Assert.Equal("002", terra[0].Split('\t')[24]);
			Assert.Contains("DRM_A2", File.ReadAllText(Path.Combine(dir, "lfmf_oper_r13.txt")));
			// PubAdd.txt lists the history entry not yet in the uploaded history, as
			// pub_no^prefix^circular. That is 2700 and GE75 from lfmf_pub_hist, with the 2701
			// passed to the call.
			Assert.Equal("2700^GE75^2701", File.ReadAllText(Path.Combine(dir, "PubAdd.txt")).Trim());
			// the backward upload writes the remarks in the old layout: rmk_seq_no 1 between rmk_type and rmk_code
			string[] rmks = File.ReadAllLines(Path.Combine(back, "GE75_rmks.txt"));
			// Fields 0 to 2 are skipped, and the values are trimmed because the writer pads them.
			Assert.Equal(new[] { "X", "1", "C1" }, rmks[0].Split('\t').Skip(3).Take(3).Select(v => v.Trim()).ToArray());
		}

		[Fact]
		public void BackwardCompatibleExportFillsTheTemplate()
		{
			// Besides notices 1 and 2, the source has allotment 10 in ge06_allot_terra, with one
			// sub-area of two points and two antenna heights for notice 1.
			string src = Mdb("src.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D"),
				TerraDdl("ge06_allot_terra", ", allot_name TEXT(50), typ_ref_netwk TEXT(50)"), Row(10, "F", "ge06_allot_terra"),
				"CREATE TABLE ge06_allot_target (terrakey INTEGER, target INTEGER, action TEXT(50))",
				"CREATE TABLE fmtv_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME)",
				"CREATE TABLE ge06_allot_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME)",
				"CREATE TABLE fmtv_coord (terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50))",
				"CREATE TABLE ge06_allot_coord (terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50))",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"CREATE TABLE ge06_allot_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar TEXT(50), attn DOUBLE)",
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER)",
				"INSERT INTO fmtv_ant_hgt VALUES (1, 0.0, 150)", "INSERT INTO fmtv_ant_hgt VALUES (1, 10.0, 160)",
				"CREATE TABLE ge06_allot_sub_area_xref (terrakey INTEGER, ge06_sub_area_key INTEGER)",
				"CREATE TABLE ge06_sub_area (ge06_sub_area_key INTEGER, geo_area TEXT(50), long_min_rdn DOUBLE, long_max_rdn DOUBLE, lat_min_rdn DOUBLE, lat_max_rdn DOUBLE)",
				"CREATE TABLE ge06_sub_area_adm (ge06_sub_area_key INTEGER, contour_id INTEGER, adm TEXT(50), ctry TEXT(50), d_updated DATETIME)",
				"CREATE TABLE ge06_sub_area_pt (ge06_sub_area_key INTEGER, geo_pt INTEGER, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew TEXT(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns TEXT(1))",
				"INSERT INTO ge06_allot_sub_area_xref VALUES (10, 100)", "INSERT INTO ge06_sub_area VALUES (100, NULL, 0.01, 0.02, 0.8, 0.81)",
				"INSERT INTO ge06_sub_area_adm VALUES (100, 1, 'F', 'F', NULL)",
				"INSERT INTO ge06_sub_area_pt VALUES (100, 1, 2, 0, 0, 'E', 48, 0, 0, 'N')", "INSERT INTO ge06_sub_area_pt VALUES (100, 2, 3, 0, 0, 'E', 48, 0, 0, 'N')",
				"CREATE TABLE circ (circ_no INTEGER, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME)",
				"INSERT INTO circ VALUES (2600, '2020-01-01 00:00:00', 'POSTPUB DONE', 'x', NULL)",
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER, d_pub DATETIME)",
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER)");
			// the target: the template the build makes from templateDB/blank_ge06.sql
			string dir = TestUtil.NewTempDir();
			string target = Path.Combine(dir, "ge06.mdb");
			// The target is a copy of blank_ge06.mdb from templateDB under the test output
			// directory. File.Copy throws if the target already exists, which the fresh directory
			// prevents.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templateDB", "blank_ge06.mdb"), target);

			// With adm null, the export takes everything. fmtv_terra ends with 3 rows (notices 1
			// and 2 and allotment 10), both heights of notice 1, and the sub-area's two points in
			// rrc_contour_pt.
			new DataProviderAccess(src).ExportMDBForDigitalBackwardCompatible(dir, target, null, false, false, false, false, false, false);
			Assert.Equal(3L, Scalar(target, "SELECT count(*) FROM fmtv_terra"));
			Assert.Equal(1L, Scalar(target, "SELECT count(*) FROM fmtv_terra WHERE site_name = 'SITE2'"));
			Assert.Equal(2L, Scalar(target, "SELECT count(*) FROM fmtv_ant_hgt"));
			Assert.Equal(2L, Scalar(target, "SELECT count(*) FROM rrc_contour_pt"));

			// adm F with the analogue plan too: adm D's GE06D notice stays out
			dir = TestUtil.NewTempDir();
			target = Path.Combine(dir, "ge06.mdb");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templateDB", "blank_ge06.mdb"), target);
			// The second run uses a fresh directory and template copy. It restricts to adm F and
			// sets the third flag.
			new DataProviderAccess(src).ExportMDBForDigitalBackwardCompatible(dir, target, "F", false, false, true, false, false, false);
			Assert.Equal(0L, Scalar(target, "SELECT count(*) FROM fmtv_terra WHERE adm = 'D'"));
			Assert.Equal(1L, Scalar(target, "SELECT count(*) FROM fmtv_terra WHERE terrakey = 1"));
		}

		/// <summary>A GE06D source: notices 1 (adm F) and 2 (adm D), each with an antenna height and a publication, and the tables the digital exports read.</summary>
		private static string DigitalSrc(params string[] more)
		{
			// The statements in more run after the base set, so they can update or insert into
			// these tables. pub_current_circ starts empty, and tests that need a current circular
			// insert it themselves.
			return Mdb("src.mdb", new[] { TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D"),
				"CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar TEXT(1), attn DOUBLE)",
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER)", "INSERT INTO fmtv_ant_hgt VALUES (1, 0.0, 150)", "INSERT INTO fmtv_ant_hgt VALUES (2, 0.0, 160)",
				Ddl("fmtv_coord", typeof(CoordData), ""), Ddl("fmtv_status", typeof(FmtvStatusData), ""), RmksDdl,
				"CREATE TABLE fmtv_fdg (terrakey INTEGER, fdg_type TEXT(12), fdg_status TEXT(12), is_favorbl TEXT(5), d_updated DATETIME, src_fdg TEXT(8))",
				"CREATE TABLE fmtv_fdg_ref (terrakey INTEGER, fdg_ref TEXT(20))", "CREATE TABLE fmtv_fdg_act (terrakey INTEGER, fdg_act TEXT(12), d_fdg_act DATETIME)",
				"CREATE TABLE fmtv_op_prd (terrakey INTEGER, op_hh_fr INTEGER, op_hh_to INTEGER)", "CREATE TABLE fmtv_target (terrakey INTEGER, target INTEGER, action TEXT(12))",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (1, 5, 'GE06', 'A1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (2, 5, 'GE06', 'A1', NULL, NULL)",
				"CREATE TABLE circ (circ_no INTEGER, d_pub DATETIME, pub_status TEXT(12), src_update TEXT(20), d_updated DATETIME)", "INSERT INTO circ VALUES (2600, '2020-01-01 00:00:00', 'ASSIGN CIRC', 'x', NULL)",
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(8), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER)", "INSERT INTO pub VALUES (5, 'GE06', 2600, NULL, NULL)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER, d_pub DATETIME)",
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER)" }.Concat(more).ToArray());
		}

		/// <summary>A new empty target beside the source: the template that holds only the import specs.</summary>
		private static string EmptyTarget(string src, string name = "out.mdb")
		{
			// The target goes beside the source, so Path.GetDirectoryName(mdb), which the exports
			// take as their directory, is also the source's directory.
			string mdb = Path.Combine(Path.GetDirectoryName(src), name);
			// File.Copy fails if a file of that name is already there. Each source has its own
			// temp directory, so one target per name and source works.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templateDB", "blank_ge06_brific.mdb"), mdb);
			return mdb;
		}

		/// <summary>The terrakeys of the table, comma-separated in their order.</summary>
		private static string Keys(string db, string table)
		{
			// group_concat with no ORDER BY joins the keys in whatever order SQLite visits the
			// rows. Queries here that need a fixed order wrap an ORDER BY subquery instead.
			return Convert.ToString(Scalar(db, "SELECT group_concat(terrakey) FROM " + table));
		}

		private static DigitalSelectionParams AdmF()
		{
			// AdmGeo is used with its defaults. Only adm F is included.
			var sp = new DigitalSelectionParams(new AdmGeo());
			sp.AdmInclude.Add("F");
			return sp;
		}

		[Fact]
		public void DigitalExportImportsTheSelectedNotices()
		{
			string src = DigitalSrc();
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForDigital(Path.GetDirectoryName(mdb), mdb, AdmF());
			// Only notice 1 has adm F. Its single height (150) and one of the two history rows
			// come with it.
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
			Assert.Equal(150, Convert.ToInt32(Scalar(mdb, "SELECT eff_hgt FROM fmtv_ant_hgt")));
			Assert.Equal(1L, Scalar(mdb, "SELECT count(*) FROM fmtv_pub_hist"));
		}

		/// <summary>The OS tables the OS exports read; the stations of OsSqls and empty others.</summary>
		private static string[] OsExportSqls()
		{
			// These eleven fxm tables hold only placeholder columns, so they exist for the export
			// but stay empty. fxm_region is keyed by geo_key, and fxm_rmks reuses RmksDdl's
			// layout.
			return OsSqls().Concat(new[] { "fxm_ant_diag", "fxm_ant_hgt", "fxm_fdg", "fxm_fdg_ref", "fxm_fdg_act", "fxm_rot", "fxm_call_sign", "fxm_nat_serv", "fxm_op_agcy", "fxm_system_type", "fxm_target" }
				.Select(t => "CREATE TABLE " + t + " (terrakey INTEGER, x TEXT(5))")).Concat(new[] { "CREATE TABLE fxm_region (geo_key INTEGER, region TEXT(1))",
				"CREATE TABLE fxm_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2), addendum INTEGER, corrigendum INTEGER)", RmksDdl.Replace("fmtv_", "fxm_") }).ToArray();
		}

		[Fact]
		public void LeroyExportWritesTheGe06Tables()
		{
			string src = DigitalSrc();
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForLeroy(Path.GetDirectoryName(mdb), mdb, AdmF());
			// The Leroy export writes into ge06_ tables rather than fmtv_ ones, again with only
			// notice 1 and its one history row.
			Assert.Equal("1", Keys(mdb, "ge06_terra"));
			Assert.Equal(1L, Scalar(mdb, "SELECT count(*) FROM ge06_pub_hist"));
		}

		[Fact]
		public void AnalogExportImportsTheNoticesAndCopiesTheRemarks()
		{
			// Both notices have a remark. After an adm F export only R1 may appear in the target.
			string src = DigitalSrc("INSERT INTO fmtv_rmks VALUES (1, 'X', NULL, 'R1', 1)", "INSERT INTO fmtv_rmks VALUES (2, 'X', NULL, 'R2', 1)");
			string mdb = EmptyTarget(src);
			var sp = new AnalogSelectionParams(new AdmGeo());
			sp.AdmInclude.Add("F");
			new DataProviderAccess(src).ExportMDBForAnalog(Path.GetDirectoryName(mdb), mdb, sp);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
			Assert.Equal("R1", Scalar(mdb, "SELECT group_concat(rmk_text) FROM fmtv_rmks"));

			// the selection's record count: adm D has one notice (terrakey 2)
			sp = new AnalogSelectionParams(new AdmGeo());
			sp.AdmInclude.Add("D");
			// A fresh selection for adm D counts one record, notice 2, without exporting anything.
			Assert.Equal(1, new DataProviderAccess(src).GetNumberOfRecordsForSpecialSection(sp));
		}

		[Fact]
		public void OSExportImportsTheSelectedStations()
		{
			string src = DigitalSrc(OsExportSqls());
			string mdb = EmptyTarget(src);
			var sp = new OSSelectionParams(new AdmGeo());
			sp.AdmInclude.Add("F");
			new DataProviderAccess(src).ExportMDBForOS(Path.GetDirectoryName(mdb), mdb, sp);
			// Of stations 21 (adm F) and 22 (adm D), only 21 comes across. The first fxm_geo row
			// is its site LYON.
			Assert.Equal("21", Keys(mdb, "fxm_terra"));
			Assert.Equal("LYON", Scalar(mdb, "SELECT site_name FROM fxm_geo"));
		}

		[Fact]
		public void DigitalAndOSExportImportsBothIntoOneDatabase()
		{
			string src = DigitalSrc(OsExportSqls());
			string mdb = EmptyTarget(src);
			var sp = new OSSelectionParams(new AdmGeo());
			sp.AdmInclude.Add("F");
			var dp = new DataProviderAccess(src);
			// One provider serves both the digital and the OS part. The final false is passed as
			// it stands.
			MultipleDataProvider.ExportMDBForDigitalAndOS(Path.GetDirectoryName(mdb), mdb, dp, AdmF(), dp, sp, false);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
			Assert.Equal("21", Keys(mdb, "fxm_terra"));
		}

		[Fact]
		public void SpecialSectionExportImportsThePublishedNotices()
		{
			// Moving notice 2 to publication 4 leaves only notice 1 in publication 5. Publication
			// 5 belongs to circular 2600, which the inserted row makes current.
			string src = DigitalSrc("UPDATE fmtv_pub_hist SET pub_no = 4 WHERE terrakey = 2", "INSERT INTO pub_current_circ VALUES (2600, '2020-01-01 00:00:00')");
			string mdb = EmptyTarget(src);
			var dp = new DataProviderAccess(src);
			MultipleDataProvider.ExportMDBForSpecSec(Path.GetDirectoryName(mdb), mdb, false, dp, dp);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
		}

		[Fact]
		public void SpecialSectionExportWithArt5ImportsTheMifrNotices()
		{
			// All notices become NTFD_RR in region 1. Both history rows move to 2600 under prefix
			// NTFD_RR, then notice 2's moves back to 2599, so only notice 1 belongs to current
			// circular 2600. Notice 1 also gains an operating period of 600 to 2300.
			string src = DigitalSrc("UPDATE fmtv_terra SET fragment = 'NTFD_RR', region = '1', long_dec = 2.0", "UPDATE fmtv_pub_hist SET pub_no = 2600, pub_prefix = 'NTFD_RR'",
				"UPDATE fmtv_pub_hist SET pub_no = 2599 WHERE terrakey = 2", "INSERT INTO pub_current_circ VALUES (2600, '2020-01-01 00:00:00')",
				"INSERT INTO fmtv_op_prd VALUES (1, 600, 2300)");
			string mdb = EmptyTarget(src);
			var dp = new DataProviderAccess(src);
			MultipleDataProvider.ExportMDBForSpecSec(Path.GetDirectoryName(mdb), mdb, true, dp, dp);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
			// The operating period row travels with the notice unchanged.
			Assert.Equal("1|600|2300", Scalar(mdb, "SELECT terrakey || '|' || op_hh_fr || '|' || op_hh_to FROM fmtv_op_prd"));
		}

		[Fact]
		public void Art4TestNoticesExportImportsTheTestingNotices()
		{
			// Only notice 1 is marked TESTING and non-public.
			string src = DigitalSrc("UPDATE fmtv_terra SET prov = 'TESTING', is_public = 'FALSE' WHERE terrakey = 1");
			string mdb = EmptyTarget(src);
			var dp = new DataProviderAccess(src);
			// The export writes to logFile, which is put in the temp directory.
			dp.logFile = Path.Combine(Path.GetDirectoryName(mdb), "log.txt");
			dp.ExportMDBArt4TestNoticesWithRelated(Path.GetDirectoryName(mdb), mdb, 0, null);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
		}

		[Fact]
		public void BrificExportByTheTemplateListFillsGe06Brific()
		{
			string src = DigitalSrc();
			string mdb = EmptyTarget(src, "ge06_brific.mdb");
			// The cast to AbstractStringBuilder picks this overload with a null builder. The
			// target name ge06_brific.mdb is the one this export fills from beside the source.
			Assert.True(new DataProviderAccess(src).ExportMDBForBRIFIC(Path.GetDirectoryName(mdb), (AbstractStringBuilder)null));
			Assert.Equal("1,2", Keys(mdb, "fmtv_terra"));
			// The source has no remarks, so none arrive.
			Assert.Equal(0L, Scalar(mdb, "SELECT count(*) FROM fmtv_rmks"));
		}

		/// <summary>The plan tables (allotments, sub-areas, contours, remarks), empty.</summary>
		private static readonly string[] PlanSqls = { "CREATE TABLE rrc_allotment (terrakey INTEGER, allotkey INTEGER)", "CREATE TABLE rrc_sub_area (allotkey INTEGER, contourkey INTEGER)",
			"CREATE TABLE rrc_contour (contourkey INTEGER, adm TEXT(3))", "CREATE TABLE rrc_contour_pt (contourkey INTEGER, test_pt INTEGER)", "CREATE TABLE rrc_rmks (terrakey INTEGER, remark_1 TEXT(50))",
			"CREATE TABLE rrc_aux_border_contour (contourkey INTEGER, adm TEXT(3))", "CREATE TABLE rrc_aux_border_contour_pt (contourkey INTEGER, test_pt INTEGER)" };

		[Fact]
		public void BrificExportImportsThePublicNotices()
		{
			// Notice 2 is made non-public, leaving notice 1 as the only public one.
			string src = DigitalSrc(ResultsSqls(false).Concat(PlanSqls).Concat(new[] { "UPDATE fmtv_terra SET is_public = 'FALSE' WHERE terrakey = 2" }).ToArray());
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForBRIFIC(Path.GetDirectoryName(mdb), mdb, true);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
			// The export replaces src_update, which was 'X' in the source row.
			Assert.Equal("PRILATRO", Scalar(mdb, "SELECT src_update FROM fmtv_terra"));
		}

		[Fact]
		public void ProcessingExportImportsEveryNotice()
		{
			// pub_queue and GE06_log exist but are empty. The processing export takes both notices
			// regardless of adm, each with its height.
			string src = DigitalSrc(ResultsSqls(false).Concat(new[] { Ddl("pub_queue", typeof(PubQueueData), ""), Ddl("GE06_log", typeof(GE06logData), "") }).ToArray());
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForProcessing(Path.GetDirectoryName(mdb), mdb);
			Assert.Equal("1,2", Keys(mdb, "fmtv_terra"));
			Assert.Equal(2L, Scalar(mdb, "SELECT count(*) FROM fmtv_ant_hgt"));
		}

		[Fact]
		public void TechnicalReviewExportImportsTheGE06DNotices()
		{
			// Notice 2 becomes GE06A, so only GE06D notice 1 remains for the review export.
			string src = DigitalSrc(PlanSqls.Concat(new[] { "UPDATE fmtv_terra SET fragment = 'GE06A' WHERE terrakey = 2" }).ToArray());
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForTPR(Path.GetDirectoryName(mdb), mdb);
			Assert.Equal("1", Keys(mdb, "fmtv_terra"));
		}

		[Fact]
		public void GE75ExportImportsTheGE75NoticesAndCopiesTheRemarks()
		{
			// Dropping emi_cls gives the older lfmf_terra layout. Notice 12 has fragment X and
			// only a terrakey. Both notices get a remark.
			string src = Mdb("src.mdb", LfMfSqls().Concat(new[] { "ALTER TABLE lfmf_terra DROP COLUMN emi_cls", "INSERT INTO lfmf_terra (terrakey, fragment) VALUES (12, 'X')",
				"INSERT INTO lfmf_rmks VALUES (11, 'A', 1, 'X', NULL, 'R11')", "INSERT INTO lfmf_rmks VALUES (12, 'A', 1, 'X', NULL, 'R12')" }).ToArray());
			string mdb = EmptyTarget(src);
			new DataProviderAccess(src).ExportMDBForGE75(Path.GetDirectoryName(mdb), mdb);
			// Only GE75 notice 11 is imported, with its operating row and its own remark.
			Assert.Equal("11", Keys(mdb, "lfmf_terra"));
			Assert.Equal(1L, Scalar(mdb, "SELECT count(*) FROM lfmf_oper_r13"));
			Assert.Equal("R11", Scalar(mdb, "SELECT group_concat(rmk_text) FROM lfmf_rmks"));
		}

		[Fact]
		public void OSCoordImportLoadsTheFile()
		{
			// An empty database is made only to get a fresh directory for the template copy. The
			// import reads os_coord.txt beside the target.
			string mdb = EmptyTarget(Mdb("x.mdb"));
			// Each line is fixed-width: the terrakey right-aligned in 11 characters, then two
			// 255-character fields. Station 21 carries D and F, and station 22 has both fields
			// blank.
			File.WriteAllLines(Path.Combine(Path.GetDirectoryName(mdb), "os_coord.txt"), new[] { "         21" + "D".PadRight(255) + "F".PadRight(255), "         22" + "".PadRight(510) });
			LocalDataProvider.ImportOSCoordMDB(mdb);
			// A station with blank fields still gets a row, so the count is 2.
			Assert.Equal("D", Scalar(mdb, "SELECT coord_required FROM os_coord WHERE terrakey = 21"));
			Assert.Equal(2L, Scalar(mdb, "SELECT count(*) FROM os_coord"));
		}

		private static string[] WebSqls()
		{
			// Notice 2 moves to INIT PUB, so the stage COORD filters drop it. Notice 1 has two
			// history rows (publications 4 and 5) and a CHANGE_TEMPLATE remark. Of the LF/MF
			// notices, 31 has a history row and an lfmf_coord row with D, while 32's coordination
			// row is put in fmtv_coord instead.
			return new string[] { TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"), Row(3, "D"), "UPDATE fmtv_terra SET stage = 'INIT PUB' WHERE terrakey = 2",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (1, 5, 'GE06', 'B1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (1, 4, 'GE06', 'A1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (3, 5, 'GE06', 'B1', NULL, NULL)",
				Ddl("fmtv_coord", typeof(CoordData), ""), "INSERT INTO fmtv_coord VALUES (1, 'D', '4.1.2.2', 'COORD REQUIRED', 'S', '2021-01-01 00:00:00', NULL)",
				Ddl("fmtv_status", typeof(FmtvStatusData), ""), RmksDdl, "INSERT INTO fmtv_rmks VALUES (1, 'X', NULL, 'CHANGE_TEMPLATE', 1)",
				"CREATE TABLE rrc_allotment (terrakey INTEGER PRIMARY KEY, allot_name TEXT(50))",
				"CREATE TABLE lfmf_terra (terrakey INTEGER PRIMARY KEY, region TEXT(1), lat_deg INTEGER, lat_ns TEXT(1), lat_min INTEGER, lat_sec INTEGER, long_deg INTEGER, long_ew TEXT(1), long_min INTEGER, long_sec INTEGER, adm TEXT(3), ctry TEXT(3), adm_ref_id TEXT(20), assgn_id TEXT(9), site_name TEXT(30), freq_assgn DOUBLE, intent TEXT(8), fragment TEXT(8), notice_typ TEXT(3), rj81_cls TEXT(1), stage TEXT(12), is_public TEXT(5), is_notice TEXT(5))",
				"INSERT INTO lfmf_terra (terrakey, adm, fragment, stage, is_public, is_notice, intent) VALUES (31, 'F', 'GE75', 'COORD', 'TRUE', 'TRUE', 'ADD')",
				"INSERT INTO lfmf_terra (terrakey, adm, fragment, stage, is_public, is_notice, intent) VALUES (32, 'F', 'GE75', 'COORD', 'TRUE', 'TRUE', 'ADD')",
				"CREATE TABLE lfmf_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2))", "INSERT INTO lfmf_pub_hist VALUES (31, 2700, 'GE75', '1')",
				Ddl("lfmf_coord", typeof(CoordData), ""), "INSERT INTO lfmf_coord VALUES (31, 'D', 'x', 'COORD REQUIRED', 'S', NULL, NULL)",
				"INSERT INTO fmtv_coord VALUES (32, 'D', 'x', 'COORD REQUIRED', 'S', NULL, NULL)" };
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void WebSummaryTablesListTheNoticesUnderTreatment(bool onIngres)
		{
			string db;
			LocalDataProvider dp = Provider(onIngres, out db, WebSqls());
			var w = new WebSelectionParamFilter();
			w.Plan = BroadcastingPlan.GE06D;
			w.Adm = "F";
			w.PendingType = FmTvPendingType.CO_ALL;
			w.WantPubInfo = true;
			w.fmtvTerraFilters_t.Add(" t.stage = 'COORD' ");
			DataSet ds = dp.GetSummaryTableForWebNoticesUnderTreatement(w);
			// Distinct keys are compared, because a notice can repeat once per publication row.
			Assert.Equal(new[] { 1, 3 }, Tks(ds.Tables[0]).Distinct());
			// the MDB provider keeps only the latest publication of a notice
			Assert.Equal(onIngres ? 3 : 2, ds.Tables[0].Rows.Count);
			// the coordination of adm F's notices: required with D
			Assert.Equal(1, ds.Tables[1].Rows[0]["terrakey"]);
			Assert.Equal("D", ds.Tables[1].Rows[0]["adm"]);

			// the change-template review queue
			w = new WebSelectionParamFilter();
			w.Plan = BroadcastingPlan.GE06D;
			w.ReviewQType = ReviewQType.CHANGE_TEMPLATE;
			w.fmtvTerraFilters_t.Add(" t.adm = 'F' ");
			// Notice 1 is the only adm F notice with a CHANGE_TEMPLATE remark.
			Assert.Equal(new[] { 1 }, Tks(dp.GetSummaryTableForWeb(w)));

			// the LF/MF notices whose coordination adm D is asked for
			w = new WebSelectionParamFilter();
			w.Plan = BroadcastingPlan.GE75;
			w.Adm = "D";
			w.PendingType = FmTvPendingType.CO_ALL;
			w.IsAffected = true;
			w.WantPubInfo = true;
			w.fmtvTerraFilters_t.Add(" t.stage = 'COORD' ");
			ds = dp.GetSummaryTableForWebNoticesUnderTreatement(w);
			// Notice 32 is left out, because its coordination with D is in fmtv_coord, not
			// lfmf_coord. Notice 31 appears once in both the notice and the coordination table.
			Assert.Equal(new[] { 31 }, Tks(ds.Tables[0]));
			Assert.Equal(new[] { 31 }, Tks(ds.Tables[1]));
		}

		[Fact]
		public void MifrSummaryListsANoticeUnderTheLatestPartItWasPublishedIn()
		{
			// notice 1 went out in part 1 (BR IFIC 2700), then in part 2 (2710)
			var dp = new DataProviderAccess(Mdb("mifr.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"), Row(3, "D"), "UPDATE fmtv_terra SET fragment = 'NTFD_RR'",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (1, 2700, 'BR', '1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (1, 2710, 'BR', '2', NULL, NULL)",
				"INSERT INTO fmtv_pub_hist VALUES (2, 2701, 'BR', '1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (3, 2702, 'BR', '2', NULL, NULL)"));
			// Each call builds a new filter that differs only in the part, so both checks run the
			// same query.
			Func<NTFD_RR_part, DataTable> summary = part =>
			{
				var w = new WebSelectionParamFilter();
				w.Plan = BroadcastingPlan.FMTV;
				w.PendingType = FmTvPendingType.CO_ALL;
				w.nTFD_RR_part = part;
				return dp.GetSummaryTableForWebNoticesUnderTreatement(w).Tables[0];
			};
			// Notice 2's only history entry is in part 1. Notice 1's latest entry is in part 2, so
			// it is not listed under part 1.
			Assert.Equal(new[] { 2 }, Tks(summary(NTFD_RR_part.Part1)));
			DataTable part2 = summary(NTFD_RR_part.Part2);
			Assert.Equal(new[] { 1, 3 }, Tks(part2));
			// The first part 2 row is notice 1, listed with its latest publication 2710.
			Assert.Equal(2710, part2.Rows[0]["pub_no"]);
		}

		/// <summary>Two OS stations (21 of adm F at LYON, 22 of adm D) with their antennas and receiving/transmitting sites.</summary>
		private static string[] OsSqls()
		{
			// Station 21 (adm F) sits at geo 1, LYON, with lat_rdn 0.8, and receives at geo 3,
			// RXSITE. Station 22 (adm D) sits at geo 2, BONN, and transmits from geo 4, TXSITE, at
			// 30 dBW.
			return new[] {
				"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, adm TEXT(3), fragment TEXT(8), stn_cls TEXT(2), stn_type TEXT(2), adm_ref_id TEXT(20), assgn_id TEXT(9), notice_typ TEXT(3), freq_assgn DOUBLE, bdwdth_cde TEXT(9), emi_cls TEXT(9), d_recog DATETIME, op_hh_fr INTEGER, op_hh_to INTEGER, intent TEXT(8), d_rcv DATETIME, is_notice TEXT(5), target INTEGER, freq_min DOUBLE, freq_max DOUBLE, prov TEXT(12), addr_code TEXT(2), freq_carr DOUBLE, d_adm_ntc DATETIME, d_inuse DATETIME, d_expiry DATETIME, mod_type TEXT(10), bdwdth DOUBLE, is_pub_req TEXT(5), d_pub_req DATETIME, geo_key INTEGER)",
				"CREATE TABLE fxm_geo (geo_key INTEGER PRIMARY KEY, geo_type TEXT(5), ctry TEXT(3), site_name TEXT(30), zone_id TEXT(12), radius DOUBLE)",
				"CREATE TABLE fxm_geo_pt (geo_key INTEGER, geo_pt INTEGER, lat_deg INTEGER, lat_ns TEXT(1), lat_min INTEGER, lat_sec INTEGER, lat_rdn DOUBLE, long_deg INTEGER, long_ew TEXT(1), long_min INTEGER, long_sec INTEGER, long_rdn DOUBLE, site_alt INTEGER)",
				"CREATE TABLE fxm_ant (terrakey INTEGER, ant_key INTEGER, tx_rx TEXT(2), pwr_xyz TEXT(1), pwr_ant DOUBLE, pwr_dbw DOUBLE, pwr_dens DOUBLE, ant_dir TEXT(1), azm_max_e DOUBLE, bmwdth DOUBLE, gain_max DOUBLE, gain_max_horizon DOUBLE, polar TEXT(2), hgt_agl DOUBLE, eff_hgtmax INTEGER)",
				"CREATE TABLE fxm_rx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER)", "CREATE TABLE fxm_tx (terrakey INTEGER, ant_key INTEGER, geo_key INTEGER)",
				"INSERT INTO fxm_terra (terrakey, adm, fragment, assgn_id, notice_typ, freq_assgn, bdwdth_cde, op_hh_fr, op_hh_to, intent, is_notice, geo_key) VALUES (21, 'F', 'GE06', 'X21', 'G11', 600.5, '8M00', 0, 2400, 'ADD', 'TRUE', 1)",
				"INSERT INTO fxm_terra (terrakey, adm, fragment, assgn_id, notice_typ, freq_assgn, bdwdth_cde, op_hh_fr, op_hh_to, intent, is_notice, geo_key) VALUES (22, 'D', 'GE06', 'X22', 'G13', 610.5, '8M00', 930, 2400, 'ADD', 'TRUE', 2)",
				"INSERT INTO fxm_geo VALUES (1, 'POINT', 'F', 'LYON', NULL, NULL)", "INSERT INTO fxm_geo VALUES (2, 'POINT', 'D', 'BONN', NULL, NULL)",
				"INSERT INTO fxm_geo VALUES (3, 'POINT', 'F', 'RXSITE', NULL, NULL)", "INSERT INTO fxm_geo VALUES (4, 'POINT', 'D', 'TXSITE', NULL, NULL)",
				"INSERT INTO fxm_geo_pt VALUES (1, 1, 45, 'N', 45, 0, 0.8, 4, 'E', 50, 0, 0.08, 200)", "INSERT INTO fxm_geo_pt VALUES (2, 1, 50, 'N', 44, 0, 0.88, 7, 'E', 6, 0, 0.12, 60)",
				"INSERT INTO fxm_geo_pt VALUES (3, 1, 46, 'N', 0, 0, 0.80, 5, 'E', 0, 0, 0.09, 100)", "INSERT INTO fxm_geo_pt VALUES (4, 1, 51, 'N', 0, 0, 0.89, 8, 'E', 0, 0, 0.14, 90)",
				"INSERT INTO fxm_ant (terrakey, ant_key, tx_rx, polar, hgt_agl) VALUES (21, 1, 'RX', 'H', 10.0)", "INSERT INTO fxm_ant (terrakey, ant_key, tx_rx, pwr_dbw, polar, hgt_agl) VALUES (22, 1, 'TX', 30.0, 'V', 20.0)",
				"INSERT INTO fxm_rx VALUES (21, 1, 3)", "INSERT INTO fxm_tx VALUES (22, 1, 4)" };
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void OSPlanIsReadWithItsStations(bool onIngres)
		{
			string db;
			LocalDataProvider dp = Provider(onIngres, out db, OsSqls());
			OSPlanData os = dp.GetOSPlan(" WHERE t.adm = 'F'").Cast<OSPlanData>().Single();
			Assert.Equal("LYON", os.site_name);
			// latitude takes lat_rdn 0.8 of LYON's point, not its degrees.
			Assert.Equal(0.8, os.latitude);
			Assert.Equal(new[] { 22 }, Tks(dp.GetOSPlan(new List<int> { 22 })));

			// A selection with only defaults returns both stations, each with its receive and
			// transmit sites.
			List<OSData> full = dp.GetOSPlanFull(new OSSelectionParams(new AdmGeo()));
			Assert.Equal("RXSITE", full.Single(d => d.px.terrakey == 21).rxs.Single().site_name);
			Assert.Equal(30.0, full.Single(d => d.px.terrakey == 22).txs.Single().pwr_dbw);
		}

		/// <summary>The tables of the examination results (notice groups, contours, concerned OS, ...).</summary>
		private static string[] ResultsSqls(bool onIngres)
		{
			return new[] {
				Ddl("ge06_notice_group", typeof(NoticeGroupData), ", PRIMARY KEY (terrakey)"), Ddl("ge06_ref_pt", typeof(RefPtData), ", PRIMARY KEY (groupkey)"),
				Ddl("ge06_adm_in_1000", typeof(AdmIn1000Data), ", PRIMARY KEY (groupkey, adm)"), Ddl("ge06_geom_contour", typeof(GeomContourData), ", PRIMARY KEY (geom_contourkey)"),
				Ddl("ge06_geom_contour_pt", typeof(GeomContourPtData), ", PRIMARY KEY (geom_contourkey, azm)"), Ddl("ge06_fs_contour", typeof(FSContourData), ", PRIMARY KEY (fs_contourkey)"),
				Ddl("ge06_fs_contour_pt", typeof(FSContourPtData), ", PRIMARY KEY (fs_contourkey, azm)"), Ddl("ge06_affected_os", typeof(ConcernedOSData), ", PRIMARY KEY (fs_contourkey, terrakey_os)"),
				Ddl(onIngres ? "ge06_conf_pot_affected_os" : "ge06_conformity_potentially_affected_os", typeof(ConcernedOSData), ", PRIMARY KEY (fs_contourkey, terrakey_os)"),
				Ddl("ge06_adm_affected_broad", typeof(AdmAffectedBroadData), ", PRIMARY KEY (groupkey, adm)"), Ddl("ge06_conformity_calc_pt", typeof(ConformityCalcPtData), ", PRIMARY KEY (groupkey, azm, dist)") };
		}

		private static string[] ExamSqls(bool onIngres)
		{
			// Notices 1 and 2 of adm F start at VALIDATED. The results tables come after them.
			return new string[] { TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"), "UPDATE fmtv_terra SET stage = 'VALIDATED'",
				Ddl("fmtv_status", typeof(FmtvStatusData), ", PRIMARY KEY (terrakey, status_typ)"), Ddl("fmtv_coord", typeof(CoordData), ", PRIMARY KEY (terrakey, adm, coord_prov)"),
				Ddl("fmtv_fdg", typeof(FmtvFdgData), ", PRIMARY KEY (terrakey, fdg_type)"), Ddl("fmtv_fdg_ref", typeof(FmtvFdgRefData), ", PRIMARY KEY (terrakey, fdg_ref)"), RmksDdl }.Concat(ResultsSqls(onIngres)).ToArray();
		}

		/// <summary>A notice group of one notice with its reference point, contours and concerned OS.</summary>
		private static void FillExam(GE06ExamResultsData r, int terrakey)
		{
			// The group holds only the given notice. There is one geometric contour with two
			// points and one FS contour with one point, concerning OS station 21.
			r.NoticesInGroup = new List<NoticeGroupData> { new NoticeGroupData { terrakey = terrakey } };
			r.RefPtData = new RefPtData { lon_dec = 2.5, lat_dec = 48.5 };
			r.AdmsIn1000 = new List<AdmIn1000Data> { new AdmIn1000Data { adm = "D" } };
			r.GeomContours = new List<GeomContourPtFullData> { new GeomContourPtFullData { geoC = new GeomContourData { dist = 100f },
				ContourPts = new List<GeomContourPtData> { new GeomContourPtData { azm = 0f, lon_dec = 2.5f, lat_dec = 49.4f }, new GeomContourPtData { azm = 90f, lon_dec = 3.8f, lat_dec = 48.5f } } } };
			r.FSContours = new List<FSContourPtFullData> { new FSContourPtFullData { fsC = new FSContourData { system_type = "FX", tfs = 12f, rx_ant_hgt = 10f },
				ContourPts = new List<FSContourPtData> { new FSContourPtData { azm = 0f, lon_dec = 2.5f, lat_dec = 49f, fs = 30f, dist = 55f } },
				ConcernedOS = new List<ConcernedOSData> { new ConcernedOSData { terrakey_os = 21 } } } };
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ExamResultsAreStoredReadAndDeleted(bool onIngres)
		{
			string db;
			LocalDataProvider dp = Provider(onIngres, out db, ExamSqls(onIngres));
			var coord = new CoordExamStageAndResultsData();
			coord.stati = new List<FmtvStatusData> { new FmtvStatusData { terrakey = 1, status_typ = "COORDEX", status = "OK", d_status_eff = new DateTime(2021, 1, 2) } };
			coord.Results = new CoordExamResultsData { AdmsAffectedBroad = new List<AdmAffectedBroadData> { new AdmAffectedBroadData { adm = "I" } },
				CoordRequired = new List<CoordData> { new CoordData { terrakey = 1, adm = "D", coord_prov = "4.1.2.2", coord_st = "COORD REQUIRED", src_status = "S", d_coord_st = new DateTime(2021, 1, 2) } } };
			// FillExam sets the group, contours and reference point on top of the affected adm and
			// coordination set above.
			FillExam(coord.Results, 1);
			dp.InsertCoordExamResults(coord);
			Assert.True(dp.HasCoordExamResults(1));
			CoordExamResultsData c = dp.GetCoordExamResultsData(1);
			Assert.Equal(48.5, c.RefPtData.lat_dec);
			Assert.Equal(2, c.GeomContours.Single().ContourPts.Count);
			Assert.Equal(21, c.FSContours.Single().ConcernedOS.Single().terrakey_os);
			Assert.Equal("D", c.CoordRequired.Single().adm);
			Assert.Equal("I", c.AdmsAffectedBroad.Single().adm);
			if (!onIngres)
				Assert.Equal(new[] { 1, 1, 1, 1, 1, 2, 1, 1 }, dp.GetCoordExamResults(1).Tables.Cast<DataTable>().Select(t => t.Rows.Count));
			// Deletion goes by the status list, and the contour points go with the results.
			dp.DeleteCoordExamResults(coord.stati);
			Assert.False(dp.HasCoordExamResults(1));
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM ge06_geom_contour_pt"));

			var conf = new ConformityExamStageAndResultsData();
			conf.stati = new List<FmtvStatusData> { new FmtvStatusData { terrakey = 2, status_typ = "PEX", status = "OK", d_status_eff = new DateTime(2021, 1, 2) } };
			var r = new ConformityExamResultsData();
			FillExam(r, 2);
			r.CalcPts = new List<ConformityCalcPtData> { new ConformityCalcPtData { dist = 10f, lon_dec = 2f, lat_dec = 48f, impl_fs = 1f, envelope_fs = 2f, delta_fs = -1f, system_type = "FX", rx_ant_hgt = 10f } };
			r.Fdgs = new List<FmtvFdgData> { new FmtvFdgData { terrakey = 2, fdg_type = "CONFORM PLAN", fdg_status = "PROPOSED", is_favorbl = "TRUE", d_updated = new DateTime(2021, 1, 2), src_fdg = "X" } };
			r.FdgRefs = new List<FmtvFdgRefData> { new FmtvFdgRefData { terrakey = 2, fdg_ref = "R" } };
			conf.Results = r;
			// The reason text is stored as a remark and read back as FdgRmks' rmk_text. The notice
			// moves to FINAL PUB.
			dp.InsertConformityExamResults(conf, "reason");
			Assert.Equal("FINAL PUB", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 2"));
			ConformityExamResultsData rr = dp.GetConformityExamResults(2);
			Assert.Equal(-1f, rr.CalcPts.Single().delta_fs);
			Assert.Equal("PROPOSED", rr.Fdgs.Single().fdg_status);
			Assert.Equal("R", rr.FdgRefs.Single().fdg_ref);
			Assert.Equal("reason", rr.FdgRmks.Single().rmk_text);
			// the favourable conformity findings
			Assert.Equal(1, dp.GetConformityFindingCount(true, true));
			Assert.Equal(new[] { 2 }, dp.GetConformityFindingTerrakeys(true, true));
			var fdgs = new Dictionary<int, bool>();
			// The lookup is filled into the caller's dictionary, keyed by terrakey.
			dp.PopulateFmtvFdgLookup(true, fdgs);
			Assert.True(fdgs[2]);
			dp.DeleteConformityExamResults(conf.stati, false);
			// After deletion the group list comes back empty, not null.
			Assert.Empty(dp.GetConformityExamResults(2).NoticesInGroup);
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_fdg"));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ReviewQueuesAreFilledReadAndEmptied(bool onIngres)
		{
			string db;
			// Notices 3 and 4 (adm D) share SFN S1, with conformity status REVIEW for 3 and OK for
			// 4. Notice 1 has an OTHER remark that must survive, and notice 3 has an antenna
			// height.
			LocalDataProvider dp = Provider(onIngres, out db, ExamSqls(onIngres).Concat(new[] { Row(3, "D"), Row(4, "D"),
				"UPDATE fmtv_terra SET sfn_id = 'S1' WHERE terrakey IN (3, 4)",
				"INSERT INTO fmtv_status VALUES (3, 'PEX', 'REVIEW', '2021-01-01 00:00:00')", "INSERT INTO fmtv_status VALUES (4, 'PEX', 'OK', '2021-01-01 00:00:00')",
				Ddl("GE06_log", typeof(GE06logData), ", PRIMARY KEY (terrakey, date_op)"), "INSERT INTO fmtv_rmks VALUES (1, 'OTHER', NULL, 'kept', 1)",
				"CREATE TABLE rrc_allotment (terrakey INTEGER PRIMARY KEY, allotkey INTEGER, allot_name TEXT(50))", "CREATE TABLE rrc_rmks (terrakey INTEGER PRIMARY KEY, remark_1 TEXT(50), remark_2 TEXT(50), remark_3 TEXT(50))",
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER, PRIMARY KEY (terrakey, azm))", "INSERT INTO fmtv_ant_hgt VALUES (3, 0.0, 100)",
				"CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar TEXT(50), attn DOUBLE, PRIMARY KEY (terrakey, azm, polar))",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (terrakey, pub_no, pub_prefix, pub_part))" }).ToArray());
			// the coord-check review queue: an amendment and a TB3 notice go in ...
			dp.SendNoticesInCoordCheckReviewQ(new List<int> { 1 }, new List<int> { 2 }, new List<int>());
			Assert.Equal(new[] { 1, 2 }, Tks(dp.GetIsTB3OrAmendForWeb()));
			// a TB3 remark of a notice that is not under coord-check review leaves it out
			Exec(db, "INSERT INTO fmtv_rmks VALUES (3, 'GE06', NULL, 'PartB_RevQ_TB3', 2)");
			// The TB3 remark of notice 3 must not add it, and it is deleted right after so that
			// the later checks see the same data.
			Assert.Equal(new[] { 1, 2 }, Tks(dp.GetIsTB3OrAmendForWeb()));
			Exec(db, "DELETE FROM fmtv_rmks WHERE terrakey = 3");
			var w = new WebSelectionParamFilter();
			w.Plan = BroadcastingPlan.GE06D;
			w.ReviewQType = ReviewQType.AFFECTED;
			w.fmtvTerraFilters_t.Add(" t.adm = 'F' ");
			// The AFFECTED review queue of adm F holds the same two notices.
			Assert.Equal(new[] { 1, 2 }, Tks(dp.GetSummaryTableForWeb(w)));
			// ... and come out, with their publication request withdrawn and the removal logged
			dp.RemoveNoticesFromCoordCheckReviewQ(new List<int> { 1, 2 }, new List<GE06logData> { new GE06logData { terrakey = 1, username = "u", operation = "REMOVE", date_op = new DateTime(2021, 5, 5) } }, true);
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_status WHERE status_typ = 'COORDCHK'"));
			// Only the OTHER remark from the setup is left.
			Assert.Equal("kept", Scalar(db, "SELECT group_concat(rmk_text) FROM fmtv_rmks"));
			Assert.Equal("FALSE", Scalar(db, "SELECT is_pub_req FROM fmtv_terra WHERE terrakey = 2"));
			Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM GE06_log"));

			// the conformity review queue
			Assert.True(dp.IsInConformityReviewQ(3));
			Assert.False(dp.IsInConformityReviewQ(4));
			Assert.Equal(3, dp.GetNoticesInReviewQ("S1").Single().terrakey);
			// An SFN with no waiting notice gives null, not an empty list.
			Assert.Null(dp.GetNoticesInReviewQ("S2"));
			// the related Art. 4 notice waiting there is deleted with its data, and logged
			Assert.Equal(new[] { 3 }, dp.DeleteRelatedArt4NoticeFromConformityReviewQIfNecessary("S1"));
			Assert.Equal("1,2,4", Scalar(db, "SELECT group_concat(terrakey) FROM fmtv_terra"));
			Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_ant_hgt"));
			Assert.Equal(2L, Scalar(db, "SELECT count(*) FROM GE06_log"));

			// the waiting queue
			dp.UpdateStageForWaitingReviewQ(new List<int> { 4 }, "WAITING");
			Assert.Equal("WAITING", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 4"));
		}

		private static string[] PubSqls()
		{
			// Notices 1 and 2 (adm F) and 3 (adm D, SUPPRESS) are at INIT PUB and not public.
			// Notice 4 (adm D) is a FINAL PUB modification. Notice 5 (adm I) stays at COORD. GE06A
			// notice 11 is at INIT PUB. Coordination examinations are OK for 1 and 11 and REVIEW
			// for 2, and notice 4 has COORDCHK OK. Publications 4 (GE06) and 7 (GE06L) belong to
			// circular 2600.
			return new string[] { TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"), Row(3, "D"), Row(4, "D"), Row(5, "I"),
				"UPDATE fmtv_terra SET is_public = 'FALSE', stage = 'INIT PUB' WHERE terrakey IN (1, 2)",
				"UPDATE fmtv_terra SET is_public = 'FALSE', stage = 'INIT PUB', intent = 'SUPPRESS' WHERE terrakey = 3",
				"UPDATE fmtv_terra SET stage = 'FINAL PUB', intent = 'MODIFY' WHERE terrakey = 4",
				FullRow("terrakey=11; fragment='GE06A'; notice_typ='T01'; is_notice='TRUE'; is_public='FALSE'; stage='INIT PUB'; intent='ADD'; adm='F'"),
				Ddl("fmtv_status", typeof(FmtvStatusData), ", PRIMARY KEY (terrakey, status_typ)"), "INSERT INTO fmtv_status VALUES (1, 'COORDEX', 'OK', '2021-01-01 00:00:00')",
				"INSERT INTO fmtv_status VALUES (11, 'COORDEX', 'OK', '2021-01-01 00:00:00')",
				"INSERT INTO fmtv_status VALUES (2, 'COORDEX', 'REVIEW', '2021-01-01 00:00:00')", "INSERT INTO fmtv_status VALUES (4, 'COORDCHK', 'OK', '2021-01-01 00:00:00')",
				RmksDdl, "CREATE TABLE rrc_allotment (terrakey INTEGER PRIMARY KEY, allot_name TEXT(50))", Ddl("pub_queue", typeof(PubQueueData), ", PRIMARY KEY (terrakey)"),
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (pub_no, pub_prefix))",
				"INSERT INTO pub VALUES (4, 'GE06', 2600, NULL, NULL)", "INSERT INTO pub VALUES (7, 'GE06L', 2600, NULL, NULL)",
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO pub_totals VALUES (4, 'GE06', 'A1', 3, NULL, NULL)", "INSERT INTO pub_totals VALUES (3, 'GE06', 'C1', 1, NULL, NULL)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME)", "INSERT INTO pub_current_circ VALUES (2600, '2020-01-01 00:00:00')",
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (3, 4, 'GE06', 'A1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (4, 4, 'GE06', 'A1', NULL, NULL)",
				"INSERT INTO fmtv_pub_hist VALUES (4, 4, 'GE06', 'B1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (5, 4, 'GE06', 'A1', NULL, NULL)",
				Ddl("fmtv_coord", typeof(CoordData), ""), "INSERT INTO fmtv_coord VALUES (4, 'F', '4.1.2.2', 'COORD REQUIRED', 'S', '2021-01-01 00:00:00', NULL)",
				"INSERT INTO fmtv_coord VALUES (5, 'F', '4.1.2.2', 'COORD REQUIRED', 'S', '2021-01-01 00:00:00', NULL)",
				"CREATE TABLE fxm_terra (terrakey INTEGER PRIMARY KEY, adm TEXT(3))", "CREATE TABLE fxm_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50))",
				"INSERT INTO fxm_terra VALUES (21, 'F')", "INSERT INTO fxm_pub_hist VALUES (21, 7, 'GE06L', 'A')" };
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PublicationCandidatesGoThroughTheQueue(bool onIngres)
		{
			string db;
			LocalDataProvider dp = Provider(onIngres, out db, PubSqls());
			// Notice 2, with status REVIEW, is not a candidate. Passing true gives the FINAL PUB
			// notice 4 instead.
			Assert.Equal(new[] { 1, 3 }, Tks(dp.GetDigitalPlanCandidatesForPub(false)));
			Assert.Equal(new[] { 4 }, Tks(dp.GetDigitalPlanCandidatesForPub(true)));
			Assert.Equal(new[] { 11 }, Tks(dp.GetAnalogPlanCandidatesForPub(false)));
			Func<int, string, PubQueueData> q = (tk, part) => new PubQueueData { terrakey = tk, fragment = "GE06D", pub_part = part, pub_no = 5, userid = "u", datep = new DateTime(2021, 1, 1) };
			dp.InsertIntoPubQueue(new List<PubQueueData> { q(1, "A1"), q(3, "A1"), q(4, "B1"), q(11, "A2") });
			// Once queued, notices are no longer candidates but show up among those selected.
			Assert.Empty(dp.GetDigitalPlanCandidatesForPub(false));
			Assert.Empty(dp.GetAnalogPlanCandidatesForPub(false));
			Assert.Equal(new[] { 1, 3 }, Tks(dp.GetDigitalPlanSelectedForPub(false)));
			Assert.Equal(new[] { 4 }, Tks(dp.GetDigitalPlanSelectedForPub(true)));
			Assert.Equal(new[] { 11 }, Tks(dp.GetAnalogPlanSelectedForPub(false)));
			// an analogue notice with a process remark comes with its remark, once
			Exec(db, "INSERT INTO fmtv_rmks VALUES (11, 'GE06Process', NULL, '4.1.5.3 (40d)', 1)");
			Assert.Equal("4.1.5.3 (40d)", dp.GetAnalogPlanSelectedForPub(false).Cast<NoticeInPubQueueData>().Single().rmk_text);
			Assert.Empty(dp.GetAnalogPlanSelectedForPub(true));
			Assert.Equal(new[] { 11 }, dp.GetAnalogPlanSelectedForPubTerrakeys());
			// Removing 3 leaves 1, 4 and 11. RemoveAllFromPubQueue(true) then removes 4, the
			// notice from the true side. RemoveAllFromPubQueue(false) removes 1. Analogue 11 stays
			// through both.
			dp.RemoveFromPubQueue(new List<PubQueueData> { q(3, "A1") });
			dp.RemoveAllFromPubQueue(true);
			Assert.Equal("1,11", Scalar(db, "SELECT group_concat(terrakey) FROM (SELECT terrakey FROM pub_queue ORDER BY terrakey)"));
			dp.RemoveAllFromPubQueue(false);
			Assert.Equal("11", Scalar(db, "SELECT group_concat(terrakey) FROM pub_queue"));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SpecialSectionsAreNumberedAndCounted(bool onIngres)
		{
			string db;
			LocalDataProvider dp = Provider(onIngres, out db, PubSqls());
			// the next GE06 special section: after pub_totals' last, or the one already queued
			Assert.Equal(5, dp.GetNextSpecSecNumberGE06());
			Exec(db, "INSERT INTO pub_queue (terrakey, fragment, pub_part, pub_no) VALUES (1, 'GE06D', 'A1', 9)");
			// A queued row with pub_no 9 makes 9 the answer instead of 5.
			Assert.Equal(9, dp.GetNextSpecSecNumberGE06());
			Assert.Equal(4, dp.GetSpecSecNumber(2600, "GE06"));
			Assert.Equal(7, dp.GetSpecSecGE06LNumber(2600));
			// Circular 2601 has no publication, which gives -1.
			Assert.Equal(-1, dp.GetSpecSecNumber(2601, "GE06"));
			Assert.Equal(new[] { 4 }, dp.GetAvailableSpecialSectionsDigital(false));

			List<SpecSecGE06DData> d = dp.GetSpecSecGE06DData(4);
			// Publication 4 has history for D (notices 3 and 4) and I (notice 5). D counts 2 in
			// part A1 and 1 in B1, since notice 4 appears in both parts.
			Assert.Equal(new[] { "D", "I" }, d.Select(x => x.adm));
			Assert.Equal(2, d[0].part_a1);
			Assert.Equal(1, d[0].part_b1);
			// GE06L publication 7 has one part A entry, station 21.
			Assert.Equal(1, dp.GetSpecSecGE06LData(7).Single().part_a);
			Assert.Equal(new[] { 4 }, dp.GetSpecSecGE06DTerrakeys(4, "D", "B1"));
			Assert.Equal(new[] { 3, 4, 5 }, dp.GetSpecSecGE06DTerrakeysByPart(4, "A1"));
			SpecSecAffectingData affected = dp.GetSpecSecGE06DAffectedData(4).Single();
			Assert.Equal("F", affected.adm);
			Assert.Equal(2, affected.ge06d);
			Assert.Equal(new[] { 5 }, dp.GetSpecSecGE06DAffectingTerrakeys(4, "F", "I"));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void NoticePackageIsStoredInOneTransactionAndReadBack(bool onIngres)
		{
			string db;
			// Ddl drops the property id, so these tables have only the data columns. The keys make
			// a repeated package fail.
			LocalDataProvider dp = Provider(onIngres, out db, TerraDdl("fmtv_terra"), Ddl("fmtv_target", typeof(NoticeFmtvTargetData), ", PRIMARY KEY (terrakey)"),
				Ddl("fmtv_ant_hgt", typeof(NoticeFmtvAntHgtData), ", PRIMARY KEY (terrakey, azm)"), Ddl("fmtv_ant_diag", typeof(NoticeFmtvAntDiagData), ", PRIMARY KEY (terrakey, azm, polar)"),
				Ddl("fmtv_status", typeof(NoticeFmtvStatusData), ", PRIMARY KEY (terrakey, status_typ)"), Ddl("fmtv_op_prd", typeof(NoticeFmtvOpPrdData), ", PRIMARY KEY (terrakey)"),
				Ddl("rrc_rmks", typeof(NoticeRrcRmksData), ", PRIMARY KEY (terrakey)"));
			Func<int, NoticeFmtvData> notice = tk =>
			{
				// The builder gives each notice two heights, one diagram point, a target, an
				// operating period and a VALIDITY status, all under the same terrakey.
				var n = new NoticeFmtvData(new NoticeData());
				n.FmtvTerraData = new NoticeFmtvTerraData { terrakey = tk, intent = "ADD", fragment = "GE06D", assgn_id = "A" + tk, notice_typ = "GT1", adm = "F", ctry = "F", site_name = "NICE", freq_assgn = 500.0, d_rcv = new DateTime(2021, 2, 2) };
				n.FmtvAntHgtDatas = new List<NoticeFmtvAntHgtData> { new NoticeFmtvAntHgtData { terrakey = tk, azm = 0, eff_hgt = 150 }, new NoticeFmtvAntHgtData { terrakey = tk, azm = 10, eff_hgt = 160 } };
				n.FmtvAntDiagDatas = new List<NoticeFmtvAntDiagData> { new NoticeFmtvAntDiagData { terrakey = tk, azm = 0, polar = "H", attn = 3.5 } };
				n.FmtvTargetData = new NoticeFmtvTargetData { terrakey = tk, target = 3, action = "MODIFY" };
				n.FmtvOpPrdData = new NoticeFmtvOpPrdData { terrakey = tk, op_hh_fr = 600, op_hh_to = 2200 };
				n.FmtvStatusDatas = new List<NoticeFmtvStatusData> { new NoticeFmtvStatusData { terrakey = tk, status_typ = "VALIDITY", status = "OK", d_status_eff = new DateTime(2021, 2, 3) } };
				return n;
			};
			dp.StoreNoticeDatas(new List<NoticeData> { notice(7) });
			Assert.Equal("NICE", dp.GetNoticeFmtvTerra(7).site_name);
			Assert.Equal(new[] { 150, 160 }, dp.GetNoticeFmtvAntHgt(7).Select(h => h.eff_hgt));
			Assert.Equal(3.5, dp.GetNoticeFmtvAntDiag(7).Single().attn);
			Assert.Equal(600, dp.GetNoticeFmtvOpPrd(7).op_hh_fr);
			// No rrc_rmks row was given, so the getter returns null.
			Assert.Null(dp.GetNoticeRrcRmks(7));
			Assert.Equal(3L, Scalar(db, "SELECT target FROM fmtv_target WHERE terrakey = 7"));

			// a package that fails half-way (notice 7 again) leaves nothing behind
			Assert.ThrowsAny<Exception>(() => dp.StoreNoticeDatas(new List<NoticeData> { notice(8), notice(7) }));
			Assert.Null(dp.GetNoticeFmtvTerra(8));
			Assert.Empty(dp.GetNoticeFmtvAntHgt(8));
		}
	}
}
