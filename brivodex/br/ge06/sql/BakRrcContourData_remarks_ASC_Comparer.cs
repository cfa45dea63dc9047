/*
 * Orders BakRrcContourData rows by remarks using culture-sensitive string comparison. Rows whose
 * remarks column was null come first, and two nulls compare equal.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_remarks_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcContourData a = (BakRrcContourData)x;
			BakRrcContourData b = (BakRrcContourData)y;

			if (a.remarks == null && b.remarks == null)
			{
				return 0;
			}

			if (a.remarks == null)
			{
				return -1;
			}

			if (b.remarks == null)
			{
				return 1;
			}

			return a.remarks.CompareTo(b.remarks);
		}
	}

}
