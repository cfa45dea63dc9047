/*
 * Orders OSOutputData items by dist ascending, using the field's own CompareTo with no null
 * handling.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_dist_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).dist.CompareTo(((OSOutputData)y).dist);
        }
	}
}
