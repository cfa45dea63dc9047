using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using static GE06Tests.TestUtil;
using tempPrepareInputDB;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;

namespace GE06Tests
{
	/// <summary>
	/// Jobs of Form1 (command-line modes and buttons), of the DBMS chooser (its dialogs, preferences)
	/// and of the run-time settings. Command-line modes run in a child process; buttons are called on a
	/// Form1 made under Xvfb, its message boxes answered by <see cref="ModalAnswerer"/>.
	/// </summary>
	public class ui_Tests : OwnPreferences
	{

		/// <summary>A notice table with the columns Fill blank fields reads, plus coordination and remarks; {0} is where the primary keys go.</summary>
		private const string NOTICE_TABLES =
			"CREATE TABLE fmtv_terra (terrakey INTEGER{0}, freq_assgn DOUBLE, freq_min DOUBLE, freq_max DOUBLE, bdwdth DOUBLE," +
			" long_rdn DOUBLE, lat_rdn DOUBLE, long_dec DOUBLE, lat_dec DOUBLE, erp_h_dbw DOUBLE, erp_h_kw DOUBLE, erp_v_dbw DOUBLE, erp_v_kw DOUBLE," +
			" long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1)," +
			" target VARCHAR(20), adm VARCHAR(3), plan_entry INTEGER, assgn_code VARCHAR(1), region VARCHAR(1), tv_chan VARCHAR(4), notice_typ VARCHAR(3), ctry VARCHAR(3)," +
			" is_public VARCHAR(5), is_resub VARCHAR(5), is_digital VARCHAR(5), are_rmk_conds_met VARCHAR(5), has_signed_commitment VARCHAR(5)," +
			" src_notice VARCHAR(10), fragment VARCHAR(10), is_pub_req VARCHAR(5), freq_block VARCHAR(3), erp_dbw DOUBLE, erp_kw DOUBLE, ref_plan_cfg VARCHAR(5)," +
			" d_pub_req DATETIME, d_rcv DATETIME, freq_stabl VARCHAR(10), emi_cls VARCHAR(9), intent VARCHAR(10), is_notice VARCHAR(5), stn_cls VARCHAR(2), prov VARCHAR(10)," +
			" stage VARCHAR(15), plan_adm_ref_id VARCHAR(20), assoc_allot_id VARCHAR(20), adm_ref_id VARCHAR(20), polar VARCHAR(1), d_adm_ntc DATETIME, tran_sys VARCHAR(2){1});" +
			"CREATE TABLE fmtv_coord (terrakey INTEGER, adm VARCHAR(3), coord_prov VARCHAR(10), coord_st VARCHAR(10), src_status VARCHAR(10), d_coord_st DATETIME, decl_affct VARCHAR(10){2});" +
			"CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type VARCHAR(10), rmk_seq_no INTEGER, rmk_code VARCHAR(10), remark VARCHAR(255){3});" +
			// a DT1 assignment at 474 MHz (channel 21), 10°30'E 45°15'N, 30 dBW horizontal, nothing derived yet
			"INSERT INTO fmtv_terra (terrakey, freq_assgn, long_deg, long_min, long_sec, long_ew, lat_deg, lat_min, lat_sec, lat_ns, adm, notice_typ, ctry," +
			" fragment, stage, erp_h_dbw, polar, stn_cls, region, intent, d_rcv, target)" +
			" VALUES (1, 474.0, 10, 30, 0, 'E', 45, 15, 0, 'N', 'F', 'DT1', 'F', 'GE06D', 'VALIDATED', 30.0, 'H', 'BT', '1', 'ADD', '2020-05-04 00:00:00', '');" +
			"INSERT INTO fmtv_coord VALUES (1, 'D', 'GE06', 'OK', 'X', NULL, NULL);" +
			"INSERT INTO fmtv_rmks VALUES (1, 'A', 0, 'X', 'first');" +
			"INSERT INTO fmtv_rmks VALUES (1, 'A', 1, 'Y', NULL);";

		/// <summary>The notice tables with their primary keys, as a prepared MDB has them.</summary>
		private static readonly string NOTICE_SCHEMA = string.Format(NOTICE_TABLES, " PRIMARY KEY", "",
			", PRIMARY KEY (terrakey, adm, coord_prov, coord_st, src_status)", ", PRIMARY KEY (terrakey, rmk_type, rmk_seq_no)");

		private static void AssertFilled(string mdb)
		{
			AssertFilled(mdb, "");
		}

		/// <summary>The derived fields of the notice tables (named with the prefix) are filled.</summary>
		private static void AssertFilled(string mdb, string p)
		{
			Assert.Equal(8000.0, Convert.ToDouble(Scalar(mdb, "select bdwdth from " + p + "fmtv_terra")), 6);
			Assert.Equal(470.0, Convert.ToDouble(Scalar(mdb, "select freq_min from " + p + "fmtv_terra")), 6);
			Assert.Equal(10.5, Convert.ToDouble(Scalar(mdb, "select long_dec from " + p + "fmtv_terra")), 9);
			Assert.Equal(45.25 * Math.PI / 180, Convert.ToDouble(Scalar(mdb, "select lat_rdn from " + p + "fmtv_terra")), 9);
			Assert.Equal(1.0, Convert.ToDouble(Scalar(mdb, "select erp_h_kw from " + p + "fmtv_terra")), 6);
			Assert.Equal(30.0, Convert.ToDouble(Scalar(mdb, "select erp_dbw from " + p + "fmtv_terra")), 6);
			Assert.Equal("21", Scalar(mdb, "select trim(tv_chan) from " + p + "fmtv_terra"));
			Assert.Equal("NOTIFIER", Scalar(mdb, "select decl_affct from " + p + "fmtv_coord"));
			Assert.Equal(0L, Scalar(mdb, "select count(*) from " + p + "fmtv_coord where d_coord_st is null"));
			// remarks numbered from 0 are shifted to start at 1
			Assert.Equal(1L, Scalar(mdb, "select min(rmk_seq_no) from " + p + "fmtv_rmks"));
		}

		// ---------- Form1's command-line modes (child process) ----------

