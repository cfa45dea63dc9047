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
	public class ContourPtData_test_pt_DESC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
      // Descending by test_pt, which reverses point order along the contour. The negation of -1, 0
      // or 1 is always safe.
      return -(((ContourPtData) x).test_pt.CompareTo(((ContourPtData) y).test_pt));
	  }
	} // end class ContourPtData_test_pt_DESC_Comparer
} // end namespace brivodex.br.ge06.sql
