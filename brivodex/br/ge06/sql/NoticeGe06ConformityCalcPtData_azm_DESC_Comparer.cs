/*
 * Sorts NoticeGe06ConformityCalcPtData objects by azm in descending order. It negates
 * float.CompareTo, so NaN values move to the end.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06ConformityCalcPtData_azm_DESC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return -((NoticeGe06ConformityCalcPtData)x).azm.CompareTo(((NoticeGe06ConformityCalcPtData)y).azm);
		}
		#endregion

	}

}
