/*
 * Turns each result row of a query that selects circ_no and d_pub into a PubCurrentCircData and
 * appends it to the inherited rows list.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class PubCurrentCircConsumer : ReaderConsumer<PubCurrentCircData>
	{
        #region Customizations

        public override string FieldsForSQL
        {
            get
            {
                return " t.circ_no " + 
                        ",  t.d_pub " + 
                        "";
            }
        }
        public override int FieldCount
        {
            get
            {
                // Must equal the number of columns listed in FieldsForSQL, because AddRow reads
                // exactly the columns at offset and offset+1.
                return 2;
            }
        }
        public override void AddRow(IDataReader rdr, int offset)
        {

            PubCurrentCircData row = new PubCurrentCircData();
            // These unboxing casts need an int and a DateTime column value; a database NULL
            // (DBNull) here throws InvalidCastException.
            row.circ_no = (int)rdr.GetValue(offset);
            row.d_pub = (DateTime)rdr.GetValue(1+offset);
            this.rows.Add(row);
        }

        #endregion


    }
}
