/*
 * Builds one BakFmtvAntDiagData per reader row from the four columns FieldsForSQL lists, read at
 * offset to offset+3, and adds it to rows.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class BakFmtvAntDiagConsumer : ReaderConsumer<BakFmtvAntDiagData> {

		public override string FieldsForSQL {
			get { 
				return " t.terrakey ,  t.azm ,  t.polar ,  t.attn ";
			}
		}

		public override int FieldCount {
			get {  // This must be equal to the field list size above!
				return 4;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			BakFmtvAntDiagData r = new BakFmtvAntDiagData();

			r.terrakey = (int) rdr.GetValue(0 + offset);
			r.azm = (double) rdr.GetValue(1 + offset);
			// Unlike the remark columns elsewhere, polar has no null check, so a database null
			// here makes the string cast throw.
			r.polar = ((String) rdr.GetValue(2 + offset)).Trim();
			r.attn = (double) rdr.GetValue(3 + offset);
			rows.Add(r);
		}
		
	}

}
