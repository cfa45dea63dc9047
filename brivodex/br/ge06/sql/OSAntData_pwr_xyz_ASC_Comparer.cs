/*
 * Sorts OSAntData by pwr_xyz ascending using culture-sensitive string CompareTo. A null sorts
 * before any string, and two nulls compare as equal.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_pwr_xyz_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            if ((xx.pwr_xyz == null) && (yy.pwr_xyz == null)) return 0;
            if (xx.pwr_xyz == null) return -1;
            if (yy.pwr_xyz == null) return 1;

            return xx.pwr_xyz.CompareTo(yy.pwr_xyz);
        }
    }
}
