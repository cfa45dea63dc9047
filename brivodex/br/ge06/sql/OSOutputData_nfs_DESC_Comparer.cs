/*
 * Orders OSOutputData items by nfs descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_nfs_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).nfs.CompareTo(((OSOutputData)y).nfs) * -1;
        }
	}
}
