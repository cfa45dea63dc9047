/*
 * Sorts AnalogPlanData rows descending by oset_v_12; negating the field's CompareTo puts the
 * greatest first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_oset_v_12_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).oset_v_12.CompareTo(((AnalogPlanData) y).oset_v_12);
        }

        #endregion
	}
}
