/*
 * Sorts AdmAffectedBroadData rows by adm ascending: a null adm comes first, two nulls tie, and
 * non-null values use culture-sensitive string.CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData_adm_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			var x_ = (AdmAffectedBroadData)x;
			var y_ = (AdmAffectedBroadData)y;
			if(x_.adm == null && y_.adm == null){
				return(0);
			}
			if(x_.adm == null){
				return(-1);
			}
			if(y_.adm == null){
				return(1);
			}
			return((x_.adm.CompareTo(y_.adm))*1);
		}
	}

}
