/*
 * Sorts NoticeGe06ConformityCalcPtData objects by azm in ascending order using float.CompareTo,
 * which places NaN before all other values, including negative infinity.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06ConformityCalcPtData_azm_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeGe06ConformityCalcPtData)x).azm.CompareTo(((NoticeGe06ConformityCalcPtData)y).azm);
		}
		#endregion

	}

}
