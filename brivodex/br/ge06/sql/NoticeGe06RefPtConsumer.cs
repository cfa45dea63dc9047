/*
 * Turns each reader row of groupkey, lon_dec and lat_dec into a NoticeGe06RefPtData added to the
 * inherited rows list. The columns start at offset, in the order FieldsForSQL lists them.
 */
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql
{
	public class NoticeGe06RefPtConsumer : ReaderConsumer<NoticeGe06RefPtData> {
	    public override string FieldsForSQL { get { return " t.groupkey ,  t.lon_dec ,  t.lat_dec "; } }
	    public override int FieldCount { get { return 3; } }
	    public override void AddRow(IDataReader rdr, int offset) {
	    	NoticeGe06RefPtData row = new NoticeGe06RefPtData();
	    	row.groupkey = (int)rdr.GetValue(offset);
	    	// The coordinate columns must arrive as System.Double; a float or DBNull value fails
	    	// these unboxing casts.
	    	row.lon_dec = (double)rdr.GetValue(1 + offset);
	    	row.lat_dec = (double)rdr.GetValue(2 + offset);
	    	rows.Add(row);
	    }
   }
}
