/*
 * Sorts NoticeGe06GeomContourPtData points by the integer geom_contourkey in ascending order,
 * which gathers points of the same contour key next to one another.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for geom_contourkey of NoticeGe06GeomContourPt
	public class NoticeGe06GeomContourPtData_geom_contourkey_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06GeomContourPtData)x).geom_contourkey.CompareTo(((NoticeGe06GeomContourPtData)y).geom_contourkey);
	        }

		#endregion
	}
}
