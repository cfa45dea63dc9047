/*
 * Orders OSOutputData items by site_name descending: non-null values compare with the sign
 * reversed, a null site_name sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_site_name_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).site_name == null 
				&& ((OSOutputData)y).site_name == null)
              return 0;
    
			if (((OSOutputData)x).site_name == null)
              return 1;
    
			if (((OSOutputData)y).site_name == null)
              return -1;
    
			return ((OSOutputData)x).site_name.CompareTo(((OSOutputData)y).site_name) * -1;
        }
	}
}
