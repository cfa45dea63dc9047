/*
 * Sorts AdmIn1000Data rows by groupkey ascending using int.CompareTo, smaller keys first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmIn1000Data_groupkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmIn1000Data)x).groupkey.CompareTo(((AdmIn1000Data)y).groupkey))*1);
		}
	}

}
