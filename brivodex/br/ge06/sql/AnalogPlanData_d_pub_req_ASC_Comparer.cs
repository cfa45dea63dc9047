/*
 * Sorts two AnalogPlanData rows ascending by their d_pub_req values, casting both arguments and
 * relying only on the field's CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_d_pub_req_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            return a.d_pub_req.CompareTo(b.d_pub_req);
        }

        #endregion
	}
}
