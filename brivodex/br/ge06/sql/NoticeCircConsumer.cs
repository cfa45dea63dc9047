/*
 * Maps reader rows to NoticeCircData. The five columns in FieldsForSQL, FieldCount and the offsets
 * read in AddRow must stay in step. With offset 3, for example, columns 3 to 7 are read.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeCircConsumer : ReaderConsumer <NoticeCircData> {
	public override String FieldsForSQL {
	get {
	return
	" t.circ_no " + ", " +
	" t.d_pub " + ", " +
	" t.pub_status " + ", " +
	" t.src_update " + ", " +
	" t.d_updated " + " ";
	}
	}
	public override int FieldCount {
	get {
	return 5;
	}
	}
	public override void AddRow (IDataReader rdr, int offset) {
	NoticeCircData r = new NoticeCircData ();
	r.circ_no = (int) rdr.GetValue (0 + offset);
	r.d_pub = (System.DateTime) rdr.GetValue (1 + offset);
	// Padding is trimmed from both string columns. A DBNull value fails the cast before Trim is
	// reached.
	r.pub_status = ((string) rdr.GetValue (2 + offset)).Trim ();
	r.src_update = ((string) rdr.GetValue (3 + offset)).Trim ();
	r.d_updated = (System.DateTime) rdr.GetValue (4 + offset);
	rows.Add (r);
	}
}
}
