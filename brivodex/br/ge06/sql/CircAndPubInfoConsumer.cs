using System;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// An instance of <class>CircAndPubInfoConsumer</class> extends <class>ReaderConsumer</class> 
	///    and implements an specialized consumer of <b>CircAndPubInfo</b> from <b>IDataReader</b>
  /// </summary>   
	public class CircAndPubInfoConsumer : ReaderConsumer<CircAndPubInfoData>, IReaderConsumer<CircAndPubInfoData> {
		//Field list for this Datatype and SQLSelect, to be inserted between SELECT and FROM statements.
		public override String FieldsForSQL { 
			get { 
				return " t.circ_no ,  t.pub_no ,  t.fragment ,  t.d_pub ";
			}
		}
		//Field count 
	  public override int FieldCount
	  {
			get {
				return 4; 
	  	}
	  }

		/// <summary>
		/// <code>AddRow</code> implements <class>ReaderConsumer.AddRow</class>.
		/// Adds a new data element, created from the <class>IDataReader</class> elementate <var>rdr</var>,
		///    at <var>offset</var> positions.
		/// Fields:
		///  circ_no int4
		///  pub_no int4
		///  fragment text
		///  d_pub date
		/// </summary>
		/// <param name="rdr">An active <class>IDataReader</class>. </param>
		/// <param name="offset">An integer giving the position offset for data retrieval.</param>
		public override void AddRow(IDataReader rdr, int offset) {
			// Columns are read by position relative to offset, so their order must match
			// FieldsForSQL exactly.
			CircAndPubInfoData data = new CircAndPubInfoData();

			// A direct cast throws if circ_no comes back as DBNull or as a type other than int.
			data.circ_no = (int) rdr.GetValue(offset);

			data.pub_no = (int) rdr.GetValue(1 + offset);

			// Trim removes the padding that fixed-width text columns may carry; a null fragment
			// fails the cast before Trim is reached.
			data.fragment = ((String) rdr.GetValue(2 + offset)).Trim();

			// Only d_pub is checked for null, so it is the single column here that may be empty.
			Object v3 = rdr.GetValue(3 + offset);
			if (!IsNull(v3)) {
				data.d_pub = (DateTime) v3;
				data.d_pub_noNull = data.d_pub.ToShortDateString() ;
			} else {
				// A missing date becomes DateTime.MinValue with an empty display string, so date
				// sorting puts such rows first in ascending order.
				data.d_pub = new DateTime() ;
				data.d_pub_noNull = "";
			}
			rows.Add(data);
	  } 
	}
}
