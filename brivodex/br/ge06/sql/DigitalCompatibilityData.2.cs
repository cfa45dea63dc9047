/*
 * Sorts DigitalCompatibilityData records by one field at a time, with one non-generic IComparer
 * class for each field and direction. Each Compare casts both arguments to
 * DigitalCompatibilityData, reads the same field from each, and returns that field's CompareTo
 * result. The DESC classes negate that result. The comparers for terrakey1, terrakey2, erp_h_dbw,
 * erp_v_dbw and pwr_dbw compare the field directly. Every other comparer first tests the field for
 * null, placing null before any value in ascending order and after any value in descending order.
 * None of the classes declares a field, so an instance keeps no state between calls and can be
 * reused from one sort to the next.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Orders records by terrakey1, ascending. The result is passed through unchanged from the
    /// field's CompareTo, so callers should test only its sign, not expect exactly -1, 0 or 1.
    /// </summary>
    public class DigitalCompatibilityData_terrakey1_ASC_Comparer : IComparer
    {        
        /// <summary>
        /// Both arguments must be DigitalCompatibilityData. Any other type makes the cast throw
        /// InvalidCastException, and a null argument throws NullReferenceException when its field
        /// is read.
        /// </summary>
        public int Compare(Object x, Object y)
        {
        
            // CompareTo is called straight on x's terrakey1. Unlike the adm1 family below, there
            // is no null branch here.
            return ((DigitalCompatibilityData)x).terrakey1.CompareTo(((DigitalCompatibilityData)y).terrakey1);
        }
    }
    /// <summary>
    /// Descending twin of the terrakey1 comparer. It reads the same fields and reverses the sign.
    /// </summary>
    public class DigitalCompatibilityData_terrakey1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            // The unary minus reverses the ascending answer. If x.terrakey1 sorts before
            // y.terrakey1 and CompareTo returns -1, this returns 1, so x is placed after y.
            return -((DigitalCompatibilityData)x).terrakey1.CompareTo(((DigitalCompatibilityData)y).terrakey1);
        }
    }
    /// <summary>
    /// Orders records by terrakey2, ascending. It follows the same direct pattern as terrakey1,
    /// with no null test.
    /// </summary>
    public class DigitalCompatibilityData_terrakey2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            // Equal terrakey2 values give 0, which leaves the relative order of those records to
            // the sorting routine.
            return ((DigitalCompatibilityData)x).terrakey2.CompareTo(((DigitalCompatibilityData)y).terrakey2);
        }
    }
    /// <summary>
    /// Descending terrakey2. It is the exact sign reversal of the ascending class above.
    /// </summary>
    public class DigitalCompatibilityData_terrakey2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            return -((DigitalCompatibilityData)x).terrakey2.CompareTo(((DigitalCompatibilityData)y).terrakey2);
        }
    }
    /// <summary>
    /// Orders records by adm1, ascending, with records whose adm1 is null placed first.
    /// </summary>
    public class DigitalCompatibilityData_adm1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            // The casts are made once into locals, so the null tests and the final CompareTo all
            // read the same two records.
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            // Two nulls count as equal. Records lacking adm1 group together, and their order among
            // themselves is left to the sort.
            if( a.adm1 == null && b.adm1 == null ) return 0;
            // A null on the left ranks first. For example, a.adm1 null against b.adm1 set returns
            // -1, so a sorts before b.
            if( a.adm1 == null ) return -1;
            // Mirror case: b null and a set returns 1. Once past this line, both values are
            // non-null, so CompareTo is never called on a null adm1.
            if( b.adm1 == null ) return 1;
            // Reached only with both values present. The sign comes from the field type's own
            // ordering.
            return a.adm1.CompareTo(b.adm1);
        }
    }
    /// <summary>
    /// Orders records by adm1, descending. It is the exact reverse of the ascending comparer, so
    /// nulls move to the end.
    /// </summary>
    public class DigitalCompatibilityData_adm1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            // Two nulls still compare equal. Reversing 0 changes nothing, so this test is the same
            // in both directions.
            if( a.adm1 == null && b.adm1 == null ) return 0;
            // Here a null left value returns 1 rather than -1. For example, a.adm1 null against
            // b.adm1 set puts a after b.
            if( a.adm1 == null ) return 1;
            // A null right value returns -1, so the record that has a value comes first.
            if( b.adm1 == null ) return -1;
            // With both values present, the ascending result is negated. For example, CompareTo
            // returning 1 (a after b when ascending) becomes -1 (a before b).
            return -a.adm1.CompareTo(b.adm1);
        }
    }
    /// <summary>
    /// Orders records by adm2, ascending, with nulls first. It uses the same three null tests as
    /// the adm1 comparer.
    /// </summary>
    public class DigitalCompatibilityData_adm2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            // Both null gives 0. One null gives -1 or 1 on the lines below, before CompareTo is
            // ever reached.
            if( a.adm2 == null && b.adm2 == null ) return 0;
            if( a.adm2 == null ) return -1;
            if( b.adm2 == null ) return 1;
            return a.adm2.CompareTo(b.adm2);
        }
    }
    /// <summary>
    /// Orders records by adm2, descending. Nulls sort last, and non-null values are compared in
    /// reverse.
    /// </summary>
    public class DigitalCompatibilityData_adm2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.adm2 == null && b.adm2 == null ) return 0;
            if( a.adm2 == null ) return 1;
            if( b.adm2 == null ) return -1;
            // The negation is applied only after the null branches, which already return the
            // reversed constants themselves.
            return -a.adm2.CompareTo(b.adm2);
        }
    }
    /// <summary>
    /// Orders records by fragment1, ascending, with records lacking fragment1 ahead of all others.
    /// </summary>
    public class DigitalCompatibilityData_fragment1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.fragment1 == null && b.fragment1 == null ) return 0;
            if( a.fragment1 == null ) return -1;
            if( b.fragment1 == null ) return 1;
            // Both fragment1 values are known to be non-null here, because each null combination
            // returned above.
            return a.fragment1.CompareTo(b.fragment1);
        }
    }
    /// <summary>
    /// Orders records by fragment1, descending. The null branches return 1 and -1, the reverse of
    /// the ascending comparer.
    /// </summary>
    public class DigitalCompatibilityData_fragment1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.fragment1 == null && b.fragment1 == null ) return 0;
            if( a.fragment1 == null ) return 1;
            if( b.fragment1 == null ) return -1;
            return -a.fragment1.CompareTo(b.fragment1);
        }
    }
    /// <summary>
    /// Orders records by fragment2, ascending, with nulls first. The structure matches fragment1.
    /// </summary>
    public class DigitalCompatibilityData_fragment2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.fragment2 == null && b.fragment2 == null ) return 0;
            if( a.fragment2 == null ) return -1;
            if( b.fragment2 == null ) return 1;
            return a.fragment2.CompareTo(b.fragment2);
        }
    }
    /// <summary>
    /// Orders records by fragment2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_fragment2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.fragment2 == null && b.fragment2 == null ) return 0;
            if( a.fragment2 == null ) return 1;
            if( b.fragment2 == null ) return -1;
            // For example, if a.fragment2 orders after b.fragment2 and CompareTo returns a
            // positive value, this returns a negative one, so a comes first.
            return -a.fragment2.CompareTo(b.fragment2);
        }
    }
    /// <summary>
    /// Orders records by ctry1, ascending. Null ctry1 values lead the sorted list.
    /// </summary>
    public class DigitalCompatibilityData_ctry1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ctry1 == null && b.ctry1 == null ) return 0;
            if( a.ctry1 == null ) return -1;
            if( b.ctry1 == null ) return 1;
            // The field's CompareTo defines the ascending order. Nothing in this class changes how
            // values are compared.
            return a.ctry1.CompareTo(b.ctry1);
        }
    }
    /// <summary>
    /// Orders records by ctry1, descending. Null ctry1 values trail the sorted list.
    /// </summary>
    public class DigitalCompatibilityData_ctry1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ctry1 == null && b.ctry1 == null ) return 0;
            if( a.ctry1 == null ) return 1;
            if( b.ctry1 == null ) return -1;
            return -a.ctry1.CompareTo(b.ctry1);
        }
    }
    /// <summary>
    /// Orders records by ctry2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_ctry2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ctry2 == null && b.ctry2 == null ) return 0;
            if( a.ctry2 == null ) return -1;
            if( b.ctry2 == null ) return 1;
            return a.ctry2.CompareTo(b.ctry2);
        }
    }
    /// <summary>
    /// Orders records by ctry2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_ctry2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ctry2 == null && b.ctry2 == null ) return 0;
            if( a.ctry2 == null ) return 1;
            if( b.ctry2 == null ) return -1;
            return -a.ctry2.CompareTo(b.ctry2);
        }
    }
    /// <summary>
    /// Orders records by adm_ref_id1, ascending. A missing adm_ref_id1 ranks below any present
    /// value.
    /// </summary>
    public class DigitalCompatibilityData_adm_ref_id1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.adm_ref_id1 == null && b.adm_ref_id1 == null ) return 0;
            if( a.adm_ref_id1 == null ) return -1;
            if( b.adm_ref_id1 == null ) return 1;
            // Only non-null adm_ref_id1 values reach this comparison.
            return a.adm_ref_id1.CompareTo(b.adm_ref_id1);
        }
    }
    /// <summary>
    /// Orders records by adm_ref_id1, descending. A missing value ranks after every present one.
    /// </summary>
    public class DigitalCompatibilityData_adm_ref_id1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.adm_ref_id1 == null && b.adm_ref_id1 == null ) return 0;
            if( a.adm_ref_id1 == null ) return 1;
            if( b.adm_ref_id1 == null ) return -1;
            return -a.adm_ref_id1.CompareTo(b.adm_ref_id1);
        }
    }
    /// <summary>
    /// Orders records by adm_ref_id2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_adm_ref_id2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.adm_ref_id2 == null && b.adm_ref_id2 == null ) return 0;
            if( a.adm_ref_id2 == null ) return -1;
            if( b.adm_ref_id2 == null ) return 1;
            return a.adm_ref_id2.CompareTo(b.adm_ref_id2);
        }
    }
    /// <summary>
    /// Orders records by adm_ref_id2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_adm_ref_id2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.adm_ref_id2 == null && b.adm_ref_id2 == null ) return 0;
            if( a.adm_ref_id2 == null ) return 1;
            if( b.adm_ref_id2 == null ) return -1;
            return -a.adm_ref_id2.CompareTo(b.adm_ref_id2);
        }
    }
    /// <summary>
    /// Orders records by assgn_id, ascending. Records without an assgn_id come before the rest.
    /// </summary>
    public class DigitalCompatibilityData_assgn_id_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            // Two records that both lack assgn_id are treated as tied, and 0 is returned.
            if( a.assgn_id == null && b.assgn_id == null ) return 0;
            if( a.assgn_id == null ) return -1;
            if( b.assgn_id == null ) return 1;
            return a.assgn_id.CompareTo(b.assgn_id);
        }
    }
    /// <summary>
    /// Orders records by assgn_id, descending. Records without an assgn_id come after the rest.
    /// </summary>
    public class DigitalCompatibilityData_assgn_id_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.assgn_id == null && b.assgn_id == null ) return 0;
            if( a.assgn_id == null ) return 1;
            if( b.assgn_id == null ) return -1;
            return -a.assgn_id.CompareTo(b.assgn_id);
        }
    }
    /// <summary>
    /// Orders records by notice_typ1, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_notice_typ1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.notice_typ1 == null && b.notice_typ1 == null ) return 0;
            if( a.notice_typ1 == null ) return -1;
            if( b.notice_typ1 == null ) return 1;
            return a.notice_typ1.CompareTo(b.notice_typ1);
        }
    }
    /// <summary>
    /// Orders records by notice_typ1, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_notice_typ1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.notice_typ1 == null && b.notice_typ1 == null ) return 0;
            if( a.notice_typ1 == null ) return 1;
            if( b.notice_typ1 == null ) return -1;
            return -a.notice_typ1.CompareTo(b.notice_typ1);
        }
    }
    /// <summary>
    /// Orders records by notice_typ2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_notice_typ2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.notice_typ2 == null && b.notice_typ2 == null ) return 0;
            if( a.notice_typ2 == null ) return -1;
            if( b.notice_typ2 == null ) return 1;
            return a.notice_typ2.CompareTo(b.notice_typ2);
        }
    }
    /// <summary>
    /// Orders records by notice_typ2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_notice_typ2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.notice_typ2 == null && b.notice_typ2 == null ) return 0;
            if( a.notice_typ2 == null ) return 1;
            if( b.notice_typ2 == null ) return -1;
            return -a.notice_typ2.CompareTo(b.notice_typ2);
        }
    }
    /// <summary>
    /// Orders records by site_or_allot_name1, ascending. Null names sort ahead of every present
    /// name.
    /// </summary>
    public class DigitalCompatibilityData_site_or_allot_name1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_or_allot_name1 == null && b.site_or_allot_name1 == null ) return 0;
            if( a.site_or_allot_name1 == null ) return -1;
            if( b.site_or_allot_name1 == null ) return 1;
            // For example, with both names present, a result below 0 means a's name orders before
            // b's in the field type's ordering.
            return a.site_or_allot_name1.CompareTo(b.site_or_allot_name1);
        }
    }
    /// <summary>
    /// Orders records by site_or_allot_name1, descending. Null names sort after every present name.
    /// </summary>
    public class DigitalCompatibilityData_site_or_allot_name1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_or_allot_name1 == null && b.site_or_allot_name1 == null ) return 0;
            if( a.site_or_allot_name1 == null ) return 1;
            if( b.site_or_allot_name1 == null ) return -1;
            return -a.site_or_allot_name1.CompareTo(b.site_or_allot_name1);
        }
    }
    /// <summary>
    /// Orders records by site_name, ascending, with nulls first. It uses the same null tests as the
    /// other guarded comparers.
    /// </summary>
    public class DigitalCompatibilityData_site_name_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_name == null && b.site_name == null ) return 0;
            if( a.site_name == null ) return -1;
            if( b.site_name == null ) return 1;
            return a.site_name.CompareTo(b.site_name);
        }
    }
    /// <summary>
    /// Orders records by site_name, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_site_name_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_name == null && b.site_name == null ) return 0;
            if( a.site_name == null ) return 1;
            if( b.site_name == null ) return -1;
            return -a.site_name.CompareTo(b.site_name);
        }
    }
    /// <summary>
    /// Orders records by site_or_allot_name2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_site_or_allot_name2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_or_allot_name2 == null && b.site_or_allot_name2 == null ) return 0;
            if( a.site_or_allot_name2 == null ) return -1;
            if( b.site_or_allot_name2 == null ) return 1;
            return a.site_or_allot_name2.CompareTo(b.site_or_allot_name2);
        }
    }
    /// <summary>
    /// Orders records by site_or_allot_name2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_site_or_allot_name2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.site_or_allot_name2 == null && b.site_or_allot_name2 == null ) return 0;
            if( a.site_or_allot_name2 == null ) return 1;
            if( b.site_or_allot_name2 == null ) return -1;
            return -a.site_or_allot_name2.CompareTo(b.site_or_allot_name2);
        }
    }
    /// <summary>
    /// Orders records by sfn_id1, ascending. A null sfn_id1 places its record first.
    /// </summary>
    public class DigitalCompatibilityData_sfn_id1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.sfn_id1 == null && b.sfn_id1 == null ) return 0;
            if( a.sfn_id1 == null ) return -1;
            if( b.sfn_id1 == null ) return 1;
            return a.sfn_id1.CompareTo(b.sfn_id1);
        }
    }
    /// <summary>
    /// Orders records by sfn_id1, descending. A null sfn_id1 places its record last.
    /// </summary>
    public class DigitalCompatibilityData_sfn_id1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.sfn_id1 == null && b.sfn_id1 == null ) return 0;
            if( a.sfn_id1 == null ) return 1;
            if( b.sfn_id1 == null ) return -1;
            return -a.sfn_id1.CompareTo(b.sfn_id1);
        }
    }
    /// <summary>
    /// Orders records by sfn_id2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_sfn_id2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.sfn_id2 == null && b.sfn_id2 == null ) return 0;
            if( a.sfn_id2 == null ) return -1;
            if( b.sfn_id2 == null ) return 1;
            return a.sfn_id2.CompareTo(b.sfn_id2);
        }
    }
    /// <summary>
    /// Orders records by sfn_id2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_sfn_id2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.sfn_id2 == null && b.sfn_id2 == null ) return 0;
            if( a.sfn_id2 == null ) return 1;
            if( b.sfn_id2 == null ) return -1;
            return -a.sfn_id2.CompareTo(b.sfn_id2);
        }
    }
    /// <summary>
    /// Orders records by ch_or_freq_block1, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_ch_or_freq_block1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ch_or_freq_block1 == null && b.ch_or_freq_block1 == null ) return 0;
            if( a.ch_or_freq_block1 == null ) return -1;
            if( b.ch_or_freq_block1 == null ) return 1;
            // The order comes from the field's own CompareTo, reached only when neither record's
            // value is null.
            return a.ch_or_freq_block1.CompareTo(b.ch_or_freq_block1);
        }
    }
    /// <summary>
    /// Orders records by ch_or_freq_block1, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_ch_or_freq_block1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ch_or_freq_block1 == null && b.ch_or_freq_block1 == null ) return 0;
            if( a.ch_or_freq_block1 == null ) return 1;
            if( b.ch_or_freq_block1 == null ) return -1;
            return -a.ch_or_freq_block1.CompareTo(b.ch_or_freq_block1);
        }
    }
    /// <summary>
    /// Orders records by ch_or_freq_block2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_ch_or_freq_block2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ch_or_freq_block2 == null && b.ch_or_freq_block2 == null ) return 0;
            if( a.ch_or_freq_block2 == null ) return -1;
            if( b.ch_or_freq_block2 == null ) return 1;
            return a.ch_or_freq_block2.CompareTo(b.ch_or_freq_block2);
        }
    }
    /// <summary>
    /// Orders records by ch_or_freq_block2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_ch_or_freq_block2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.ch_or_freq_block2 == null && b.ch_or_freq_block2 == null ) return 0;
            if( a.ch_or_freq_block2 == null ) return 1;
            if( b.ch_or_freq_block2 == null ) return -1;
            return -a.ch_or_freq_block2.CompareTo(b.ch_or_freq_block2);
        }
    }
    /// <summary>
    /// Orders records by assoc_allot_id1, ascending. Records with no assoc_allot_id1 lead.
    /// </summary>
    public class DigitalCompatibilityData_assoc_allot_id1_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.assoc_allot_id1 == null && b.assoc_allot_id1 == null ) return 0;
            if( a.assoc_allot_id1 == null ) return -1;
            if( b.assoc_allot_id1 == null ) return 1;
            return a.assoc_allot_id1.CompareTo(b.assoc_allot_id1);
        }
    }
    /// <summary>
    /// Orders records by assoc_allot_id1, descending. Records with no assoc_allot_id1 trail.
    /// </summary>
    public class DigitalCompatibilityData_assoc_allot_id1_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.assoc_allot_id1 == null && b.assoc_allot_id1 == null ) return 0;
            if( a.assoc_allot_id1 == null ) return 1;
            if( b.assoc_allot_id1 == null ) return -1;
            return -a.assoc_allot_id1.CompareTo(b.assoc_allot_id1);
        }
    }
    /// <summary>
    /// Orders records by assoc_allot_id2, ascending, with nulls first.
    /// </summary>
    public class DigitalCompatibilityData_assoc_allot_id2_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.assoc_allot_id2 == null && b.assoc_allot_id2 == null ) return 0;
            if( a.assoc_allot_id2 == null ) return -1;
            if( b.assoc_allot_id2 == null ) return 1;
            return a.assoc_allot_id2.CompareTo(b.assoc_allot_id2);
        }
    }
    /// <summary>
    /// Orders records by assoc_allot_id2, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_assoc_allot_id2_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.assoc_allot_id2 == null && b.assoc_allot_id2 == null ) return 0;
            if( a.assoc_allot_id2 == null ) return 1;
            if( b.assoc_allot_id2 == null ) return -1;
            return -a.assoc_allot_id2.CompareTo(b.assoc_allot_id2);
        }
    }
    /// <summary>
    /// Orders records by incompat_typ, ascending, with nulls first. This is the last null-guarded
    /// pair in the file.
    /// </summary>
    public class DigitalCompatibilityData_incompat_typ_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.incompat_typ == null && b.incompat_typ == null ) return 0;
            if( a.incompat_typ == null ) return -1;
            if( b.incompat_typ == null ) return 1;
            return a.incompat_typ.CompareTo(b.incompat_typ);
        }
    }
    /// <summary>
    /// Orders records by incompat_typ, descending, with nulls last.
    /// </summary>
    public class DigitalCompatibilityData_incompat_typ_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
            DigitalCompatibilityData a, b;
            a = (DigitalCompatibilityData)x;
            b = (DigitalCompatibilityData)y;
            if( a.incompat_typ == null && b.incompat_typ == null ) return 0;
            if( a.incompat_typ == null ) return 1;
            if( b.incompat_typ == null ) return -1;
            return -a.incompat_typ.CompareTo(b.incompat_typ);
        }
    }
    /// <summary>
    /// Orders records by erp_h_dbw, ascending. Like the terrakey comparers, it calls CompareTo
    /// directly with no null branch.
    /// </summary>
    public class DigitalCompatibilityData_erp_h_dbw_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            // The sign of the field's CompareTo becomes the result as it stands.
            return ((DigitalCompatibilityData)x).erp_h_dbw.CompareTo(((DigitalCompatibilityData)y).erp_h_dbw);
        }
    }
    /// <summary>
    /// Orders records by erp_h_dbw, descending, by negating the ascending comparison.
    /// </summary>
    public class DigitalCompatibilityData_erp_h_dbw_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            return -((DigitalCompatibilityData)x).erp_h_dbw.CompareTo(((DigitalCompatibilityData)y).erp_h_dbw);
        }
    }
    /// <summary>
    /// Orders records by erp_v_dbw, ascending, with a direct comparison.
    /// </summary>
    public class DigitalCompatibilityData_erp_v_dbw_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            return ((DigitalCompatibilityData)x).erp_v_dbw.CompareTo(((DigitalCompatibilityData)y).erp_v_dbw);
        }
    }
    /// <summary>
    /// Orders records by erp_v_dbw, descending. For example, a CompareTo result of -1 becomes 1.
    /// </summary>
    public class DigitalCompatibilityData_erp_v_dbw_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            return -((DigitalCompatibilityData)x).erp_v_dbw.CompareTo(((DigitalCompatibilityData)y).erp_v_dbw);
        }
    }
    /// <summary>
    /// Orders records by pwr_dbw, ascending. It is direct like the other erp and terrakey
    /// comparers.
    /// </summary>
    public class DigitalCompatibilityData_pwr_dbw_ASC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            return ((DigitalCompatibilityData)x).pwr_dbw.CompareTo(((DigitalCompatibilityData)y).pwr_dbw);
        }
    }
    /// <summary>
    /// Orders records by pwr_dbw, descending. It reverses the ascending pwr_dbw comparison.
    /// </summary>
    public class DigitalCompatibilityData_pwr_dbw_DESC_Comparer : IComparer
    {        
        public int Compare(Object x, Object y)
        {
        
            // As in every comparer here, both arguments are cast first, so a
            // non-DigitalCompatibilityData argument throws InvalidCastException before any
            // comparison.
            return -((DigitalCompatibilityData)x).pwr_dbw.CompareTo(((DigitalCompatibilityData)y).pwr_dbw);
        }
    }
    }
