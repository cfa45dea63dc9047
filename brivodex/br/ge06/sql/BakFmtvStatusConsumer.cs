/*
 * Maps each reader row of four status columns to a BakFmtvStatusData and appends it to rows.
 * Columns are read by position from offset, in the order FieldsForSQL lists them.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// Extracts from TERRSTN_CMT.
	/// Full fields version
	/// </summary>
	public class BakFmtvStatusConsumer : ReaderConsumer<BakFmtvStatusData>
	{

		public override string FieldsForSQL
		{
			get
			{
				return " t.terrakey ,  t.status_typ ,  t.status ,  t.d_status_eff ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 4;
			}
		}

		/// <summary>
		/// No column is checked for null: a null in any of them fails its cast, and the last column
		/// must arrive as a DateTime.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			BakFmtvStatusData row = new BakFmtvStatusData();

			row.terrakey = (int)rdr.GetValue(0 + offset);
			row.status_typ = ((string)rdr.GetValue(1 + offset)).Trim();
			row.status = ((string)rdr.GetValue(2 + offset)).Trim();
			row.d_status_eff = (System.DateTime)rdr.GetValue(3 + offset);

			rows.Add(row);
		}
	}

}
