/*
 * Maps each data-reader row onto a new BakRrcRmksData and appends it to the inherited rows list.
 * It reads terrakey and three remark columns starting at the given offset, in the order
 * FieldsForSQL names them.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class BakRrcRmksConsumer : ReaderConsumer<BakRrcRmksData> {

		public override string FieldsForSQL {
			get { 
				return " t.terrakey ,  t.remark_1 ,  t.remark_2 ,  t.remark_3 ";
			}
		}

		public override int FieldCount {
			get {  // This must be equal to the field list size above!
				return 4;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			BakRrcRmksData r = new BakRrcRmksData();

			r.terrakey = (int) rdr.GetValue(0 + offset);
			Object remark_1 = rdr.GetValue(1 + offset);
			// A database null leaves the remark null; any other value is cast to String and
			// trimmed of surrounding whitespace.
			if(!IsNull(remark_1)) {
				r.remark_1 = ((String) remark_1).Trim();
			}
			Object remark_2 = rdr.GetValue(2 + offset);
			if(!IsNull(remark_2)) {
				r.remark_2 = ((String) remark_2).Trim();
			}
			Object remark_3 = rdr.GetValue(3 + offset);
			if(!IsNull(remark_3)) {
				r.remark_3 = ((String) remark_3).Trim();
			}
			rows.Add(r);
		}
		
	}

}
