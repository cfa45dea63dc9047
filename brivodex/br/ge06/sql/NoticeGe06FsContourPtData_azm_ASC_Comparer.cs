/*
 * Sorts NoticeGe06FsContourPtData rows by azm from smallest to largest, using the CompareTo of the
 * azm value; an argument of any other type throws InvalidCastException.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for azm of NoticeGe06FsContourPt
	public class NoticeGe06FsContourPtData_azm_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourPtData)x).azm.CompareTo(((NoticeGe06FsContourPtData)y).azm);
	        }

		#endregion
	}
}
