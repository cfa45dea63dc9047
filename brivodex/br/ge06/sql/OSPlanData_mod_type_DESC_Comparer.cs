/*
 * Sorts OSPlanData by mod_type descending. A null sorts after any value and two nulls compare
 * equal; otherwise the negated CompareTo decides.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSPlanData_mod_type_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSPlanData xx = (OSPlanData)x;
            OSPlanData yy = (OSPlanData)y;
            
            if ((xx.mod_type == null) && (yy.mod_type == null)) return 0;
            if (xx.mod_type == null) return 1;
            if (yy.mod_type == null) return -1;

            return -xx.mod_type.CompareTo(yy.mod_type);
	    }
    }
}
