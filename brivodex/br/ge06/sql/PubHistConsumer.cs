/*
 * Reads six columns from each result row into a PubHistData and appends it to the inherited rows
 * list. The two text columns are trimmed, and a NULL in addendum or corrigendum is turned into a
 * sentinel int together with an empty display string.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class PubHistConsumer : ReaderConsumer<PubHistData>
	{
        #region Customizations

        public override string FieldsForSQL
        {
            get
            {
                return " t.terrakey " + 
                        ",  t.pub_no " + 
                        ",  t.pub_prefix " + 
                        ",  t.pub_part " + 
                        ",  t.addendum " + 
                        ",  t.corrigendum " + 
                        "";
            }
        }
        public override int FieldCount
        {
            get
            {
                // Matches the six columns in FieldsForSQL; AddRow reads them at offset through
                // offset+5, in the same order as they are listed there.
                return 6;
            }
        }
        public override void AddRow(IDataReader rdr, int offset)
        {

            PubHistData row = new PubHistData();
            row.terrakey = (int)rdr.GetValue(offset);
            row.pub_no = (int)rdr.GetValue(1+offset);
            // Trim strips leading and trailing whitespace; a NULL in either text column fails the
            // string cast with InvalidCastException.
            row.pub_prefix = ((string)rdr.GetValue(2+offset)).Trim();
            row.pub_part = ((string)rdr.GetValue(3+offset)).Trim();
			
			object temp  = rdr.GetValue(4+offset);
			// A NULL becomes int.MinValue with an empty string, while for example 3 becomes 3 and
			// "3", so both fields always agree for loaded rows.
			if ( IsNull(temp) )
			{
				row.addendum = Int32.MinValue; //null
				row.addendum_noNull = "";
			}
			else
			{
				row.addendum = (int) temp;
				row.addendum_noNull = row.addendum.ToString();
			}
			temp  = rdr.GetValue(5+offset);
			if (IsNull(temp))
			{
				row.corrigendum = Int32.MinValue; //null
				row.corrigendum_noNull = "";
			}
			else
			{
				row.corrigendum = (int) temp;
				row.corrigendum_noNull = row.corrigendum.ToString();
			}
			

            this.rows.Add(row);
        }

        #endregion


    }
}
