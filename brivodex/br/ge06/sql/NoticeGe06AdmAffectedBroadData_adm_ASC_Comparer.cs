/*
 * Sorts NoticeGe06AdmAffectedBroadData objects by adm in ascending order with string.CompareTo,
 * which compares using the current culture. Null adm values come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmAffectedBroadData_adm_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    NoticeGe06AdmAffectedBroadData xedited = (NoticeGe06AdmAffectedBroadData)x;  
		    NoticeGe06AdmAffectedBroadData yedited = (NoticeGe06AdmAffectedBroadData)y;
		    // A null x returns -1 and a null y returns 1, so nulls sort before every non-null
		    // string. Two nulls tie.
		    if ((xedited.adm == null) && (yedited.adm == null))
		      return 0;
		    else if (xedited.adm == null)
		      return -1;
		    else if (yedited.adm == null)
		      return 1;
		    else
		      return xedited.adm.CompareTo(yedited.adm);
		}
		#endregion

	}

}
