/*
 * Orders OSOutputData items by adm ascending, placing a null adm before any non-null one and
 * treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_adm_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).adm == null 
				&& ((OSOutputData)y).adm == null)
              return 0;
    
			if (((OSOutputData)x).adm == null)
              return -1;
    
			if (((OSOutputData)y).adm == null)
              return 1;
    
			return ((OSOutputData)x).adm.CompareTo(((OSOutputData)y).adm);
        }
	}
}
