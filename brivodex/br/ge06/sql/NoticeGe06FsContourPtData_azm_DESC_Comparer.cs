/*
 * Sorts NoticeGe06FsContourPtData rows by azm from largest to smallest by negating the ascending
 * CompareTo result, so equal values still give 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for azm of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_azm_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourPtData)x).azm.CompareTo(((NoticeGe06FsContourPtData)y).azm);
	        }

		#endregion
	}
}
