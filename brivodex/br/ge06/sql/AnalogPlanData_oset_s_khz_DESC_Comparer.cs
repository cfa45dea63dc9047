/*
 * Sorts AnalogPlanData rows descending by oset_s_khz; negating the field's CompareTo puts the
 * greatest first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_oset_s_khz_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).oset_s_khz.CompareTo(((AnalogPlanData) y).oset_s_khz);
        }

        #endregion
	}
}
