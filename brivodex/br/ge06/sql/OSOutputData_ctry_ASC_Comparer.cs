/*
 * Orders OSOutputData items by ctry ascending, placing a null ctry before any non-null one and
 * treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_ctry_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).ctry == null 
				&& ((OSOutputData)y).ctry == null)
              return 0;
    
			if (((OSOutputData)x).ctry == null)
              return -1;
    
			if (((OSOutputData)y).ctry == null)
              return 1;
    
			return ((OSOutputData)x).ctry.CompareTo(((OSOutputData)y).ctry);
        }
	}
}
