/*
 * Orders OSOutputData items by site_name ascending, placing a null site_name before any non-null
 * one and treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_site_name_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).site_name == null 
				&& ((OSOutputData)y).site_name == null)
              return 0;
    
			if (((OSOutputData)x).site_name == null)
              return -1;
    
			if (((OSOutputData)y).site_name == null)
              return 1;
    
			return ((OSOutputData)x).site_name.CompareTo(((OSOutputData)y).site_name);
        }
	}
}
