/*
 * Sorts NoticeFmtvRmksData items by descending rmk_text, with null texts placed after all non-null
 * ones, reversing the ascending rmk_text order.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksData_rmk_text_DESC_Comparer : System.Collections.IComparer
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
                return 1;
            }
            if (b.rmk_text == null)
            {
                return -1;
            }
            // Negating CompareTo flips the order: a result of -1 (x before y) becomes 1, so y
            // sorts first.
            return -a.rmk_text.CompareTo(b.rmk_text);
        }
    }
}
