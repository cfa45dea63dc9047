/*
 * Sorts NoticeGe06GeomContourPtData points by geom_contourkey in descending order by negating
 * Int32.CompareTo; points that share a key still compare as equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for geom_contourkey of NoticeGe06GeomContourPt
	public class NoticeGe06GeomContourPtData_geom_contourkey_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06GeomContourPtData)x).geom_contourkey.CompareTo(((NoticeGe06GeomContourPtData)y).geom_contourkey);
	        }

		#endregion
	}
}
