/*
 * Sorts NoticeFmtvTerraData objects by freq_max in descending order. It negates the ascending
 * result, so equal values still return zero.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeFmtvTerraData_freq_max_DESC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return -((NoticeFmtvTerraData)x).freq_max.CompareTo(((NoticeFmtvTerraData)y).freq_max);
		}
		#endregion

	}

}
