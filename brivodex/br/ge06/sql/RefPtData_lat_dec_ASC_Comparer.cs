/*
 * Sorts RefPtData rows by lat_dec ascending; an unset negative-infinity latitude sorts before any
 * finite one.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData_lat_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((RefPtData)x).lat_dec.CompareTo(((RefPtData)y).lat_dec))*1);
		}
	}

}
