/*
 * Maps each row of a five-column select into a BakFmtvRmksData and appends it to rows.
 * FieldsForSQL, FieldCount and the AddRow reader indexes must list the columns in the same order.
 */
namespace brivodex.br.ge06.sql {
	using brivodex.br.ge06.utils;

	using System;
	using System.Data;

	public class BakFmtvRmksConsumer: ReaderConsumer<BakFmtvRmksData>{
		public override string FieldsForSQL{ 
			get { 
				return " t.terrakey " +
				",  t.rmk_type " +
				",  t.rmk_seq_no " +
				",  t.rmk_code " +
				",  t.rmk_text" +
				" ";
			}
		}
		
		public override int FieldCount {get { return 5; }}

		public override void AddRow(IDataReader rdr, int offset)
		{
			BakFmtvRmksData data = new BakFmtvRmksData();
			data.terrakey = (int)rdr.GetValue(offset);
			data.rmk_type = ((string)rdr.GetValue(1 + offset)).Trim();
			data.rmk_seq_no = (int)rdr.GetValue(2 + offset);
			
			// A null remark code or text leaves the field null rather than an empty string.
			object ormk_code = rdr.GetValue(3 + offset);
			if (!IsNull(ormk_code)) {
				data.rmk_code = ((string)ormk_code).Trim();
			}
			
			object ormk_text = rdr.GetValue(4 + offset);
			if (!IsNull(ormk_text)) {
				data.rmk_text = ((string)ormk_text).Trim();
			}

			rows.Add(data);
		}
	}
}
