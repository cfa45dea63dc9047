using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using brivodex.br.ge06;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using GE06UtilLib;
using Mono.Data.Sqlite;
using Xunit;
using static GE06Tests.TestUtil;

namespace GE06Tests
{
	/// <summary>The jobs of the helpers (replanning model, channel rasters, DB helpers) and of the GE06 rules (GE06UtilLib).</summary>
	public class util1_Tests
	{
		// ---------- GE06UtilLib ----------

		[Fact]
		public void Ge06Util_DabPowerDbKwAndSpectrumMaskBounds()
		{
			// CalculatePower returns the same total power in both units through its out
			// parameters.
			double dBW, kW;
			// RN1 (BC7) with RPC1 at the 200 MHz reference: 7 carriers of 34.1 dBW
			GE06Util.CalculatePower(200, "RPC1", "RN1", out dBW, out kW);
			// The total in kW is seven times one carrier's 34.1 dBW converted to kW, checked to 6
			// decimals.
			Assert.Equal(7 * GE06Util.dBWTokW(34.1), kW, 6);
			// Adding 7 equal carriers adds 10·log10(7) ≈ 8.451 dB, so the total is about 42.551
			// dBW.
			Assert.Equal(34.1 + 10 * Math.Log10(7), dBW, 6);
			// 1 kW is 1000 W, and 10·log10(1000) = 30 dBW.
			Assert.Equal(30.0, GE06Util.kWTodBW(1.0), 9);
			// DVB-T in Band III: 7 MHz half width (3.7) in a Table A.3.1-3 area, 8 MHz (4.2) elsewhere
			Assert.Equal("173.80000000,181.20000000", GE06Util.GetSpectMaskBounds(177.5, "S", "D").ToString());
			// Bounds are the centre plus and minus the half width, printed with 8 decimals: 177.5
			// ± 3.7 gives 173.8 to 181.2 for "D", and 178 ± 4.2 gives 173.8 to 182.2 for "RUS".
			Assert.Equal("173.80000000,182.20000000", GE06Util.GetSpectMaskBounds(178, "N", "RUS").ToString());
			// With system code "1" the half width is 0.97 MHz: 174.928 − 0.97 = 173.958 and
			// 174.928 + 0.97 = 175.898.
			Assert.Equal("173.95800000,175.89800000", GE06Util.GetSpectMaskBounds(174.928, "1", "D").ToString());
			// An unrecognised system code throws ApplicationException instead of returning bounds.
			Assert.Throws<ApplicationException>(() => GE06Util.GetSpectMaskBounds(177.5, "X", "D"));
		}

		[Fact]
		public void CoordFieldStrength_TriggerFieldStrengths()
		{
			// The trigger value depends on the frequency together with the broadcasting system.
			Assert.Equal(23, CoordFieldStrength.getTriggerFSToProtectBroadcasting(600, BroadcastingSystem.DVB_T));
			Assert.Equal(12, CoordFieldStrength.getTriggerFSToProtectBroadcasting(200, BroadcastingSystem.T_DAB));
			// For these two codes the result pairs a trigger field strength with a receive antenna
			// height.
			TriggerFSAndRxAntennaHeigth t = CoordFieldStrength.getTriggerFSToProtectMobileOSFromT_DAB("M1", "ML");
			Assert.Equal(27, t.TriggerFS);
			Assert.Equal(1.5, t.RxAntennaHeigth);
			// An unknown second code gives null, not an exception, so callers must check for null.
			Assert.Null(CoordFieldStrength.getTriggerFSToProtectMobileOSFromT_DAB("M1", "XX"));
		}

		[Fact]
		public void GeoSiteCircleAndStraightLine()
		{
			// The two circles are separate objects with equal values, so isIdentical must compare
			// the values and not the references.
			Circle c1 = new Circle { radius = 10, center = GeoPoint.fromDegrees(6, 46) };
			Circle c2 = new Circle { radius = 10, center = GeoPoint.fromDegrees(6, 46) };
			GeoSite s1 = new GeoSite { m_geoType = GeoType.CIRCLE, m_circle = c1 };
			GeoSite s2 = new GeoSite { m_geoType = GeoType.CIRCLE, m_circle = c2 };
			Assert.True(s1.isIdentical(s2));
			// Changing c2 after s2 was built changes what s2 compares, so the site keeps the
			// Circle object it was given.
			c2.radius = 11;
			Assert.False(s1.isIdentical(s2));
			// a point site against a circle: different types, not identical
			Assert.False(new GeoSite { m_geoType = GeoType.POINT, m_geoPoint = GeoPoint.fromDegrees(6, 46) }.isIdentical(s1));
			// The line runs through (470, −6) and (790, −10), a slope of −4/320 = −0.0125. At 630
			// the value is −6 + 160·(−0.0125) = −8.
			Assert.Equal(-8, new StraightLine(470, -6, 790, -10).InterpolateAt(630), 9);
		}

