/*
 * Orders OSOutputData items by assgn_id ascending, placing a null assgn_id before any non-null one
 * and treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_assgn_id_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).assgn_id == null 
				&& ((OSOutputData)y).assgn_id == null)
              return 0;
    
			if (((OSOutputData)x).assgn_id == null)
              return -1;
    
			if (((OSOutputData)y).assgn_id == null)
              return 1;
    
			return ((OSOutputData)x).assgn_id.CompareTo(((OSOutputData)y).assgn_id);
        }
	}
}