		/// <summary>`GE06PrepareDB.exe &lt;mdb&gt;` fills the derived fields of the notices.</summary>
		[Fact]
		public void CommandLine_FillBlankFields()
		{
			string mdb = NewMdb(NOTICE_SCHEMA);
			TestUtil.Result r = TestUtil.RunProgram(mdb);
			Assert.True(r.ExitCode == 0, r.Output);
			AssertFilled(mdb);
		}

		/// <summary>`&lt;mdb&gt; strToSpace` fills, then turns NULL and empty strings into a space; an unknown option exits 5.</summary>
		[Fact]
		public void CommandLine_SubstituteStringFields()
		{
			string mdb = NewMdb(NOTICE_SCHEMA);
			TestUtil.Result r = TestUtil.RunProgram(mdb, "strToSpace");
			Assert.True(r.ExitCode == 0, r.Output);
			Assert.Equal(" ", Scalar(mdb, "select remark from fmtv_rmks where rmk_code = 'Y'"));
			Assert.Equal(" ", Scalar(mdb, "select target from fmtv_terra"));
			Assert.Equal("first", Scalar(mdb, "select remark from fmtv_rmks where rmk_code = 'X'"));
			AssertFilled(mdb);

			mdb = NewMdb(NOTICE_SCHEMA);
			r = TestUtil.RunProgram(mdb, "strToNULL");
			Assert.True(r.ExitCode == 0, r.Output);
			Assert.Equal(DBNull.Value, Scalar(mdb, "select target from fmtv_terra"));
			Assert.Equal(DBNull.Value, Scalar(mdb, "select remark from fmtv_rmks where rmk_code = 'Y'"));

			r = TestUtil.RunProgram(mdb, "bogus");
			Assert.Equal(5, r.ExitCode);
			Assert.Contains("UNKNOWN_OPTION", r.Output);
		}

