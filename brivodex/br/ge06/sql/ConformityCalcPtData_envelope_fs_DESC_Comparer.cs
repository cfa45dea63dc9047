/*
 * Sorts ConformityCalcPtData rows by envelope_fs descending, so the largest envelope_fs value
 * sorts first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_envelope_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).envelope_fs.CompareTo(((ConformityCalcPtData)y).envelope_fs))*-1);
		}
	}

}
