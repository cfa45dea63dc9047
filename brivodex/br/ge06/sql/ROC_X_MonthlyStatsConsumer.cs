/*
 * Reads mstatskey and d_stats from columns offset and offset+1 into a ROC_X_MonthlyStatsData.
 * Unlike ROCMonthlyStatsConsumer, the date is cast without a null check, so that column must be
 * non-null.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Reads ROC_X_MonthlyStats rows from a data reader.
	/// </summary>
	public class ROC_X_MonthlyStatsConsumer:ReaderConsumer<ROC_X_MonthlyStatsData>
	{
		public override string FieldsForSQL
		{
			get
			{
				return " t.mstatskey " + 
				  " , " + " t.d_stats ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 2;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			ROC_X_MonthlyStatsData d = new ROC_X_MonthlyStatsData();
			d.mstatskey = (int) rdr.GetValue(0 + offset);
			d.d_stats = (System.DateTime) rdr.GetValue(0 + 1 + offset);
			rows.Add(d);
		}
	}
}
