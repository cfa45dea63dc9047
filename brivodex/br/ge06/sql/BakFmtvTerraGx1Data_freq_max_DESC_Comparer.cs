/*
 * Sorts BakFmtvTerraGx1Data rows by freq_max descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_freq_max_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return (-1)*(((BakFmtvTerraGx1Data)x).freq_max.CompareTo(((BakFmtvTerraGx1Data)y).freq_max));
				}
    }
}
