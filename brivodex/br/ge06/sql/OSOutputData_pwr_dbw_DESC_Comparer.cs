/*
 * Orders OSOutputData items by pwr_dbw descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_pwr_dbw_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			return ((OSOutputData)x).pwr_dbw.CompareTo(((OSOutputData)y).pwr_dbw) * -1;
		}
	}
}
