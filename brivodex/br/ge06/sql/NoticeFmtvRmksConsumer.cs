/*
 * Maps each five-column reader row into a NoticeFmtvRmksData added to the inherited rows list;
 * rmk_code is the one column read with a null test.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksConsumer : ReaderConsumer<NoticeFmtvRmksData>
    {
        override public string FieldsForSQL
        {
            get {
                return " t.terrakey "
                     + ",  t.rmk_type "
                     + ",  t.rmk_seq_no "
                     + ",  t.rmk_code "
                     + ",  t.rmk_text ";
            }
        }
        override public int FieldCount {
            get {
                // Must equal the five columns of FieldsForSQL.
                return 5;
            }
        }

        //----------------------------------
        public override void AddRow(IDataReader rdr, int offset)
        {
            NoticeFmtvRmksData row = new NoticeFmtvRmksData();

            row.terrakey = (int)rdr.GetValue(offset);
            row.rmk_type = ((String)rdr.GetValue(1+offset)).Trim();
            row.rmk_seq_no = (int)rdr.GetValue(2+offset);
            // Read into an object first so it can be tested before the string cast.
            Object rmk_code_1 = rdr.GetValue(3+offset);
            // When IsNull holds, rmk_code is not assigned and stays null from the new row.
            if (!IsNull(rmk_code_1))
                row.rmk_code = ((String)rmk_code_1).Trim();
            // rmk_type and rmk_text have no null test, so DBNull there raises
            // InvalidCastException.
            row.rmk_text = ((String)rdr.GetValue(4+offset)).Trim();

            rows.Add(row);
        }
    }
}
