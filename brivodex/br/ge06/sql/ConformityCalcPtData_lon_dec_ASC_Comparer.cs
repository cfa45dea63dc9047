/*
 * Sorts ConformityCalcPtData rows by lon_dec ascending, smallest first, with equal values
 * returning 0.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_lon_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).lon_dec.CompareTo(((ConformityCalcPtData)y).lon_dec))*1);
		}
	}

}
