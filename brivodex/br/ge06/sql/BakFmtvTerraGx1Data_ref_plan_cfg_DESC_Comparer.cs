/*
 * Orders BakFmtvTerraGx1Data rows by ref_plan_cfg descending by negating CompareTo; a null
 * ref_plan_cfg sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_ref_plan_cfg_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.ref_plan_cfg==null) && (b.ref_plan_cfg==null)) return 0;
				if (a.ref_plan_cfg==null) return 1;
				if (b.ref_plan_cfg==null) return -1;
				return (-1)*(a.ref_plan_cfg.CompareTo(b.ref_plan_cfg));
				}
    }
}
