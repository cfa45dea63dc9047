/*
 * Orders BakRrcSubAreaData rows by pub_no, largest first, by negating the integer comparison.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcSubAreaData_pub_no_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakRrcSubAreaData)x).pub_no.CompareTo(((BakRrcSubAreaData)y).pub_no);
		}
	}

}
