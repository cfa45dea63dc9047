/*
 * Sorts AdmIn1000Data rows by id descending: ids 3 and 7 return 1, so 7 comes first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmIn1000Data_id_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((AdmIn1000Data)x).id.CompareTo(((AdmIn1000Data)y).id))*-1);
		}
	}

}
