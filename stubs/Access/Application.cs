// Stands in for the MS Access application (COM automation, namespace Access): the members that
// DBUtil.RunAccessModuleWithParams2 calls. There is no Access here; Run does what the
// project's import module ("txt2db": DoCmd.TransferText acImportFixed, spec, table, file) does:
// it loads the fixed-width text file into the table by the import spec stored in the
// MSysIMEXSpecs/MSysIMEXColumns tables (see FixedWidthImport.cs). The database is the
// SQLite file that the System.Data.OleDb stand-in also opens.
using System;
using System.Runtime.InteropServices;

namespace Access
{
	/// <summary>
	/// How Quit treats unsaved objects.
	/// </summary>
	public enum AcQuitOption
	{
		acQuitPrompt = 0,
		acQuitSaveAll = 1,
		acQuitSaveNone = 2
	}

	/// <summary>
	/// The Access application as the code holds it.
	/// </summary>
	public interface Application
	{
		bool Visible { get; set; }
		bool UserControl { get; set; }
		Application Application { get; }
		void OpenCurrentDatabase(string filepath, bool Exclusive);
		object Run(string Procedure, ref object Arg1, ref object Arg2, ref object Arg3, ref object Arg4, ref object Arg5,
			ref object Arg6, ref object Arg7, ref object Arg8, ref object Arg9, ref object Arg10,
			ref object Arg11, ref object Arg12, ref object Arg13, ref object Arg14, ref object Arg15,
			ref object Arg16, ref object Arg17, ref object Arg18, ref object Arg19, ref object Arg20,
			ref object Arg21, ref object Arg22, ref object Arg23, ref object Arg24, ref object Arg25,
			ref object Arg26, ref object Arg27, ref object Arg28, ref object Arg29, ref object Arg30);
		void Quit(AcQuitOption Option);
	}

	/// <summary>
	/// The creatable application object.
	/// </summary>
	public class ApplicationClass : Application
	{
		private string m_currentDatabase;

		public bool Visible { get; set; }

		public bool UserControl { get; set; }

		public Application Application
		{
			get { return this; }
		}

		public void OpenCurrentDatabase(string filepath, bool Exclusive)
		{
			if (!System.IO.File.Exists(filepath))
			{
				throw new COMException("Could not find file '" + filepath + "'.");
			}
			m_currentDatabase = filepath;
		}

		/// <summary>
		/// Runs the import procedure: Arg1 is the import spec's name, Arg2 the table and Arg3 the
		/// text file; the other arguments are not used by it.
		/// </summary>
		public object Run(string Procedure, ref object Arg1, ref object Arg2, ref object Arg3, ref object Arg4, ref object Arg5,
			ref object Arg6, ref object Arg7, ref object Arg8, ref object Arg9, ref object Arg10,
			ref object Arg11, ref object Arg12, ref object Arg13, ref object Arg14, ref object Arg15,
			ref object Arg16, ref object Arg17, ref object Arg18, ref object Arg19, ref object Arg20,
			ref object Arg21, ref object Arg22, ref object Arg23, ref object Arg24, ref object Arg25,
			ref object Arg26, ref object Arg27, ref object Arg28, ref object Arg29, ref object Arg30)
		{
			if (m_currentDatabase == null)
			{
				throw new COMException("There is no current database.");
			}
			if (Procedure != "txt2db")
			{
				throw new COMException("The procedure '" + Procedure + "' can't be found.");
			}
			FixedWidthImport.TransferText(m_currentDatabase, (string)Arg1, (string)Arg2, (string)Arg3);
			return null;
		}

		public void Quit(AcQuitOption Option)
		{
			m_currentDatabase = null;
		}
	}
}
