using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;
using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.DBHost;

namespace GE06Tests
{
	/// <summary>
	/// The local data providers (002) over the retrievers (006) and the SQL builders (014), on the
	/// MDB stand-in (an SQLite file) and on the Ingres stand-in.
	/// </summary>
	public class data_Tests
	{
		private const string TerraRow = "INSERT INTO {2} (terrakey, adm_ref_id, amend_type, is_notice, intent, fragment, assgn_id, notice_typ, adm, ctry, site_name, freq_assgn, bdwdth, freq_min, freq_max, stage, src_update, is_public, d_rcv, stn_cls, tran_sys, is_pub_req, d_pub_req) "
			+ "VALUES ({0}, 'R{0}', 'NOT AMENDED', 'TRUE', 'ADD', 'GE06D', 'A{0}', 'GT1', '{1}', '{1}', 'SITE{0}', 500.0, 8.0, 496.0, 504.0, 'COORD', 'X', 'TRUE', '2020-01-01 00:00:00', 'BT', 'A1', 'TRUE', '2021-02-03 00:00:00')";

		/// <summary>The fmtv_terra table (or one laid out like it): the columns of NoticeFmtvTerraData.</summary>
		private static string TerraDdl(string table, string extraColumns = "")
		{
			var cols = new List<string>();
			foreach (var p in typeof(NoticeFmtvTerraData).GetProperties())
			{
				Type t = p.PropertyType;
				string decl = t == typeof(int) ? "INTEGER" : t == typeof(double) ? "DOUBLE" : t == typeof(DateTime) ? "DATETIME" : t == typeof(string) ? "TEXT(50)" : null;
				if (decl != null && p.CanWrite && !p.Name.EndsWith("_noNull"))
					cols.Add(p.Name + " " + decl + (p.Name == "terrakey" ? " PRIMARY KEY" : ""));
			}
			return "CREATE TABLE " + table + " (" + string.Join(", ", cols) + extraColumns + ")";
		}

		private static string Row(int terrakey, string adm, string table = "fmtv_terra")
		{
			return string.Format(TerraRow, terrakey, adm, table);
		}

		/// <summary>A fmtv_terra row with every column given (int 1, double 1.5, text 'X', a date), then the overrides "col=sql; ...".</summary>
		private static string FullRow(string overrides)
		{
			var vals = new Dictionary<string, string>();
			foreach (var p in typeof(NoticeFmtvTerraData).GetProperties())
			{
				Type t = p.PropertyType;
				string v = t == typeof(int) ? "1" : t == typeof(double) ? "1.5" : t == typeof(DateTime) ? "'2020-01-01 00:00:00'" : t == typeof(string) ? "'X'" : null;
				if (v != null && p.CanWrite && !p.Name.EndsWith("_noNull"))
					vals[p.Name] = v;
			}
			foreach (string kv in overrides.Split(';'))
				vals[kv.Substring(0, kv.IndexOf('=')).Trim()] = kv.Substring(kv.IndexOf('=') + 1).Trim();
			return "INSERT INTO fmtv_terra (" + string.Join(", ", vals.Keys) + ") VALUES (" + string.Join(", ", vals.Values) + ")";
		}

		/// <summary>The table and its backup bak_ table (with pub_no, the special section), both keyed.</summary>
		private static string[] WithBak(string table, string columns, string key)
		{
			bool hasPubNo = (", " + columns).Contains(", pub_no ");
			return new string[] {
				"CREATE TABLE " + table + " (" + columns + ", PRIMARY KEY (" + key + "))",
				"CREATE TABLE bak_" + table + " (" + columns + (hasPubNo ? "" : ", pub_no INTEGER") + ", PRIMARY KEY (" + key + (key.Contains("pub_no") ? "" : ", pub_no") + "))" };
		}

		private static void Exec(string db, params string[] sqls)
		{
			using (var c = new SqliteConnection("Data Source=" + db))
			{
				c.Open();
				foreach (string s in sqls)
					using (var cmd = new SqliteCommand(s, c)) cmd.ExecuteNonQuery();
			}
		}

