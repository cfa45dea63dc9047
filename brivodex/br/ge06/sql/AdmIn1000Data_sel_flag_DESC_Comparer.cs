/*
 * Sorts AdmIn1000Data rows by sel_flag descending, selected (true) rows before unselected ones.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmIn1000Data_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmIn1000Data)x).sel_flag.CompareTo(((AdmIn1000Data)y).sel_flag))*-1);
		}
	}

}
