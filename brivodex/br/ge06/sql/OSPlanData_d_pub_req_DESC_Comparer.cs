/*
 * Sorts OSPlanData by d_pub_req descending by negating the field's CompareTo result, which
 * reverses the ascending comparer's order.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSPlanData_d_pub_req_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSPlanData xx = (OSPlanData)x;
            OSPlanData yy = (OSPlanData)y;
            
            return -xx.d_pub_req.CompareTo(yy.d_pub_req);
        }
    }
}
