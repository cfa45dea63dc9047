/*
 * Sorts ConformityCalcPtData rows by rx_ant_hgt ascending, using the field's own CompareTo,
 * smallest value first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_rx_ant_hgt_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).rx_ant_hgt.CompareTo(((ConformityCalcPtData)y).rx_ant_hgt))*1);
		}
	}

}
