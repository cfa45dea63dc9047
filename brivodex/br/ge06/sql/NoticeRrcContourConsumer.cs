/*
 * Builds one NoticeRrcContourData per data-reader row and appends it to the inherited rows list.
 * It reads nine columns, starting at offset, in the order FieldsForSQL names them.
 */
using System;

namespace brivodex.br.ge06.sql
{
	public class NoticeRrcContourConsumer : brivodex.br.ge06.utils.ReaderConsumer<NoticeRrcContourData>
	{
		public override string FieldsForSQL { get{ return " t.contourkey ,  t.contour_id ,  t.adm ,  t.ctry ,  t.nb_test_pts ,  t.remarks ,  t.d_recog ,  t.d_updated ,  t.intent "; }}
		public override int FieldCount { get{ return 9; } }
	
		public override void AddRow(System.Data.IDataReader rdr, int offset)
		{
			NoticeRrcContourData row = new NoticeRrcContourData();
			// These are plain unboxing casts, so a DBNull or a column of another numeric type
			// throws InvalidCastException. A DBNull string column fails the same way before Trim
			// is reached.
			row.contourkey = (int) rdr.GetValue(0 + offset);
			row.contour_id = (int) rdr.GetValue(1 + offset);
			row.adm = ((string) rdr.GetValue(2 + offset)).Trim();
			row.ctry = ((string) rdr.GetValue(3 + offset)).Trim();
			row.nb_test_pts = (int) rdr.GetValue(4 + offset);
			row.remarks = ((string) rdr.GetValue(5 + offset)).Trim();
			row.d_recog = (DateTime) rdr.GetValue(6 + offset);
			row.d_updated = (DateTime) rdr.GetValue(7 + offset);
			row.intent = ((string) rdr.GetValue(8 + offset)).Trim();
			rows.Add(row);
		}
	}
}
