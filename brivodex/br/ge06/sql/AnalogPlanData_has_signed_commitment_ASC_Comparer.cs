/*
 * Sorts AnalogPlanData rows ascending by has_signed_commitment, casting both arguments and calling
 * that field's CompareTo.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AnalogPlanData_has_signed_commitment_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).has_signed_commitment.CompareTo(((AnalogPlanData) y).has_signed_commitment);
        }

        #endregion
	}
}
