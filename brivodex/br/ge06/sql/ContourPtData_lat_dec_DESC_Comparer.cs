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
	public class ContourPtData_lat_dec_DESC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
      // Descending by lat_dec. Negating Double.CompareTo is safe and moves any NaN to the end.
      return -(((ContourPtData) x).lat_dec.CompareTo(((ContourPtData) y).lat_dec));
	  }
	} // end class ContourPtData_lat_dec_DESC_Comparer
} // end namespace brivodex.br.ge06.sql
