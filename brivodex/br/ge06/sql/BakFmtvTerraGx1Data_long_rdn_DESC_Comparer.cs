/*
 * Sorts BakFmtvTerraGx1Data rows by long_rdn descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_long_rdn_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return (-1)*(((BakFmtvTerraGx1Data)x).long_rdn.CompareTo(((BakFmtvTerraGx1Data)y).long_rdn));
				}
    }
}
