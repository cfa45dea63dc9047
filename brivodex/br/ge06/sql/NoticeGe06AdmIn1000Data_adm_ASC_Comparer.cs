/*
 * Sorts NoticeGe06AdmIn1000Data objects by adm in ascending order with the culture-sensitive
 * string.CompareTo. Null adm values come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmIn1000Data_adm_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    NoticeGe06AdmIn1000Data xedited = (NoticeGe06AdmIn1000Data)x;  
		    NoticeGe06AdmIn1000Data yedited = (NoticeGe06AdmIn1000Data)y;
		    // A null x returns -1 and a null y returns 1, which puts nulls before all strings. Two
		    // nulls tie.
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
