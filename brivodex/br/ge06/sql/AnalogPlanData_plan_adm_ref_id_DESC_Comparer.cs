/*
 * Sorts AnalogPlanData rows descending by plan_adm_ref_id, handling null identifiers before the
 * negated CompareTo so that nulls end up after all present values.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_plan_adm_ref_id_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.plan_adm_ref_id == null && b.plan_adm_ref_id == null)
            {
                return 0;
            }

            // A null on the left returns 1 and a null on the right returns -1, so rows without an
            // identifier sink to the bottom.
            if (a.plan_adm_ref_id == null)
            {
                return 1;
            }

            if (b.plan_adm_ref_id == null)
            {
                return -1;
            }

            return -a.plan_adm_ref_id.CompareTo(b.plan_adm_ref_id);
        }

        #endregion
	}
}
