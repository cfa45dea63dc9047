/*
 * Sorts OSAntData by pwr_dens descending by negating Double.CompareTo, so missing values stored as
 * negative infinity sort last.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_pwr_dens_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.pwr_dens.CompareTo(yy.pwr_dens);
        }
    }
}
