/*
 * Turns one data-reader row into a NoticeGe06AdmIn1000Data. AddRow reads groupkey and then adm,
 * starting at offset, in the order FieldsForSQL lists them, and appends the item to the inherited
 * rows list.
 */
using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmIn1000Consumer : ReaderConsumer<NoticeGe06AdmIn1000Data> {

		public override string FieldsForSQL {
                        get {
			return 
				" t.groupkey" + " , " + 
				" t.adm" + " ";
			}
		  }

		public override int FieldCount {
			get {
				return 2;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			NoticeGe06AdmIn1000Data item = new NoticeGe06AdmIn1000Data();
			// Both columns must be non-null and hold an int and a string, because the casts throw
			// on DBNull. With offset 5, groupkey is read from column 5 and adm from column 6.
			item.groupkey = (int)rdr.GetValue(offset+0);
			item.adm = ((string)rdr.GetValue(offset+1)).Trim();
			rows.Add(item);
		}


	}

}
