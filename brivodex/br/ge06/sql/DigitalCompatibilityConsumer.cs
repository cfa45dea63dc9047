/*
 * Each AddRow call appends a new DigitalCompatibilityData with all fields at their defaults; the
 * consumer selects no SQL fields, reports a field count of zero and reads no column.
 */
using System.Data;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06.sql
{
	public class DigitalCompatibilityConsumer : ReaderConsumer<DigitalCompatibilityData>
	{
        public override string FieldsForSQL
		{
			get 
			{
				
				return 
@"";
			}
		}

		public override int FieldCount
		{
			get 
			{
				return 0; 
			}
		}

        public override void AddRow(IDataReader rdr, int offset)
		{
			DigitalCompatibilityData row = new DigitalCompatibilityData();

            rows.Add(row);
        }               
    }
}
