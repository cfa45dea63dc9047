/*
 * Orders OSOutputData items by ctry descending: non-null values compare with the sign reversed, a
 * null ctry sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_ctry_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).ctry == null 
				&& ((OSOutputData)y).ctry == null)
              return 0;
    
			if (((OSOutputData)x).ctry == null)
              return 1;
    
			if (((OSOutputData)y).ctry == null)
              return -1;
    
			return ((OSOutputData)x).ctry.CompareTo(((OSOutputData)y).ctry) * -1;
        }
	}
}
