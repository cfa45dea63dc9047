/*
 * Sorts ConformityCalcPtData rows by lat_dec descending, so the largest lat_dec comes first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_lat_dec_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).lat_dec.CompareTo(((ConformityCalcPtData)y).lat_dec))*-1);
		}
	}

}
