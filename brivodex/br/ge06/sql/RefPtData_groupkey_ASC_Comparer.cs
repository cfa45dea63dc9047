/*
 * Sorts RefPtData rows by groupkey ascending with int.CompareTo, smaller keys first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData_groupkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((RefPtData)x).groupkey.CompareTo(((RefPtData)y).groupkey))*1);
		}
	}

}
