/*
 * Turns each result row into a ROCMonthlyStatsData and appends it to the inherited rows list.
 * FieldsForSQL gives the select list, FieldCount gives its eight columns, and AddRow reads them
 * back by position, so all three must keep the same order and length. Nullable dates also get a
 * short-date display string.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Reads ROCMonthlyStats rows from a data reader.
	/// </summary>
	public class ROCMonthlyStatsConsumer:ReaderConsumer<ROCMonthlyStatsData>
	{
		public override string FieldsForSQL
		{
			get
			{
				return " t.mstatskey " + 
				  " , " + " t.stats_frag " + 
				  " , " + " t.stats_type " + 
				  " , " + " t.no_notices " + 
				  " , " + " t.d_rcv_oldest " + 
				  " , " + " t.assgn_id_oldest " + 
				  " , " + " t.d_pub_request_earliest " + 
				  " , " + " t.assgn_id_earliest ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 8;
			}
		}

		/// <summary>
		/// offset is the index of the first column read. With offset 3, mstatskey comes from column
		/// 3 and assgn_id_earliest from column 10.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			ROCMonthlyStatsData d = new ROCMonthlyStatsData();
			// These are unboxing casts, so each of these columns must hold a non-null boxed int.
			d.mstatskey = (int) rdr.GetValue(0 + offset);
			d.stats_frag = (int) rdr.GetValue(0 + 1 + offset);
			d.stats_type = (int) rdr.GetValue(0 + 2 + offset);
			d.no_notices = (int) rdr.GetValue(0 + 3 + offset);
			object _VAL_4 = rdr.GetValue(0 + 4 + offset);
			if (IsNull(_VAL_4))
			{
				// A null date leaves DateTime.MinValue and an empty display string.
				d.d_rcv_oldest = default(System.DateTime);
				d.d_rcv_oldest_noNull = "";
			} else { 
				d.d_rcv_oldest = (System.DateTime) _VAL_4;
				d.d_rcv_oldest_noNull = d.d_rcv_oldest.ToShortDateString();
			}
			object _VAL_5 = rdr.GetValue(0 + 5 + offset);
			if (!IsNull(_VAL_5))
			{
				d.assgn_id_oldest = ((string) _VAL_5).Trim();
			}
			object _VAL_6 = rdr.GetValue(0 + 6 + offset);
			if (IsNull(_VAL_6))
			{
				d.d_pub_request_earliest = default(System.DateTime);
				d.d_pub_request_earliest_noNull = "";
			} else { 
				d.d_pub_request_earliest = (System.DateTime) _VAL_6;
				d.d_pub_request_earliest_noNull = d.d_pub_request_earliest.ToShortDateString();
			}
			object _VAL_7 = rdr.GetValue(0 + 7 + offset);
			if (!IsNull(_VAL_7))
			{
				d.assgn_id_earliest = ((string) _VAL_7).Trim();
			}
			rows.Add(d);
		}
	}
}
