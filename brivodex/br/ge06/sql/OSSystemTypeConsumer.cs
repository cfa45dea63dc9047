/*
 * Reads terrakey and system_type from ordinals offset and offset plus one into a new
 * OSSystemTypeData and appends it to the inherited rows; neither column is null-checked, so a
 * database null makes its cast throw.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class OSSystemTypeConsumer : ReaderConsumer<OSSystemTypeData>
    {
        public override string FieldsForSQL
        {
            get 
            { 
                return " t.terrakey ,  t.system_type ";
            }
        }
        public override int FieldCount
        {
            get 
            {
                return 2;
            }
        }
    public override void AddRow(IDataReader rdr, int offset)
    {
      OSSystemTypeData row = new OSSystemTypeData();
      row.terrakey = (System.Int32)rdr.GetValue(0 + offset);
      row.system_type = ((string)rdr.GetValue(1 + offset)).Trim();
      rows.Add(row);
    }
  }
}
