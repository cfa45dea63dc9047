/*
 * Sorts OSAntData by integer eff_hgtmax ascending, so records holding the int.MinValue
 * missing-value sentinel come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_eff_hgtmax_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.eff_hgtmax.CompareTo(yy.eff_hgtmax);
        }
    }
}
