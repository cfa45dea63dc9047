/*
 * Orders BakFmtvTerraGx1Data rows by spect_mask descending by negating CompareTo; a null
 * spect_mask sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_spect_mask_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.spect_mask==null) && (b.spect_mask==null)) return 0;
				if (a.spect_mask==null) return 1;
				if (b.spect_mask==null) return -1;
				return (-1)*(a.spect_mask.CompareTo(b.spect_mask));
				}
    }
}
