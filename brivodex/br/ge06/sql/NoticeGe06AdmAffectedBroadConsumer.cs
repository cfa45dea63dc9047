/*
 * Turns one data-reader row into a NoticeGe06AdmAffectedBroadData. FieldsForSQL names the two
 * columns, AddRow reads them in that order starting at offset, and it appends the result to the
 * inherited rows list.
 */
using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmAffectedBroadConsumer : ReaderConsumer<NoticeGe06AdmAffectedBroadData> {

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
			NoticeGe06AdmAffectedBroadData item = new NoticeGe06AdmAffectedBroadData();
			// Both columns must be non-null and hold an int and a string, because the casts throw
			// on DBNull. With offset 3, groupkey is read from column 3 and adm from column 4.
			item.groupkey = (int)rdr.GetValue(offset+0);
			item.adm = ((string)rdr.GetValue(offset+1)).Trim();
			rows.Add(item);
		}


	}

}
