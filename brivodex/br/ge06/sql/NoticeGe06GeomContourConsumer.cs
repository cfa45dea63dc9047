/*
 * Turns each reader row into a NoticeGe06GeomContourData and appends it to the inherited rows
 * list. The columns are read in the order they appear in FieldsForSQL, and offset gives the index
 * of the first one.
 */
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql
{
	public class NoticeGe06GeomContourConsumer : ReaderConsumer<NoticeGe06GeomContourData> {
	    public override string FieldsForSQL { get { return " t.groupkey ,  t.dist ,  t.geom_contourkey "; } }
	    public override int FieldCount { get { return 3; } }
	    public override void AddRow(IDataReader rdr, int offset) {
	    	NoticeGe06GeomContourData row = new NoticeGe06GeomContourData();
	    	row.groupkey = (int)rdr.GetValue(offset);
	    	// An unboxing cast only works if the column arrives as System.Single; a double or
	    	// DBNull value throws InvalidCastException.
	    	row.dist = (float)rdr.GetValue(1 + offset);
	    	row.geom_contourkey = (int)rdr.GetValue(2 + offset);
	    	rows.Add(row);
	    }
   }
}
