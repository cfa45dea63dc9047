/*
 * Sorts AnalogPlanData rows descending by site_alt; negating the field's CompareTo puts the
 * greatest first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_site_alt_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).site_alt.CompareTo(((AnalogPlanData) y).site_alt);
        }

        #endregion
	}
}
