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
	public class ContourPtData_lon_dec_DESC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
      // Descending by lon_dec. Since NaN sorts first ascending, negating the comparison places any
      // NaN last.
      return -(((ContourPtData) x).lon_dec.CompareTo(((ContourPtData) y).lon_dec));
	  }
	} // end class ContourPtData_lon_dec_DESC_Comparer
} // end namespace brivodex.br.ge06.sql
