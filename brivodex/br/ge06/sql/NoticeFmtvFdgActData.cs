/*
 * Supplies IComparer implementations that order NoticeFmtvFdgActData rows by fdg_act descending
 * and by d_fdg_act in either direction, each casting both arguments to that type first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    //-- Comparers by attribute
    public class NoticeFmtvFdgActData_fdg_act_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvFdgActData _x = (NoticeFmtvFdgActData) x;
            NoticeFmtvFdgActData _y = (NoticeFmtvFdgActData) y;

            // Nulls go last in this descending order: for [null, "B", "A"] the result is ["B",
            // "A", null], and two nulls compare equal.
            if (_x.fdg_act == null &&
                _y.fdg_act == null) {

                return 0;
            }
            else if (_x.fdg_act == null) {
                return 1;
            }
            else if (_y.fdg_act == null) {
                return -1;
            }
            else {
                // Negating the ascending string result reverses the order for two non-null values.
                return -(_x.fdg_act.CompareTo(_y.fdg_act));
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgActData_d_fdg_act_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvFdgActData _x = (NoticeFmtvFdgActData) x;
            NoticeFmtvFdgActData _y = (NoticeFmtvFdgActData) y;
            // No null test is made here; the result is whatever d_fdg_act's own CompareTo returns
            // for the pair.
            return _x.d_fdg_act.CompareTo(_y.d_fdg_act);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgActData_d_fdg_act_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvFdgActData _x = (NoticeFmtvFdgActData) x;
            NoticeFmtvFdgActData _y = (NoticeFmtvFdgActData) y;
            // Same comparison as the ascending comparer with its sign flipped.
            return -(_x.d_fdg_act.CompareTo(_y.d_fdg_act));
        }
    }

} // namespace brivodex.br.ge06.sql
