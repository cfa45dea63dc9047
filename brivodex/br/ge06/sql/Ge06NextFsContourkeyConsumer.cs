/*
 * Reads a two-column row, an int key and its update time, into a Ge06NextFsContourkeyData and
 * appends it to rows; neither column is null-checked, so a null in either throws
 * InvalidCastException.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Data;
	using brivodex.br.ge06.utils;
	
	

	public class Ge06NextFsContourkeyConsumer : ReaderConsumer<Ge06NextFsContourkeyData>
	{
		
		//get fields used in SQL
		public override string FieldsForSQL { 
			get {
				return " t.next_fs_contourkey " + 
				" ,  t.d_updated ";
			}
		}


		//get # of fields for SQL
		public override int FieldCount { 
			get {
				return 2;
			}
		}

		//add proper row/s
		public override void AddRow(IDataReader rdr, int offset)
		{
			Ge06NextFsContourkeyData row = new Ge06NextFsContourkeyData();
			row.next_fs_contourkey = (int) rdr.GetValue(offset);
			row.d_updated = (DateTime) rdr.GetValue(1+offset);

			rows.Add(row);
		}
	}
}
