/*
 * Sorts BakFmtvTerraGx1Data rows by lat_min descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_lat_min_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return (-1)*(((BakFmtvTerraGx1Data)x).lat_min.CompareTo(((BakFmtvTerraGx1Data)y).lat_min));
				}
    }
}
