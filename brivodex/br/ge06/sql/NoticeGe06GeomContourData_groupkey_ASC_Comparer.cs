using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for groupkey of NoticeGe06GeomContour
	public class NoticeGe06GeomContourData_groupkey_ASC_Comparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Ascending by groupkey. Both arguments must be NoticeGe06GeomContourData or the cast
		/// throws.
		/// </summary>
		public int Compare(object x, object y)
		{
			return ((NoticeGe06GeomContourData)x).groupkey.CompareTo(((NoticeGe06GeomContourData)y).groupkey);
	        }

		#endregion
	}
}
