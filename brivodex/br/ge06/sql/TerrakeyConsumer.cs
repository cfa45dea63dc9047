/*
 * Reads a single terrakey column at index offset into a new TerrakeyData for each row. The column
 * must be a non-null int for the unboxing cast to succeed.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Summary description for TerrakeyData.
	/// </summary>
	public class TerrakeyConsumer : ReaderConsumer<TerrakeyData>
	{
		public override string FieldsForSQL {  
			get
			{
				return " t.terrakey ";
			}
		}
		
		public override int FieldCount
		{
			get
			{
			return 1;
			
			}
		}

		public override void AddRow(IDataReader rdr, int offset) 
		{
			TerrakeyData row0 = new TerrakeyData();
			row0.terrakey = (int)rdr.GetValue(offset);
			rows.Add(row0);
		}
	}
}
