/*
 * Orders OSOutputData items by dist descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_dist_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).dist.CompareTo(((OSOutputData)y).dist) * -1;
        }
	}
}
