/*
 * Reads the terrakey, azm and eff_hgt columns into new AntHgtData rows, starting at offset, in the
 * order FieldsForSQL lists them.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Summary description for AntHgtData.
	/// </summary>
	public class AntHgtConsumer : ReaderConsumer<AntHgtData>
	{
		public override string FieldsForSQL 
		{ 
			get
			{
				return " t.terrakey "
                    + ",  a.azm "        
		            + ",  a.eff_hgt "         
                ;
			}
		}

		public override int FieldCount
		{
			get
			{
				return 3;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) 
		{
			AntHgtData row0 = new AntHgtData();
			row0.terrakey = (int)rdr.GetValue(offset);
			row0.azm = (double)rdr.GetValue(1+offset);
			// eff_hgt must come back as an int; the unboxing cast throws for DBNull or another
			// numeric type.
			row0.eff_hgt = (int)rdr.GetValue(2+offset);
			rows.Add(row0);
		}
	}
}
