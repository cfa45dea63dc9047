/*
 * Reverses the ascending geo_area order exactly, nulls included: 'b', null, 'a' sorts to 'b', 'a',
 * null. Two null values compare equal.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcAllotmentData_geo_area_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcAllotmentData a = (BakRrcAllotmentData)x;
			BakRrcAllotmentData b = (BakRrcAllotmentData)y;

			if (a.geo_area == null && b.geo_area == null)
			{
				return 0;
			}

			if (a.geo_area == null)
			{
				return 1;
			}

			if (b.geo_area == null)
			{
				return -1;
			}

			return -a.geo_area.CompareTo(b.geo_area);
		}
	}

}
