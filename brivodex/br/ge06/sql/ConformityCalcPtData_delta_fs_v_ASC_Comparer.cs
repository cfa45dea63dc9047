/*
 * Sorts ConformityCalcPtData rows by delta_fs_v ascending; multiplying by 1 keeps the field's
 * CompareTo result as is.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_delta_fs_v_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).delta_fs_v.CompareTo(((ConformityCalcPtData)y).delta_fs_v))*1);
		}
	}

}
