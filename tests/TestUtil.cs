using System;
using System.Diagnostics;
using System.IO;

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
	}
}