		[Fact]
		public void PreExamResultType_DisplayMergesBuckets()
		{
			// The same key "erp" goes into both the minor and the major bucket so the test can see
			// which one the display keeps.
			ModificationType m = new ModificationType();
			m.ChangedParametersForMinor.Add("erp", "minor");
			m.ChangedParametersForMajor.Add("erp", "major");
			m.ChangedParametersForConformity_Major.Add("freq", "conf");
			// In the merged display, the major value overrides the minor one for the same key, and
			// conformity-major keys are included as well.
			Dictionary<string, string> d = m.ChangedParametersForDisplay;
			Assert.Equal("major", d["erp"]);
			Assert.Equal("conf", d["freq"]);
			// Filling the buckets alone leaves the modification type at TBDetermined.
			Assert.Equal(ModType.TBDetermined, m.ModType);
		}

		[Fact]
		public void RandomName_FileName()
		{
			string n = RandomName.GetFileName();
			// The name is 10 characters: four lower-case letters, four digits, then two upper-case
			// letters.
			Assert.Matches("^[a-z]{4}[0-9]{4}[A-Z]{2}$", n);
		}

		// ---------- util ----------

		[Fact]
		public void Util_StatsTableFromMonthlyStats()
		{
			// one stats row per GE06D pending type, its notice count the type's value
			List<ROCMonthlyStatsData> stats = new List<ROCMonthlyStatsData>();
			// Each row's notice count and assignment id ("A" plus the number) are taken from its
			// pending type, so each row can be traced after the table reorders them.
			foreach (int pt in new[] { 7, 16, 15, 6, 5, 4 })
				stats.Add(new ROCMonthlyStatsData(false, 1, 0, pt, pt, new DateTime(2008, 1, 2), "", "A" + pt, DateTime.MinValue, "", "A2"));
			// Rows follow the order of the pending-type list, not the input order. The input
			// 7,16,15,6,5,4 comes out as 4,5,6,15,16,7, and numbNotices is stored as a string.
			DataTable t = util.createAndFillStatsTable(stats, util.GetGE06DPendingTypes());
			List<string> counts = new List<string>();
			foreach (DataRow r in t.Rows) counts.Add((string)r["numbNotices"]);
			Assert.Equal(new[] { "4", "5", "6", "15", "16", "7" }, counts.ToArray());
			Assert.Equal(util.COORD_LESS2YEARS75, t.Rows[3]["lnk_txt"]);
			Assert.Equal("A16", t.Rows[4]["assgn_id_oldest"]);
			// GetPendingType maps a link text back to its pending-type value.
			Assert.Equal(FmTvPendingType.CoordMoreEqual1Year, util.GetPendingType(util.COORD_MORE1YEAR));
		}

		/// <summary>A one-connection loopback server: answers each line by reply(line) and records what it got.
		/// Given a certificate, it speaks TLS when the client opens with a TLS handshake (Tls tells), else plain.</summary>
		private class LoopbackServer
		{
			/// <summary>
			/// Port 0 lets the system pick a free port. Port reads it from the bound endpoint after
			/// Start.
			/// </summary>
			public readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
			/// <summary>
			/// Written by the server thread, including in the catch block under a lock. The test
			/// reads it only after Stop has joined that thread.
			/// </summary>
			public readonly StringBuilder Received = new StringBuilder();
			/// <summary>
			/// Set on the server thread during the handshake, so it is reliable only after Stop.
			/// </summary>
			public bool Tls;
			private Thread m_thread;
			public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

			/// <summary>
			/// The listener starts before the constructor returns, so a client may connect at once.
			/// Only one connection is ever accepted.
			/// </summary>
			public LoopbackServer(Action<StreamReader, StreamWriter, StringBuilder> serve, X509Certificate2 cert = null)
			{
				Listener.Start();
				m_thread = new Thread(() => {
					try
					{
						using (TcpClient c = Listener.AcceptTcpClient())
						using (NetworkStream ns = c.GetStream())
						{
							// Peek reads the first byte without taking it off the socket, so a
							// plain client's first byte still reaches the StreamReader.
							byte[] first = new byte[1];
							Stream s = ns;
							// 22 is the TLS record content type for a handshake. Without a
							// certificate, the connection always stays plain.
							if (cert != null && c.Client.Receive(first, 1, SocketFlags.Peek) == 1 && first[0] == 22) // 22: a TLS handshake record
							{
								SslStream ssl = new SslStream(ns);
								// Server authentication needs the certificate's private key, which
								// SelfSignedCertificate puts into the PKCS#12 data.
								ssl.AuthenticateAsServer(cert);
								s = ssl;
								Tls = true;
							}
							StreamReader r = new StreamReader(s, Encoding.ASCII);
							// AutoFlush sends each reply at once, since the client waits for it
							// before sending more. CRLF line ends are what SMTP and HTTP lines
							// use.
							StreamWriter w = new StreamWriter(s, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
							serve(r, w, Received);
						}
					}
					catch (Exception e) { lock (Received) Received.Append("SERVER ERROR " + e.Message); }
				});
				// A background thread cannot keep the test process alive if a client never
				// connects.
				m_thread.IsBackground = true;
				m_thread.Start();
			}

			public string Stop()
			{
				// Waits at most 10 seconds. If the thread is still running, the listener is
				// stopped anyway and whatever has been recorded so far is returned.
				m_thread.Join(10000);
				Listener.Stop();
				return Received.ToString();
			}
		}

