/*
 * Sorts NoticeGe06AdmAffectedBroadData objects by groupkey in ascending order using int.CompareTo.
 * Both arguments must be of that type, or the cast throws.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmAffectedBroadData_groupkey_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06AdmAffectedBroadData)x).groupkey.CompareTo(((NoticeGe06AdmAffectedBroadData)y).groupkey);
		}
		#endregion

	}

}
