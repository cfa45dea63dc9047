/*
 * Turns each reader row of seven coordinate columns into a BakCoordData and appends it to the
 * consumer's rows. FieldsForSQL gives the select list and FieldCount its width. AddRow reads the
 * same columns by position, so all three must stay in step.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// Extracts coordinates from TERRSTN
	/// Full fields version
	/// </summary>
	public class BakCoordConsumer : ReaderConsumer<BakCoordData>
	{

		public override string FieldsForSQL
		{
			get
			{
				return " t.terrakey ,  t.adm ,  t.coord_prov ,  t.coord_st ,  t.src_status ,  t.decl_affct ,  t.d_coord_st ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 7;
			}
		}

		/// <summary>
		/// Reads columns offset through offset+6; with offset 3, terrakey comes from column 3 and
		/// d_coord_st from column 9. Only decl_affct and d_coord_st are checked for null, so the
		/// other casts need non-null values of exactly that type.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			BakCoordData row = new BakCoordData();
			row.terrakey = (int)rdr.GetValue(0 + offset);
			row.adm = ((string)rdr.GetValue(1 + offset)).Trim();
			row.coord_prov = ((string)rdr.GetValue(2 + offset)).Trim();
			row.coord_st = ((string)rdr.GetValue(3 + offset)).Trim();
			row.src_status = ((string)rdr.GetValue(4 + offset)).Trim();

			object obj_decl_affct = rdr.GetValue(5 + offset);
			if (!IsNull(obj_decl_affct))
			{
				row.decl_affct = ((string)obj_decl_affct).Trim();
			}

			// A null date becomes DateTime.MinValue with empty text; otherwise the text is the
			// date in the current culture's short date form.
			object obj_d_coord_st = rdr.GetValue(6 + offset);
			if (!IsNull(obj_d_coord_st))
			{
				row.d_coord_st = (DateTime)obj_d_coord_st;
				row.d_coord_st_noNull = row.d_coord_st.ToShortDateString();
			}
			else
			{
				row.d_coord_st = DateTime.MinValue;
				row.d_coord_st_noNull = "";
			}

			rows.Add(row);
		}
	}

}
