/*
 * Orders OSOutputData items by adm descending: non-null values compare with the sign reversed, a
 * null adm sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_adm_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).adm == null 
				&& ((OSOutputData)y).adm == null)
              return 0;
    
			if (((OSOutputData)x).adm == null)
              return 1;
    
			if (((OSOutputData)y).adm == null)
              return -1;
    
			return ((OSOutputData)x).adm.CompareTo(((OSOutputData)y).adm) * -1;
        }
	}
}
