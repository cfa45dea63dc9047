/*
 * Orders BakRrcAllotmentData rows by typ_ref_netwk, largest first, with null values last. This is
 * the exact reverse of the ascending comparer, so 'x', null, 'y' becomes 'y', 'x', null.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcAllotmentData_typ_ref_netwk_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakRrcAllotmentData a = (BakRrcAllotmentData)x;
			BakRrcAllotmentData b = (BakRrcAllotmentData)y;

			if (a.typ_ref_netwk == null && b.typ_ref_netwk == null)
			{
				return 0;
			}

			if (a.typ_ref_netwk == null)
			{
				return 1;
			}

			if (b.typ_ref_netwk == null)
			{
				return -1;
			}

			return -a.typ_ref_netwk.CompareTo(b.typ_ref_netwk);
		}
	}

}
