/*
 * Sorts RefPtData rows by lon_dec ascending using double.CompareTo, smallest longitude first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData_lon_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((RefPtData)x).lon_dec.CompareTo(((RefPtData)y).lon_dec))*1);
		}
	}

}
