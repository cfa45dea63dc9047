/*
 * Orders OSOutputData items by geo_key descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{	
	public class OSOutputData_geo_key_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).geo_key.CompareTo(((OSOutputData)y).geo_key) * -1;
        }
	}
}
