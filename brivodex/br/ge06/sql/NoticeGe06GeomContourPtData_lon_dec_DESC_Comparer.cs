/*
 * Sorts NoticeGe06GeomContourPtData points by lon_dec in descending order; points left at the
 * NegativeInfinity default come after real values, and NaN comes last.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lon_dec of NoticeGe06GeomContourPt
	public class NoticeGe06GeomContourPtData_lon_dec_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06GeomContourPtData)x).lon_dec.CompareTo(((NoticeGe06GeomContourPtData)y).lon_dec);
	        }

		#endregion
	}
}
