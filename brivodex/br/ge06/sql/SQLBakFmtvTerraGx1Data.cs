/*
 * Supplies IComparer sorters for BakFmtvTerraGx1Data rows, one ascending and one descending class
 * per field, so a caller can sort a non-generic collection of rows, such as an ArrayList or an
 * array, by a chosen column. Each Compare casts both arguments to BakFmtvTerraGx1Data, reads one
 * field from each and returns that field's own CompareTo result; the descending classes return the
 * negated result. For fields that the code tests against null, null sorts before any value when
 * ascending and after any value when descending, so each descending class mirrors its ascending
 * partner exactly. The classes keep no fields, so one instance can be reused for any number of
 * sorts.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;

using drCuzValue = System.Data.IDataReader;
using drValue = System.Data.IDataReader;
using System.Collections.Generic;		
/// <summary>
/// Classe de acesso ao bco. de dados (gerada automaticamente)
/// Mapeamento da tabela bak_fmtv_terra_gx1_data
/// </summary>
namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Sorts rows by fragment, smallest first, with null fragments ahead of all non-null ones.
    /// </summary>
    public class BakFmtvTerraGx1Data_fragment_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Both arguments must be BakFmtvTerraGx1Data: any other type makes the cast throw
        /// InvalidCastException, and a null argument passes the cast but throws
        /// NullReferenceException as soon as its field is read.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            // The null tests run before CompareTo because calling CompareTo on a null field would
            // throw. Two nulls count as equal, and since Array.Sort is not stable, rows that tie
            // can come out in either order.
            if ((c1.fragment == null) && (c2.fragment == null))
                return 0;
            else if (c1.fragment == null)
                return -1;
            else if (c2.fragment == null)
                return 1;
            else
                return  c1.fragment.CompareTo(c2.fragment);
        }
    }

    /// <summary>
    /// Descending counterpart of the fragment comparer: larger fragments come first and null
    /// fragments go to the end.
    /// </summary>
    public class BakFmtvTerraGx1Data_fragment_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.fragment == null) && (c2.fragment == null))
                return 0;
            else if (c1.fragment == null)
                return 1;
            else if (c2.fragment == null)
                return -1;
            else
                return -c1.fragment.CompareTo(c2.fragment);
        }
    }

    /// <summary>
    /// Sorts by adm with the same null-first ascending scheme as fragment. Two rows whose adm are
    /// both null return 0 without ever calling CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_adm_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.adm == null) && (c2.adm == null))
                return 0;
            else if (c1.adm == null)
                return -1;
            else if (c2.adm == null)
                return 1;
            else
                return  c1.adm.CompareTo(c2.adm);
        }
    }

    /// <summary>
    /// Sorts by adm, largest first, with null adm values last.
    /// </summary>
    public class BakFmtvTerraGx1Data_adm_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.adm == null) && (c2.adm == null))
                return 0;
            else if (c1.adm == null)
                return 1;
            else if (c2.adm == null)
                return -1;
            else
                return -c1.adm.CompareTo(c2.adm);
        }
    }

    /// <summary>
    /// Sorts by ctry ascending, nulls first. The order among non-null values comes entirely from
    /// the field type's CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_ctry_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.ctry == null) && (c2.ctry == null))
                return 0;
            else if (c1.ctry == null)
                return -1;
            else if (c2.ctry == null)
                return 1;
            else
                return  c1.ctry.CompareTo(c2.ctry);
        }
    }

    /// <summary>
    /// Sorts by ctry descending. A row with a null ctry compared against a non-null one returns 1
    /// when it is on the left and -1 when it is on the right, so it always ends up after that row.
    /// </summary>
    public class BakFmtvTerraGx1Data_ctry_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.ctry == null) && (c2.ctry == null))
                return 0;
            else if (c1.ctry == null)
                return 1;
            else if (c2.ctry == null)
                return -1;
            else
                return -c1.ctry.CompareTo(c2.ctry);
        }
    }

    /// <summary>
    /// Sorts by d_adm_ntc ascending. Unlike the fields above, there is no null test: the field's
    /// CompareTo is called directly on the left row's value.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_adm_ntc_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            // If c1's value is greater, CompareTo is positive and c1 is placed after c2. If c1's
            // value is smaller, c1 is placed before c2. Equal values give 0.
            return c1.d_adm_ntc.CompareTo(c2.d_adm_ntc);
        }
    }

    /// <summary>
    /// Sorts by d_adm_ntc descending by negating the ascending result. Equal values still return 0,
    /// so only the direction changes.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_adm_ntc_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.d_adm_ntc.CompareTo(c2.d_adm_ntc);
        }
    }

    /// <summary>
    /// Sorts by d_inuse ascending, using the field's CompareTo with no null handling.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_inuse_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.d_inuse.CompareTo(c2.d_inuse);
        }
    }

    /// <summary>
    /// Sorts by d_inuse descending. For a pair that CompareTo rates at 1 this returns -1, so the
    /// larger value comes first.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_inuse_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.d_inuse.CompareTo(c2.d_inuse);
        }
    }

    /// <summary>
    /// Sorts by d_expiry ascending, with the field's CompareTo deciding the order directly.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_expiry_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.d_expiry.CompareTo(c2.d_expiry);
        }
    }

    /// <summary>
    /// Sorts by d_expiry descending, so the largest d_expiry value heads the sorted list.
    /// </summary>
    public class BakFmtvTerraGx1Data_d_expiry_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.d_expiry.CompareTo(c2.d_expiry);
        }
    }

    /// <summary>
    /// Sorts by region ascending. Null regions come first: (null, value) gives -1 and (value, null)
    /// gives 1.
    /// </summary>
    public class BakFmtvTerraGx1Data_region_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.region == null) && (c2.region == null))
                return 0;
            else if (c1.region == null)
                return -1;
            else if (c2.region == null)
                return 1;
            else
                return  c1.region.CompareTo(c2.region);
        }
    }

    /// <summary>
    /// Sorts by region descending with null regions last. Every sign returned here is the reverse
    /// of the ascending region comparer for the same pair.
    /// </summary>
    public class BakFmtvTerraGx1Data_region_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.region == null) && (c2.region == null))
                return 0;
            else if (c1.region == null)
                return 1;
            else if (c2.region == null)
                return -1;
            else
                return -c1.region.CompareTo(c2.region);
        }
    }

    /// <summary>
    /// Sorts by freq_assgn ascending through the field's own CompareTo, with no null test.
    /// </summary>
    public class BakFmtvTerraGx1Data_freq_assgn_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.freq_assgn.CompareTo(c2.freq_assgn);
        }
    }

    /// <summary>
    /// Sorts by freq_assgn descending. The result is the ascending value with its sign flipped.
    /// </summary>
    public class BakFmtvTerraGx1Data_freq_assgn_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.freq_assgn.CompareTo(c2.freq_assgn);
        }
    }

    /// <summary>
    /// Sorts by tv_chan ascending, with null tv_chan values ahead of all others.
    /// </summary>
    public class BakFmtvTerraGx1Data_tv_chan_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            // Both-null is checked first so that each of the single-null branches below knows the
            // other side is non-null.
            if ((c1.tv_chan == null) && (c2.tv_chan == null))
                return 0;
            else if (c1.tv_chan == null)
                return -1;
            else if (c2.tv_chan == null)
                return 1;
            else
                return  c1.tv_chan.CompareTo(c2.tv_chan);
        }
    }

    /// <summary>
    /// Sorts by tv_chan descending, with null tv_chan values after all others.
    /// </summary>
    public class BakFmtvTerraGx1Data_tv_chan_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.tv_chan == null) && (c2.tv_chan == null))
                return 0;
            else if (c1.tv_chan == null)
                return 1;
            else if (c2.tv_chan == null)
                return -1;
            else
                return -c1.tv_chan.CompareTo(c2.tv_chan);
        }
    }

    /// <summary>
    /// Sorts by offset_khz ascending. For two rows where the left value is smaller, CompareTo is
    /// negative and the left row stays first.
    /// </summary>
    public class BakFmtvTerraGx1Data_offset_khz_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.offset_khz.CompareTo(c2.offset_khz);
        }
    }

    /// <summary>
    /// Sorts by offset_khz descending, so the row with the larger value is placed first.
    /// </summary>
    public class BakFmtvTerraGx1Data_offset_khz_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.offset_khz.CompareTo(c2.offset_khz);
        }
    }

    /// <summary>
    /// Sorts by stn_cls ascending, nulls first. The ordering of non-null values is whatever
    /// stn_cls's CompareTo defines.
    /// </summary>
    public class BakFmtvTerraGx1Data_stn_cls_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.stn_cls == null) && (c2.stn_cls == null))
                return 0;
            else if (c1.stn_cls == null)
                return -1;
            else if (c2.stn_cls == null)
                return 1;
            else
                return  c1.stn_cls.CompareTo(c2.stn_cls);
        }
    }

    /// <summary>
    /// Sorts by stn_cls descending, nulls last.
    /// </summary>
    public class BakFmtvTerraGx1Data_stn_cls_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.stn_cls == null) && (c2.stn_cls == null))
                return 0;
            else if (c1.stn_cls == null)
                return 1;
            else if (c2.stn_cls == null)
                return -1;
            else
                return -c1.stn_cls.CompareTo(c2.stn_cls);
        }
    }

    /// <summary>
    /// Sorts by tran_sys ascending, nulls first.
    /// </summary>
    public class BakFmtvTerraGx1Data_tran_sys_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.tran_sys == null) && (c2.tran_sys == null))
                return 0;
            else if (c1.tran_sys == null)
                return -1;
            else if (c2.tran_sys == null)
                return 1;
            else
                return  c1.tran_sys.CompareTo(c2.tran_sys);
        }
    }

    /// <summary>
    /// Sorts by tran_sys descending, nulls last. Two null tran_sys values still compare equal here,
    /// as they do in the ascending comparer.
    /// </summary>
    public class BakFmtvTerraGx1Data_tran_sys_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.tran_sys == null) && (c2.tran_sys == null))
                return 0;
            else if (c1.tran_sys == null)
                return 1;
            else if (c2.tran_sys == null)
                return -1;
            else
                return -c1.tran_sys.CompareTo(c2.tran_sys);
        }
    }

    /// <summary>
    /// Sorts by bdwdth ascending with a direct CompareTo on the field.
    /// </summary>
    public class BakFmtvTerraGx1Data_bdwdth_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.bdwdth.CompareTo(c2.bdwdth);
        }
    }

    /// <summary>
    /// Sorts by bdwdth descending by negating the direct CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_bdwdth_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.bdwdth.CompareTo(c2.bdwdth);
        }
    }

    /// <summary>
    /// Sorts by hgt_agl ascending. The left row's field supplies the CompareTo call, so argument
    /// order decides the sign of the result.
    /// </summary>
    public class BakFmtvTerraGx1Data_hgt_agl_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.hgt_agl.CompareTo(c2.hgt_agl);
        }
    }

    /// <summary>
    /// Sorts by hgt_agl descending, largest first.
    /// </summary>
    public class BakFmtvTerraGx1Data_hgt_agl_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.hgt_agl.CompareTo(c2.hgt_agl);
        }
    }

    /// <summary>
    /// Sorts by eff_hgtmax ascending via the field's CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_eff_hgtmax_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.eff_hgtmax.CompareTo(c2.eff_hgtmax);
        }
    }

    /// <summary>
    /// Sorts by eff_hgtmax descending. Swapping x and y would give the same sign as this negation
    /// when the values differ.
    /// </summary>
    public class BakFmtvTerraGx1Data_eff_hgtmax_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.eff_hgtmax.CompareTo(c2.eff_hgtmax);
        }
    }

    /// <summary>
    /// Sorts by erp_dbw ascending with no null handling.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_dbw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_dbw.CompareTo(c2.erp_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_dbw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_dbw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_dbw.CompareTo(c2.erp_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_kw ascending. This is kept separate from erp_dbw, so sorting by one field says
    /// nothing about the order of the other.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_kw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_kw.CompareTo(c2.erp_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_kw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_kw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_kw.CompareTo(c2.erp_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_h_dbw ascending via the field's CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_h_dbw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_h_dbw.CompareTo(c2.erp_h_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_h_dbw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_h_dbw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_h_dbw.CompareTo(c2.erp_h_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_h_kw ascending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_h_kw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_h_kw.CompareTo(c2.erp_h_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_h_kw descending, largest first.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_h_kw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_h_kw.CompareTo(c2.erp_h_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_v_dbw ascending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_v_dbw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_v_dbw.CompareTo(c2.erp_v_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_v_dbw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_v_dbw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_v_dbw.CompareTo(c2.erp_v_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_v_kw ascending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_v_kw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_v_kw.CompareTo(c2.erp_v_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_v_kw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_v_kw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_v_kw.CompareTo(c2.erp_v_kw);
        }
    }

    /// <summary>
    /// Sorts by erp_beam_tilt_dbw ascending with a direct CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_beam_tilt_dbw_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.erp_beam_tilt_dbw.CompareTo(c2.erp_beam_tilt_dbw);
        }
    }

    /// <summary>
    /// Sorts by erp_beam_tilt_dbw descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_erp_beam_tilt_dbw_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.erp_beam_tilt_dbw.CompareTo(c2.erp_beam_tilt_dbw);
        }
    }

    /// <summary>
    /// Sorts by beam_tilt_angle ascending. Rows with equal angles return 0 and keep no guaranteed
    /// relative order after the sort.
    /// </summary>
    public class BakFmtvTerraGx1Data_beam_tilt_angle_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.beam_tilt_angle.CompareTo(c2.beam_tilt_angle);
        }
    }

    /// <summary>
    /// Sorts by beam_tilt_angle descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_beam_tilt_angle_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.beam_tilt_angle.CompareTo(c2.beam_tilt_angle);
        }
    }

    /// <summary>
    /// Sorts by polar ascending. Here the field is tested for null, so rows lacking a polar value
    /// are placed first.
    /// </summary>
    public class BakFmtvTerraGx1Data_polar_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.polar == null) && (c2.polar == null))
                return 0;
            else if (c1.polar == null)
                return -1;
            else if (c2.polar == null)
                return 1;
            else
                return  c1.polar.CompareTo(c2.polar);
        }
    }

    /// <summary>
    /// Sorts by polar descending, with rows lacking a polar value placed last.
    /// </summary>
    public class BakFmtvTerraGx1Data_polar_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.polar == null) && (c2.polar == null))
                return 0;
            else if (c1.polar == null)
                return 1;
            else if (c2.polar == null)
                return -1;
            else
                return -c1.polar.CompareTo(c2.polar);
        }
    }

    /// <summary>
    /// Sorts by ant_dir ascending, nulls first.
    /// </summary>
    public class BakFmtvTerraGx1Data_ant_dir_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.ant_dir == null) && (c2.ant_dir == null))
                return 0;
            else if (c1.ant_dir == null)
                return -1;
            else if (c2.ant_dir == null)
                return 1;
            else
                return  c1.ant_dir.CompareTo(c2.ant_dir);
        }
    }

    /// <summary>
    /// Sorts by ant_dir descending, nulls last.
    /// </summary>
    public class BakFmtvTerraGx1Data_ant_dir_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.ant_dir == null) && (c2.ant_dir == null))
                return 0;
            else if (c1.ant_dir == null)
                return 1;
            else if (c2.ant_dir == null)
                return -1;
            else
                return -c1.ant_dir.CompareTo(c2.ant_dir);
        }
    }

    /// <summary>
    /// Sorts by site_name ascending with null names first. The order among non-null names follows
    /// the field type's CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_site_name_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.site_name == null) && (c2.site_name == null))
                return 0;
            else if (c1.site_name == null)
                return -1;
            else if (c2.site_name == null)
                return 1;
            else
                return  c1.site_name.CompareTo(c2.site_name);
        }
    }

    /// <summary>
    /// Sorts by site_name descending with null names last. For two non-null names the result is the
    /// negated ascending comparison.
    /// </summary>
    public class BakFmtvTerraGx1Data_site_name_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.site_name == null) && (c2.site_name == null))
                return 0;
            else if (c1.site_name == null)
                return 1;
            else if (c2.site_name == null)
                return -1;
            else
                return -c1.site_name.CompareTo(c2.site_name);
        }
    }

    /// <summary>
    /// Sorts by long_deg ascending via its CompareTo. To sort on long_deg, long_min and long_sec
    /// together, a caller would have to combine several of these comparers, since each looks at one
    /// field only.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_deg_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.long_deg.CompareTo(c2.long_deg);
        }
    }

    /// <summary>
    /// Sorts by long_deg descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_deg_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.long_deg.CompareTo(c2.long_deg);
        }
    }

    /// <summary>
    /// Sorts by long_ew ascending. It is null-tested like the other fields of this kind, so a row
    /// with no long_ew value sorts first.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_ew_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.long_ew == null) && (c2.long_ew == null))
                return 0;
            else if (c1.long_ew == null)
                return -1;
            else if (c2.long_ew == null)
                return 1;
            else
                return  c1.long_ew.CompareTo(c2.long_ew);
        }
    }

    /// <summary>
    /// Sorts by long_ew descending, with rows lacking long_ew placed last.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_ew_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.long_ew == null) && (c2.long_ew == null))
                return 0;
            else if (c1.long_ew == null)
                return 1;
            else if (c2.long_ew == null)
                return -1;
            else
                return -c1.long_ew.CompareTo(c2.long_ew);
        }
    }

    /// <summary>
    /// Sorts by long_min ascending, ignoring long_deg, so rows with different long_deg values are
    /// interleaved by long_min alone.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_min_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.long_min.CompareTo(c2.long_min);
        }
    }

    /// <summary>
    /// Sorts by long_min descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_min_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.long_min.CompareTo(c2.long_min);
        }
    }

    /// <summary>
    /// Sorts by long_sec ascending by direct CompareTo.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_sec_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.long_sec.CompareTo(c2.long_sec);
        }
    }

    /// <summary>
    /// Sorts by long_sec descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_long_sec_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.long_sec.CompareTo(c2.long_sec);
        }
    }

    /// <summary>
    /// Sorts by lat_deg ascending.
    /// </summary>
    public class BakFmtvTerraGx1Data_lat_deg_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return c1.lat_deg.CompareTo(c2.lat_deg);
        }
    }

    /// <summary>
    /// Sorts by lat_deg descending.
    /// </summary>
    public class BakFmtvTerraGx1Data_lat_deg_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            return -c1.lat_deg.CompareTo(c2.lat_deg);
        }
    }

    /// <summary>
    /// Sorts by lat_ns ascending with null lat_ns first, following the same three-way null scheme
    /// as the other null-tested fields.
    /// </summary>
    public class BakFmtvTerraGx1Data_lat_ns_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            BakFmtvTerraGx1Data c1 = (BakFmtvTerraGx1Data)x;
            BakFmtvTerraGx1Data c2 = (BakFmtvTerraGx1Data)y;
            if ((c1.lat_ns == null) && (c2.lat_ns == null))
                return 0;
            else if (c1.lat_ns == null)
                return -1;
            else if (c2.lat_ns == null)
                return 1;
            else
                return  c1.lat_ns.CompareTo(c2.lat_ns);
        }
    }
}
