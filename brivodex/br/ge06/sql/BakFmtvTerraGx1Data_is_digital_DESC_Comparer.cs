/*
 * Orders BakFmtvTerraGx1Data rows by is_digital descending by negating CompareTo; a null
 * is_digital sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_is_digital_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.is_digital==null) && (b.is_digital==null)) return 0;
				if (a.is_digital==null) return 1;
				if (b.is_digital==null) return -1;
				return (-1)*(a.is_digital.CompareTo(b.is_digital));
				}
    }
}
