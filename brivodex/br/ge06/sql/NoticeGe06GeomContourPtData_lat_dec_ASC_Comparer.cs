/*
 * Sorts NoticeGe06GeomContourPtData points by lat_dec in ascending order: NaN comes first, then
 * points left at NegativeInfinity, then real latitudes.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lat_dec of NoticeGe06GeomContourPt
	public class NoticeGe06GeomContourPtData_lat_dec_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06GeomContourPtData)x).lat_dec.CompareTo(((NoticeGe06GeomContourPtData)y).lat_dec);
	        }

		#endregion
	}
}
