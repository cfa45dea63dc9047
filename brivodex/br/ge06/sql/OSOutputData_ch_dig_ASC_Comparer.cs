/*
 * Orders OSOutputData items by ch_dig ascending, placing a null ch_dig before any non-null one and
 * treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_ch_dig_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).ch_dig == null 
				&& ((OSOutputData)y).ch_dig == null)
              return 0;
    
			if (((OSOutputData)x).ch_dig == null)
              return -1;
    
			if (((OSOutputData)y).ch_dig == null)
              return 1;
    
			return ((OSOutputData)x).ch_dig.CompareTo(((OSOutputData)y).ch_dig);
        }
	}
}
