/*
 * Sorts AnalogPlanData rows ascending by is_pub_req, casting both arguments and calling that
 * field's CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_is_pub_req_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).is_pub_req.CompareTo(((AnalogPlanData) y).is_pub_req);
        }

        #endregion
	}
}
