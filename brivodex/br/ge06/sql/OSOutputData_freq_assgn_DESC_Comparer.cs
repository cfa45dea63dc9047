/*
 * Orders OSOutputData items by freq_assgn descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_freq_assgn_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).freq_assgn.CompareTo(((OSOutputData)y).freq_assgn) * -1;
        }
	}
}
