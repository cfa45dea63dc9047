/*
 * Sorts NoticeGe06RefPtData points by lat_dec in descending order; the NegativeInfinity defaults
 * come after real values, and NaN comes last.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lat_dec of NoticeGe06RefPt
	public class NoticeGe06RefPtData_lat_dec_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06RefPtData)x).lat_dec.CompareTo(((NoticeGe06RefPtData)y).lat_dec);
	        }

		#endregion
	}
}
