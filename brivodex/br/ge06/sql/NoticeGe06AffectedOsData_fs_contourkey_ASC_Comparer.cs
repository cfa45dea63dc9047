/*
 * Sorts NoticeGe06AffectedOsData objects by fs_contourkey in ascending order using int.CompareTo.
 * Both arguments must be of that type.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AffectedOsData_fs_contourkey_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06AffectedOsData)x).fs_contourkey.CompareTo(((NoticeGe06AffectedOsData)y).fs_contourkey);
		}
		#endregion

	}

}
