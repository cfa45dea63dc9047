/*
 * Sorts ConformityCalcPtData rows by impl_fs_h descending, largest value first, by negating the
 * field's CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_impl_fs_h_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).impl_fs_h.CompareTo(((ConformityCalcPtData)y).impl_fs_h))*-1);
		}
	}

}
