/*
 * Maps each row of a six-column select into a BakRrcRmksData appended to rows. Each non-null
 * remark column is wrapped in a Vector built from the trimmed text and a column-specific number.
 */
namespace brivodex.br.ge06.sql {
	using brivodex.br.ge06.utils;

	using System;
	using System.Data;
	
	public class BakRrcRmksConsumer: ReaderConsumer<BakRrcRmksData>{
		public override string FieldsForSQL{ 
			get { 
				return " t.terrakey " +
				", t.remark_xld" +
				", t.remark_x0_8" +
				", t.remark_x0_96" +
				", t.remark_x1_2" +
				", t.remark_x6" +
				" ";
			}
		}
		
		public override int FieldCount {get { return 6; }}
		
		public override void AddRow(IDataReader rdr, int offset)
		{
			BakRrcRmksData data = new BakRrcRmksData();
			// terrakey must be a non-null int, or the unboxing cast throws.
			data.terrakey = (int)rdr.GetValue(offset);
			
			// Column 1 + offset is remark_xld, which is selected and
			// counted in FieldCount but never read.
			object oremark_0_8 = rdr.GetValue(2 + offset);
			if (!IsNull(oremark_0_8)) {
				// The second Vector argument is 1 here and for remark_0_96, 2 for remark_1_2 and 3
				// for remark_6. A null column leaves the field null.
				data.remark_0_8 = new Vector(((string)oremark_0_8).Trim(), 1);
			}
			
			object oremark_0_96 = rdr.GetValue(3 + offset);
			if (!IsNull(oremark_0_96)) {
				data.remark_0_96 = new Vector(((string)oremark_0_96).Trim(), 1);
			}
			
			object oremark_1_2 = rdr.GetValue(4 + offset);
			if (!IsNull(oremark_1_2)) {
				data.remark_1_2 = new Vector(((string)oremark_1_2).Trim(), 2);
			}
			
			object oremark_6 = rdr.GetValue(5 + offset);
			if (!IsNull(oremark_6)) {
				data.remark_6 = new Vector(((string)oremark_6).Trim(), 3);
			}

			rows.Add(data);
		}
	}
}
