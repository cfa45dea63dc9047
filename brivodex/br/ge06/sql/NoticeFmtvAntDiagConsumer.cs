/*
 * Maps reader rows to NoticeFmtvAntDiagData. FieldsForSQL and FieldCount describe four columns,
 * and AddRow reads them in the same order starting at offset.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeFmtvAntDiagConsumer : ReaderConsumer <NoticeFmtvAntDiagData> {
	public override String FieldsForSQL {
	get {
	return
	" t.terrakey " + ", " +
	" t.azm " + ", " +
	" t.polar " + ", " +
	" t.attn " + " ";
	}
	}
	public override int FieldCount {
	get {
	return 4;
	}
	}
	public override void AddRow (IDataReader rdr, int offset) {
	NoticeFmtvAntDiagData r = new NoticeFmtvAntDiagData ();
	r.terrakey = (int) rdr.GetValue (0 + offset);
	r.azm = (double) rdr.GetValue (1 + offset);
	// polar is trimmed after the cast. azm and attn must arrive as boxed doubles, or the unboxing
	// cast throws.
	r.polar = ((string) rdr.GetValue (2 + offset)).Trim ();
	r.attn = (double) rdr.GetValue (3 + offset);
	rows.Add (r);
	}
}
}
