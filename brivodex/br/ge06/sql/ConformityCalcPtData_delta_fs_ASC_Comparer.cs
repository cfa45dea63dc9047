/*
 * Sorts ConformityCalcPtData rows by delta_fs ascending; a null or non-ConformityCalcPtData
 * argument throws.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_delta_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			return((((ConformityCalcPtData)x).delta_fs.CompareTo(((ConformityCalcPtData)y).delta_fs))*1);
		}
	}

}
