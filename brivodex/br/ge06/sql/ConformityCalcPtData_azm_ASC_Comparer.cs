/*
 * Sorts ConformityCalcPtData rows by azm ascending, using the field's own CompareTo unchanged.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_azm_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).azm.CompareTo(((ConformityCalcPtData)y).azm))*1);
		}
	}

}
