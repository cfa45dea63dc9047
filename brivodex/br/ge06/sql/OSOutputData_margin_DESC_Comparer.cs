/*
 * Orders OSOutputData items by margin descending by negating the field's CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_margin_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			return ((OSOutputData)x).margin.CompareTo(((OSOutputData)y).margin) * -1;
		}
	}
}
