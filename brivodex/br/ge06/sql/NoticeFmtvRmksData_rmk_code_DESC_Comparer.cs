/*
 * Sorts NoticeFmtvRmksData items by descending rmk_code, the reverse of the ascending order, with
 * null codes moved to the end instead of the start.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksData_rmk_code_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeFmtvRmksData a = (NoticeFmtvRmksData)x;
            NoticeFmtvRmksData b = (NoticeFmtvRmksData)y;
            if (a.rmk_code == null && b.rmk_code == null)
            {
                return 0;
            }
            if (a.rmk_code == null)
            {
                // Only x is null here, so returning 1 places it after y.
                return 1;
            }
            if (b.rmk_code == null)
            {
                return -1;
            }
            return -a.rmk_code.CompareTo(b.rmk_code);
        }
    }
}
