/*
 * Orders OSOutputData items by pwr_dbw ascending, using the field's own CompareTo with no null
 * handling.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_pwr_dbw_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			return ((OSOutputData)x).pwr_dbw.CompareTo(((OSOutputData)y).pwr_dbw);
        }
	}
}
