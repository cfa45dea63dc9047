/*
 * Sorts NoticeGe06ConformityCalcPtData objects by dist in ascending order using float.CompareTo,
 * which places NaN before every other value.
 */
using System;
using System.Collections;


namespace brivodex.br.ge06.sql {
	public class NoticeGe06ConformityCalcPtData_dist_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06ConformityCalcPtData)x).dist.CompareTo(((NoticeGe06ConformityCalcPtData)y).dist);
		}
		#endregion

	}

}
