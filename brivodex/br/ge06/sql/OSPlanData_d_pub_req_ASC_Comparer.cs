/*
 * Sorts OSPlanData by d_pub_req ascending using the field's own CompareTo; both arguments must be
 * OSPlanData or the casts throw.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSPlanData_d_pub_req_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSPlanData xx = (OSPlanData)x;
            OSPlanData yy = (OSPlanData)y;

            return xx.d_pub_req.CompareTo(yy.d_pub_req);
        }
    }
}
