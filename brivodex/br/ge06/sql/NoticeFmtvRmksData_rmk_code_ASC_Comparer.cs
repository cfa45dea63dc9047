/*
 * Orders NoticeFmtvRmksData items by ascending rmk_code for non-generic sorts such as
 * ArrayList.Sort, placing null codes ahead of every non-null code.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksData_rmk_code_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // Both casts throw InvalidCastException if an element has another type.
            NoticeFmtvRmksData a = (NoticeFmtvRmksData)x;
            NoticeFmtvRmksData b = (NoticeFmtvRmksData)y;
            if (a.rmk_code == null && b.rmk_code == null)
            {
                return 0;
            }
            if (a.rmk_code == null)
            {
                return -1;
            }
            if (b.rmk_code == null)
            {
                return 1;
            }
            return a.rmk_code.CompareTo(b.rmk_code);
        }
    }
}
