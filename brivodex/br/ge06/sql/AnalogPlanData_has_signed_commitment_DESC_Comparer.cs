/*
 * Sorts AnalogPlanData rows descending by has_signed_commitment; the ascending CompareTo result is
 * negated to reverse the order.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_has_signed_commitment_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).has_signed_commitment.CompareTo(((AnalogPlanData) y).has_signed_commitment);
        }

        #endregion
	}
}
