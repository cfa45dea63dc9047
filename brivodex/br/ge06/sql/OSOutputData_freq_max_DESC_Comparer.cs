/*
 * Orders OSOutputData items by freq_max descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_freq_max_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).freq_max.CompareTo(((OSOutputData)y).freq_max) * -1;
        }
	}
}
