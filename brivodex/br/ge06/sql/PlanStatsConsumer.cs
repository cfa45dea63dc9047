using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// An instance of <class>PlanStatsConsumer</class> extends <class>ReaderConsumer</class> 
	///    and implements an specialized consumer of <b>PlanStats</b> from <b>IDataReader</b>
  /// </summary>   
	public class PlanStatsConsumer : ReaderConsumer<PlanStatsData>, IReaderConsumer<PlanStatsData> {
		//Field list for this Datatype and SQLSelect, to be inserted between SELECT and FROM statements.
		public override String FieldsForSQL { 
			// Column order here fixes the reader positions used in AddRow; adding or moving a
			// column requires changing both this list and FieldCount.
			get { 
				return " t.adm ,  t.fragment ,  t.no_rec ,  t.no_treat ,  t.no_treat_affct ";
			}
		}
		//Field count 
	  public override int FieldCount
	  {
			get {
				// Must equal the number of columns in FieldsForSQL, presumably so that the next
				// consumer can begin at offset plus this count.
				return 5; 
	  	}
	  }

		/// <summary>
		/// <code>AddRow</code> implements <class>ReaderConsumer.AddRow</class>.
		/// Adds a new data element, created from the <class>IDataReader</class> elementate <var>rdr</var>,
		///    at <var>offset</var> positions.
		/// Fields:
		///  adm text
		///  fragment text
		///  no_rec int4
		///  no_treat int4
		///  no_treat_affct int4
		/// </summary>
		/// <param name="rdr">An active <class>IDataReader</class>. </param>
		/// <param name="offset">An integer giving the position offset for data retrieval.</param>
		public override void AddRow(IDataReader rdr, int offset) {
			PlanStatsData data = new PlanStatsData();

			// adm and fragment are cast directly before Trim, so a null in either column throws
			// rather than producing an empty record.
			data.adm = ((String) rdr.GetValue(offset)).Trim();

			data.fragment = ((String) rdr.GetValue(1 + offset)).Trim();

			// The three counts are cast to int without a null check, so each column must always
			// hold a value.
			data.no_rec = (int) rdr.GetValue(2 + offset);

			data.no_treat = (int) rdr.GetValue(3 + offset);

			data.no_treat_affct = (int) rdr.GetValue(4 + offset);

			rows.Add(data);
	  } 
	}
}