		/// <summary>
		/// `&lt;mdb&gt; createDummyCols` rebuilds the tables with a dummy text column before each run of
		/// double columns, adds ge06_target and compacts the file in place.
		/// </summary>
		[Fact]
		public void CommandLine_CreateDummyCols()
		{
			string mdb = NewMdb(
				"CREATE TABLE ge06_terra (terrakey INTEGER PRIMARY KEY, adm VARCHAR(3), freq_assgn DOUBLE, erp_dbw DOUBLE, site_name VARCHAR(20));" +
				"INSERT INTO ge06_terra VALUES (1, 'F', 474.0, 30.0, 'PARIS');");
			TestUtil.Result r = TestUtil.RunProgram(mdb, "createDummyCols");
			Assert.True(r.ExitCode == 0, r.Output);
			Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(mdb), "tempdb.mdb")));
			Assert.Equal(1L, Scalar(mdb, "select count(*) from pragma_table_info('ge06_terra') where name = 'dummy0'"));
			Assert.Equal(1L, Scalar(mdb, "select count(*) from pragma_table_info('ge06_terra') where name = 'terrakey' and pk = 1"));
			Assert.Equal("PARIS", Scalar(mdb, "select site_name from ge06_terra where terrakey = 1 and freq_assgn = 474.0"));
			Assert.Equal(1L, Scalar(mdb, "select count(*) from sqlite_master where name = 'ge06_target'"));

			r = TestUtil.RunProgram(NewMdb("CREATE TABLE fmtv_terra (terrakey INTEGER);"), "createDummyCols");
			Assert.Contains("only applies to ge06_terra and similar tables", r.Output);
		}

		/// <summary>A table laid out like fmtv_terra (the columns of NoticeFmtvTerraData), with a notice of the given administration.</summary>
		private static string TerraTable(string table, string extraColumns, int terrakey, string adm, string site)
		{
			List<string> cols = new List<string>();
			foreach (PropertyInfo p in typeof(brivodex.br.ge06.sql.NoticeFmtvTerraData).GetProperties())
			{
				Type t = p.PropertyType;
				string decl = t == typeof(int) ? "INTEGER" : t == typeof(double) ? "DOUBLE" : t == typeof(DateTime) ? "DATETIME" : t == typeof(string) ? "VARCHAR(50)" : null;
				if (decl != null && p.CanWrite && !p.Name.EndsWith("_noNull"))
					cols.Add(p.Name + " " + decl + (p.Name == "terrakey" ? " PRIMARY KEY" : ""));
			}
			return "CREATE TABLE " + table + " (" + string.Join(", ", cols) + extraColumns + ");" +
				"INSERT INTO " + table + " (terrakey, intent, fragment, assgn_id, notice_typ, adm, ctry, site_name, freq_assgn, stage, stn_cls, d_rcv)" +
				" VALUES (" + terrakey + ", 'ADD', 'GE06D', 'A" + terrakey + "', 'DT1', '" + adm + "', '" + adm + "', '" + site + "', 474.0, 'VALIDATED', 'BT', '2020-01-01 00:00:00');";
		}

		/// <summary>A source database for the backward-compatible export: notices 1 (F) and 2 (D), allotment 10 (F) with a contour of 2 points.</summary>
		private static string ExportSource(string site)
		{
			return
				TerraTable("fmtv_terra", "", 1, "F", site) + "INSERT INTO fmtv_terra (terrakey, fragment, notice_typ, adm, stage) VALUES (2, 'GE06D', 'DT1', 'D', 'VALIDATED');" +
				TerraTable("ge06_allot_terra", ", allot_name VARCHAR(50), typ_ref_netwk VARCHAR(50)", 10, "F", site) +
				"CREATE TABLE ge06_allot_target (terrakey INTEGER, target INTEGER, action VARCHAR(50));" +
				"CREATE TABLE fmtv_status (terrakey INTEGER, status_typ VARCHAR(50), status VARCHAR(50), d_status_eff DATETIME);" +
				"CREATE TABLE ge06_allot_status (terrakey INTEGER, status_typ VARCHAR(50), status VARCHAR(50), d_status_eff DATETIME);" +
				"CREATE TABLE fmtv_coord (terrakey INTEGER, adm VARCHAR(50), coord_prov VARCHAR(50), coord_st VARCHAR(50), src_status VARCHAR(50), d_coord_st DATETIME, decl_affct VARCHAR(50));" +
				"CREATE TABLE ge06_allot_coord (terrakey INTEGER, adm VARCHAR(50), coord_prov VARCHAR(50), coord_st VARCHAR(50), src_status VARCHAR(50), d_coord_st DATETIME, decl_affct VARCHAR(50));" +
				"CREATE TABLE fmtv_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix VARCHAR(50), pub_part VARCHAR(50), addendum INTEGER, corrigendum INTEGER);" +
				"CREATE TABLE ge06_allot_pub_hist (terrakey INTEGER, pub_no INTEGER, pub_prefix VARCHAR(50), pub_part VARCHAR(50), addendum INTEGER, corrigendum INTEGER);" +
				"CREATE TABLE fmtv_ant_diag (terrakey INTEGER, azm DOUBLE, polar VARCHAR(50), attn DOUBLE);" +
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm DOUBLE, eff_hgt INTEGER);" +
				"INSERT INTO fmtv_ant_hgt VALUES (1, 0.0, 150); INSERT INTO fmtv_ant_hgt VALUES (2, 0.0, 160);" +
				"CREATE TABLE ge06_allot_sub_area_xref (terrakey INTEGER, ge06_sub_area_key INTEGER);" +
				"CREATE TABLE ge06_sub_area (ge06_sub_area_key INTEGER, geo_area VARCHAR(50), long_min_rdn DOUBLE, long_max_rdn DOUBLE, lat_min_rdn DOUBLE, lat_max_rdn DOUBLE);" +
				"CREATE TABLE ge06_sub_area_adm (ge06_sub_area_key INTEGER, contour_id INTEGER, adm VARCHAR(50), ctry VARCHAR(50), d_updated DATETIME);" +
				"CREATE TABLE ge06_sub_area_pt (ge06_sub_area_key INTEGER, geo_pt INTEGER, long_deg INTEGER, long_min INTEGER, long_sec INTEGER, long_ew VARCHAR(1), lat_deg INTEGER, lat_min INTEGER, lat_sec INTEGER, lat_ns VARCHAR(1));" +
				"INSERT INTO ge06_allot_sub_area_xref VALUES (10, 100); INSERT INTO ge06_sub_area VALUES (100, NULL, 0.01, 0.02, 0.8, 0.81);" +
				"INSERT INTO ge06_sub_area_adm VALUES (100, 1, 'F', 'F', NULL);" +
				"INSERT INTO ge06_sub_area_pt VALUES (100, 1, 2, 0, 0, 'E', 48, 0, 0, 'N'); INSERT INTO ge06_sub_area_pt VALUES (100, 2, 3, 0, 0, 'E', 48, 0, 0, 'N');" +
				"CREATE TABLE circ (circ_no INTEGER, d_pub DATETIME, pub_status VARCHAR(50), src_update VARCHAR(50), d_updated DATETIME);" +
				"CREATE TABLE pub (pub_no INTEGER, pub_prefix VARCHAR(50), circ_no INTEGER, addendum INTEGER, corrigendum INTEGER);" +
				"CREATE TABLE pub_current_circ (circ_no INTEGER, d_pub DATETIME);" +
				"CREATE TABLE pub_totals (pub_no INTEGER, pub_prefix VARCHAR(50), pub_part VARCHAR(50), no_publish INTEGER, addendum INTEGER, corrigendum INTEGER);" +
				"CREATE TABLE fmtv_rmks (terrakey INTEGER, rmk_type VARCHAR(50), rmk_code VARCHAR(50), rmk_text VARCHAR(50)); CREATE TABLE ge06_allot_rmks (terrakey INTEGER, rmk_type VARCHAR(50), rmk_code VARCHAR(50), rmk_text VARCHAR(50));" +
				"INSERT INTO fmtv_rmks VALUES (1, 'A', 'X', 'first'); INSERT INTO fmtv_rmks VALUES (2, 'A', 'Y', 'other'); INSERT INTO ge06_allot_rmks VALUES (10, 'A', 'Z', 'allot');" +
				"CREATE TABLE fmtv_ge06_plan_rmks (terrakey INTEGER, plan_rmk_type VARCHAR(50), adm VARCHAR(50)); CREATE TABLE ge06_allot_plan_rmks (terrakey INTEGER, plan_rmk_type VARCHAR(50), adm VARCHAR(50));" +
				"INSERT INTO fmtv_ge06_plan_rmks VALUES (1, 'Digital', 'F'); INSERT INTO fmtv_ge06_plan_rmks VALUES (2, 'Digital', 'D'); INSERT INTO ge06_allot_plan_rmks VALUES (10, 'Digital', 'F');";
		}

		/// <summary>
		/// `&lt;src.mdb&gt; &lt;targetDir&gt; newToOld [adm]`: exit codes 2, 4 and 5 as the code has them; the export
		/// writes targetDir/ge06.mdb from templateDB/blank_ge06.mdb with the source's notices, only the adm's when one is given.
		/// </summary>
		[Fact]
		public void CommandLine_NewToOldExport()
		{
			string src = NewMdb(ExportSource("PARIS"));
			string dir = TestUtil.NewTempDir();
			string ge06 = Path.Combine(dir, "ge06.mdb");

			Assert.Equal(2, TestUtil.RunProgram(src + ".none", dir, "newToOld").ExitCode);
			Assert.Equal(4, TestUtil.RunProgram(src, Path.Combine(dir, "none"), "newToOld").ExitCode);
			Assert.Equal(5, TestUtil.RunProgram(src, dir, "oldToNew").ExitCode);

			TestUtil.Result r = TestUtil.RunProgram(src, dir, "newToOld");
			Assert.True(r.ExitCode == 0, r.Output);
			Assert.Equal("1,2,10", Scalar(ge06, "select group_concat(terrakey) from (select terrakey from fmtv_terra order by terrakey)"));
			r = TestUtil.RunProgram(src, dir, "newToOld", "F");
			Assert.True(r.ExitCode == 0, r.Output);
			AssertExportedF(ge06, "PARIS");
		}

		/// <summary>The export holds the F assignment (with its antenna height) and the F allotment (with its contour), D's notice left out.</summary>
		private static void AssertExportedF(string mdb, string site)
		{
			Assert.Equal("1,10", Scalar(mdb, "select group_concat(terrakey) from (select terrakey from fmtv_terra order by terrakey)"));
			Assert.Equal(site, Scalar(mdb, "select site_name from fmtv_terra where terrakey = 1"));
			Assert.Equal(1L, Scalar(mdb, "select count(*) from fmtv_ant_hgt"));
			Assert.Equal(2L, Scalar(mdb, "select count(*) from rrc_contour_pt"));
		}

		// ---------- Form1's buttons on the window ----------

		/// <summary>
		/// Answers the modal boxes that a handler opens while it runs: each message box's text is
		/// recorded and the button named by Answer ("OK" by default) pressed; other dialogs go to OnDialog.
		/// </summary>
		private sealed class ModalAnswerer : IDisposable
		{
			public readonly List<string> Texts = new List<string>();
			public string Answer = "OK";
			public Func<Form, bool> OnDialog;
			private readonly Timer m_timer = new Timer();
			private readonly HashSet<Form> m_known = new HashSet<Form>();

			public ModalAnswerer()
			{
				foreach (Form f in Application.OpenForms)
					m_known.Add(f);
				m_timer.Interval = 100;
				m_timer.Tick += Tick;
				m_timer.Start();
			}

			private void Tick(object sender, EventArgs e)
			{
				List<Form> open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					open.Add(f);
				foreach (Form f in open)
				{
					if (m_known.Contains(f) || !f.Visible)
						continue;
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						m_known.Add(f);
						Texts.Add((string)text.GetValue(f));
						Button b = FindButton(f, Answer);
						if (b != null)
							b.PerformClick();
					}
					else if (OnDialog != null && OnDialog(f))
					{
						m_known.Add(f);
					}
				}
			}

			public static Button FindButton(Control c, string text)
			{
				foreach (Control child in c.Controls)
				{
					if (child is Button && child.Text.Replace("&", "") == text)
						return (Button)child;
					Button b = FindButton(child, text);
					if (b != null)
						return b;
				}
				return null;
			}

			public void Dispose()
			{
				m_timer.Stop();
				m_timer.Dispose();
			}
		}

		/// <summary>Makes the chooser of the next window open on the MDB tab with this file chosen and no prefix.</summary>
		private static void ChooseMdb(string mdb)
		{
			PreferencesUtil.WriteString("MRU_DBMS.txt1", "MDB");
			PreferencesUtil.WriteMRUList("MRU_MDBS.txt", mdb);
			PreferencesUtil.WriteString("MRU_MDBS.txt1", mdb);
			PreferencesUtil.WriteBool("MRU_HAS_PREFIX_MDB.txt1", false);
		}

		private static Form1 OpenForm1()
		{
			Form1 form = new Form1();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null)
					return (T)f.GetValue(o);
			}
		}

		/// <summary>Calls a button's Click handler as the button does, and returns the texts of the message boxes it showed.</summary>
		private static List<string> Click(Form form, string handler, string answer)
		{
			using (ModalAnswerer answerer = new ModalAnswerer())
			{
				answerer.Answer = answer;
				try
				{
					form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
				return answerer.Texts;
			}
		}

		/// <summary>
		/// Fill blank fields, on the tables of the chooser's prefix, shows the preview and changes nothing on
		/// Cancel; on OK it fills. With "Refresh derived values for all" only the coordinates are computed again.
		/// </summary>
		[Fact]
		public void Button_FillBlankFields_PreviewThenApply()
		{
			string mdb = NewMdb(NOTICE_SCHEMA.Replace(" fmtv_", " p_fmtv_"));
			ChooseMdb(mdb);
			PreferencesUtil.WriteMRUList("MRU_PREFIX_MDB.txt", "p_");
			PreferencesUtil.WriteString("MRU_PREFIX_MDB.txt1", "p_");
			PreferencesUtil.WriteBool("MRU_HAS_PREFIX_MDB.txt1", true);
			using (Form1 form = OpenForm1())
			{
				List<string> texts = Click(form, "btnFillBlankFields_Click", "Cancel");
				Assert.Single(texts);
				Assert.Contains("Total number of necessary updates", texts[0]);
				Assert.Equal(DBNull.Value, Scalar(mdb, "select bdwdth from p_fmtv_terra"));

				texts = Click(form, "btnFillBlankFields_Click", "OK");
				// the preview, then the timer's message
				Assert.Equal(2, texts.Count);
				AssertFilled(mdb, "p_");

				Scalar(mdb, "update p_fmtv_terra set long_dec = 0, bdwdth = NULL");
				Field<CheckBox>(form, "chkForceRefreshAll").Checked = true;
				Click(form, "btnFillBlankFields_Click", "OK");
				Assert.Equal(10.5, Convert.ToDouble(Scalar(mdb, "select long_dec from p_fmtv_terra")), 9);
				Assert.Equal(DBNull.Value, Scalar(mdb, "select bdwdth from p_fmtv_terra"));
			}
			PreferencesUtil.WriteBool("MRU_HAS_PREFIX_MDB.txt1", false);
		}

		/// <summary>Substitute String Fields "To Empty" + Go: preview, then NULL strings become empty.</summary>
		[Fact]
		public void Button_SubstituteStringFields_ToEmpty()
		{
			string mdb = NewMdb(NOTICE_SCHEMA);
			ChooseMdb(mdb);
			using (Form1 form = OpenForm1())
			{
				Field<RadioButton>(form, "radioToEmpty").Checked = true;
				List<string> texts = Click(form, "btnSubstituteStringFields_Click", "OK");
				Assert.Equal(2, texts.Count);
				Assert.Equal("", Scalar(mdb, "select remark from fmtv_rmks where rmk_code = 'Y'"));
				Assert.Equal("", Scalar(mdb, "select tran_sys from fmtv_terra"));
				Assert.Equal("first", Scalar(mdb, "select remark from fmtv_rmks where rmk_code = 'X'"));
			}
		}

		/// <summary>Create Primary Keys in MDB adds the listed keys, which the schema then reads back.</summary>
		[Fact]
		public void Button_CreatePrimaryKeys()
		{
			string mdb = NewMdb(string.Format(NOTICE_TABLES, "", "", "", "") +
				"CREATE TABLE fmtv_ant_hgt (terrakey INTEGER, azm INTEGER, eff_hgt INTEGER);" +
				"CREATE TABLE fmtv_status (terrakey INTEGER, status_typ VARCHAR(10), status VARCHAR(10));" +
				"CREATE TABLE fmtv_target (terrakey INTEGER, [target] VARCHAR(20), [action] VARCHAR(10));" +
				"INSERT INTO fmtv_ant_hgt VALUES (1, 0, 100);" +
				"INSERT INTO fmtv_ant_hgt VALUES (1, 10, 110);");
			ChooseMdb(mdb);
			using (Form1 form = OpenForm1())
			{
				List<string> texts = Click(form, "button2_Click", "OK");
				Assert.Contains("Created 6 primary keys", texts);
			}
			// the program's OleDbConnection (the Jet stand-in), named through its assembly as System.Data has one too
			Type oleDb = typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbConnection");
			using (IDisposable conn = (IDisposable)Activator.CreateInstance(oleDb, Form1.connectionStringRoot + mdb + Form1.connectionStringEnd))
			{
				IGenericDataProvider dp = (IGenericDataProvider)Activator.CreateInstance(typeof(DataProviderForAccess), conn);
				Assert.Equal(new[] { "terrakey" }, dp.GetPrimaryKey("fmtv_terra").ToArray());
				Assert.Equal(new[] { "terrakey", "azm" }, dp.GetPrimaryKey("fmtv_ant_hgt").ToArray());
				Assert.Equal(new[] { "terrakey", "adm", "coord_prov", "coord_st", "src_status" }, dp.GetPrimaryKey("fmtv_coord").ToArray());
				Assert.Equal(new[] { "terrakey", "rmk_type", "rmk_seq_no" }, dp.GetPrimaryKey("fmtv_rmks").ToArray());
				Assert.Equal(new[] { "terrakey", "target", "action" }, dp.GetPrimaryKey("fmtv_target").ToArray());
			}
			Assert.Equal(2L, Scalar(mdb, "select count(*) from fmtv_ant_hgt"));
		}

		/// <summary>The Unicode compression report counts the characters of the text columns per table.</summary>
		[Fact]
		public void Button_UnicodeCompressionReport()
		{
			string mdb = NewMdb(
				"CREATE TABLE ref_adm (adm VARCHAR(3), name VARCHAR(40), n INTEGER);" +
				"INSERT INTO ref_adm VALUES ('F', 'France', 1);" +
				"INSERT INTO ref_adm VALUES ('D', 'Germany', 2);" +
				"CREATE TABLE nums (n INTEGER);");
			ChooseMdb(mdb);
			using (Form1 form = OpenForm1())
			{
				List<string> texts = Click(form, "btnUnicodeCompression_Click", "OK");
				string report = texts[texts.Count - 1];
				// 'F' + 'D' + 'France' + 'Germany' = 15 characters; only values over 4 characters count as compressible
				Assert.Contains("ref_adm AllChars: 15 CompressibleChars: 13", report);
				Assert.Contains("TOTAL AllChars: 15 CompressibleChars: 13", report);
				Assert.DoesNotContain("nums", report);
			}
		}

		/// <summary>
		/// Distance to Ref Pt reports the FS contour points whose stored azimuth
		/// differs from the one computed from their group's reference point (FillInDistToRefPt).
		/// </summary>
		[Fact]
		public void Button_DistToRefPt_ReportsBadAzimuths()
		{
			string mdb = NewMdb(
				"CREATE TABLE fmtv_fdg (terrakey INTEGER, fdg_type VARCHAR(10), fdg_status VARCHAR(10), src_fdg VARCHAR(10), is_favorbl VARCHAR(5), d_updated DATETIME);" +
				"INSERT INTO fmtv_fdg VALUES (1, 'A', 'B', 'C', 'TRUE', '2020-01-01 00:00:00');" +
				"CREATE TABLE ge06_notice_group (groupkey INTEGER, terrakey INTEGER); INSERT INTO ge06_notice_group VALUES (10, 1);" +
				"CREATE TABLE ge06_ref_pt (groupkey INTEGER, lat_dec DOUBLE, lon_dec DOUBLE); INSERT INTO ge06_ref_pt VALUES (10, 45.0, 10.0);" +
				"CREATE TABLE ge06_geom_contour (groupkey INTEGER, dist REAL, geom_contourkey INTEGER); INSERT INTO ge06_geom_contour VALUES (10, 100, 20);" +
				"CREATE TABLE ge06_geom_contour_pt (geom_contourkey INTEGER, azm REAL, lat_dec REAL, lon_dec REAL); INSERT INTO ge06_geom_contour_pt VALUES (20, 0, 45.9, 10.0);" +
				"CREATE TABLE ge06_fs_contour (groupkey INTEGER, system_type VARCHAR(10), rx_ant_hgt REAL, tfs REAL, fs_contourkey INTEGER); INSERT INTO ge06_fs_contour VALUES (10, 'DVB-T', 10, 50, 30);" +
				"CREATE TABLE ge06_fs_contour_pt (azm REAL, fs_contourkey INTEGER, lat_dec REAL, lon_dec REAL, fs REAL, dist REAL);" +
				// due north of the reference point, stored as 0 degrees: right
				"INSERT INTO ge06_fs_contour_pt VALUES (0, 30, 45.5, 10.0, 50, 55);" +
				// due east (about 90 degrees), stored as 0: wrong
				"INSERT INTO ge06_fs_contour_pt VALUES (0, 30, 45.0, 10.7, 50, 55);");
			ChooseMdb(mdb);
			using (Form1 form = OpenForm1())
			{
				List<string> texts = Click(form, "btnDistToRefPt_Click", "OK");
				Assert.Contains("badAzimuth: 1", texts[0]);
				Assert.Contains("fsContourKeysWithBadAzimuth: 1", texts[0]);
			}
		}

		/// <summary>
		/// Clicks "Export to Backward Compatible" for the notices of F, GE06 or NTFD_RR (Art5) ticked, on the source as
		/// IngresDataProvider(PROD) reads it (the Ingres stand-in's brprod::trsdb, tables of trsdba); returns the new folder
		/// holding the target that the click made (its notices carry the site name).
		/// </summary>
		private static string ClickExportBackwardCompatible(string source, string site, bool art5, bool includeRmks)
		{
			string ingres = TestUtil.NewTempDir(), target = art5 ? "ntfdrr.mdb" : "ge06.mdb";
			Directory.CreateDirectory(Path.Combine(ingres, "trsdb"));
			NewMdbAt(Path.Combine(ingres, "trsdb", "terraro.sqlite"), "CREATE TABLE unused (x INTEGER);");
			NewMdbAt(Path.Combine(ingres, "trsdb", "trsdba.sqlite"), source.Replace(" DOUBLE", " FLOAT").Replace(" DATETIME", " DATE"));
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", ingres);
			List<string> before = new List<string>(Directory.GetDirectories(Path.GetTempPath()));
			try
			{
				ChooseMdb(NewMdb("CREATE TABLE a (x INTEGER);"));
				using (Form1 form = OpenForm1())
				{
					Field<CheckBox>(form, "chkIsBackwardCompatibleArt5").Checked = art5;
					Field<CheckBox>(form, "chkIsBackwardCompatibleArt4").Checked = !art5;
					Field<CheckBox>(form, "chkIncludeRmks").Checked = includeRmks;
					Field<TextBox>(form, "txtBackwardCompatibleAdm").Text = " F ";
					// last the folder is opened through the shell, which Mono cannot do here
					Assert.Throws<System.ComponentModel.Win32Exception>(() => Click(form, "btnGE06D_ExportBackwardCompatible_Click", "OK"));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
			}
			return Directory.GetDirectories(Path.GetTempPath()).First(d => !before.Contains(d) && File.Exists(Path.Combine(d, target))
				&& site.Equals(Scalar(Path.Combine(d, target), "select max(site_name) from fmtv_terra")));
		}

		/// <summary>The dev-only button "Export to Backward Compatible", GE06 and remarks ticked, writes the F notices and their remarks into ge06.mdb.</summary>
		[Fact]
		public void Button_ExportBackwardCompatible_FromIngresProd()
		{
			string site = "S" + Guid.NewGuid().ToString("N").Substring(0, 12);
			string export = ClickExportBackwardCompatible(ExportSource(site), site, false, true);
			string mdb = Path.Combine(export, "ge06.mdb");
			AssertExportedF(mdb, site);
			Assert.Equal("first,allot", Scalar(mdb, "select group_concat(trim(rmk_text)) from (select rmk_text from fmtv_rmks order by terrakey)"));
			Assert.Equal("1,10", Scalar(mdb, "select group_concat(terrakey) from (select terrakey from rrc_rmks order by terrakey)"));
			Directory.Delete(export, true);
		}

		/// <summary>With NTFD_RR ticked alone (and remarks) the button writes the F notices of NTFD_RR, their targets, operating periods and remarks into ntfdrr.mdb.</summary>
		[Fact]
		public void Button_ExportBackwardCompatible_NtfdRr()
		{
			string site = "S" + Guid.NewGuid().ToString("N").Substring(0, 12);
			string export = ClickExportBackwardCompatible(ExportSource(site) +
				"UPDATE fmtv_terra SET fragment = 'NTFD_RR', freq_min = 470.0, freq_max = 478.0, tran_sys = 'T2', region = '1', long_dec = 2.0, stn_cls = 'BT';" +
				"CREATE TABLE fmtv_fdg (terrakey INTEGER, fdg_type VARCHAR(50), fdg_status VARCHAR(50), is_favorbl VARCHAR(50), d_updated DATETIME, src_fdg VARCHAR(50));" +
				"CREATE TABLE fmtv_fdg_act (terrakey INTEGER, fdg_act VARCHAR(50), d_fdg_act DATETIME); CREATE TABLE fmtv_fdg_ref (terrakey INTEGER, fdg_ref VARCHAR(50));" +
				"CREATE TABLE fmtv_op_prd (terrakey INTEGER, op_hh_fr INTEGER, op_hh_to INTEGER); INSERT INTO fmtv_op_prd VALUES (1, 600, 2300);" +
				"CREATE TABLE fmtv_target (terrakey INTEGER, target INTEGER, action VARCHAR(50)); INSERT INTO fmtv_target VALUES (1, 5, 'ADD'); INSERT INTO fmtv_target VALUES (2, 6, 'ADD');", site, true, true);
			string mdb = Path.Combine(export, "ntfdrr.mdb");
			Assert.Equal(1L, Scalar(mdb, "select terrakey from fmtv_terra"));
			Assert.Equal("1|5", Scalar(mdb, "select group_concat(terrakey || '|' || target) from fmtv_target"));
			Assert.Equal("first", Scalar(mdb, "select group_concat(trim(rmk_text)) from fmtv_rmks"));
			Assert.Equal(1L, Scalar(mdb, "select count(*) from fmtv_ant_hgt"));
			Assert.Equal("1|600|2300", Scalar(mdb, "select terrakey || '|' || op_hh_fr || '|' || op_hh_to from fmtv_op_prd"));
			Directory.Delete(export, true);
		}

		/// <summary>
		/// On the Ingres tab the chooser gives an IngresConnection for the chosen server entry
		/// (the Ingres stand-in's node::db folder, the user's tables), and Fill blank fields and Substitute string fields work on it as on an MDB.
		/// </summary>
		[Fact]
		public void Button_FillAndSubstitute_OnIngres()
		{
			string ingres = TestUtil.NewTempDir();
			Directory.CreateDirectory(Path.Combine(ingres, "testdb"));
			string db = NewMdbAt(Path.Combine(ingres, "testdb", "tester.sqlite"), NOTICE_SCHEMA.Replace(" DOUBLE", " FLOAT").Replace(" DATETIME", " DATE"));
			IngresConnectionParams p = new IngresConnectionParams();
			p.description = "ui test " + Guid.NewGuid().ToString("N");
			p.host_and_port = "localhost:II7";
			p.nodename = "node1";
			p.database = "testdb";
			p.user = "tester";
			p.pwd = "pw";
			p.isReadOnly = false;
			List<IngresConnectionParams> saved = ServerPreferences.GetConnectionParamsForIngres();
			List<IngresConnectionParams> list = new List<IngresConnectionParams>(saved);
			list.Add(p);
			ServerPreferences.SetConnectionParamsForIngres(list);
			PreferencesUtil.WriteString("MRU_DBMS.txt1", "Ingres");
			PreferencesUtil.WriteString("MRU_IngresS.txt1", p.description);
			PreferencesUtil.WriteBool("MRU_HAS_PREFIX_INGRES.txt1", false);
			string old = Environment.GetEnvironmentVariable("GE06_INGRES_DIR");
			Environment.SetEnvironmentVariable("GE06_INGRES_DIR", ingres);
			try
			{
				using (Form1 form = OpenForm1())
				{
					List<string> texts = Click(form, "btnFillBlankFields_Click", "OK");
					Assert.Equal(2, texts.Count);
					AssertFilled(db);
					// and Substitute String Fields (preview, then apply) on the same Ingres entry
					Field<RadioButton>(form, "radioToEmpty").Checked = true;
					texts = Click(form, "btnSubstituteStringFields_Click", "OK");
					Assert.Equal(2, texts.Count);
					Assert.Equal("", Scalar(db, "select remark from fmtv_rmks where rmk_code = 'Y'"));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("GE06_INGRES_DIR", old);
				ServerPreferences.SetConnectionParamsForIngres(saved);
				PreferencesUtil.WriteString("MRU_DBMS.txt1", "MDB");
			}
		}

		/// <summary>Prepare Digital Aux Tables refuses an Ingres connection with the code's own message.</summary>
		[Fact]
		public void Button_PrepareAuxTables_RefusesIngres()
		{
			PreferencesUtil.WriteString("MRU_DBMS.txt1", "Ingres");
			using (Form1 form = OpenForm1())
			{
				ApplicationException e = Assert.Throws<ApplicationException>(() => Click(form, "button1_Click", "OK"));
				Assert.Equal("not ready for Ingres yet", e.Message);
			}
			PreferencesUtil.WriteString("MRU_DBMS.txt1", "MDB");
		}

		// ---------- DBMS chooser, its dialogs and preferences ----------

		/// <summary>
		/// With no file to choose, the chooser says so; two Browse picks leave both files in the MDB list; the connection
		/// is the Jet one, read-only for a read-only file; the prefix typed is remembered by the next chooser.
		/// </summary>
		[Fact]
		public void Chooser_BrowseKeepsRecentlyUsedMdbs()
		{
			string mdb1 = NewMdb("CREATE TABLE a (x INTEGER);");
			string mdb2 = NewMdb("CREATE TABLE b (x INTEGER);");
			PreferencesUtil.WriteString("MRU_DBMS.txt1", "MDB");
			PreferencesUtil.WriteList("MRU_MDBS.txt", new List<string> { mdb1 + ".gone" });
			PreferencesUtil.WriteString("MRU_MDBS.txt1", mdb1 + ".gone");
			using (Form form = new Form())
			{
				DBMSChooser chooser = new DBMSChooser();
				form.Controls.Add(chooser);
				chooser.Init(false);
				form.Show();
				Application.DoEvents();
				using (ModalAnswerer answerer = new ModalAnswerer())
				{
					Assert.Null(chooser.GetConnection());
					Assert.Equal(new[] { "Please select an MDB file" }, answerer.Texts.ToArray());
				}
				foreach (string mdb in new[] { mdb1, mdb2 })
				{
					OpenFileDialog dlg = Field<OpenFileDialog>(chooser, "openFileDialog1");
					string pick = mdb;
					using (ModalAnswerer answerer = new ModalAnswerer())
					{
						answerer.OnDialog = f => PickFile(dlg, f, pick);
						chooser.GetType().GetMethod("btnFileBrowse_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chooser, new object[] { chooser, EventArgs.Empty });
					}
				}
				ComboBox cmbDB = Field<ComboBox>(chooser, "cmbDB");
				List<string> items = new List<string>();
				foreach (object o in cmbDB.Items)
					items.Add((string)o);
				Assert.Equal(mdb2, items[0]);
				Assert.Contains(mdb1, items);
				Assert.Equal(mdb2, cmbDB.Text);

				System.Data.Common.DbConnection conn = chooser.GetConnection();
				Assert.Equal(typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbConnection"), conn.GetType());
				Assert.Contains("Data Source=" + mdb2, conn.ConnectionString);
				Assert.DoesNotContain("Share Deny Write", conn.ConnectionString);

				File.SetAttributes(mdb1, FileAttributes.ReadOnly);
				cmbDB.SelectedItem = mdb1;
				Field<ComboBox>(chooser, "cmbPrefixMDB").Text = "fmtv_";
				Assert.Contains("Mode=Share Deny Write", chooser.GetConnection().ConnectionString);
				File.SetAttributes(mdb1, FileAttributes.Normal);
			}
			using (DBMSChooser next = new DBMSChooser())
			{
				next.Init(false);
				Assert.Equal("fmtv_", next.Prefix);
				Assert.Equal(mdb1, Field<ComboBox>(next, "cmbDB").Text);
			}
			PreferencesUtil.WriteBool("MRU_HAS_PREFIX_MDB.txt1", false);
			Assert.Equal(mdb2, PreferencesUtil.ReadMRUList("MRU_MDBS.txt")[1]);
		}

		/// <summary>The file dialog of Mono's WinForms: types the file name and presses Open.</summary>
		private static bool PickFile(OpenFileDialog dlg, Form f, string file)
		{
			FieldInfo formField = typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance);
			if (formField == null || formField.GetValue(dlg) != f)
				return false;
			Field<ComboBox>(dlg, "fileNameComboBox").Text = file;
			Field<Button>(dlg, "openSaveButton").PerformClick();
			return true;
		}

		/// <summary>New... on the SQL Server tab opens the dialog; the entry entered is listed, saved, and gives the connection string.</summary>
		[Fact]
		public void Chooser_NewSqlServerEntry()
		{
			string description = "test " + Guid.NewGuid().ToString("N");
			using (Form form = new Form())
			{
				DBMSChooser chooser = new DBMSChooser();
				form.Controls.Add(chooser);
				chooser.Init(false);
				form.Show();
				Application.DoEvents();
				Field<TabControl>(chooser, "tabControl1").SelectedIndex = 1;
				using (ModalAnswerer answerer = new ModalAnswerer())
				{
					answerer.OnDialog = f =>
					{
						if (!(f is FormSqlServerConnectionParams))
							return false;
						f.Controls.Find("txtDescription", true)[0].Text = description;
						f.Controls.Find("txtHost", true)[0].Text = "localhost";
						f.Controls.Find("txtDatabase", true)[0].Text = "GE06TEST";
						f.Controls.Find("txtUser", true)[0].Text = "tester";
						f.Controls.Find("txtPassword", true)[0].Text = "secret";
						((CheckBox)f.Controls.Find("chkReadOnly", true)[0]).Checked = false;
						ModalAnswerer.FindButton(f, "OK").PerformClick();
						return true;
					};
					chooser.GetType().GetMethod("btnNewSQL_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chooser, new object[] { chooser, EventArgs.Empty });
				}
				Assert.Equal(description, Field<ComboBox>(chooser, "cmbSQL").Text);
				System.Data.Common.DbConnection conn = chooser.GetConnection();
				Assert.IsType<System.Data.SqlClient.SqlConnection>(conn);
				Assert.Contains("localhost", conn.ConnectionString);
				Assert.Contains("GE06TEST", conn.ConnectionString);
			}
			List<SQLServerConnectionParams> saved = ServerPreferences.GetConnectionParamsForSQLServer();
			SQLServerConnectionParams p = saved.Find(x => x.description == description);
			Assert.NotNull(p);
			Assert.Equal("tester", p.user);
			Assert.Equal("secret", p.pwd);
			Assert.False(p.isReadOnly);
			// the entry chosen is listed first
			Assert.Equal(description, saved[0].description);
			saved.Remove(p);
			ServerPreferences.SetConnectionParamsForSQLServer(saved);
		}

		/// <summary>The Ingres dialog gives back the values it was filled with (New from this...), and refuses a description in use.</summary>
		[Fact]
		public void IngresDialog_ValuesComeBack()
		{
			IngresConnectionParams p = new IngresConnectionParams();
			p.description = "TAS TEST";
			p.host_and_port = "localhost:II7";
			p.nodename = "node1";
			p.database = "trsdb";
			p.user = "u";
			p.pwd = "pw";
			p.isReadOnly = false;
			p.forceNullStringToSpace = true;
			using (FormIngresConnectionParams form = new FormIngresConnectionParams())
			{
				form.ExistingConnectionParams = new List<IngresListEntry> { new IngresListEntry(p.description, p) };
				form.Init(p);
				form.Show();
				Application.DoEvents();
				List<string> texts;
				using (ModalAnswerer answerer = new ModalAnswerer())
				{
					ModalAnswerer.FindButton(form, "OK").PerformClick();
					texts = answerer.Texts;
				}
				Assert.Single(texts);
				Assert.Null(form.Params);
				form.Controls.Find("txtDescription", true)[0].Text = "TAS TEST 2";
				ModalAnswerer.FindButton(form, "OK").PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				IngresConnectionParams q = form.Params;
				Assert.Equal("TAS TEST 2", q.description);
				Assert.Equal(p.host_and_port, q.host_and_port);
				Assert.Equal(p.nodename, q.nodename);
				Assert.Equal(p.database, q.database);
				Assert.Equal(p.user, q.user);
				Assert.Equal(p.pwd, q.pwd);
				Assert.False(q.isReadOnly);
				Assert.True(q.forceNullStringToSpace);
			}
		}

		/// <summary>The read-only check box shows what the code sets and ignores the user's clicks.</summary>
		[Fact]
		public void ReadOnlyCheckBox_IgnoresClicks()
		{
			using (Form form = new Form())
			{
				brivodex.br.ge06.control.ReadOnlyCheckBox box = new brivodex.br.ge06.control.ReadOnlyCheckBox();
				box.Text = "Read Only";
				form.Controls.Add(box);
				form.Show();
				Application.DoEvents();
				CheckBox inner = (CheckBox)box.Controls[0];
				MethodInfo onClick = typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				onClick.Invoke(inner, new object[] { EventArgs.Empty });
				Assert.False(box.Checked);
				box.Checked = true;
				onClick.Invoke(inner, new object[] { EventArgs.Empty });
				Assert.True(box.Checked);
				box.CheckedState = CheckState.Indeterminate;
				Assert.Equal(CheckState.Indeterminate, inner.CheckState);
			}
		}

		private class SavingPanel : Panel, brivodex.br.ge06.control.PreferenceSaver
		{
			public void SavePreferences()
			{
				PreferencesUtil.WriteString("UI_TEST_SAVED.txt", Text);
			}
		}

		/// <summary>A FormWithPreferences saves the preferences of its PreferenceSaver children when it closes.</summary>
		[Fact]
		public void FormWithPreferences_SavesChildrenOnClose()
		{
			string value = Guid.NewGuid().ToString("N");
			brivodex.br.ge06.forms.FormWithPreferences form = new brivodex.br.ge06.forms.FormWithPreferences();
			Panel outer = new Panel();
			SavingPanel saver = new SavingPanel();
			saver.Text = value;
			outer.Controls.Add(saver);
			form.Controls.Add(outer);
			form.Show();
			Application.DoEvents();
			form.Close();
			Assert.Equal(value, PreferencesUtil.ReadString("UI_TEST_SAVED.txt"));
		}

		/// <summary>localize loads RunTimeSettings.RunTimeSetting, so the texts that util and the GIS helpers read come back.</summary>
		[Fact]
		public void LanguageSetting_LocalizeLoadsTexts()
		{
			try
			{
				RunTimeSettings.LanguageSetting.localize("ar");
				Assert.Equal(RightToLeft.Yes, RunTimeSettings.LanguageSetting.rightToLeft);
				// the resources hold the neutral texts only, which every language falls back to
				Assert.Equal("Show details", RunTimeSettings.LanguageSetting.resources.GetString("Show details"));
			}
			finally
			{
				RunTimeSettings.LanguageSetting.localize("en");
			}
		}
	}
}
