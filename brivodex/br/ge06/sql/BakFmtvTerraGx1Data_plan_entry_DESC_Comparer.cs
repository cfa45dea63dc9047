/*
 * Orders BakFmtvTerraGx1Data rows by plan_entry descending by negating CompareTo; a null
 * plan_entry sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_plan_entry_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.plan_entry==null) && (b.plan_entry==null)) return 0;
				if (a.plan_entry==null) return 1;
				if (b.plan_entry==null) return -1;
				return (-1)*(a.plan_entry.CompareTo(b.plan_entry));
				}
    }
}
