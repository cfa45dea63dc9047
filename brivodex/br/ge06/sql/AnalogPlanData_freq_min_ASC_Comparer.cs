/*
 * Sorts AnalogPlanData rows ascending by freq_min, relying only on the field's own CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_freq_min_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).freq_min.CompareTo(((AnalogPlanData) y).freq_min);
        }

        #endregion
	}
}
