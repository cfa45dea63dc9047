/*
 * Builds one NoticeRrcContourPtData per data-reader row and appends it to the inherited rows list.
 * It reads ten columns from offset in FieldsForSQL order: contourkey, test_pt, then a deg, min,
 * sec group and a trimmed string column, first for long_ and then for lat_.
 */
using System;

namespace brivodex.br.ge06.sql
{
	public class NoticeRrcContourPtConsumer : brivodex.br.ge06.utils.ReaderConsumer<NoticeRrcContourPtData>
	{
		public override string FieldsForSQL { get{ return " t.contourkey ,  t.test_pt ,  t.long_deg ,  t.long_min ,  t.long_sec ,  t.long_ew ,  t.lat_deg ,  t.lat_min ,  t.lat_sec ,  t.lat_ns "; }}
		public override int FieldCount { get{ return 10; } }
	
		public override void AddRow(System.Data.IDataReader rdr, int offset)
		{
			NoticeRrcContourPtData row = new NoticeRrcContourPtData();
			row.contourkey = (int) rdr.GetValue(0 + offset);
			row.test_pt = (int) rdr.GetValue(1 + offset);
			// Each part is unboxed as its own int and stored as read, with no combining into one
			// value. A DBNull in any column throws InvalidCastException.
			row.long_deg = (int) rdr.GetValue(2 + offset);
			row.long_min = (int) rdr.GetValue(3 + offset);
			row.long_sec = (int) rdr.GetValue(4 + offset);
			row.long_ew = ((string) rdr.GetValue(5 + offset)).Trim();
			row.lat_deg = (int) rdr.GetValue(6 + offset);
			row.lat_min = (int) rdr.GetValue(7 + offset);
			row.lat_sec = (int) rdr.GetValue(8 + offset);
			row.lat_ns = ((string) rdr.GetValue(9 + offset)).Trim();
			rows.Add(row);
		}
	}
}
