/*
 * Turns each reader row into a NoticeGe06GeomContourPtData and appends it to the inherited rows
 * list. It reads FieldCount columns, starting at offset, in the order FieldsForSQL lists them, so
 * those three must stay in step.
 */
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql
{
	public class NoticeGe06GeomContourPtConsumer : ReaderConsumer<NoticeGe06GeomContourPtData> {
	    public override string FieldsForSQL { get { return " t.geom_contourkey ,  t.azm ,  t.lon_dec ,  t.lat_dec "; } }
	    public override int FieldCount { get { return 4; } }
	    public override void AddRow(IDataReader rdr, int offset) {
	    	NoticeGe06GeomContourPtData row = new NoticeGe06GeomContourPtData();
	    	row.geom_contourkey = (int)rdr.GetValue(offset);
	    	// The three float columns must arrive as System.Single for these unboxing casts to
	    	// work; DBNull or a double throws InvalidCastException.
	    	row.azm = (float)rdr.GetValue(1 + offset);
	    	row.lon_dec = (float)rdr.GetValue(2 + offset);
	    	row.lat_dec = (float)rdr.GetValue(3 + offset);
	    	rows.Add(row);
	    }
   }
}
