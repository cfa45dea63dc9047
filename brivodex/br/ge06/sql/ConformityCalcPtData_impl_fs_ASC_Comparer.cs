/*
 * Sorts ConformityCalcPtData rows by impl_fs ascending using the field's own CompareTo, smallest
 * first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_impl_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).impl_fs.CompareTo(((ConformityCalcPtData)y).impl_fs))*1);
		}
	}

}
