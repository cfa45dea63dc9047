/*
 * Sorts AnalogPlanData rows ascending by pwr_ratio, relying only on the field's own CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_pwr_ratio_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).pwr_ratio.CompareTo(((AnalogPlanData) y).pwr_ratio);
        }

        #endregion
	}
}
