/*
 * Builds the same BakRrcContourData rows as the contour consumer, with the same six-column count
 * and the same positional reads from offset. Only the select list differs.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// Extracts from: CONTOUR FROM AUX_RRCPLAN2 (used when source study has PUB_NO NULL)
	/// Full fields version
	/// </summary>
	public class BakRrcContourFromAuxConsumer : ReaderConsumer<BakRrcContourData>
	{

		public override string FieldsForSQL
		{
			get
			{
				// The alias renames contourid to contour_id in the result set, but AddRow reads by
				// position, so only its place as the second column matters.
				return " t.contourkey ,  t.contourid as contour_id ,  t.nb_test_pts ,  t.adm ,  t.ctry ,  t.remarks ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 6;
			}
		}

		/// <summary>
		/// remarks is the only column checked for null; a null in any other column fails its cast.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			BakRrcContourData row = new BakRrcContourData();
			row.contourkey = (int)rdr.GetValue(0 + offset);
			row.contour_id = (int)rdr.GetValue(1 + offset);
			row.nb_test_pts = (int)rdr.GetValue(2 + offset);
			row.adm = ((string)rdr.GetValue(3 + offset)).Trim();
			row.ctry = ((string)rdr.GetValue(4 + offset)).Trim();

			object obj_remarks = rdr.GetValue(5 + offset);
			if (!IsNull(obj_remarks))
			{
				row.remarks = ((string)obj_remarks).Trim();
			}

			rows.Add(row);
		}
	}

}
