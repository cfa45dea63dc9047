/*
 * Orders BakRrcContourData rows by id, largest first, by negating the integer comparison.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_id_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakRrcContourData)x).id.CompareTo(((BakRrcContourData)y).id);
		}
	}

}
