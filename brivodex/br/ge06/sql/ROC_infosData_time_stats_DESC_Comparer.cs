using System;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Comparer class for ROC_infosData objects in Desc time_stats order.
	/// </summary>
	public class ROC_infosData_time_stats_DESC_Comparer : System.Collections.IComparer
	{

		#region IComparer Members

		public int Compare(object x, object y)
		{
			ROC_infosData a = (ROC_infosData) x;
			ROC_infosData b = (ROC_infosData) y;
			return -a.time_stats.CompareTo(b.time_stats);
		}

		#endregion

	}

}
