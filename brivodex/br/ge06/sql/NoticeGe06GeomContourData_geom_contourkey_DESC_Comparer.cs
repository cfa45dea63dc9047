using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for geom_contourkey of NoticeGe06GeomContour
	public class NoticeGe06GeomContourData_geom_contourkey_DESC_Comparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Descending by geom_contourkey. Records still holding the int.MinValue default come last.
		/// </summary>
		public int Compare(object x, object y)
		{
			return -((NoticeGe06GeomContourData)x).geom_contourkey.CompareTo(((NoticeGe06GeomContourData)y).geom_contourkey);
	        }

		#endregion
	}
}
