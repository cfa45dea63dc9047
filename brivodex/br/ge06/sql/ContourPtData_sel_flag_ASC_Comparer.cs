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
	public class ContourPtData_sel_flag_ASC_Comparer : IComparer
  { 
		/// <summary>
		/// Ascending by sel_flag: false sorts before true. Non-ContourPtData arguments throw
		/// InvalidCastException.
		/// </summary>
		public int Compare(System.Object x, System.Object y)
	  { 
	    return ((ContourPtData) x).sel_flag.CompareTo(((ContourPtData) y).sel_flag);
	  }
	} // end class ContourPtData_sel_flag_ASC_Comparer
} // namespace brivodex.br.ge06.sql
