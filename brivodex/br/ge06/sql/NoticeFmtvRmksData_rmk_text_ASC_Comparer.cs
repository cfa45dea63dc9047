/*
 * Orders NoticeFmtvRmksData items by ascending rmk_text for non-generic sorts, with null texts
 * first; two null texts compare equal, so their relative order is left to the sort.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksData_rmk_text_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeFmtvRmksData a = (NoticeFmtvRmksData)x;
            NoticeFmtvRmksData b = (NoticeFmtvRmksData)y;
            if (a.rmk_text == null && b.rmk_text == null)
            {
                return 0;
            }
            if (a.rmk_text == null)
            {
                return -1;
            }
            if (b.rmk_text == null)
            {
                return 1;
            }
            // Non-null texts are ordered by the field's own CompareTo.
            return a.rmk_text.CompareTo(b.rmk_text);
        }
    }
}
