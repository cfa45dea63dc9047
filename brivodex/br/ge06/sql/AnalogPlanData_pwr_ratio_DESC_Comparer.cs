/*
 * Sorts AnalogPlanData rows descending by pwr_ratio; negating the field's CompareTo puts the
 * largest value first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_pwr_ratio_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).pwr_ratio.CompareTo(((AnalogPlanData) y).pwr_ratio);
        }

        #endregion
	}
}
