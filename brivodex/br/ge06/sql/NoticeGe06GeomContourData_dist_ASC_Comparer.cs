using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for dist of NoticeGe06GeomContour
	public class NoticeGe06GeomContourData_dist_ASC_Comparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Ascending by dist, using the float CompareTo, where NaN counts as smaller than every
		/// number.
		/// </summary>
		public int Compare(object x, object y)
		{
			return ((NoticeGe06GeomContourData)x).dist.CompareTo(((NoticeGe06GeomContourData)y).dist);
	        }

		#endregion
	}
}