		[Fact]
		public void Util_SendsMailThroughTheServerSetForTheNamedRelay()
		{
			// A minimal SMTP server: it greets with 220 and answers 250 to each command. DATA gets
			// 354, the message lines get no reply until a lone ".", and QUIT gets 221 and ends the
			// session.
			LoopbackServer smtp = new LoopbackServer((r, w, got) => {
				w.WriteLine("220 localhost");
				string line;
				bool data = false;
				while ((line = r.ReadLine()) != null)
				{
					got.AppendLine(line);
					if (data) { if (line == ".") { data = false; w.WriteLine("250 queued"); } continue; }
					// Commands are matched on their first four characters, upper-cased, so case
					// does not matter. Lines shorter than four characters are compared whole.
					string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
					if (cmd == "DATA") { data = true; w.WriteLine("354 go on"); }
					else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
					else w.WriteLine("250 ok");
				}
			});
			// This points the relay host name used by SendEmailPortal at the loopback server. It
			// is removed in finally so no later test reaches a server that has stopped.
			util.ServerSettings["smtp.mail.example"] = "127.0.0.1:" + smtp.Port;
			try
			{
				util.SendEmailPortal("Weekly report", "body text");
			}
			finally
			{
				util.ServerSettings.Remove("smtp.mail.example");
			}
			// Stopped only after the send, so the join covers the whole session up to QUIT.
			string got2 = smtp.Stop();
			// The configured recipient for this report must appear in what the server received.
			Assert.Contains("staff.one@mail.example", got2);
			Assert.Contains("Subject: Weekly report", got2);
			Assert.Contains("body text", got2);
		}

		/// <summary>An HTTP server for one request: records the request line, headers and form and answers body.</summary>
		private static LoopbackServer HttpServer(string body, X509Certificate2 cert = null)
		{
			// Header lines are recorded until the blank line that ends them. "Content-Length:" is
			// 15 characters, so the value starts at index 15.
			return new LoopbackServer((r, w, got) => {
				string line;
				int length = 0;
				while ((line = r.ReadLine()) != null && line.Length > 0)
				{
					got.AppendLine(line);
					if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
						length = int.Parse(line.Substring(15).Trim());
				}
				// ReadBlock may return fewer characters if the stream ends early, so only the
				// count it returns is appended. With no Content-Length, nothing is read.
				char[] form = new char[length];
				got.Append(form, 0, r.ReadBlock(form, 0, length));
				byte[] b = Encoding.ASCII.GetBytes(body);
				// HTTP/1.0 with Connection: close, and a Content-Length counted in ASCII bytes,
				// lets the client know where the body ends.
				w.Write("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n" + body);
			}, cert);
		}

		/// <summary>A self-signed certificate for 127.0.0.1 with its key, made here (Mono.Security), for a loopback TLS server.</summary>
		private static X509Certificate2 SelfSignedCertificate()
		{
			// The same 2048-bit key is the subject key and the signing key, which makes the
			// certificate self-signed.
			RSA rsa = new RSACryptoServiceProvider(2048);
			Mono.Security.X509.X509CertificateBuilder b = new Mono.Security.X509.X509CertificateBuilder(3);
			b.SerialNumber = new byte[] { 1 };
			b.IssuerName = b.SubjectName = "CN=127.0.0.1";
			// The validity runs from one day before now to one day after, so small clock
			// differences do not make it invalid.
			b.NotBefore = DateTime.UtcNow.AddDays(-1);
			b.NotAfter = DateTime.UtcNow.AddDays(1);
			b.SubjectPublicKey = rsa;
			b.Hash = "SHA256";
			Mono.Security.X509.PKCS12 p12 = new Mono.Security.X509.PKCS12();
			p12.Password = "test"; // Mono imports no PKCS#12 without a password
			p12.AddCertificate(new Mono.Security.X509.X509Certificate(b.Sign(rsa)));
			p12.AddPkcs8ShroudedKeyBag(rsa);
			// The password must match the one set on the PKCS#12 data above.
			return new X509Certificate2(p12.GetBytes(), "test");
		}

