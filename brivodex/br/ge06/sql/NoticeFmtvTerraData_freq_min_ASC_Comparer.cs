/*
 * Sorts NoticeFmtvTerraData objects by freq_min in ascending order. Both arguments must be of that
 * type, or the cast throws.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeFmtvTerraData_freq_min_ASC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    return ((NoticeFmtvTerraData)x).freq_min.CompareTo(((NoticeFmtvTerraData)y).freq_min);
		}
		#endregion

	}

}
