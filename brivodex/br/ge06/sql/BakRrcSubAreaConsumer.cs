/*
 * Maps each reader row of two integer key columns, allotkey then contourkey, to a
 * BakRrcSubAreaData and appends it to rows.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// </summary>
	public class BakRrcSubAreaConsumer : ReaderConsumer<BakRrcSubAreaData>
	{

		public override string FieldsForSQL
		{
			get
			{
				return " t.allotkey ,  t.contourkey ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Reads positions offset and offset+1; neither is checked for null, so both must be
		/// non-null integers.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			BakRrcSubAreaData row = new BakRrcSubAreaData();
			row.allotkey = (int)rdr.GetValue(0 + offset);
			row.contourkey = (int)rdr.GetValue(1 + offset);

			rows.Add(row);
		}
	}

}
