/*
 * Sorts OSAntData by integer ant_key ascending; both arguments must be OSAntData or the casts
 * throw.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_ant_key_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.ant_key.CompareTo(yy.ant_key);
        }
    }
}