		[Fact]
		public void Util_TiesLoginAndInternetCheckGoToTheServerSetForThePortal()
		{
			// the login goes over TLS, to a certificate this test makes and alone accepts
			X509Certificate2 cert = SelfSignedCertificate();
			// The callback is process-wide. It accepts only a certificate whose hash equals this
			// one's, and it is reset to null in finally.
			ServicePointManager.ServerCertificateValidationCallback = (o, c, ch, e) => c != null && c.GetCertHashString() == cert.GetCertHashString();
			LoopbackServer ok = HttpServer("<?xml version=\"1.0\"?><ties><response>OK user</response></ties>", cert);
			util.ServerSettings["www.portal.example"] = "127.0.0.1:" + ok.Port;
			try
			{
				// A response of "OK user" counts as authenticated. The "DENIED" response below
				// gives false.
				Assert.True(util.authenticateTIES("jdoe", "secret"));
				// Stop comes before the Tls check, because the flag is set on the server thread.
				string login = ok.Stop();
				Assert.True(ok.Tls);
				// the credentials in the posted form, not in the url
				Assert.StartsWith("POST /cgi-bin/htsh/mm/scripts/tiesquery HTTP/", login);
				// The form body follows the headers, so it ends the recording.
				Assert.EndsWith("\nusername=jdoe&password=secret", login);
				// Each server takes one connection, so every request gets a new server and the
				// setting is pointed at its port.
				LoopbackServer no = HttpServer("<ties><response>DENIED</response></ties>", cert);
				util.ServerSettings["www.portal.example"] = "127.0.0.1:" + no.Port;
				Assert.False(util.authenticateTIES("jdoe", "wrong"));
				no.Stop();
				// This server has no certificate, so it answers in plain HTTP.
				LoopbackServer up = HttpServer("<html/>");
				util.ServerSettings["www.portal.example"] = "127.0.0.1:" + up.Port;
				Assert.True(new util().checkForInternetConnection());
				Assert.Contains("RRC_output_display/index.html", up.Stop());
			}
			finally
			{
				util.ServerSettings.Remove("www.portal.example");
				ServicePointManager.ServerCertificateValidationCallback = null;
			}
		}

		[Fact]
		public void Util_EffectiveHeightQueryGoesToTheServerSetForThePortal()
		{
			// A two-row HTML table. The header cells become the column names of the returned
			// DataTable, and the cell values stay strings.
			LoopbackServer srv = HttpServer("<html><table><tr><th>Azimuth</th><th>Eff. height</th></tr>"
				+ "<tr><td>0</td><td>512</td></tr><tr><td>10</td><td>498</td></tr></table></html>");
			util.ServerSettings["www.portal.example"] = "127.0.0.1:" + srv.Port;
			try
			{
				// 6° 5′ 7″ W and 46° 12′ 3″ N are sent as packed degree-minute-second numbers,
				// with west as negative: LON=-60507 and LAT=461203, plus HGT=37.
				DataTable t = util.GetEffectiveAntHeight(6, "W", 5, 7, 46, "N", 12, 3, 37);
				Assert.Equal(2, t.Rows.Count);
				Assert.Equal("498", t.Rows[1]["Eff. height"]);
			}
			finally
			{
				util.ServerSettings.Remove("www.portal.example");
			}
			string req = srv.Stop();
			Assert.Contains("eff.hgt.srtm3?LON=-60507&LAT=461203&HGT=37", req);
		}

		[Fact]
		public void Util_GeopdapAndFileMove()
		{
			double lon, lat;
			// 6373 km earth radius: 1 degree of arc is 111.23 km
			util.GEOPDAP(0, 0, 6373.0 * Math.PI / 180, 90, out lon, out lat);
			Assert.Equal(Math.PI / 180, lon, 6);
			Assert.Equal(0, lat, 6);
			string d = TestUtil.NewTempDir();
			File.WriteAllText(Path.Combine(d, "a.txt"), "x");
			// After MoveWithWait, the content is at the destination and the source no longer
			// exists.
			util.MoveWithWait(Path.Combine(d, "a.txt"), Path.Combine(d, "b.txt"));
			Assert.Equal("x", File.ReadAllText(Path.Combine(d, "b.txt")));
			Assert.False(File.Exists(Path.Combine(d, "a.txt")));
		}

		// ---------- DBUtil on the MDB stand-in ----------

		private static string Jet(string f)
		{
			// A Jet OLE DB connection string for the file, with user admin and an empty password.
			return "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + f + ";User Id=admin;Password=;";
		}

		[Fact]
		public void DBUtil_CheckSchemaClassifiesAnAnalogDatabase()
		{
			List<string> sql = new List<string>();
			// Every analog input table and every fxm_ table is created with one column, because
			// CheckSchema is tested here on table names only.
			foreach (string t in DBUtil.INPUT_ANALOG_TABLES)
				sql.Add("CREATE TABLE " + t + " (terrakey INTEGER)");
			foreach (string t in new string[] { "fxm_ant", "fxm_ant_diag", "fxm_ant_hgt", "fxm_call_sign", "fxm_coord", "fxm_fdg", "fxm_fdg_act",
				"fxm_fdg_ref", "fxm_geo", "fxm_geo_pt", "fxm_nat_serv", "fxm_op_agcy", "fxm_pub_hist", "fxm_region", "fxm_rmks", "fxm_rot",
				"fxm_rx", "fxm_system_type", "fxm_target", "fxm_terra", "fxm_tx" })
				sql.Add("CREATE TABLE " + t + " (terrakey INTEGER)");
			RunTimeSettings.DB db = DBUtil.CheckSchema(NewMdb(sql.ToArray()));
			Assert.NotNull(db);
			Assert.True(db.IsAnalog);
			Assert.False(db.IsDigital);
			Assert.False(db.IsReplanning);
			// A database with none of the expected tables is not classified, and gives null.
			Assert.Null(DBUtil.CheckSchema(NewMdb("CREATE TABLE other (a INTEGER)")));
		}

