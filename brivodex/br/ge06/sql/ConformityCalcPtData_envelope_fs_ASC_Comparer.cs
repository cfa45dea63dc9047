/*
 * Sorts ConformityCalcPtData rows by envelope_fs ascending, passing the field's CompareTo result
 * through unchanged.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_envelope_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).envelope_fs.CompareTo(((ConformityCalcPtData)y).envelope_fs))*1);
		}
	}

}
