/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    public class NoticeRrcSubAreaConsumer : ReaderConsumer<NoticeRrcSubAreaData>, IReaderConsumer<NoticeRrcSubAreaData>  {



        public override string FieldsForSQL {
        get {
        return "" +
        " t.allotkey " + ", " +
        " t.contourkey " + 
        "";
        }
        }


        /// <summary>
        /// Two, matching the two columns named in FieldsForSQL and read in AddRow.
        /// </summary>
        public override int FieldCount {
        get {
        return  2;
        }
        }



        /// <summary>
        /// Reads allotkey at column offset and contourkey at offset + 1. Neither column is
        /// null-checked, so a DBNull in either throws InvalidCastException before the row is added.
        /// </summary>
        public override void AddRow (IDataReader rdr, int offset) {

              NoticeRrcSubAreaData result = new NoticeRrcSubAreaData();

         result.allotkey = 
        (System.Int32) rdr.GetValue(0 + offset)
         ;
         result.contourkey = 
        (System.Int32) rdr.GetValue(1 + offset)
         ;
        
              
        rows.Add(result);
        }

        }

}
