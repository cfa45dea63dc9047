/*
 * Orders BakRrcContourData rows by ctry, largest first, with null values last, reversing the
 * ascending comparer exactly; for example, 'a', null, 'b' becomes 'b', 'a', null.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_ctry_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcContourData a = (BakRrcContourData)x;
			BakRrcContourData b = (BakRrcContourData)y;

			if (a.ctry == null && b.ctry == null)
			{
				return 0;
			}

			if (a.ctry == null)
			{
				return 1;
			}

			if (b.ctry == null)
			{
				return -1;
			}

			return -a.ctry.CompareTo(b.ctry);
		}
	}

}
