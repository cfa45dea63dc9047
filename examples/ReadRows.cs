// The README's example of the library: open an MDB through the library's generic data
// provider and read rows of a table into their row classes. Usage: ReadRows.exe <file.mdb>
// (here an .mdb is an SQLite file, read through the program's Jet stand-in).
using System;
using System.Collections.Generic;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;

public static class ReadRows
{
	/// <summary>The reference points (table ge06_ref_pt) of the MDB, as RefPtData rows.</summary>
	public static List<RefPtData> Read(string mdb)
	{
		IGenericDataProvider db = new msAccessDataRetriever(mdb);	// a DataProviderForAccess on the file
		RefPtConsumer rows = new RefPtConsumer();
		db.FillReaderConsumer(rows, "SELECT " + rows.FieldsForSQL + " FROM ge06_ref_pt t ORDER BY t.groupkey");
		return rows.Rows;
	}

	public static int Main(string[] args)
	{
		foreach (RefPtData r in Read(args[0]))
			Console.WriteLine(r.groupkey + "\t" + r.lat_dec_noNull + "\t" + r.lon_dec_noNull);
		return 0;
	}
}
