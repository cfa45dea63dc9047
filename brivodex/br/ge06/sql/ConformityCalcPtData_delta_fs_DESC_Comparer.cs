/*
 * Sorts ConformityCalcPtData rows by delta_fs descending, flipping the sign of the field's
 * CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_delta_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).delta_fs.CompareTo(((ConformityCalcPtData)y).delta_fs))*-1);
		}
	}

}
