/*
 * Turns each reader row holding the ten listed contour point columns into a
 * NoticeRrcAuxBorderContourPtData and appends it to the inherited rows list. FieldsForSQL,
 * FieldCount and AddRow must stay in step: column offset+i is the i-th entry of the SQL list, so
 * adding or reordering a column means changing all three.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	
	/// Consumes data from NoticeRrcAuxBorderContourPt's data reader, in order to convert the records in NoticeRrcAuxBorderContourPtData
	/// objects.
	public class NoticeRrcAuxBorderContourPtConsumer:ReaderConsumer<NoticeRrcAuxBorderContourPtData>
	{
		override public System.String FieldsForSQL
		{
			
			get
			{
				return " t.contourkey ,  t.test_pt ,  t.long_deg ,  t.long_min ,  t.long_sec ,  t.long_ew ,  t.lat_deg ,  t.lat_min ,  t.lat_sec ,  t.lat_ns ";
			}
			
		}
		override public int FieldCount
		{
			get
			{
				return 10;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeRrcAuxBorderContourPtData __d = new NoticeRrcAuxBorderContourPtData();
			
			// These are unboxing casts, so each column must come back as exactly Int32; a DBNull
			// or another numeric type throws InvalidCastException.
			__d.contourkey = (System.Int32) rdr.GetValue(offset);
			__d.test_pt = (System.Int32) rdr.GetValue(1 + offset);
			__d.long_deg = (System.Int32) rdr.GetValue(2 + offset);
			__d.long_min = (System.Int32) rdr.GetValue(3 + offset);
			__d.long_sec = (System.Int32) rdr.GetValue(4 + offset);
			// Trim strips surrounding whitespace so padded text compares like unpadded text; a
			// DBNull value fails at the string cast before Trim runs.
			__d.long_ew = ((string) rdr.GetValue(5 + offset)).Trim();
			__d.lat_deg = (System.Int32) rdr.GetValue(6 + offset);
			__d.lat_min = (System.Int32) rdr.GetValue(7 + offset);
			__d.lat_sec = (System.Int32) rdr.GetValue(8 + offset);
			__d.lat_ns = ((string) rdr.GetValue(9 + offset)).Trim();
			rows.Add(__d);
		}
	}
}
