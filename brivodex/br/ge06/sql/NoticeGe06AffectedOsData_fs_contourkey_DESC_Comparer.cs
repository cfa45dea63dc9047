/*
 * Sorts NoticeGe06AffectedOsData objects by fs_contourkey in descending order. It negates the
 * ascending result, so ties stay at zero.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AffectedOsData_fs_contourkey_DESC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return -((NoticeGe06AffectedOsData)x).fs_contourkey.CompareTo(((NoticeGe06AffectedOsData)y).fs_contourkey);
		}
		#endregion

	}

}
