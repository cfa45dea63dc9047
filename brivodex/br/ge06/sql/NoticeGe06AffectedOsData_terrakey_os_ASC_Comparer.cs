/*
 * Sorts NoticeGe06AffectedOsData objects by terrakey_os in ascending order using int.CompareTo.
 * Both arguments must be of that type.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AffectedOsData_terrakey_os_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06AffectedOsData)x).terrakey_os.CompareTo(((NoticeGe06AffectedOsData)y).terrakey_os);
		}
		#endregion

	}

}
