/*
 * Sorts NoticeGe06FsContourPtData rows by fs in ascending order with fs's CompareTo; both
 * arguments must cast to that type.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for fs of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_fs_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourPtData)x).fs.CompareTo(((NoticeGe06FsContourPtData)y).fs);
	        }

		#endregion
	}
}
