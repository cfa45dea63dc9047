/*
 * Turns one data-reader row into a NoticeGe06AffectedOsData, taking fs_contourkey and then
 * terrakey_os from consecutive columns that start at offset, and appends it to the inherited rows
 * list.
 */
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AffectedOsConsumer : ReaderConsumer<NoticeGe06AffectedOsData> {

		public override string FieldsForSQL {
                        get {
			return 
				" t.fs_contourkey" + " , " + 
				" t.terrakey_os" + " ";
			}
		  }

		public override int FieldCount {
			get {
				return 2;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			NoticeGe06AffectedOsData item = new NoticeGe06AffectedOsData();
			// Both columns must hold non-null values of exactly int. The unboxing cast throws
			// InvalidCastException on DBNull or on a value of another integer type, such as long.
			item.fs_contourkey = (int)rdr.GetValue(offset+0);
			item.terrakey_os = (int)rdr.GetValue(offset+1);
			rows.Add(item);
		}


	}

}
