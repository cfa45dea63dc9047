/*
 * Orders BakRrcAllotmentData rows by their integer nb_sub_areas, smallest first.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcAllotmentData_nb_sub_areas_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((BakRrcAllotmentData)x).nb_sub_areas.CompareTo(((BakRrcAllotmentData)y).nb_sub_areas);
		}
	}

}
