/*
 * Sorts OSAntData by terrakey descending by negating Int32.CompareTo; for example, terrakey 9
 * sorts before 3.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return -xx.terrakey.CompareTo(yy.terrakey);
        }
    }
}
