using System.Diagnostics;
using System.IO;
using Xunit;

namespace GE06Tests
{
	/// <summary>The program's start: its command-line mode on a file that is not there.</summary>
	public class StartTests
	{
		[Fact]
		public void MissingMdbExitsWithTargetFileNotExists()
		{
			var r = TestUtil.RunProgram("/no/such.mdb");
			Assert.Equal(3, r.ExitCode);
			Assert.Contains("TARGET_FILE_NOT_EXISTS", r.Output);
		}
	}
}
