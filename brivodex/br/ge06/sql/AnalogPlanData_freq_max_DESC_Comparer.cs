/*
 * Sorts AnalogPlanData rows descending by freq_max; negating CompareTo puts the greatest value
 * first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_freq_max_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).freq_max.CompareTo(((AnalogPlanData) y).freq_max);
        }

        #endregion
	}
}
