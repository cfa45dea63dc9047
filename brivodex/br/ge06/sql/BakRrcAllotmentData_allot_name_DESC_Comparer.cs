/*
 * Orders BakRrcAllotmentData rows by allot_name, largest first, using culture-sensitive string
 * comparison. Null names go after all others, and two nulls compare equal.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcAllotmentData_allot_name_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcAllotmentData a = (BakRrcAllotmentData)x;
			BakRrcAllotmentData b = (BakRrcAllotmentData)y;

			if (a.allot_name == null && b.allot_name == null)
			{
				return 0;
			}

			if (a.allot_name == null)
			{
				return 1;
			}

			if (b.allot_name == null)
			{
				return -1;
			}

			// Negating reverses the string order, so 'B' comes before 'A'.
			return -a.allot_name.CompareTo(b.allot_name);
		}
	}

}
