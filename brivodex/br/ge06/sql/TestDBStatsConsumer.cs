/*
 * Reads five columns, starting at the given offset, into a TestDBStatsData and appends it to the
 * inherited rows collection; FieldCount matches the five names in FieldsForSQL.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
public class TestDBStatsConsumer : ReaderConsumer<TestDBStatsData>, IReaderConsumer<TestDBStatsData> {

   public override string FieldsForSQL {
      get {
         return
            " t.TestPackageId" +
            " ,  t.adm" +
            " ,  t.d_rcv" +
            " ,  t.NoNotices" +
            " ,  t.Visible ";
      }
   }

   public override int FieldCount {
      get { return 5; }
   }

   public override void AddRow(IDataReader rdr, int offset) {
      TestDBStatsData aux = new TestDBStatsData();
      // No column is null-checked, so a DBNull in any of them throws InvalidCastException.
      // sel_flag is not read and stays false.
      aux.TestPackageId = (int) rdr.GetValue(offset);
      aux.adm = ((string) rdr.GetValue(1 + offset)).Trim();
      aux.d_rcv = (DateTime) rdr.GetValue(2 + offset);
      aux.NoNotices = (int) rdr.GetValue(3 + offset);
      aux.Visible = ((string) rdr.GetValue(4 + offset)).Trim();
      rows.Add(aux);
   }
}
} 
