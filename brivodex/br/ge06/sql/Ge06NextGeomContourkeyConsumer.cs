/*
 * Turns reader rows into Ge06NextGeomContourkeyData objects. FieldsForSQL lists two columns under
 * alias t, and AddRow reads them at offset and offset+1 in the same order.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class Ge06NextGeomContourkeyConsumer : ReaderConsumer <Ge06NextGeomContourkeyData> {
	public override String FieldsForSQL {
	get {
	return
	" t.next_geom_contourkey " + ", " +
	" t.d_updated " + " ";
	}
	}
	public override int FieldCount {
	get {
	return 2;
	}
	}
	public override void AddRow (IDataReader rdr, int offset) {
	Ge06NextGeomContourkeyData r = new Ge06NextGeomContourkeyData ();
	// A direct unboxing cast needs an exact int, so a DBNull value or a wider numeric type throws
	// here.
	r.next_geom_contourkey = (int) rdr.GetValue (0 + offset);
	r.d_updated = (System.DateTime) rdr.GetValue (1 + offset);
	rows.Add (r);
	}
}
}
