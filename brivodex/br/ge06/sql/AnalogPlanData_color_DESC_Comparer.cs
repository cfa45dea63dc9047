/*
 * Sorts AnalogPlanData rows descending by color; nulls are handled before CompareTo is called and
 * are placed last, the reverse of the ascending comparer.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_color_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.color == null && b.color == null)
            {
                return 0;
            }

            // A null color sorts after every non-null one, so in descending order rows without a
            // color end up at the bottom.
            if (a.color == null)
            {
                return 1;
            }

            if (b.color == null)
            {
                return -1;
            }

            return -a.color.CompareTo(b.color);
        }

        #endregion
	}
}
