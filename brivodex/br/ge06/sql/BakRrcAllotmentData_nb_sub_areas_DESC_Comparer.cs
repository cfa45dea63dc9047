/*
 * Orders BakRrcAllotmentData rows by nb_sub_areas, largest first, by negating the integer
 * comparison.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcAllotmentData_nb_sub_areas_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakRrcAllotmentData)x).nb_sub_areas.CompareTo(((BakRrcAllotmentData)y).nb_sub_areas);
		}
	}

}
