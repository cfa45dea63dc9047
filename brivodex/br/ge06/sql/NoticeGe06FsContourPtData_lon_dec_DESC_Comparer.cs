/*
 * Sorts NoticeGe06FsContourPtData rows by lon_dec in descending order by negating the ascending
 * CompareTo result, so ties still return 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for lon_dec of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_lon_dec_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourPtData)x).lon_dec.CompareTo(((NoticeGe06FsContourPtData)y).lon_dec);
	        }

		#endregion
	}
}
