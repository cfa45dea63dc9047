/*
 * Orders OSOutputData items by freq_max ascending, using the field's own CompareTo with no null
 * handling.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_freq_max_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).freq_max.CompareTo(((OSOutputData)y).freq_max);
        }
	}
}