		private static string Tables(string f)
		{
			using (SqliteConnection c = new SqliteConnection("Data Source=" + f))
			{
				c.Open();
				// The names are ordered before group_concat so the joined string can be compared
				// exactly.
				return (string)new SqliteCommand("SELECT group_concat(name) FROM (SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name)", c).ExecuteScalar();
			}
		}

		[Fact]
		public void DBUtil_CreateAndDropTable()
		{
			string f = NewMdb("CREATE TABLE keep (a INTEGER)");
			// The result is read back with SQLite through Tables, which does not depend on DBUtil.
			DBUtil.createTable("CREATE TABLE made (id INTEGER, name VARCHAR(10))", Jet(f), false);
			Assert.Equal("keep,made", Tables(f));
			DBUtil.deleteTable("made", Jet(f), false);
			Assert.Equal("keep", Tables(f));
			// Each DBMS has its own identifier delimiters: Jet opens with "[" and OpenOffice
			// closes with a double quote.
			Assert.Equal("[", DBUtil.GetDelimiterOpening(DBMS.MSJET40));
			Assert.Equal("\"", DBUtil.GetDelimiterClosing(DBMS.OPENOFFICE2));
		}

		[Fact]
		public void DBUtil_AccessModuleImportsTextByItsSpec()
		{
			// Spec "spec1" defines fixed-width columns: id at position 1, width 4, and name at
			// position 5, width 6. The line "   1alpha " gives id 1 and name alpha, and "  22beta
			// " gives id 22 and name beta.
			string f = NewMdb(
				"CREATE TABLE MSysIMEXSpecs (SpecID INTEGER, SpecName TEXT, StartRow INTEGER, DecimalPoint TEXT)",
				"CREATE TABLE MSysIMEXColumns (SpecID INTEGER, FieldName TEXT, Start INTEGER, Width INTEGER, DataType INTEGER, SkipColumn INTEGER)",
				"INSERT INTO MSysIMEXSpecs VALUES (1, 'spec1', 0, '.')",
				"INSERT INTO MSysIMEXColumns VALUES (1, 'id', 1, 4, 4, 0)",
				"INSERT INTO MSysIMEXColumns VALUES (1, 'name', 5, 6, 10, 0)",
				"CREATE TABLE t (id INTEGER, name TEXT)");
			string txt = Path.Combine(Path.GetDirectoryName(f), "t.txt");
			File.WriteAllText(txt, "   1alpha \n  22beta  \n");
			AbstractStringBuilder sb = new StringBuilderStringBuilder();
			// The spec, table and file arrays are matched by index. True means the import
			// succeeded.
			Assert.True(DBUtil.RunAccessModuleWithParams2(f, "txt2db", null, new string[] { "spec1" }, new string[] { "t" }, new string[] { txt }, sb, false));
			using (SqliteConnection c = new SqliteConnection("Data Source=" + f))
			{
				c.Open();
				// Ordering by id gives "alpha,beta", so the padded names were trimmed and both
				// rows were loaded.
				Assert.Equal("alpha,beta", (string)new SqliteCommand("SELECT group_concat(name) FROM (SELECT name FROM t ORDER BY id)", c).ExecuteScalar());
			}
			// a missing spec is reported through the builder
			Assert.False(DBUtil.RunAccessModuleWithParams2(f, "txt2db", null, new string[] { "nospec" }, new string[] { "t" }, new string[] { txt }, sb, false));
			Assert.Contains("nospec", sb.ToString());
		}

		// ---------- BRIFIC calendar ----------

		[Fact]
		public void BRIFICUtil_Calendar()
		{
			// date40 is 40 days after publication: 12 December plus 19 days reaches 31 December,
			// and 21 more reaches 21 January.
			BRIFICInfo i = BRIFICUtil.GetInfo(2584);
			Assert.Equal(new DateTime(2006, 12, 12), i.published);
			Assert.Equal(new DateTime(2006, 11, 30), i.meeting);
			Assert.Equal(new DateTime(2007, 1, 21), i.date40);
			// A number that is not in the calendar throws.
			Assert.Throws<ApplicationException>(() => BRIFICUtil.GetInfo(1));
			// the calendar ends before today
			Assert.Throws<ApplicationException>(() => BRIFICUtil.GetNextForPub());
			// Circs runs from the newest number (2660) down to the oldest (2567).
			Assert.Equal(2660, BRIFICUtil.Circs[0]);
			Assert.Equal(2567, BRIFICUtil.Circs[BRIFICUtil.Circs.Count - 1]);
		}

		// ---------- Channel rasters and the replanning model ----------

