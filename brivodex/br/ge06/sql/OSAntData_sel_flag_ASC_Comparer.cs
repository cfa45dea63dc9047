/*
 * Sorts OSAntData by sel_flag ascending; Boolean.CompareTo orders false before true, so records
 * whose flag is false come first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_sel_flag_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.sel_flag.CompareTo(yy.sel_flag);
        }
    }
}
