/*
 * Sorts NoticeGe06RefPtData points by lon_dec in descending order; the NegativeInfinity defaults
 * come after real values, and NaN comes last.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lon_dec of NoticeGe06RefPt
	public class NoticeGe06RefPtData_lon_dec_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06RefPtData)x).lon_dec.CompareTo(((NoticeGe06RefPtData)y).lon_dec);
	        }

		#endregion
	}
}
