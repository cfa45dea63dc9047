/*
 * Sorts RefPtData rows by id ascending; both arguments must be RefPtData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData_id_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((RefPtData)x).id.CompareTo(((RefPtData)y).id))*1);
		}
	}

}
