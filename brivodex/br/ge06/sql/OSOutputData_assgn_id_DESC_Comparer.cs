/*
 * Orders OSOutputData items by assgn_id descending: non-null values compare with the sign
 * reversed, a null assgn_id sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_assgn_id_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).assgn_id == null 
				&& ((OSOutputData)y).assgn_id == null)
              return 0;
    
			if (((OSOutputData)x).assgn_id == null)
              return 1;
    
			if (((OSOutputData)y).assgn_id == null)
              return -1;
    
			return ((OSOutputData)x).assgn_id.CompareTo(((OSOutputData)y).assgn_id) * -1;
        }
	}
}