		private static object Scalar(string db, string sql)
		{
			using (var c = new SqliteConnection("Data Source=" + db))
			{
				c.Open();
				using (var cmd = new SqliteCommand(sql, c)) return cmd.ExecuteScalar();
			}
		}

		private static string Mdb(string name, params string[] sqls)
		{
			string db = Path.Combine(TestUtil.NewTempDir(), name);
			Exec(db, sqls);
			return db;
		}

		[Fact]
		public void DigitalPlanIsReadFromMdb()
		{
			var dp = new DataProviderAccess(Mdb("plan.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D")));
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
			Directory.CreateDirectory(Path.Combine(dir, "trsdb"));
			Exec(Path.Combine(dir, "trsdb", "terraro.sqlite"), "CREATE TABLE unused (x INTEGER)");
			Exec(Path.Combine(dir, "trsdb", "trsdba.sqlite"), TerraDdl("fmtv_terra"), Row(7, "I"), Row(8, "F"));
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", dir);
			try
			{
				List<DigitalPlanData> plan = new IngresDataProvider(HostType.PROD).GetDigitalPlan(" WHERE t.adm = 'I'");
				Assert.Single(plan);
				Assert.Equal(7, plan[0].terrakey);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
		}

		[Fact]
		public void FailedCoordCheckClearsThePublicationRequest()
		{
			string db = Mdb("coord.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "D"));
			new DataProviderAccess(db).UpdateDatabaseAfterCoordCheckFails(new List<int> { 1 });
			Assert.Equal("FALSE", Scalar(db, "SELECT is_pub_req FROM fmtv_terra WHERE terrakey = 1"));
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
			Assert.True(dp.IsAssnCircDone(2600));
			Assert.False(dp.IsPostPubDone(2600));
			Assert.True(dp.IsPostPubDone(2601));
			Assert.False(dp.IsAssnCircDone(2602));
		}

		[Fact]
		public void MultipleDataProviderJoinsItsProviders()
		{
			var m = new MultipleDataProvider(
				new DataProviderAccess(Mdb("a.mdb", TerraDdl("fmtv_terra"), Row(1, "F"))),
				new DataProviderAccess(Mdb("b.mdb", TerraDdl("fmtv_terra"), Row(2, "D"))));
			Assert.Equal(2, m.GetDigitalPlan(" WHERE t.terrakey > 0").Count);
			Assert.Equal("A2", m.GetDigitalPlanCommonData(2).assgn_id);
		}

		[Fact]
		public void SpecialSectionSelectionOnIngresGoesThroughSessionTables()
		{
			string dir = TestUtil.NewTempDir();
			Directory.CreateDirectory(Path.Combine(dir, "db1"));
			Exec(Path.Combine(dir, "db1", "usr.sqlite"), TerraDdl("fmtv_terra"), Row(1, "F"), Row(2, "F"),
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER)",
				"INSERT INTO fmtv_pub_hist VALUES (1, 5, 'GE06', 'A1', NULL, NULL)", "INSERT INTO fmtv_pub_hist VALUES (2, 6, 'GE06', 'A1', NULL, NULL)");
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", dir);
			try
			{
				var sp = new DigitalSelectionParams(new AdmGeo());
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
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER, PRIMARY KEY (pub_no, pub_prefix, pub_part))");
			// On Ingres the stand-in's database folder holds <user>.sqlite; the owner prefix lets the provider update by key.
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", Path.GetDirectoryName(Path.GetDirectoryName(db)));
			LocalDataProvider dp = onIngres
				? (LocalDataProvider)new IngresDataProvider("Host=h;User Id=usr;Database=n::" + Path.GetFileName(Path.GetDirectoryName(db)), "usr.")
				: new DataProviderAccess(db);
			var di = new DebugInfo();
			try
			{
				dp.AssignCirc(di, false, 2601, 5, new DateTime(2021, 3, 1));
				Assert.Equal(1, di.AssignCircInfo.A1);
				Assert.Equal(2601, dp.GetBRIFICNumber());
				Assert.Equal("ASSIGN CIRC", Scalar(db, "SELECT pub_status FROM circ WHERE circ_no = 2601"));
				Assert.Equal(1L, Scalar(db, "SELECT no_publish FROM pub_totals WHERE pub_no = 5 AND pub_part = 'A1'"));
				Assert.Equal("TRUE", Scalar(db, "SELECT is_public FROM fmtv_terra WHERE terrakey = 1"));
				Assert.Equal("FALSE", Scalar(db, "SELECT is_public FROM fmtv_terra WHERE terrakey = 2"));
				dp.UnAssignCirc();
				Assert.Equal(2600, dp.GetBRIFICNumber());
				Assert.Equal(0L, Scalar(db, "SELECT count(*) FROM fmtv_pub_hist"));
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
		}

		[Fact]
		public void PostPublicationPassRecordsTheAdditionsAndIsUndone()
		{
			var sqls = new List<string> { TerraDdl("fmtv_terra"), TerraDdl("bak_fmtv_terra", ", pub_no INTEGER").Replace(" PRIMARY KEY", ""),
				FullRow("terrakey=1; intent='RECORDED'; stage='RECORDED'; target=NULL; fragment='GE06D'"),
				FullRow("terrakey=3; intent='ADD'; stage='FINAL PUB'; target=NULL; mod_type=NULL; fragment='GE06D'; notice_typ='GT1'"),
				"CREATE TABLE circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME, pub_status TEXT(50), src_update TEXT(50), d_updated DATETIME)",
				"INSERT INTO circ VALUES (2601, '2021-03-01 00:00:00', 'ASSIGN CIRC', 'x', NULL)",
				"CREATE TABLE pub_current_circ (circ_no INTEGER PRIMARY KEY, d_pub DATETIME)", "INSERT INTO pub_current_circ VALUES (2601, '2021-03-01 00:00:00')",
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix TEXT(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER)", "INSERT INTO pub VALUES (5, 'GE06', 2601, NULL, NULL)" };
			foreach (string r in new[] { "ge06_notice_group (groupkey INTEGER, terrakey INTEGER)", "ge06_ref_pt (groupkey INTEGER)", "ge06_geom_contour (geom_contourkey INTEGER, groupkey INTEGER)",
				"ge06_geom_contour_pt (geom_contourkey INTEGER)", "ge06_fs_contour (fs_contourkey INTEGER, groupkey INTEGER)", "ge06_fs_contour_pt (fs_contourkey INTEGER)",
				"ge06_affected_os (fs_contourkey INTEGER)", "ge06_conformity_potentially_affected_os (fs_contourkey INTEGER)", "ge06_adm_affected_broad (groupkey INTEGER)",
				"ge06_adm_in_1000 (groupkey INTEGER)", "ge06_conformity_calc_pt (groupkey INTEGER)" })
				sqls.Add("CREATE TABLE " + r);
			sqls.Add("INSERT INTO ge06_notice_group VALUES (8, 3)");
			sqls.AddRange(WithBak("pub_queue", "terrakey INTEGER, fragment TEXT(50), pub_part TEXT(50), pub_no INTEGER, outcome TEXT(50), userid TEXT(50), datep DATETIME", "terrakey"));
			sqls.AddRange(WithBak("fmtv_pub_hist", "terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(50), pub_part TEXT(50), addendum INTEGER, corrigendum INTEGER", "terrakey, pub_no, pub_prefix, pub_part"));
			sqls.AddRange(WithBak("rrc_allotment", "terrakey INTEGER, allotkey INTEGER, allot_name TEXT(50), geo_area TEXT(50), nb_sub_areas INTEGER, typ_ref_netwk TEXT(50)", "terrakey"));
			sqls.AddRange(WithBak("rrc_sub_area", "allotkey INTEGER, contourkey INTEGER", "allotkey, contourkey"));
			sqls.AddRange(WithBak("rrc_rmks", "terrakey INTEGER, remark_1 TEXT(50), remark_2 TEXT(50), remark_3 TEXT(50)", "terrakey"));
			sqls.AddRange(WithBak("fmtv_rmks", "terrakey INTEGER, rmk_type TEXT(12), rmk_seq_no INTEGER, rmk_code TEXT(12), rmk_text TEXT(80)", "terrakey, rmk_type, rmk_seq_no"));
			sqls.AddRange(WithBak("fmtv_status", "terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME", "terrakey, status_typ"));
			sqls.AddRange(WithBak("fmtv_coord", "terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50)", "terrakey, adm, coord_prov"));
			sqls.AddRange(WithBak("fmtv_ant_diag", "terrakey INTEGER, azm DOUBLE, polar TEXT(50), attn DOUBLE", "terrakey, azm, polar"));
			sqls.AddRange(WithBak("fmtv_ant_hgt", "terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER", "terrakey, azm"));
			sqls.Add("INSERT INTO pub_queue VALUES (3, 'GE06D', 'B1', 5, 'OK', 'u', '2021-01-01 00:00:00')");
			sqls.Add("INSERT INTO fmtv_pub_hist VALUES (3, 5, 'GE06', 'B1', NULL, NULL)");
			string db = Mdb("postpub.mdb", sqls.ToArray());
			var dp = new DataProviderAccess(db);

			dp.UpdatePlan(new DebugInfo(), false);

			Assert.True(dp.IsPostPubDone(2601));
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
		public void CoordExamResultsAreStored()
		{
			string db = Mdb("exam.mdb", TerraDdl("fmtv_terra"), Row(1, "F"), "UPDATE fmtv_terra SET stage = 'VALIDATED'",
				"CREATE TABLE fmtv_status (terrakey INTEGER, status_typ TEXT(50), status TEXT(50), d_status_eff DATETIME, PRIMARY KEY (terrakey, status_typ))",
				"CREATE TABLE fmtv_coord (terrakey INTEGER, adm TEXT(50), coord_prov TEXT(50), coord_st TEXT(50), src_status TEXT(50), d_coord_st DATETIME, decl_affct TEXT(50), PRIMARY KEY (terrakey, adm, coord_prov))");
			var status = new FmtvStatusData { terrakey = 1, status_typ = "COORDEX", status = "OK", d_status_eff = new DateTime(2021, 1, 2) };
			var coord = new CoordData { terrakey = 1, adm = "D", coord_prov = "4.1.2.2", coord_st = "COORD REQUIRED", src_status = "S", d_coord_st = new DateTime(2021, 1, 2) };
			var data = new CoordExamStageAndResultsData();
			data.stati = new List<FmtvStatusData> { status };
			data.tksAdd = new List<int> { 1 };
			data.Results = new CoordExamResultsData { NoticesInGroup = new List<NoticeGroupData> { new NoticeGroupData { terrakey = 1 } }, CoordRequired = new List<CoordData> { coord } };
			new DataProviderAccess(db).InsertCoordExamResults(data);
			Assert.Equal("INIT PUB", Scalar(db, "SELECT stage FROM fmtv_terra WHERE terrakey = 1"));
			Assert.Equal("NOT MODIFY", Scalar(db, "SELECT mod_type FROM fmtv_terra WHERE terrakey = 1"));
			Assert.Equal("OK", Scalar(db, "SELECT status FROM fmtv_status WHERE terrakey = 1 AND status_typ = 'COORDEX'"));
			Assert.Equal("COORD REQUIRED", Scalar(db, "SELECT coord_st FROM fmtv_coord WHERE terrakey = 1 AND adm = 'D'"));
		}

		[Fact]
		public void LfMfUploadFilesAreWritten()
		{
			string db = Mdb("lfmf.mdb",
				"CREATE TABLE lfmf_terra (terrakey INTEGER PRIMARY KEY, intent TEXT(8), assgn_id TEXT(9), adm TEXT(3), adm_ref_id TEXT(20), addr_code TEXT(2), call_sign TEXT(10), stn_id TEXT(20), ctry TEXT(3), d_adm_ntc DATETIME, d_inuse DATETIME, d_rcv DATETIME, notice_typ TEXT(3), op_agcy TEXT(3), fragment TEXT(8), prov TEXT(12), region TEXT(1), freq_assgn DOUBLE, lat_deg INTEGER, lat_ns TEXT(1), lat_min INTEGER, lat_sec INTEGER, lat_dec DOUBLE, lat_rdn DOUBLE, long_deg INTEGER, long_ew TEXT(1), long_min INTEGER, long_sec INTEGER, long_dec DOUBLE, long_rdn DOUBLE, site_name TEXT(30), sync_net TEXT(20), gnd_cond DOUBLE, rj81_id INTEGER, rj81_cls TEXT(1), noise_zn TEXT(1), src_notice TEXT(8), d_updated DATETIME, src_update TEXT(20), stage TEXT(12), is_notice TEXT(5), is_public TEXT(5), is_resub TEXT(5), target INTEGER, amend_type TEXT(12), is_pub_req TEXT(5), d_pub_req DATETIME, fdg_observ TEXT(1), d_recog DATETIME, emi_cls TEXT(5))",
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
				"CREATE TABLE lfmf_top_qrm (terrakey INTEGER, op_prd_cde TEXT(3), op_prd_no INTEGER, azm DOUBLE, other INTEGER, val DOUBLE)");
			// the publication history already uploaded: the Ingres desktop database (Ingres stand-in), still without 2700
			string ingres = TestUtil.NewTempDir();
			Directory.CreateDirectory(Path.Combine(ingres, "trsdb"));
			Exec(Path.Combine(ingres, "trsdb", "terraro.sqlite"), "CREATE TABLE unused (x INTEGER)");
			Exec(Path.Combine(ingres, "trsdb", "trsdba.sqlite"), "CREATE TABLE lfmf_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix TEXT(8), pub_part TEXT(2))");
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", ingres);
			string dir = TestUtil.NewTempDir();
			try
			{
				new DataProviderAccess(db).GenerateFilesForGE75(dir, false, 2701, true);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
			string[] terra = File.ReadAllLines(Path.Combine(dir, "lfmf_terra.txt"));
			Assert.Single(terra);
			Assert.Equal("        11", terra[0].Split('\t')[0]);
			Assert.Equal("48.500000", terra[0].Split('\t')[22]);
			Assert.Equal("002", terra[0].Split('\t')[24]);
			Assert.Contains("DRM_A2", File.ReadAllText(Path.Combine(dir, "lfmf_oper_r13.txt")));
			Assert.Equal("2700^GE75^2701", File.ReadAllText(Path.Combine(dir, "PubAdd.txt")).Trim());
		}

		[Fact]
		public void BackwardCompatibleExportDumpsTheTablesUpToTheCompaction()
		{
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
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templateDB", "blank_ge06.mdb"), target);

			// Under Mono the export stops at DBUtil.CompactAndRepair (JRO COM, no activation here), which
			// Txt2db2.SimpleImportFiles runs before the Access import: the dumps and the import specs are written.
			var e = Assert.Throws<NotImplementedException>(() => new DataProviderAccess(src).ExportMDBForDigitalBackwardCompatible(dir, target, null, false, false, false, false, false, false));
			Assert.Contains("Unmanaged activation", e.Message);
			string[] terra = File.ReadAllLines(Path.Combine(dir, "fmtv_terra.txt"));
			Assert.Equal(3, terra.Length);
			Assert.Contains(terra, l => l.Contains("SITE2"));
			Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "fmtv_ant_hgt.txt")).Length);
			Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "rrc_contour_pt.txt")).Length);
			Assert.Contains(File.ReadAllLines(Path.Combine(dir, "MSysIMEXSpecs.txt")), l => l.Contains("fmtv_terra.txt"));
		}
	}
}
