/*
 * Sorts NoticeGe06GeomContourPtData points by azm in ascending order with Single.CompareTo, which
 * places NaN before every number.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for azm of NoticeGe06GeomContourPt
	public class NoticeGe06GeomContourPtData_azm_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06GeomContourPtData)x).azm.CompareTo(((NoticeGe06GeomContourPtData)y).azm);
	        }

		#endregion
	}
}
