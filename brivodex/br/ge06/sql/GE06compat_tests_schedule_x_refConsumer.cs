/*
 * Maps one data-reader row into a GE06compat_tests_schedule_x_refData and appends it to the
 * inherited rows collection. FieldsForSQL lists nine columns in the same order AddRow reads them,
 * starting at the given offset, and FieldCount reports that same count of nine.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
public class GE06compat_tests_schedule_x_refConsumer : ReaderConsumer<GE06compat_tests_schedule_x_refData>, IReaderConsumer<GE06compat_tests_schedule_x_refData> {

   public override string FieldsForSQL {
      get {
         return
            " t.Id" +
            " ,  t.TestPackageId" +
            " ,  t.ExeId" +
            " ,  t.N0" +
            " ,  t.N1" +
            " ,  t.T0" +
            " ,  t.Delta_T" +
            " ,  t.Status" +
            " ,  t.ProcessName ";
      }
   }

   public override int FieldCount {
      get { return 9; }
   }

   public override void AddRow(IDataReader rdr, int offset) {
      GE06compat_tests_schedule_x_refData aux = new GE06compat_tests_schedule_x_refData();
      // Only Id and T0 are null-checked; the other seven columns are cast directly, so a DBNull in
      // any of them throws InvalidCastException. With offset 4, Id is read from column 4 and
      // ProcessName from column 12.
      object tmp_Id = rdr.GetValue(offset);
      if (!IsNull(tmp_Id)) {
         aux.Id = (int) tmp_Id;
         aux.Id_noNull = aux.Id.ToString();
      } else {
         aux.Id = int.MinValue;
         aux.Id_noNull = "";
      }
      aux.TestPackageId = (int) rdr.GetValue(1 + offset);
      aux.ExeId = (int) rdr.GetValue(2 + offset);
      aux.N0 = (int) rdr.GetValue(3 + offset);
      aux.N1 = (int) rdr.GetValue(4 + offset);
      object tmp_T0 = rdr.GetValue(5 + offset);
      if (!IsNull(tmp_T0)) {
         aux.T0 = (DateTime) tmp_T0;
         aux.T0_noNull = aux.T0.ToShortDateString();
      } else {
         aux.T0 = new DateTime();
         aux.T0_noNull = "";
      }
      aux.Delta_T = (int) rdr.GetValue(6 + offset);
      aux.Status = (int) rdr.GetValue(7 + offset);
      aux.ProcessName = ((string) rdr.GetValue(8 + offset)).Trim();
      rows.Add(aux);
   }
}
} 
