/*
 * Sorts NoticeGe06FsContourPtData rows by lat_dec in ascending order with lat_dec's CompareTo; an
 * argument of any other type fails the cast.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lat_dec of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_lat_dec_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourPtData)x).lat_dec.CompareTo(((NoticeGe06FsContourPtData)y).lat_dec);
	        }

		#endregion
	}
}
