using System;
using System.Diagnostics;
using System.IO;
using Mono.Data.Sqlite;

namespace GE06Tests
{
	/// <summary>Helpers shared by the tests: the program in a child process, temp folders.</summary>
	public static class TestUtil
	{
		public class Result { public int ExitCode; public string Output; }

		/// <summary>The program beside the test assembly.</summary>
		public static string ProgramPath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GE06PrepareDB.exe"); }
		}

		/// <summary>Runs the program with the arguments under Mono and returns its exit code and console output.</summary>
		public static Result RunProgram(params string[] args)
		{
			var psi = new ProcessStartInfo("mono", "\"" + ProgramPath + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (var p = Process.Start(psi))
			{
				string err = null;
				p.ErrorDataReceived += (s, e) => { if (e.Data != null) err += e.Data + "\n"; };
				p.BeginErrorReadLine();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return new Result { ExitCode = p.ExitCode, Output = output + err };
			}
		}

		/// <summary>A new empty folder under the temp folder.</summary>
		public static string NewTempDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "ge06tests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		/// <summary>Runs the SQL statements on the SQLite file (an .mdb as the Jet stand-in reads it), making it when new.</summary>
		public static void Exec(string db, params string[] sqls)
		{
			using (var c = new SqliteConnection("Data Source=" + db))
			{
				c.Open();
				foreach (string s in sqls)
					using (var cmd = new SqliteCommand(s, c)) cmd.ExecuteNonQuery();
			}
		}

		/// <summary>The first value the query reads from the SQLite file.</summary>
		public static object Scalar(string db, string sql)
		{
			using (var c = new SqliteConnection("Data Source=" + db))
			{
				c.Open();
				using (var cmd = new SqliteCommand(sql, c)) return cmd.ExecuteScalar();
			}
		}

		/// <summary>A new .mdb at the path holding the given SQL.</summary>
		public static string NewMdbAt(string mdb, params string[] sqls)
		{
			Exec(mdb, sqls);
			return mdb;
		}

		/// <summary>A new test.mdb in a new temp folder holding the given SQL.</summary>
		public static string NewMdb(params string[] sqls)
		{
			return NewMdbAt(Path.Combine(NewTempDir(), "test.mdb"), sqls);
		}
	}

	/// <summary>The preferences (isolated storage, kept by Mono under XDG_CONFIG_HOME) go to a folder of each test's own.</summary>
	public class OwnPreferences : IDisposable
	{
		private readonly string m_configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		public OwnPreferences()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestUtil.NewTempDir());
			typeof(brivodex.br.ge06.utils.PreferencesUtil).TypeInitializer.Invoke(null, null);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_configHome);
			typeof(brivodex.br.ge06.utils.PreferencesUtil).TypeInitializer.Invoke(null, null);
		}
	}
}
