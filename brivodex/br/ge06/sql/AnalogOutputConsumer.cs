/*
 * Turns each row of a nine-column query into an AnalogOutputData and appends it to the inherited
 * rows list. FieldsForSQL supplies the select list and FieldCount its width. AddRow reads that
 * row's columns starting at offset, in the same order, and trims every string it reads.
 */
using System;

using System.Data;

using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class AnalogOutputConsumer : ReaderConsumer<AnalogOutputData>, IReaderConsumer<AnalogOutputData>
    {
        public override string FieldsForSQL
        {
            get
            {
                // The order here fixes the positions AddRow reads: terrakey at offset, adm at
                // offset + 1, and so on through tv_chan at offset + 8.
                return " t.terrakey " +
                    ",  t.adm " +
                    ",  t.fragment " + 
                    ",  t.adm_ref_id " + 
                    ",  t.assgn_id " +
                    ",  t.ctry " +
                    ",  t.notice_typ " +
                    ",  t.site_name " +
                    ",  t.tv_chan " +
                    "";
            }
        }

        public override int FieldCount
        {
            get
            {
                // Must equal the number of columns listed in FieldsForSQL.
                return 9;
            }
        }

        public override void AddRow(IDataReader rdr, int offset)
        {
            AnalogOutputData aod = new AnalogOutputData();
            // Only adm_ref_id and tv_chan may be null; a null in any other column makes its cast throw.
            aod.terrakey = (int) rdr.GetValue(offset);
            aod.adm = ((string) rdr.GetValue(offset + 1)).Trim();
            aod.fragment = ((string) rdr.GetValue(offset + 2)).Trim();
            // A null here skips the assignment, so adm_ref_id stays null on the new object.
            object oadm_ref_id = rdr.GetValue(offset + 3);
            if (!IsNull(oadm_ref_id))
            {
                aod.adm_ref_id = ((string) oadm_ref_id).Trim();
            }
            aod.assgn_id = ((string) rdr.GetValue(offset + 4)).Trim();
            aod.ctry = ((string) rdr.GetValue(offset + 5)).Trim();
            aod.notice_typ = ((string) rdr.GetValue(offset + 6)).Trim();
            aod.site_name = ((string) rdr.GetValue(offset + 7)).Trim();
            object otv_chan = rdr.GetValue(offset + 8);
            if (!IsNull(otv_chan))
            {
                aod.tv_chan = ((string) otv_chan).Trim();
            }
            
            // sel_flag and id are not read from the row, so they keep false and 0.
            rows.Add(aod);
        }
    }
}
