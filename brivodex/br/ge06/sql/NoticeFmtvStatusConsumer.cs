/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    public class NoticeFmtvStatusConsumer : ReaderConsumer<NoticeFmtvStatusData>, IReaderConsumer<NoticeFmtvStatusData>  {



        public override string FieldsForSQL {
        get {
        return "" +
        " t.terrakey " + ", " +
        " t.status_typ " + ", " +
        " t.status " + ", " +
        " t.d_status_eff " + 
        "";
        }
        }


        public override int FieldCount {
        get {
        return  4;
        }
        }



        /// <summary>
        /// Reads four consecutive columns starting at offset, in the order FieldsForSQL names them;
        /// with offset 2, terrakey comes from column 2 and d_status_eff from column 5. No column is
        /// null-checked, so a DBNull in any of them makes its cast throw InvalidCastException and
        /// no row is added.
        /// </summary>
        public override void AddRow (IDataReader rdr, int offset) {

              NoticeFmtvStatusData result = new NoticeFmtvStatusData();

         result.terrakey = 
        (System.Int32) rdr.GetValue(0 + offset)
         ;
         // Trim strips leading and trailing whitespace, so a value read as "AB  " is stored as
         // "AB".
         result.status_typ = 
        ((System.String) rdr.GetValue(1 + offset)).Trim();
         result.status = 
        ((System.String) rdr.GetValue(2 + offset)).Trim();
         result.d_status_eff = 
       (System.DateTime) rdr.GetValue(3 + offset) 
         ;
        
              
        rows.Add(result);
        }

        }

}
