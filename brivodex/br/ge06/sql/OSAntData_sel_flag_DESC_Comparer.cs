/*
 * Sorts OSAntData by sel_flag descending by negating Boolean.CompareTo, so records whose flag is
 * true come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_sel_flag_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.sel_flag.CompareTo(yy.sel_flag);
        }
    }
}
