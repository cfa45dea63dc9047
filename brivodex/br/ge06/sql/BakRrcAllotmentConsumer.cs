/*
 * Maps each row of a six-column select into a BakRrcAllotmentData appended to rows. The column
 * order is shared by FieldsForSQL, FieldCount and the AddRow reader indexes.
 */
using brivodex.br.ge06.utils;

using System;
using System.Data;

namespace brivodex.br.ge06.sql {
	public class BakRrcAllotmentConsumer: ReaderConsumer<BakRrcAllotmentData>{
		public override string FieldsForSQL{ 
			get { 
				return " t.terrakey " +
				",  t.allotkey " +
				",  t.allot_name " +
				",  t.geo_area " +
				",  t.nb_sub_areas " +
				",  t.typ_ref_netwk" +
				" ";
			}
		}
		
		public override int FieldCount {get { return 6; }}

		public override void AddRow(IDataReader rdr, int offset)
		{
			BakRrcAllotmentData data = new BakRrcAllotmentData();
			// Columns read without a null check must be non-null, or the unboxing or string cast
			// throws.
			data.terrakey = (int)rdr.GetValue(offset);
			data.allotkey = (int)rdr.GetValue(1 + offset);
			data.allot_name = ((string)rdr.GetValue(2 + offset)).Trim();
			
			object ogeo_area = rdr.GetValue(3 + offset);
			if (!IsNull(ogeo_area)) {
				data.geo_area = ((string)ogeo_area).Trim();
			}
			
			// A null count becomes int.MinValue with an empty text form. A value such as 4 gives
			// nb_sub_areas 4 and nb_sub_areas_noNull "4".
			object onb_sub_areas = rdr.GetValue(4 + offset);
			if (!IsNull(onb_sub_areas)) {
				data.nb_sub_areas = (int)onb_sub_areas;
				data.nb_sub_areas_noNull = data.nb_sub_areas.ToString();
			} else {
				data.nb_sub_areas = int.MinValue;
				data.nb_sub_areas_noNull = "";
			}
			data.typ_ref_netwk = ((string)rdr.GetValue(5 + offset)).Trim();

			rows.Add(data);
		}
	}
}
