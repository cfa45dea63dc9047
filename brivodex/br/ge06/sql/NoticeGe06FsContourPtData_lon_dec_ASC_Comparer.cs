/*
 * Sorts NoticeGe06FsContourPtData rows by lon_dec in ascending order with lon_dec's CompareTo; an
 * argument of any other type fails the cast.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lon_dec of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_lon_dec_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourPtData)x).lon_dec.CompareTo(((NoticeGe06FsContourPtData)y).lon_dec);
	        }

		#endregion
	}
}
