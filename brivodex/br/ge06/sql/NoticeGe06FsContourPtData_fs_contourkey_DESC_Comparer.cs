/*
 * Sorts NoticeGe06FsContourPtData rows by fs_contourkey in descending order by negating CompareTo;
 * rows with the same key still compare as equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for fs_contourkey of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_fs_contourkey_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourPtData)x).fs_contourkey.CompareTo(((NoticeGe06FsContourPtData)y).fs_contourkey);
	        }

		#endregion
	}
}
