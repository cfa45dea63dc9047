/*
 * Sorts AnalogPlanData rows ascending by oset_s_khz, casting both arguments and using the field's
 * CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_oset_s_khz_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).oset_s_khz.CompareTo(((AnalogPlanData) y).oset_s_khz);
        }

        #endregion
	}
}
