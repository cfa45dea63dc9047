/*
 * Turns one data-reader row of sixteen columns into a NoticeGe06ConformityCalcPtData. FieldsForSQL
 * fixes the column order, FieldCount reports how many columns a row takes, and AddRow reads each
 * column at offset plus its position and appends the item to the inherited rows list.
 */
using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06ConformityCalcPtConsumer : ReaderConsumer<NoticeGe06ConformityCalcPtData> {

		public override string FieldsForSQL {
                        get {
			// The order here must match the indexes in AddRow, and the count must match
			// FieldCount. The t. prefix means the query must give its table the alias t.
			return 
				" t.groupkey" + " , " + 
				" t.azm" + " , " + 
				" t.dist" + " , " + 
				" t.lon_dec" + " , " + 
				" t.lat_dec" + " , " + 
				" t.impl_fs" + " , " + 
				" t.impl_fs_h" + " , " + 
				" t.impl_fs_v" + " , " + 
				" t.envelope_fs" + " , " + 
				" t.envelope_fs_h" + " , " + 
				" t.envelope_fs_v" + " , " + 
				" t.rx_ant_hgt" + " , " + 
				" t.system_type" + " , " + 
				" t.delta_fs" + " , " + 
				" t.delta_fs_h" + " , " + 
				" t.delta_fs_v" + " ";
			}
		  }

		public override int FieldCount {
			get {
				return 16;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			NoticeGe06ConformityCalcPtData item = new NoticeGe06ConformityCalcPtData();
			item.groupkey = (int)rdr.GetValue(offset+0);
			// Each (float) cast unboxes the value, so the column must hold exactly a
			// System.Single. A double value or DBNull throws InvalidCastException.
			item.azm = (float)rdr.GetValue(offset+1);
			item.dist = (float)rdr.GetValue(offset+2);
			item.lon_dec = (float)rdr.GetValue(offset+3);
			item.lat_dec = (float)rdr.GetValue(offset+4);
			item.impl_fs = (float)rdr.GetValue(offset+5);
			item.impl_fs_h = (float)rdr.GetValue(offset+6);
			item.impl_fs_v = (float)rdr.GetValue(offset+7);
			item.envelope_fs = (float)rdr.GetValue(offset+8);
			item.envelope_fs_h = (float)rdr.GetValue(offset+9);
			item.envelope_fs_v = (float)rdr.GetValue(offset+10);
			item.rx_ant_hgt = (float)rdr.GetValue(offset+11);
			// system_type is the only string column and is trimmed. A DBNull there makes the cast
			// throw.
			item.system_type = ((string)rdr.GetValue(offset+12)).Trim();
			item.delta_fs = (float)rdr.GetValue(offset+13);
			item.delta_fs_h = (float)rdr.GetValue(offset+14);
			// The last column is at offset plus 15. For example, with offset 10, delta_fs_v comes
			// from column 25.
			item.delta_fs_v = (float)rdr.GetValue(offset+15);
			rows.Add(item);
		}


	}

}
