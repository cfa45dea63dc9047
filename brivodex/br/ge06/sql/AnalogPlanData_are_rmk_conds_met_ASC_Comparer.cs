/*
 * Sorts two AnalogPlanData rows ascending by are_rmk_conds_met using that field's own CompareTo;
 * any other argument type throws InvalidCastException.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_are_rmk_conds_met_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).are_rmk_conds_met.CompareTo(((AnalogPlanData) y).are_rmk_conds_met);
        }

        #endregion
	}
}
