/*
 * Sorts BakFmtvTerraGx1Data rows by site_alt descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_site_alt_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return (-1)*(((BakFmtvTerraGx1Data)x).site_alt.CompareTo(((BakFmtvTerraGx1Data)y).site_alt));
				}
    }
}
