/*
 * Sorts AdmAffectedBroadData rows by id ascending; an argument of another type fails the cast.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData_id_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmAffectedBroadData)x).id.CompareTo(((AdmAffectedBroadData)y).id))*1);
		}
	}

}
