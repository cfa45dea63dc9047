/*
 * Sorts AnalogPlanData rows descending by is_pub_req; negating the field's CompareTo result
 * reverses the order.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_is_pub_req_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).is_pub_req.CompareTo(((AnalogPlanData) y).is_pub_req);
        }

        #endregion
	}
}
