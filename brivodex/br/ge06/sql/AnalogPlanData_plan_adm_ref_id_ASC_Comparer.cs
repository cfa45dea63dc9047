/*
 * Sorts AnalogPlanData rows ascending by plan_adm_ref_id, treating a missing identifier as smaller
 * than any present one instead of calling CompareTo on null.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_plan_adm_ref_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // Two null identifiers compare equal; a single null sorts first, so rows lacking
            // plan_adm_ref_id lead the ascending list.
            if (a.plan_adm_ref_id == null && b.plan_adm_ref_id == null)
            {
                return 0;
            }

            if (a.plan_adm_ref_id == null)
            {
                return -1;
            }

            if (b.plan_adm_ref_id == null)
            {
                return 1;
            }

            return a.plan_adm_ref_id.CompareTo(b.plan_adm_ref_id);
        }

        #endregion
	}
}
