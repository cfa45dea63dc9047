/*
 * Sorts NoticeGe06FsContourPtData rows by dist from smallest to largest with dist's own CompareTo;
 * a null argument throws NullReferenceException when its dist is read.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for dist of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_dist_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourPtData)x).dist.CompareTo(((NoticeGe06FsContourPtData)y).dist);
	        }

		#endregion
	}
}
