/*
 * Sorts OSAntData by polar descending by negating string CompareTo. A null sorts after every
 * string, and two nulls compare equal.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_polar_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            if ((xx.polar == null) && (yy.polar == null)) return 0;
            if (xx.polar == null) return 1;
            if (yy.polar == null) return -1;

            return -xx.polar.CompareTo(yy.polar);
        }
    }
}
