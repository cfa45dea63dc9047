/*
 * Turns each reader row into a BakFmtvAntHgtData from terrakey, azm and eff_hgt, read at offset,
 * offset+1 and offset+2, and appends it to rows.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class BakFmtvAntHgtConsumer : ReaderConsumer<BakFmtvAntHgtData> {

		public override string FieldsForSQL {
			get { 
				return " t.terrakey ,  t.azm ,  t.eff_hgt ";
			}
		}

		public override int FieldCount {
			get {  // This must be equal to the field list size above!
				return 3;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			BakFmtvAntHgtData r = new BakFmtvAntHgtData();

			// id, pub_no and sel_flag are not read and stay at their defaults: 0, 0 and false.
			r.terrakey = (int) rdr.GetValue(0 + offset);
			r.azm = (double) rdr.GetValue(1 + offset);
			r.eff_hgt = (int) rdr.GetValue(2 + offset);
			rows.Add(r);
		}
		
	}

}
