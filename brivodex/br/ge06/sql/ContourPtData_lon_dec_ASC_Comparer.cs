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
	public class ContourPtData_lon_dec_ASC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
	    // Ascending by lon_dec. Double.CompareTo sorts NaN first, and a missing coordinate stored
	    // as 0.0 sorts with real zeros.
	    return ((ContourPtData) x).lon_dec.CompareTo(((ContourPtData) y).lon_dec);
	  }
	} // end class ContourPtData_lon_dec_ASC_Comparer
} // namespace brivodex.br.ge06.sql
