/*
 * Sorts OSAntData by gain_max descending by negating Double.CompareTo, so missing values stored as
 * negative infinity move to the end.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_gain_max_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.gain_max.CompareTo(yy.gain_max);
        }
    }
}
