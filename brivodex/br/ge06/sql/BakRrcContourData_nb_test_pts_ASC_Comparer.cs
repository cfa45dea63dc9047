/*
 * Orders BakRrcContourData rows by their integer nb_test_pts, smallest first.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_nb_test_pts_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((BakRrcContourData)x).nb_test_pts.CompareTo(((BakRrcContourData)y).nb_test_pts);
		}
	}

}
