/*
 * Sorts AnalogPlanData rows ascending by color, handling null colors itself before it calls
 * CompareTo, so a list with missing colors sorts without a NullReferenceException.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_color_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // Two nulls count as equal, and a null on either side sorts before every non-null
            // color.
            if (a.color == null && b.color == null)
            {
                return 0;
            }

            if (a.color == null)
            {
                return -1;
            }

            if (b.color == null)
            {
                return 1;
            }

            return a.color.CompareTo(b.color);
        }

        #endregion
	}
}
