/*
 * Reads terrakey and nat_srv from ordinals offset and offset plus one into a new OSNatSrvData and
 * appends it to the inherited rows; neither column is null-checked, so a database null makes its
 * cast throw.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class OSNatSrvConsumer : ReaderConsumer<OSNatSrvData>
    {
        public override string FieldsForSQL
        {
            get 
            { 
                return " t.terrakey ,  t.nat_srv ";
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
      OSNatSrvData row = new OSNatSrvData();
      row.terrakey = (System.Int32)rdr.GetValue(0 + offset);
      row.nat_srv = ((string)rdr.GetValue(1 + offset)).Trim();
      rows.Add(row);
    }
  }
}
