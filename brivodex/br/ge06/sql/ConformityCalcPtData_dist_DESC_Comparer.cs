/*
 * Sorts ConformityCalcPtData rows by dist descending, negating the field's CompareTo so the
 * largest dist comes first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_dist_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).dist.CompareTo(((ConformityCalcPtData)y).dist))*-1);
		}
	}

}
