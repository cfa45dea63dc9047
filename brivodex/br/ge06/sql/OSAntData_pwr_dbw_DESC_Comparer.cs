/*
 * Sorts OSAntData by pwr_dbw descending by negating Double.CompareTo; missing values stored as
 * negative infinity sort last.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_pwr_dbw_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.pwr_dbw.CompareTo(yy.pwr_dbw);
        }
    }
}
