/*
 * Sorts NoticeGe06AdmIn1000Data objects by groupkey in descending order. It negates the ascending
 * result, so ties stay at zero.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmIn1000Data_groupkey_DESC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return -((NoticeGe06AdmIn1000Data)x).groupkey.CompareTo(((NoticeGe06AdmIn1000Data)y).groupkey);
		}
		#endregion

	}

}
