/*
 * Sorts NoticeFmtvTerraData objects by pwr_dens_reference in descending order and places entries
 * whose value is null after all the others.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeFmtvTerraData_pwr_dens_reference_DESC_Comparer : IComparer {

		#region IComparer Members
		public int Compare(object x, object y) {
		    NoticeFmtvTerraData xedited = (NoticeFmtvTerraData)x;  
		    NoticeFmtvTerraData yedited = (NoticeFmtvTerraData)y;
		    // Two nulls tie. A null x returns 1, so x sorts later, and a null y returns -1. Only
		    // two non-null values reach the negated CompareTo.
		    if ((xedited.pwr_dens_reference == null) && (yedited.pwr_dens_reference == null))
		      return 0;
		    else if (xedited.pwr_dens_reference == null)
		      return 1;
		    else if (yedited.pwr_dens_reference == null)
		      return -1;
		    else
		      return -xedited.pwr_dens_reference.CompareTo(yedited.pwr_dens_reference);
		}
		#endregion

	}

}
