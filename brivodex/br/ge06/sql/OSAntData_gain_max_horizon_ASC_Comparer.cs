/*
 * Sorts OSAntData by gain_max_horizon ascending with Double.CompareTo; missing values stored as
 * negative infinity come before all others.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_gain_max_horizon_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.gain_max_horizon.CompareTo(yy.gain_max_horizon);
        }
    }
}