		[Fact]
		public void ChannelUtil_UhfAndVhfRasters()
		{
			// UHF: channels 21-69 of 8 MHz
			Assert.Equal("22", ChannelUtilUHF.GetChannelTextRepresentation(482));
			// 475.5 MHz is not a channel centre, and the nearest centre is 474, which is channel
			// 21.
			Assert.Equal(474, ChannelUtilUHF.GetClosestKnownFreq(475.5));
			Assert.False(ChannelUtilUHF.IsKnownFreq(475.5));
			// 470 to 862 MHz in 8 MHz steps gives (862 − 470) / 8 = 49 channels.
			Assert.Equal(49, ChannelUtilUHF.GetCompressedChIdxsList(470, 862, false).Count);
			// Bit string position 0 is channel 21. 474 MHz is channel 21 and 490 MHz is channel
			// 23, giving "101" followed by 46 zeros, 49 characters in all.
			string bits = ChannelUtilUHF.GetBitmapStringFromCompressed(ChannelUtilUHF.GetCompressedBitmapFromFreq(474) | ChannelUtilUHF.GetCompressedBitmapFromFreq(490));
			Assert.Equal("101" + new string('0', 46), bits);
			Assert.Equal("21,23", ChannelUtilUHF.GetChannelsTextRepresentationFromBitmap(bits));
			// A string of all 49 ones compresses to the all-channels constant.
			Assert.Equal(ChannelUtilUHF.ALL_CHANNELS_BITMAP_UHF_LONG, ChannelUtilUHF.GetCompressedBitmapFromBitmapStr(new string('1', 49)));
			FreqRange[] fr = ChannelUtilUHF.getFrequencyRanges("21,22,25");
			// Adjacent channels merge into one range: 21 and 22 give 470 to 486, and 25 alone
			// gives 502 to 510.
			Assert.Equal("470,486 502,510", fr[0] + " " + fr[1]);
			// VHF: T-DAB blocks, DVB-T 7 MHz (Table A.3.1-3 areas) and 8 MHz channels
			Assert.Equal(7000, (ChannelUtilVHF_DP.GetFreqRange(177.5).FreqMax - ChannelUtilVHF_DP.GetFreqRange(177.5).FreqMin) * 1000, 6);
			Assert.Equal("12D", ChannelUtilVHF_DP.GetChannelTextRepresentationForT_DAB(229.072));
			Assert.Equal("12", ChannelUtilVHF_DP.GetChannelTextRepresentationForDVB_T(226.5, "D"));
			Assert.Equal(ChannelUtilVHF_DP.SYS_DVB_T_8MHz, ChannelUtilVHF_DP.GetSysFromGeo("RUS"));
			// The 7 MHz channel 5 overlaps every T-DAB block from 5A to 5D, shown as a bitmap
			// string.
			BitArray ch5 = ChannelUtilVHF_DP.GetBitArray(177.5);
			BitArray overlap = ChannelUtilVHF_DP.GetOverlapBitArray(ch5);
			Assert.Equal("5A,5B,5C,5D", ChannelUtilVHF_DP.GetChannelsTextRepresentationFromBitmapStr(ChannelUtilVHF_DP.SYS_T_DAB, ChannelUtilVHF_DP.GetBitmapStr(overlap)));
			// The block at 174.928 lies inside that overlap, and the one at 181.936 lies outside
			// it.
			Assert.True(ChannelUtilVHF_DP.HasOverlap(ChannelUtilVHF_DP.GetBitArray(174.928), overlap));
			Assert.False(ChannelUtilVHF_DP.HasOverlap(ChannelUtilVHF_DP.GetBitArray(181.936), overlap));
			// Converting to a bitmap string and back gives the same bit array.
			Assert.True(ChannelUtilVHF_DP.IsEqual(ch5, ChannelUtilVHF_DP.GetBitArrayFromBitmapStr(ChannelUtilVHF_DP.GetBitmapStr(ch5))));
			fr = ChannelUtilVHF_DP.getFrequencyRanges("5,6,9", "D");
			// In area "D", channels 5 and 6 are adjacent 7 MHz channels, so they merge into 174 to
			// 188. Channel 9 gives 202 to 209.
			Assert.Equal("174,188 202,209", fr[0] + " " + fr[1]);
		}

