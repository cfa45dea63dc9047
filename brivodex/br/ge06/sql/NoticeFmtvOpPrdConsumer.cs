/*
 * Maps each three-column reader row (terrakey, op_hh_fr, op_hh_to) into a NoticeFmtvOpPrdData
 * added to the inherited rows list.
 */
using System.Data;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvOpPrdConsumer : ReaderConsumer<NoticeFmtvOpPrdData>
    {
        override public string FieldsForSQL
        {
            get {
                return " t.terrakey "
                     + ",  t.op_hh_fr "
                     + ",  t.op_hh_to ";
            }
        }
        override public int FieldCount {
            get {
                // Has to match the three columns in FieldsForSQL.
                return 3;
            }
        }

        //----------------------------------
        public override void AddRow(IDataReader rdr, int offset)
        {
            NoticeFmtvOpPrdData row = new NoticeFmtvOpPrdData();

            // Unboxing with (int) needs each column to arrive as a boxed Int32; another numeric
            // type or DBNull throws InvalidCastException.
            row.terrakey = (int)rdr.GetValue(offset);
            row.op_hh_fr = (int)rdr.GetValue(1+offset);
            row.op_hh_to = (int)rdr.GetValue(2+offset);

            rows.Add(row);
        }
    }
}
