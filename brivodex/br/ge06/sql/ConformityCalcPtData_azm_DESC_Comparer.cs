/*
 * Sorts ConformityCalcPtData rows by azm descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_azm_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).azm.CompareTo(((ConformityCalcPtData)y).azm))*-1);
		}
	}

}
