/*
 * Sorts AnalogPlanData rows descending by d_pub_req: the field's CompareTo result is negated, so
 * the greater value sorts first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_d_pub_req_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            return -a.d_pub_req.CompareTo(b.d_pub_req);
        }

        #endregion
	}
}
