using System;
using System.Collections;
using System.Data.OleDb;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	// project 'ge06v3.DPCData.Algorithms', file 'ContourPtData.cs':

	/// <summary> 
	/// Comparers to ContourPtData, for <c cref="RowCollection"/> <c cref="ContourPtData"/>
	/// </summary>
	/// <date> 4/6/2007 </date>
	public class ContourPtData_sel_flag_DESC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
      // Descending by sel_flag: true rows come first. Negation is safe because Boolean.CompareTo
      // returns only -1, 0 or 1.
      return -(((ContourPtData) x).sel_flag.CompareTo(((ContourPtData) y).sel_flag));
	  }
	} // end class ContourPtData_sel_flag_DESC_Comparer
} // end namespace brivodex.br.ge06.sql
