/*
 * Sorts RefPtData rows by sel_flag descending, selected (true) rows before unselected ones.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((RefPtData)x).sel_flag.CompareTo(((RefPtData)y).sel_flag))*-1);
		}
	}

}
