/*
 * Turns each reader row of groupkey and terrakey into a NoticeGe06NoticeGroupData and appends it
 * to the inherited rows list. Its two columns start at offset, in the order FieldsForSQL lists
 * them.
 */
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql
{
	public class NoticeGe06NoticeGroupConsumer : ReaderConsumer<NoticeGe06NoticeGroupData> {
	    public override string FieldsForSQL { get { return " t.groupkey ,  t.terrakey "; } }
	    public override int FieldCount { get { return 2; } }
	    public override void AddRow(IDataReader rdr, int offset) {
	    	NoticeGe06NoticeGroupData row = new NoticeGe06NoticeGroupData();
	    	// An unboxing cast to int needs an Int32 column; DBNull or a different integer width
	    	// throws InvalidCastException.
	    	row.groupkey = (int)rdr.GetValue(offset);
	    	row.terrakey = (int)rdr.GetValue(1 + offset);
	    	rows.Add(row);
	    }
   }
}
