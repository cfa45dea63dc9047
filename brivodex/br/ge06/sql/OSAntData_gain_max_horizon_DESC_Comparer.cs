/*
 * Sorts OSAntData by gain_max_horizon descending by negating Double.CompareTo; missing values
 * stored as negative infinity come after all others.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_gain_max_horizon_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.gain_max_horizon.CompareTo(yy.gain_max_horizon);
        }
    }
}
