/*
 * Sorts AdmAffectedBroadData rows by sel_flag descending, so selected (true) rows come before
 * unselected ones.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmAffectedBroadData)x).sel_flag.CompareTo(((AdmAffectedBroadData)y).sel_flag))*-1);
		}
	}

}
