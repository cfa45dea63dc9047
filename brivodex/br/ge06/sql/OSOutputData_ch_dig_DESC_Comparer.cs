/*
 * Orders OSOutputData items by ch_dig descending: non-null values compare with the sign reversed,
 * a null ch_dig sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_ch_dig_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).ch_dig == null 
				&& ((OSOutputData)y).ch_dig == null)
              return 0;
    
			if (((OSOutputData)x).ch_dig == null)
              return 1;
    
			if (((OSOutputData)y).ch_dig == null)
              return -1;
    
			return ((OSOutputData)x).ch_dig.CompareTo(((OSOutputData)y).ch_dig) * -1;
        }
	}
}
