/*
 * Maps each reader row of six contour columns to a BakRrcContourData and appends it to rows.
 * AddRow reads by position from offset, so FieldsForSQL's order and FieldCount must match those
 * indices.
 */
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// Extracts from: CONTOUR
	/// Full fields version
	/// </summary>
	public class BakRrcContourConsumer : ReaderConsumer<BakRrcContourData>
	{

		public override string FieldsForSQL
		{
			get
			{
				return " t.contourkey ,  t.contour_id ,  t.nb_test_pts ,  t.adm ,  t.ctry ,  t.remarks ";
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
		/// Only remarks may be null, and then it stays null; id, pub_no and sel_flag are left at
		/// their defaults here.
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
