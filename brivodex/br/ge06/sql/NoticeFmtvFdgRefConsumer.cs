/*
 * Maps each reader row of two columns, terrakey then fdg_ref, into a new NoticeFmtvFdgRefData
 * added to the inherited rows list.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvFdgRefConsumer : ReaderConsumer<NoticeFmtvFdgRefData>
    {
        override public string FieldsForSQL
        {
            get {
                // Column order here must match the offsets read in AddRow.
                return " t.terrakey "
                     + ",  t.fdg_ref ";
            }
        }
        override public int FieldCount {
            get {
                // Must equal the number of columns listed in FieldsForSQL.
                return 2;
            }
        }

        //----------------------------------
        public override void AddRow(IDataReader rdr, int offset)
        {
            NoticeFmtvFdgRefData row = new NoticeFmtvFdgRefData();

            row.terrakey = (int)rdr.GetValue(offset);
            // Cast and trimmed with no null test, so a DBNull value raises an
            // InvalidCastException.
            row.fdg_ref = ((String)rdr.GetValue(1+offset)).Trim();

            rows.Add(row);
        }
    }
}
