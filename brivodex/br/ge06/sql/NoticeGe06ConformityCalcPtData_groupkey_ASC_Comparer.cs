/*
 * Sorts NoticeGe06ConformityCalcPtData objects by groupkey in ascending order using int.CompareTo.
 * Both arguments must be of that type.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06ConformityCalcPtData_groupkey_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06ConformityCalcPtData)x).groupkey.CompareTo(((NoticeGe06ConformityCalcPtData)y).groupkey);
		}
		#endregion

	}

}
