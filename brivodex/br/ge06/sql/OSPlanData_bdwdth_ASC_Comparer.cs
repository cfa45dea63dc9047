/*
 * Sorts OSPlanData by bdwdth ascending using the field's own CompareTo; both arguments must be
 * OSPlanData or the casts throw.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSPlanData_bdwdth_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSPlanData xx = (OSPlanData)x;
            OSPlanData yy = (OSPlanData)y;
            
            return xx.bdwdth.CompareTo(yy.bdwdth);
        }
    }
}
