/*
 * Sorts ConformityCalcPtData rows by lat_dec ascending, passing the field's CompareTo through
 * unchanged.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_lat_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).lat_dec.CompareTo(((ConformityCalcPtData)y).lat_dec))*1);
		}
	}

}
