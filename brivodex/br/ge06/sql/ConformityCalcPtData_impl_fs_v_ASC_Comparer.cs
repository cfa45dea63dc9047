/*
 * Sorts ConformityCalcPtData rows by impl_fs_v ascending; null or wrongly typed arguments throw.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_impl_fs_v_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).impl_fs_v.CompareTo(((ConformityCalcPtData)y).impl_fs_v))*1);
		}
	}

}
