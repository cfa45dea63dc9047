/*
 * Sorts AnalogPlanData rows ascending by freq_stabl, checking for null before it calls CompareTo
 * so that rows lacking a value can still be ordered.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_freq_stabl_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // Both null means equal; otherwise a null value sorts before any non-null one, so rows
            // without freq_stabl come first.
            if (a.freq_stabl == null && b.freq_stabl == null)
            {
                return 0;
            }

            if (a.freq_stabl == null)
            {
                return -1;
            }

            if (b.freq_stabl == null)
            {
                return 1;
            }

            return a.freq_stabl.CompareTo(b.freq_stabl);
        }

        #endregion
	}
}
