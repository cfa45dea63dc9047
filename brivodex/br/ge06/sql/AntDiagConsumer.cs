/*
 * Turns query rows into AntDiagData objects. FieldsForSQL supplies the select list and FieldCount
 * its size, and AddRow reads those columns in that order, starting at offset, and adds each object
 * to rows.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Summary description for AntDiagData.
	/// </summary>
	public class AntDiagConsumer : ReaderConsumer<AntDiagData>
	{
		public override string FieldsForSQL 
		{ 
			get
			{
				return " t.terrakey "
                    + ",  d.azm "        
		            + ",  d.attn "        
		            + ",  d.polar "         
                    ;
			}
		}

		public override int FieldCount
		{
			get
			{
				return 4;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) 
		{
			// The unboxing casts throw if a column is DBNull or of another type.
			AntDiagData row0 = new AntDiagData();
			row0.terrakey = (int)rdr.GetValue(offset);
			row0.azm = (double)rdr.GetValue(1+offset);
			row0.attn = (double)rdr.GetValue(2+offset);
			row0.polar = ((string)rdr.GetValue(3+offset)).Trim();
			rows.Add(row0);
		}
	}
}
