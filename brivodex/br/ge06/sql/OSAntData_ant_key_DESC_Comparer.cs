/*
 * Sorts OSAntData by integer ant_key descending by negating the ascending Int32.CompareTo result.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_ant_key_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.ant_key.CompareTo(yy.ant_key);
        }
    }
}
