/*
 * Sorts BakFmtvTerraGx1Data rows by lat_dec ascending, delegating straight to the field's
 * CompareTo.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_lat_dec_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return((BakFmtvTerraGx1Data)x).lat_dec.CompareTo(((BakFmtvTerraGx1Data)y).lat_dec);
				}
    }
}
