/*
 * Sorts BakFmtvTerraGx1Data rows by freq_max ascending, delegating straight to the field's
 * CompareTo.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_freq_max_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return((BakFmtvTerraGx1Data)x).freq_max.CompareTo(((BakFmtvTerraGx1Data)y).freq_max);
				}
    }
}
