/*
 * Sorts AdmAffectedBroadData rows by groupkey descending by negating int.CompareTo, so larger keys
 * come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData_groupkey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmAffectedBroadData)x).groupkey.CompareTo(((AdmAffectedBroadData)y).groupkey))*-1);
		}
	}

}
