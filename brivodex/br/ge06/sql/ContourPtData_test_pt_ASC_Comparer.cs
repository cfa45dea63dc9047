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
	public class ContourPtData_test_pt_ASC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
	    // Ascending by test_pt, the position of the point on the contour. It compares whole
	    // integers without subtraction.
	    return ((ContourPtData) x).test_pt.CompareTo(((ContourPtData) y).test_pt);
	  }
	} // end class ContourPtData_test_pt_ASC_Comparer
} // namespace brivodex.br.ge06.sql
