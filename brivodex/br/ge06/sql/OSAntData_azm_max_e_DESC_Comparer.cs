/*
 * Sorts OSAntData by azm_max_e descending by negating the result, so missing values stored as
 * negative infinity come last.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_azm_max_e_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.azm_max_e.CompareTo(yy.azm_max_e);
        }
    }
}
