/*
 * Sorts BakFmtvTerraGx1Data rows by long_dec ascending, delegating straight to the field's
 * CompareTo.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_long_dec_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				return((BakFmtvTerraGx1Data)x).long_dec.CompareTo(((BakFmtvTerraGx1Data)y).long_dec);
				}
    }
}
