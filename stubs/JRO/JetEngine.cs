// Stands in for the Jet compaction engine (JRO.JetEngine, COM), the one member that
// DBUtil.CompactAndRepair calls. There is no Jet here: the databases are the SQLite files that
// the System.Data.OleDb stand-in opens, and CompactDatabase writes a compacted copy of the
// source file to the destination with SQLite's VACUUM INTO.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
	/// <summary>
	/// The Jet engine's compaction.
	/// </summary>
	public interface JetEngine
	{
		void CompactDatabase(string SourceConnection, string Destconnection);
	}

	/// <summary>
	/// The class that creates the engine.
	/// </summary>
	public class JetEngineClass : JetEngine
	{
		/// <summary>
		/// Writes a compacted copy of the source's Data Source file to the destination's; fails,
		/// as Jet does, when the destination file exists.
		/// </summary>
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			string source = DataSource(SourceConnection);
			string dest = DataSource(Destconnection);
			if (!File.Exists(source))
				throw new FileNotFoundException("Could not find file '" + source + "'.", source);
			if (File.Exists(dest))
				throw new IOException("Database already exists: '" + dest + "'.");
			using (SqliteConnection con = new SqliteConnection("Data Source=" + source + ";Pooling=False"))
			{
				con.Open();
				using (SqliteCommand cmd = con.CreateCommand())
				{
					cmd.CommandText = "VACUUM INTO @dest";
					cmd.Parameters.AddWithValue("@dest", dest);
					cmd.ExecuteNonQuery();
				}
			}
		}

		private static string DataSource(string connection)
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = connection;
			return Convert.ToString(b["Data Source"]).Trim();
		}
	}
}
