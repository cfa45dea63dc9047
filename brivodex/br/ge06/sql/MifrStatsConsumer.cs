using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// An instance of <class>MifrStatsConsumer</class> extends <class>ReaderConsumer</class> 
	///    and implements an specialized consumer of <b>MifrStats</b> from <b>IDataReader</b>
  /// </summary>   
	public class MifrStatsConsumer : ReaderConsumer<MifrStatsData>, IReaderConsumer<MifrStatsData> {
		//Field list for this Datatype and SQLSelect, to be inserted between SELECT and FROM statements.
		public override String FieldsForSQL { 
			// The seven columns map to reader positions offset through offset+6 in AddRow, so the
			// order here must stay aligned with those reads.
			get { 
				return " t.adm ,  t.mifr ,  t.no_rec ,  t.no_part1 ,  t.no_part2 ,  t.no_part2B ,  t.no_part3 ";
			}
		}
		//Field count 
	  public override int FieldCount
	  {
			get {
				// Must match the number of columns in FieldsForSQL; a mismatch would shift every
				// later column read from the same reader row.
				return 7; 
	  	}
	  }

		/// <summary>
		/// <code>AddRow</code> implements <class>ReaderConsumer.AddRow</class>.
		/// Adds a new data element, created from the <class>IDataReader</class> elementate <var>rdr</var>,
		///    at <var>offset</var> positions.
		/// Fields:
		///  adm text
		///  mifr text
		///  no_rec int4
		///  no_part1 int4
		///  no_part2 int4
		///  no_part2B int4
		///  no_part3 int4
		/// </summary>
		/// <param name="rdr">An active <class>IDataReader</class>. </param>
		/// <param name="offset">An integer giving the position offset for data retrieval.</param>
		public override void AddRow(IDataReader rdr, int offset) {
			MifrStatsData data = new MifrStatsData();

			// adm and mifr are cast and trimmed without a null check, so a DB null in either
			// column throws.
			data.adm = ((String) rdr.GetValue(offset)).Trim();

			data.mifr = ((String) rdr.GetValue(1 + offset)).Trim();

			// The five counts are unboxed straight to int, so a null or a wider integer type in
			// any of them throws InvalidCastException.
			data.no_rec = (int) rdr.GetValue(2 + offset);

			data.no_part1 = (int) rdr.GetValue(3 + offset);

			data.no_part2 = (int) rdr.GetValue(4 + offset);

			data.no_part2B = (int) rdr.GetValue(5 + offset);

			data.no_part3 = (int) rdr.GetValue(6 + offset);

			rows.Add(data);
	  } 
	}
}
