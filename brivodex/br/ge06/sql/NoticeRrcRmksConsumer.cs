/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    public class NoticeRrcRmksConsumer : ReaderConsumer<NoticeRrcRmksData>, IReaderConsumer<NoticeRrcRmksData>  {



        public override string FieldsForSQL {
        get {
        return "" +
        " t.terrakey " + ", " +
        " t.remark_1 " + ", " +
        " t.remark_2 " + ", " +
        " t.remark_3 " + 
        "";
        }
        }


        public override int FieldCount {
        get {
        return  4;
        }
        }



        /// <summary>
        /// Reads terrakey at column offset and the three remarks from the next three columns, in
        /// the order FieldsForSQL names them. terrakey is cast without a null check, so a DBNull
        /// there throws InvalidCastException and no row is added.
        /// </summary>
        public override void AddRow (IDataReader rdr, int offset) {

              NoticeRrcRmksData result = new NoticeRrcRmksData();

         result.terrakey = 
        (System.Int32) rdr.GetValue(0 + offset)
         ;
              object objResultremark_1 =  rdr.GetValue(1 + offset) ;
              // A remark is cast and trimmed only when IsNull reports a value. Otherwise the
              // property keeps its default null, which the ascending remark comparers sort first.
              if(! IsNull(objResultremark_1)) {
              result.remark_1 =
          ((System.String) objResultremark_1).Trim();
              }
              object objResultremark_2 =  rdr.GetValue(2 + offset) ;
              if(! IsNull(objResultremark_2)) {
              result.remark_2 =
          ((System.String) objResultremark_2).Trim();
              }
              object objResultremark_3 =  rdr.GetValue(3 + offset) ;
              if(! IsNull(objResultremark_3)) {
              result.remark_3 =
          ((System.String) objResultremark_3).Trim();
              }
        
              
        rows.Add(result);
        }

        }

}