		[Fact]
		public void ReqModel_LinkedChannelsAndStats()
		{
			// a VHF DVB-T linked set in a 7 MHz area, acceptable on channels 5 and 6; channel 5 is found incompatible
			BitArray ac = ChannelUtilVHF_DP.EmptyBitArray();
			// The acceptable set is channel 5 (177.5 MHz) plus channel 6 (184.5 MHz).
			ac.Or(ChannelUtilVHF_DP.GetBitArray(177.5));
			ac.Or(ChannelUtilVHF_DP.GetBitArray(184.5));
			int sys = ChannelUtilVHF_DP.GetSysFromGeo("D");
			LinkedReq lq = new LinkedReq(1, "D", 0, "D", "L1", ReqUtil.LINKED_NOT_LINKED_ASSIGNMENT, false, "5", 177.5, ac, sys);
			// ReduceAvailableChannels removes channel 5. SolidifyAvailableChannels must come after
			// it so that channelAv reflects the reduced set.
			ChannelUtilVHF_DP.ReduceAvailableChannels(lq, ChannelUtilVHF_DP.GetChannelIndex(sys, "5"));
			lq.SolidifyAvailableChannels();
			Assert.Equal("6", lq.channelAv);
			Assert.Equal(12, ChannelUtilVHF_DP.GetChIdxsList(174, 188, false).Count); // 5A-6D, 7 MHz 5-6, 8 MHz 4-5

			// PrepareStats fills this table with one ReqStats entry per administration key, here
			// "D".
			Hashtable stats = new Hashtable();
			LinkedReq none = new LinkedReq(2, "D", 0, "D", "L2", ReqUtil.LINKED_NOT_LINKED_ASSIGNMENT, false, "6", 184.5, ChannelUtilVHF_DP.EmptyBitArray(), sys);
			LinkedReq nonSfn = new LinkedReq(3, "D", 0, "D", "L3", ReqUtil.LINKED_NON_SFN, false, "6", 184.5, ChannelUtilVHF_DP.EmptyBitArray(), sys);
			// The null entry in the array is passed on purpose. The assertions below read index 0
			// of each counter array.
			ReqUtil.PrepareStats(stats, new LinkedReq[] { null, lq, none, nonSfn }, new Dictionary<int, DigitalReq>(), false);
			ReqStats s = (ReqStats)stats["D"];
			Assert.Equal(2, s.assgn_unlinked_failureDP[0]);
			Assert.Equal(1, s.assgn_unlinked_failureNS[0]);
			Assert.Equal(1, s.assgn_unlinked_failureNA[0]);
			// the non-SFN linked set fails in the non-SFN counters only
			Assert.Equal(1, s.non_sfn_failureDP[0]);
			Assert.Equal(1, s.non_sfn_failureNA[0]);
			Assert.Equal(0, s.sfn_failureDP[0]);
			// Passing true makes the geo type a zone.
			Assert.Equal((int)ReqUtil.GEOS_TYPES.ZONE, new OSGeo(1, 2, 3, true, "F").geo_type);
		}

		[Fact]
		public void ChannelColorsAndBoolMatrix()
		{
			// shiftColors changes the colour for an index, and resetColors restores the starting
			// palette.
			ChannelColors cc = new ChannelColors(true);
			uint c0 = cc.getColorForChannelIndex(0);
			cc.shiftColors();
			Assert.NotEqual(c0, cc.getColorForChannelIndex(0));
			cc.resetColors();
			Assert.Equal(c0, cc.getColorForChannelIndex(0));
			// a VHF palette made before a UHF one still gives its multi-channel colour, blue
			ChannelColors vhf = new ChannelColors(false);
			new ChannelColors(true);
			Assert.Equal(Convert.ToUInt32(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue)), vhf.getColorForChannelMulti());
			// The 3×3 matrix is not symmetric: setBit(0, 2) leaves (2, 0) unset. ToString prints
			// one line per row, then an extra blank line.
			BoolMatrix32 m = new BoolMatrix32(3, false);
			m.setBit(0, 2);
			Assert.True(m.getBit(0, 2));
			Assert.False(m.getBit(2, 0));
			Assert.Equal("001\n000\n000\n\n", m.ToString());
		}

		[Fact]
		public void ContourAndSubAreaInfoDecadesAndTies()
		{
			ContourInfo ci = new ContourInfo();
			ci.contourkeys.Add(40); ci.contourkeys.Add(3); ci.contourkeys.Add(12);
			ci.names.Add("b"); ci.names.Add("a");
			// GetKey sorts the keys numerically and joins them with "_", so 40, 3, 12 becomes
			// "3_12_40". Names are sorted too, and GetName returns the first one.
			Assert.Equal("3_12_40", ci.GetKey());
			Assert.Equal("a, b", ci.GetNames());
			Assert.Equal("a", ci.GetName());
			ContourInfo2 ci2 = new ContourInfo2();
			// Only the keys of the added pairs go into GetKey, sorted the same way.
			ci2.contourkeys.Add(17, 0); ci2.contourkeys.Add(5, 0);
			ci2.names.Add("z", 0);
			Assert.Equal("5_17", ci2.GetKey());
			// Comparison follows the names, and "a" sorts before "c".
			Assert.True(ci.CompareTo(new ContourInfo { names = { "c" } }) < 0);
			// The first and last points are the same, so the outline counts as closed.
			SubAreaInfo2 sa = new SubAreaInfo2(5) { pts = 3 };
			sa.latitudesDDMMSS.AddRange(new[] { "461200N", "461300N", "461200N" });
			sa.longitudesDDDMMSS.AddRange(new[] { "0060000E", "0060100E", "0060000E" });
			Assert.True(sa.IsFullyClosed);
			// The JPEG path is the directory plus the sub-area number with ".jpg".
			Assert.Equal(Path.Combine("d", "5.jpg"), new SubAreaInfo("d", 5).JPEG);
			// Decade n covers 10(n − 1) + 1 to 10n, so 23 is in decade 3, which is "21-30".
			Assert.Equal(3, DecadeUtil.GetDecade(23));
			Assert.Equal("21-30", DecadeUtil.GetGroups(3));
			SortedDictionary<int, string> byNum = new SortedDictionary<int, string> { { 1, "x" }, { 12, "y" }, { 15, "z" } };
			// Of keys 1, 12 and 15, only 12 and 15 are in decade 2.
			Assert.Equal(2, DecadeUtil.SubdivideByDecade(byNum)[2].Count);
			TIESdata td = new TIESdata("jdoe") { OrgName = "Some Administration" };
			// With this organisation name, the user is an administration and not the other role.
			Assert.True(td.IsAdmin);
			Assert.False(td.IsPRILATROUser);
		}

