/*
 * Sorts NoticeGe06FsContourPtData rows by dist from largest to smallest by flipping the sign of
 * the ascending comparison, so ties still return 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for dist of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_dist_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourPtData)x).dist.CompareTo(((NoticeGe06FsContourPtData)y).dist);
	        }

		#endregion
	}
}
