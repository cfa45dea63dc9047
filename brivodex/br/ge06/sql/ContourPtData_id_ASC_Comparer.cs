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
	public class ContourPtData_id_ASC_Comparer : IComparer
  { 
		public int Compare(System.Object x, System.Object y)
	  { 
	    // Ascending by id using Int32.CompareTo, which returns -1, 0 or 1 and does not subtract,
	    // so extreme ids do not overflow.
	    return ((ContourPtData) x).id.CompareTo(((ContourPtData) y).id);
	  }
	} // end class ContourPtData_id_ASC_Comparer
} // namespace brivodex.br.ge06.sql
