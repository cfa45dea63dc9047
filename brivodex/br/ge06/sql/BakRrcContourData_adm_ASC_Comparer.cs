/*
 * Orders BakRrcContourData rows by adm using culture-sensitive string comparison. A null adm sorts
 * before any value, and two nulls are equal.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_adm_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcContourData a = (BakRrcContourData)x;
			BakRrcContourData b = (BakRrcContourData)y;

			if (a.adm == null && b.adm == null)
			{
				return 0;
			}

			if (a.adm == null)
			{
				return -1;
			}

			if (b.adm == null)
			{
				return 1;
			}

			return a.adm.CompareTo(b.adm);
		}
	}

}
