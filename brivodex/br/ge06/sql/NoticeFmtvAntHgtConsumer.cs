/*
 * Maps reader rows to NoticeFmtvAntHgtData. The three columns are read in FieldsForSQL order at
 * offset, offset+1 and offset+2, matching FieldCount.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeFmtvAntHgtConsumer : ReaderConsumer <NoticeFmtvAntHgtData> {
	public override String FieldsForSQL {
	get {
	return
	" t.terrakey " + ", " +
	" t.azm " + ", " +
	" t.eff_hgt " + " ";
	}
	}
	public override int FieldCount {
	get {
	return 3;
	}
	}
	public override void AddRow (IDataReader rdr, int offset) {
	NoticeFmtvAntHgtData r = new NoticeFmtvAntHgtData ();
	r.terrakey = (int) rdr.GetValue (0 + offset);
	r.azm = (double) rdr.GetValue (1 + offset);
	// eff_hgt must come back as a boxed int. A DBNull value or a different numeric type makes the
	// cast throw.
	r.eff_hgt = (int) rdr.GetValue (2 + offset);
	rows.Add (r);
	}
}
}
