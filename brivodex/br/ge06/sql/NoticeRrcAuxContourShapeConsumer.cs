/*
 * Maps each reader row of six columns, two integer keys and then four doubles, onto a
 * NoticeRrcAuxContourShapeData that is added to the inherited rows list. AddRow reads columns
 * offset to offset+5 in the order FieldsForSQL lists them, and FieldCount must match that count.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	
	/// Consumes data from NoticeRrcAuxContourShape's data reader, in order to convert the records in NoticeRrcAuxContourShapeData
	/// objects.
	public class NoticeRrcAuxContourShapeConsumer:ReaderConsumer<NoticeRrcAuxContourShapeData>
	{
		override public System.String FieldsForSQL
		{
			
			get
			{
				return " t.terrakey ,  t.contourkey ,  t.long_min_rdn ,  t.long_max_rdn ,  t.lat_min_rdn ,  t.lat_max_rdn ";
			}
			
		}
		override public int FieldCount
		{
			get
			{
				return 6;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeRrcAuxContourShapeData __d = new NoticeRrcAuxContourShapeData();
			
			__d.terrakey = (System.Int32) rdr.GetValue(offset);
			__d.contourkey = (System.Int32) rdr.GetValue(1 + offset);
			// The Double casts unbox, so a column returned as float, decimal or DBNull throws
			// InvalidCastException.
			__d.long_min_rdn = (System.Double) rdr.GetValue(2 + offset);
			__d.long_max_rdn = (System.Double) rdr.GetValue(3 + offset);
			__d.lat_min_rdn = (System.Double) rdr.GetValue(4 + offset);
			__d.lat_max_rdn = (System.Double) rdr.GetValue(5 + offset);
			rows.Add(__d);
		}
	}
}
