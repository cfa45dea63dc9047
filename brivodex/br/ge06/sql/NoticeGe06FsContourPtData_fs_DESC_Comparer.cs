/*
 * Sorts NoticeGe06FsContourPtData rows by fs in descending order by negating the ascending
 * comparison; equal fs values still compare as 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for fs of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_fs_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourPtData)x).fs.CompareTo(((NoticeGe06FsContourPtData)y).fs);
	        }

		#endregion
	}
}
