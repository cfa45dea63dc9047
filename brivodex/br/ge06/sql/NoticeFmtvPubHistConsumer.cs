/*
 * Maps each six-column reader row into a NoticeFmtvPubHistData added to the inherited rows list,
 * reading column i of FieldsForSQL at index offset plus i.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvPubHistConsumer : ReaderConsumer<NoticeFmtvPubHistData>
    {
        override public string FieldsForSQL
        {
            get {
                return " t.terrakey "
                     + ",  t.pub_no "
                     + ",  t.pub_prefix "
                     + ",  t.pub_part "
                     + ",  t.addendum "
                     + ",  t.corrigendum ";
            }
        }
        override public int FieldCount {
            get {
                // Must stay equal to the six columns listed above, in the same order that AddRow
                // reads them.
                return 6;
            }
        }

        //----------------------------------
        public override void AddRow(IDataReader rdr, int offset)
        {
            NoticeFmtvPubHistData row = new NoticeFmtvPubHistData();

            row.terrakey = (int)rdr.GetValue(offset);
            row.pub_no = (int)rdr.GetValue(1+offset);
            // The two string columns are cast and trimmed without a null test, so DBNull there
            // raises InvalidCastException.
            row.pub_prefix = ((String)rdr.GetValue(2+offset)).Trim();
            row.pub_part = ((String)rdr.GetValue(3+offset)).Trim();
            // addendum and corrigendum are overwritten here from the reader, replacing their
            // Int32.MinValue defaults.
            row.addendum = (int)rdr.GetValue(4+offset);
            row.corrigendum = (int)rdr.GetValue(5+offset);

            rows.Add(row);
        }
    }
}
