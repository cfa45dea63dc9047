/*
 * Sorts OSAntData by ant_dir ascending using culture-sensitive string CompareTo. A null sorts
 * before any string, and two nulls compare as equal.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_ant_dir_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            if ((xx.ant_dir == null) && (yy.ant_dir == null)) return 0;
            if (xx.ant_dir == null) return -1;
            if (yy.ant_dir == null) return 1;

            return xx.ant_dir.CompareTo(yy.ant_dir);
        }
    }
}
