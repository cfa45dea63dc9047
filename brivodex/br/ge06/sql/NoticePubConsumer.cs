/*
 * Turns each reader row of the five publication columns into a NoticePubData appended to the
 * inherited rows list. FieldCount must stay 5, matching the columns in FieldsForSQL and the
 * columns AddRow reads from offset to offset plus 4.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql
{
	public class NoticePubConsumer : ReaderConsumer<NoticePubData> {
	    public override string FieldsForSQL { get { return " t.pub_no ,  t.pub_prefix ,  t.circ_no ,  t.addendum ,  t.corrigendum "; } }
	    public override int FieldCount { get { return 5; } }
	    public override void AddRow(IDataReader rdr, int offset) {
	    	NoticePubData row = new NoticePubData();
	    	row.pub_no = (int)rdr.GetValue(offset);
	    	// Trim strips leading and trailing whitespace from the prefix before it is stored. A
	    	// DBNull column fails the string cast with InvalidCastException.
	    	row.pub_prefix = ((string)rdr.GetValue(1 + offset)).Trim();
	    	row.circ_no = (int)rdr.GetValue(2 + offset);
	    	row.addendum = (int)rdr.GetValue(3 + offset);
	    	row.corrigendum = (int)rdr.GetValue(4 + offset);
	    	rows.Add(row);
	    }
   }
}
