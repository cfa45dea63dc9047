/*
 * Sorts AdmAffectedBroadData rows by adm descending: a null adm goes last, two nulls tie, and
 * other values use the negated string.CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData_adm_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			var x_ = (AdmAffectedBroadData)x;
			var y_ = (AdmAffectedBroadData)y;
			if(x_.adm == null && y_.adm == null){
				return(0);
			}
			if(x_.adm == null){
				return(1);
			}
			if(y_.adm == null){
				return(-1);
			}
			return((x_.adm.CompareTo(y_.adm))*-1);
		}
	}

}