		[Fact]
		public void StringBuilders_ThroughTheInterface()
		{
			// All three builders share the Append interface. Only the target differs: a
			// StringBuilder, a TextWriter, or a TextBox's Text.
			AbstractStringBuilder sb = new StringBuilderStringBuilder();
			sb.Append("a");
			sb.Append("b");
			Assert.Equal("ab", sb.ToString());
			StringWriter sw = new StringWriter();
			AbstractStringBuilder tw = new TextWriterStringBuilder(sw);
			tw.Append("line");
			Assert.Equal("line", sw.ToString());
			TextBox tb = new TextBox();
			AbstractStringBuilder tbs = new TextBoxStringBuilder(tb);
			tbs.Append("x");
			tbs.Append("y");
			Assert.Equal("xy", tb.Text);
		}

		// ---------- WinForms helpers (under Xvfb) ----------

		[Fact]
		public void ValidationUtil_NumericTextBoxAndErrorProvider()
		{
			// Localising first makes the error text come from the English resources compared
			// below.
			RunTimeSettings.LanguageSetting.localize("en");
			using (Form f = new Form())
			{
				TextBox tb = new TextBox();
				f.Controls.Add(tb);
				ErrorProvider errp = new ErrorProvider();
				ErrorProviderWithReset ep = new ErrorProviderWithReset(errp);
				tb.Text = "12.5";
				System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
				// A value inside 0 to 100 leaves Cancel false.
				ValidationUtil.validateDoubleTextBoxControl(ep, tb, ce, 0, 100, "out of range", false);
				Assert.False(ce.Cancel);
				tb.Text = "abc";
				// Non-numeric text sets Cancel and shows the resource message for non-numeric
				// input.
				ValidationUtil.validateDoubleTextBoxControl(ep, tb, ce, 0, 100, "out of range", false);
				Assert.True(ce.Cancel);
				Assert.Equal(RunTimeSettings.LanguageSetting.resources.GetString("Please enter a numeric value"), errp.GetError(tb));
				Assert.False(string.IsNullOrEmpty(errp.GetError(tb)));
				tb.Text = "500";
				// New event args, so the result is not affected by the Cancel already set.
				ce = new System.ComponentModel.CancelEventArgs();
				ValidationUtil.validateDoubleTextBoxControl(ep, tb, ce, 0, 100, "out of range", false);
				// A number outside the range gets the caller's message unchanged, and Reset clears
				// it back to an empty string.
				Assert.Equal("out of range", errp.GetError(tb));
				ep.Reset();
				Assert.Equal("", errp.GetError(tb));
			}
		}

		[Fact]
		public void HelpUtil_HelpProviderPointsAtTheHelpFile()
		{
			RunTimeSettings.LanguageSetting.localize("en");
			using (Form f = new Form())
			{
				// SetupHelpProvider points the provider at the help file and sets the form's
				// keyword to the topic.
				HelpProvider hp = HelpUtil.SetupHelpProvider(f, "intro.htm");
				Assert.EndsWith("ge06display.chm", hp.HelpNamespace);
				Assert.Equal("intro.htm", hp.GetHelpKeyword(f));
				// no help viewer here: showing the help is as Mono's Help does it
				HelpUtil.ShowHelp(f, "intro.htm");
			}
		}

		// ---------- MSAccessLib ----------

		[Fact]
		public void MsAccess_DatabasePathsFromBrificInf()
		{
			// no registry key here: the paths come from the last [LastLoc] of BRIFIC.INF beside the program
			Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\TerRaSys\Data"));
			// BRIFIC.INF is written beside the program. The last [LastLoc] section decides the
			// location, so /data/brific wins over /data/old.
			string inf = Path.Combine(MSAccessLib.msAccess.getBasePath(), "BRIFIC.INF");
			File.WriteAllText(inf, "[History 20120331.172359]\r\n[LastLoc]\r\nLoc=/data/old\r\n\r\n[History 20120404.012410]\r\n[LastLoc]\r\nLoc=/data/brific\r\n");
			try
			{
				// Each database path is the chosen location combined with that database's file
				// name.
				Assert.Equal(Path.Combine("/data/brific", "TERRABROADCAST.MDB"), MSAccessLib.msAccess.BRIFICMDB);
				Assert.Equal(Path.Combine("/data/brific", "ge06.MDB"), MSAccessLib.msAccess.GE06MDB);
			}
			finally
			{
				// The file is deleted so later runs do not read this location.
				File.Delete(inf);
			}
		}
	}
}
