/*
 * Orders OSOutputData items by geo_key ascending, using the field's own CompareTo with no null
 * handling.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_geo_key_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).geo_key.CompareTo(((OSOutputData)y).geo_key);
        }
	}
}
