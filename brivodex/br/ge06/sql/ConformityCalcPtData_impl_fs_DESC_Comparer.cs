/*
 * Sorts ConformityCalcPtData rows by impl_fs descending; the -1 factor reverses the field's
 * CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_impl_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).impl_fs.CompareTo(((ConformityCalcPtData)y).impl_fs))*-1);
		}
	}

}
