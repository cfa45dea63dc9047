/*
 * Sorts and loads typed rows for several notice tables. Each IComparer class orders two row
 * objects by one field, ascending or descending. The string-field comparers treat null as the
 * smallest value, so nulls lead an ascending sort and trail a descending one. Each data class's
 * static constructor builds a Hashtable of these comparers, keyed by field name with an optional
 * "+" or "-" prefix, and registers it in GenericComparer.comparersByType under the class's full
 * name. Each consumer supplies a column list for a query and its column count. Its AddRow reads
 * one reader row, starting at a given offset, into a new data object and appends it to rows.
 */
using System;
using System.Data;
using System.Collections;

using brivodex.br.ge06.utils;


#region "C O M P A R E R S   C L A S S E S"

namespace brivodex.br.ge06.sql {
/// <summary>
/// Casts both arguments to NoticePubData, so an argument of any other type throws
/// InvalidCastException. A null argument casts to null and then throws NullReferenceException on
/// the field read. The result is pub_no's own CompareTo, negative when x sorts first.
/// </summary>
public class NoticePubData_pub_no_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubData)x).pub_no).CompareTo(((NoticePubData)y).pub_no));
    }
}

/// <summary>
/// The minus applies to the whole CompareTo result, because member access and invocation bind
/// tighter than unary minus. If CompareTo gives -1 for 3 against 7, this returns 1, so 7 sorts
/// ahead of 3.
/// </summary>
public class NoticePubData_pub_no_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubData)x).pub_no).CompareTo(((NoticePubData)y).pub_no);
    }
}

/// <summary>
/// Nulls are handled before CompareTo, which cannot be called on a null pub_prefix. Two nulls are
/// equal and a lone null sorts first, so null against "A" returns -1.
/// </summary>
public class NoticePubData_pub_prefix_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubData tx = (NoticePubData)x;
        NoticePubData ty = (NoticePubData)y;
        if(tx.pub_prefix == null && ty.pub_prefix == null) return 0;
        if(tx.pub_prefix == null) return -1;
        if(ty.pub_prefix == null) return 1;
        // String.CompareTo is culture-sensitive, so the order follows the current culture rather
        // than ordinal character codes.
        return (tx.pub_prefix.CompareTo(ty.pub_prefix));
    }
}

/// <summary>
/// Mirrors the ascending prefix comparer with nulls placed last instead of first, so null against
/// "A" returns 1. Non-null values use the negated CompareTo.
/// </summary>
public class NoticePubData_pub_prefix_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubData tx = (NoticePubData)x;
        NoticePubData ty = (NoticePubData)y;
        if(tx.pub_prefix == null && ty.pub_prefix == null) return 0;
        if(tx.pub_prefix == null) return 1;
        if(ty.pub_prefix == null) return -1;
        return -(tx.pub_prefix.CompareTo(ty.pub_prefix));
    }
}

/// <summary>
/// Same pattern as the pub_no comparers, applied to circ_no, with no null check on the field.
/// </summary>
public class NoticePubData_circ_no_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubData)x).circ_no).CompareTo(((NoticePubData)y).circ_no));
    }
}

/// <summary>
/// Descending circ_no: the negated CompareTo puts the larger circ_no first.
/// </summary>
public class NoticePubData_circ_no_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubData)x).circ_no).CompareTo(((NoticePubData)y).circ_no);
    }
}

/// <summary>
/// Orders by addendum through the field's own CompareTo. A null row argument throws, as in the
/// other casting comparers.
/// </summary>
public class NoticePubData_addendum_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubData)x).addendum).CompareTo(((NoticePubData)y).addendum));
    }
}

/// <summary>
/// Descending addendum: equal values still return 0, because negating 0 leaves 0.
/// </summary>
public class NoticePubData_addendum_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubData)x).addendum).CompareTo(((NoticePubData)y).addendum);
    }
}

/// <summary>
/// Orders by corrigendum ascending, with the same casting rules as above.
/// </summary>
public class NoticePubData_corrigendum_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubData)x).corrigendum).CompareTo(((NoticePubData)y).corrigendum));
    }
}

/// <summary>
/// Descending corrigendum through negation of the ascending result.
/// </summary>
public class NoticePubData_corrigendum_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubData)x).corrigendum).CompareTo(((NoticePubData)y).corrigendum);
    }
}

/// <summary>
/// circ_no is an int property on NoticePubCurrentCircData, so this is Int32.CompareTo and needs no
/// null check on the field.
/// </summary>
public class NoticePubCurrentCircData_circ_no_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubCurrentCircData)x).circ_no).CompareTo(((NoticePubCurrentCircData)y).circ_no));
    }
}

public class NoticePubCurrentCircData_circ_no_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubCurrentCircData)x).circ_no).CompareTo(((NoticePubCurrentCircData)y).circ_no);
    }
}

/// <summary>
/// d_pub is a DateTime value, so it is never null. DateTime.CompareTo compares tick counts and
/// ignores the Kind, so a local time and a UTC time with the same ticks compare equal.
/// </summary>
public class NoticePubCurrentCircData_d_pub_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubCurrentCircData tx = (NoticePubCurrentCircData)x;
        NoticePubCurrentCircData ty = (NoticePubCurrentCircData)y;
        return ((tx.d_pub.CompareTo(ty.d_pub)));
    }
}

/// <summary>
/// Descending d_pub puts the later date first. For 2 March against 1 March, CompareTo gives 1, so
/// this returns -1.
/// </summary>
public class NoticePubCurrentCircData_d_pub_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubCurrentCircData tx = (NoticePubCurrentCircData)x;
        NoticePubCurrentCircData ty = (NoticePubCurrentCircData)y;
        return (-(tx.d_pub.CompareTo(ty.d_pub)));
    }
}

/// <summary>
/// pub_no is an int on NoticePubTotalsData, compared with Int32.CompareTo.
/// </summary>
public class NoticePubTotalsData_pub_no_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubTotalsData)x).pub_no).CompareTo(((NoticePubTotalsData)y).pub_no));
    }
}

/// <summary>
/// Descending pub_no: the negated Int32.CompareTo puts larger numbers first.
/// </summary>
public class NoticePubTotalsData_pub_no_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubTotalsData)x).pub_no).CompareTo(((NoticePubTotalsData)y).pub_no);
    }
}

/// <summary>
/// Same null-first rule as the NoticePubData prefix comparer. Rows filled by
/// NoticePubTotalsConsumer never carry a null pub_prefix, but rows built with the constructor or
/// the setter can.
/// </summary>
public class NoticePubTotalsData_pub_prefix_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubTotalsData tx = (NoticePubTotalsData)x;
        NoticePubTotalsData ty = (NoticePubTotalsData)y;
        if(tx.pub_prefix == null && ty.pub_prefix == null) return 0;
        if(tx.pub_prefix == null) return -1;
        if(ty.pub_prefix == null) return 1;
        return (tx.pub_prefix.CompareTo(ty.pub_prefix));
    }
}

/// <summary>
/// Nulls sort last here, and non-null prefixes are compared in reverse culture-sensitive order.
/// </summary>
public class NoticePubTotalsData_pub_prefix_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubTotalsData tx = (NoticePubTotalsData)x;
        NoticePubTotalsData ty = (NoticePubTotalsData)y;
        if(tx.pub_prefix == null && ty.pub_prefix == null) return 0;
        if(tx.pub_prefix == null) return 1;
        if(ty.pub_prefix == null) return -1;
        return -(tx.pub_prefix.CompareTo(ty.pub_prefix));
    }
}

/// <summary>
/// pub_part follows the null-first rule. Two rows with a null pub_part compare equal, so their
/// relative order depends on the sort algorithm used by the caller.
/// </summary>
public class NoticePubTotalsData_pub_part_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubTotalsData tx = (NoticePubTotalsData)x;
        NoticePubTotalsData ty = (NoticePubTotalsData)y;
        if(tx.pub_part == null && ty.pub_part == null) return 0;
        if(tx.pub_part == null) return -1;
        if(ty.pub_part == null) return 1;
        return (tx.pub_part.CompareTo(ty.pub_part));
    }
}

/// <summary>
/// Descending pub_part with nulls last. For "B" against "A", CompareTo gives a positive value, so
/// the negated result puts "B" first.
/// </summary>
public class NoticePubTotalsData_pub_part_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticePubTotalsData tx = (NoticePubTotalsData)x;
        NoticePubTotalsData ty = (NoticePubTotalsData)y;
        if(tx.pub_part == null && ty.pub_part == null) return 0;
        if(tx.pub_part == null) return 1;
        if(ty.pub_part == null) return -1;
        return -(tx.pub_part.CompareTo(ty.pub_part));
    }
}

/// <summary>
/// no_publish is an int and has no Int32.MinValue initializer, so a default row holds 0 here.
/// </summary>
public class NoticePubTotalsData_no_publish_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubTotalsData)x).no_publish).CompareTo(((NoticePubTotalsData)y).no_publish));
    }
}

/// <summary>
/// Descending no_publish: the larger count sorts first.
/// </summary>
public class NoticePubTotalsData_no_publish_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubTotalsData)x).no_publish).CompareTo(((NoticePubTotalsData)y).no_publish);
    }
}

/// <summary>
/// A default-constructed row keeps addendum at Int32.MinValue, so it sorts before every row with an
/// assigned addendum.
/// </summary>
public class NoticePubTotalsData_addendum_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubTotalsData)x).addendum).CompareTo(((NoticePubTotalsData)y).addendum));
    }
}

/// <summary>
/// In descending order, rows still holding Int32.MinValue for addendum end up last.
/// </summary>
public class NoticePubTotalsData_addendum_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubTotalsData)x).addendum).CompareTo(((NoticePubTotalsData)y).addendum);
    }
}

/// <summary>
/// corrigendum also starts at Int32.MinValue, so unassigned rows sort first in ascending order.
/// </summary>
public class NoticePubTotalsData_corrigendum_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticePubTotalsData)x).corrigendum).CompareTo(((NoticePubTotalsData)y).corrigendum));
    }
}

/// <summary>
/// Descending corrigendum: the negated ascending result puts unassigned rows last.
/// </summary>
public class NoticePubTotalsData_corrigendum_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticePubTotalsData)x).corrigendum).CompareTo(((NoticePubTotalsData)y).corrigendum);
    }
}

/// <summary>
/// terrakey is an int on NoticeRrcAllotmentData, compared with Int32.CompareTo.
/// </summary>
public class NoticeRrcAllotmentData_terrakey_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticeRrcAllotmentData)x).terrakey).CompareTo(((NoticeRrcAllotmentData)y).terrakey));
    }
}

/// <summary>
/// Descending terrakey: larger keys sort first.
/// </summary>
public class NoticeRrcAllotmentData_terrakey_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticeRrcAllotmentData)x).terrakey).CompareTo(((NoticeRrcAllotmentData)y).terrakey);
    }
}

/// <summary>
/// allotkey starts at Int32.MinValue on a default-constructed row, so such a row sorts before any
/// assigned key.
/// </summary>
public class NoticeRrcAllotmentData_allotkey_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticeRrcAllotmentData)x).allotkey).CompareTo(((NoticeRrcAllotmentData)y).allotkey));
    }
}

/// <summary>
/// Descending allotkey: rows still holding Int32.MinValue land at the end.
/// </summary>
public class NoticeRrcAllotmentData_allotkey_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticeRrcAllotmentData)x).allotkey).CompareTo(((NoticeRrcAllotmentData)y).allotkey);
    }
}

/// <summary>
/// allot_name uses the null-first rule. The consumer trims names, so padded values from the reader
/// compare by their visible text.
/// </summary>
public class NoticeRrcAllotmentData_allot_name_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.allot_name == null && ty.allot_name == null) return 0;
        if(tx.allot_name == null) return -1;
        if(ty.allot_name == null) return 1;
        return (tx.allot_name.CompareTo(ty.allot_name));
    }
}

/// <summary>
/// Descending allot_name with nulls last.
/// </summary>
public class NoticeRrcAllotmentData_allot_name_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.allot_name == null && ty.allot_name == null) return 0;
        if(tx.allot_name == null) return 1;
        if(ty.allot_name == null) return -1;
        return -(tx.allot_name.CompareTo(ty.allot_name));
    }
}

/// <summary>
/// geo_area uses the null-first, culture-sensitive string ordering.
/// </summary>
public class NoticeRrcAllotmentData_geo_area_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.geo_area == null && ty.geo_area == null) return 0;
        if(tx.geo_area == null) return -1;
        if(ty.geo_area == null) return 1;
        return (tx.geo_area.CompareTo(ty.geo_area));
    }
}

/// <summary>
/// Descending geo_area with nulls placed after all non-null values.
/// </summary>
public class NoticeRrcAllotmentData_geo_area_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.geo_area == null && ty.geo_area == null) return 0;
        if(tx.geo_area == null) return 1;
        if(ty.geo_area == null) return -1;
        return -(tx.geo_area.CompareTo(ty.geo_area));
    }
}

/// <summary>
/// nb_sub_areas also defaults to Int32.MinValue, which puts unset rows first here.
/// </summary>
public class NoticeRrcAllotmentData_nb_sub_areas_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return ((((NoticeRrcAllotmentData)x).nb_sub_areas).CompareTo(((NoticeRrcAllotmentData)y).nb_sub_areas));
    }
}

/// <summary>
/// Descending nb_sub_areas: the negated comparison puts larger counts first.
/// </summary>
public class NoticeRrcAllotmentData_nb_sub_areas_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        return -(((NoticeRrcAllotmentData)x).nb_sub_areas).CompareTo(((NoticeRrcAllotmentData)y).nb_sub_areas);
    }
}

/// <summary>
/// typ_ref_netwk uses the same null-first string ordering as the other string fields.
/// </summary>
public class NoticeRrcAllotmentData_typ_ref_netwk_ASC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.typ_ref_netwk == null && ty.typ_ref_netwk == null) return 0;
        if(tx.typ_ref_netwk == null) return -1;
        if(ty.typ_ref_netwk == null) return 1;
        return (tx.typ_ref_netwk.CompareTo(ty.typ_ref_netwk));
    }
}

/// <summary>
/// Descending typ_ref_netwk with nulls last.
/// </summary>
public class NoticeRrcAllotmentData_typ_ref_netwk_DESC_Comparer : System.Collections.IComparer
{   
    public int Compare(object x, object y)
    {
        NoticeRrcAllotmentData tx = (NoticeRrcAllotmentData)x;
        NoticeRrcAllotmentData ty = (NoticeRrcAllotmentData)y;
        if(tx.typ_ref_netwk == null && ty.typ_ref_netwk == null) return 0;
        if(tx.typ_ref_netwk == null) return 1;
        if(ty.typ_ref_netwk == null) return -1;
        return -(tx.typ_ref_netwk.CompareTo(ty.typ_ref_netwk));
    }
}


#endregion


#region "C O N S U M E R S"

/// <summary>
/// FieldsForSQL, FieldCount and AddRow must stay in step: AddRow reads the listed columns in the
/// same order, starting at offset.
/// </summary>
public class NoticePubCurrentCircConsumer: ReaderConsumer<NoticePubCurrentCircData> {
    
    public override string FieldsForSQL {
        get {
            // The column names carry the alias t, so the table these columns come from must be
            // aliased t in the surrounding query.
            return " t.circ_no ,  t.d_pub ";
        }
    }
    
    public override int FieldCount {
        get {
            // Must equal the number of columns listed in FieldsForSQL, because AddRow reads
            // exactly offsets 0 and 1.
            return 2;
        }
    }
    
    /// <summary>
    /// offset is the reader index of this consumer's first column. With offset 3, circ_no is read
    /// from column 3 and d_pub from column 4.
    /// </summary>
    public override void AddRow(IDataReader rdr, int offset) {
        
        NoticePubCurrentCircData row = new NoticePubCurrentCircData();
        
        // The casts unbox, so the column must come back as exactly Int32 and DateTime. A DBNull or
        // a differently typed value throws InvalidCastException, and no row is added.
        row.circ_no = (int)rdr.GetValue(offset+0); // circ_no
        row.d_pub = (DateTime)rdr.GetValue(offset+1); // d_pub
        
        // Rows are appended in reader order; no sorting happens here.
        rows.Add(row);
        
    }
    
}


/// <summary>
/// Plain row holder for circ_no and d_pub. Its static constructor registers the sort comparers for
/// the class.
/// </summary>
public class NoticePubCurrentCircData 
{
    
    
    protected int _circ_no;
    /// <summary>
    /// Left at DateTime.MinValue by the default constructor, which is also where such rows fall in
    /// an ascending d_pub sort.
    /// </summary>
    protected DateTime _d_pub;
    
    
    /// <summary>
    /// Default NoticePubCurrentCircData Constructor
    /// </summary>
    public NoticePubCurrentCircData() {
    }
    
    /// <summary>
    /// Constructor with assignment
    /// </summary>
    public NoticePubCurrentCircData(int __circ_no,DateTime __d_pub) {
        this._circ_no = __circ_no;
        this._d_pub = __d_pub;
    }
    
    
    /// <summary>
    /// Runs once, before the first instance is created or a static member is accessed. Until then,
    /// GenericComparer.comparersByType holds no entry for this class.
    /// </summary>
    static NoticePubCurrentCircData() {
        Hashtable thisClassComparers = new Hashtable();
        // The literal key must equal this class's FullName, the same form used for the parent
        // lookup below. Moving or renaming the class without updating the literal leaves the
        // comparers under a stale key.
        GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticePubCurrentCircData"] = thisClassComparers;
        // The instance exists only to call GetType. Creating it inside the static constructor does
        // not run the static constructor again.
        NoticePubCurrentCircData tempRow = new NoticePubCurrentCircData();

        // The base type is System.Object, so inherited comparers come from whatever is registered
        // under "System.Object". The cast yields null if nothing is registered there.
        Hashtable parentClassComparers = (Hashtable)GenericComparer.comparersByType[tempRow.GetType().BaseType.FullName];

        // Parent entries are copied first, so the assignments below overwrite any inherited key
        // with the same name.
        if(parentClassComparers != null) {
            IDictionaryEnumerator myEnumerator = parentClassComparers.GetEnumerator();
            while(myEnumerator.MoveNext()) {
                thisClassComparers[myEnumerator.Key] = myEnumerator.Value;
            }
        }
        
        // Each field gets three keys: the bare name and the "+" form sort ascending, and the "-"
        // form sorts descending. For example, "-d_pub" puts the latest publication date first.
        thisClassComparers["circ_no"] = new NoticePubCurrentCircData_circ_no_ASC_Comparer();
        thisClassComparers["+circ_no"] = new NoticePubCurrentCircData_circ_no_ASC_Comparer();
        thisClassComparers["-circ_no"] = new NoticePubCurrentCircData_circ_no_DESC_Comparer();
        thisClassComparers["d_pub"] = new NoticePubCurrentCircData_d_pub_ASC_Comparer();
        thisClassComparers["+d_pub"] = new NoticePubCurrentCircData_d_pub_ASC_Comparer();
        thisClassComparers["-d_pub"] = new NoticePubCurrentCircData_d_pub_DESC_Comparer();
    }

    
    public int circ_no {
        get { return this._circ_no; }
        set { this._circ_no = value; }
    }
    
    public DateTime d_pub {
        get { return this._d_pub; }
        set { this._d_pub = value; }
    }
    
    
}

/// <summary>
/// Reads six columns per row into NoticePubTotalsData. The column order in FieldsForSQL matches
/// offsets 0 through 5 in AddRow.
/// </summary>
public class NoticePubTotalsConsumer: ReaderConsumer<NoticePubTotalsData> {
    
    public override string FieldsForSQL {
        get {
            return " t.pub_no ,  t.pub_prefix ,  t.pub_part ,  t.no_publish ,  t.addendum ,  t.corrigendum ";
        }
    }
    
    public override int FieldCount {
        get {
            // Must match the six columns listed above and the highest offset read in AddRow, which
            // is 5.
            return 6;
        }
    }
    
    /// <summary>
    /// For offset 0, pub_no comes from column 0 and corrigendum from column 5. A different offset
    /// shifts all six reads together.
    /// </summary>
    public override void AddRow(IDataReader rdr, int offset) {
        
        NoticePubTotalsData row = new NoticePubTotalsData();
        
        row.pub_no = (int)rdr.GetValue(offset+0); // pub_no
        // A DBNull column fails the string cast before Trim is reached, so rows built here never
        // hold a null string. Trim drops surrounding whitespace, turning "AB   " into "AB".
        row.pub_prefix = ((string)rdr.GetValue(offset+1)).Trim(); // pub_prefix
        row.pub_part = ((string)rdr.GetValue(offset+2)).Trim(); // pub_part
        // These int casts unbox, so each column must arrive as Int32; a null or a wider integer
        // type throws InvalidCastException.
        row.no_publish = (int)rdr.GetValue(offset+3); // no_publish
        row.addendum = (int)rdr.GetValue(offset+4); // addendum
        row.corrigendum = (int)rdr.GetValue(offset+5); // corrigendum
        
        rows.Add(row);
        
    }
    
}


public class NoticePubTotalsData : IBackUpable 
{
    
    
    protected int _pub_no;
    protected string _pub_prefix;
    protected string _pub_part;
    protected int _no_publish;
    /// <summary>
    /// addendum and corrigendum start at Int32.MinValue rather than 0. The other ints start at 0
    /// and the strings at null until they are assigned.
    /// </summary>
    protected int _addendum = System.Int32.MinValue;
    protected int _corrigendum = System.Int32.MinValue;
    
    
    /// <summary>
    /// Default NoticePubTotalsData Constructor
    /// </summary>
    public NoticePubTotalsData() {
    }
    
    /// <summary>
    /// Constructor with assignment
    /// </summary>
    public NoticePubTotalsData(int __pub_no,string __pub_prefix,string __pub_part,int __no_publish,int __addendum,int __corrigendum) {
        this._pub_no = __pub_no;
        this._pub_prefix = __pub_prefix;
        this._pub_part = __pub_part;
        this._no_publish = __no_publish;
        this._addendum = __addendum;
        this._corrigendum = __corrigendum;
    }
    
    
    /// <summary>
    /// Registers this class's comparers the same way as NoticePubCurrentCircData: parent entries
    /// are copied first, then the class's own keys are added.
    /// </summary>
    static NoticePubTotalsData() {
        Hashtable thisClassComparers = new Hashtable();
        GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticePubTotalsData"] = thisClassComparers;
        NoticePubTotalsData tempRow = new NoticePubTotalsData();

        Hashtable parentClassComparers = (Hashtable)GenericComparer.comparersByType[tempRow.GetType().BaseType.FullName];

        if(parentClassComparers != null) {
            IDictionaryEnumerator myEnumerator = parentClassComparers.GetEnumerator();
            while(myEnumerator.MoveNext()) {
                thisClassComparers[myEnumerator.Key] = myEnumerator.Value;
            }
        }
        
        // Eighteen keys in all, three for each of the six fields, with the unprefixed and "+" keys
        // both mapped to ascending comparers.
        thisClassComparers["pub_no"] = new NoticePubTotalsData_pub_no_ASC_Comparer();
        thisClassComparers["+pub_no"] = new NoticePubTotalsData_pub_no_ASC_Comparer();
        thisClassComparers["-pub_no"] = new NoticePubTotalsData_pub_no_DESC_Comparer();
        thisClassComparers["pub_prefix"] = new NoticePubTotalsData_pub_prefix_ASC_Comparer();
        thisClassComparers["+pub_prefix"] = new NoticePubTotalsData_pub_prefix_ASC_Comparer();
        thisClassComparers["-pub_prefix"] = new NoticePubTotalsData_pub_prefix_DESC_Comparer();
        thisClassComparers["pub_part"] = new NoticePubTotalsData_pub_part_ASC_Comparer();
        thisClassComparers["+pub_part"] = new NoticePubTotalsData_pub_part_ASC_Comparer();
        thisClassComparers["-pub_part"] = new NoticePubTotalsData_pub_part_DESC_Comparer();
        thisClassComparers["no_publish"] = new NoticePubTotalsData_no_publish_ASC_Comparer();
        thisClassComparers["+no_publish"] = new NoticePubTotalsData_no_publish_ASC_Comparer();
        thisClassComparers["-no_publish"] = new NoticePubTotalsData_no_publish_DESC_Comparer();
        thisClassComparers["addendum"] = new NoticePubTotalsData_addendum_ASC_Comparer();
        thisClassComparers["+addendum"] = new NoticePubTotalsData_addendum_ASC_Comparer();
        thisClassComparers["-addendum"] = new NoticePubTotalsData_addendum_DESC_Comparer();
        thisClassComparers["corrigendum"] = new NoticePubTotalsData_corrigendum_ASC_Comparer();
        thisClassComparers["+corrigendum"] = new NoticePubTotalsData_corrigendum_ASC_Comparer();
        thisClassComparers["-corrigendum"] = new NoticePubTotalsData_corrigendum_DESC_Comparer();
    }
    
    public int pub_no {
        get { return this._pub_no; }
        set { this._pub_no = value; }
    }
    
    public string pub_prefix {
        get { return this._pub_prefix; }
        set { this._pub_prefix = value; }
    }
    
    public string pub_part {
        get { return this._pub_part; }
        set { this._pub_part = value; }
    }
    
    public int no_publish {
        get { return this._no_publish; }
        set { this._no_publish = value; }
    }
    
    public int addendum {
        get { return this._addendum; }
        set { this._addendum = value; }
    }
    
    public int corrigendum {
        get { return this._corrigendum; }
        set { this._corrigendum = value; }
    }
    
    
}

/// <summary>
/// Loads NoticeRrcAllotmentData rows. Three int columns and three trimmed string columns are read
/// at consecutive offsets.
/// </summary>
public class NoticeRrcAllotmentConsumer: ReaderConsumer<NoticeRrcAllotmentData> {
    
    public override string FieldsForSQL {
        get {
            return " t.terrakey ,  t.allotkey ,  t.allot_name ,  t.geo_area ,  t.nb_sub_areas ,  t.typ_ref_netwk ";
        }
    }
    
    public override int FieldCount {
        get {
            // Six, matching the six t.-prefixed columns and AddRow's offsets 0 through 5.
            return 6;
        }
    }
    
    public override void AddRow(IDataReader rdr, int offset) {
        
        NoticeRrcAllotmentData row = new NoticeRrcAllotmentData();
        
        // terrakey and allotkey must come back as boxed Int32. A null database value throws here
        // rather than keeping allotkey's Int32.MinValue default.
        row.terrakey = (int)rdr.GetValue(offset+0); // terrakey
        row.allotkey = (int)rdr.GetValue(offset+1); // allotkey
        // The string casts throw on DBNull, so the three string fields of a reader-built row are
        // trimmed and never null.
        row.allot_name = ((string)rdr.GetValue(offset+2)).Trim(); // allot_name
        row.geo_area = ((string)rdr.GetValue(offset+3)).Trim(); // geo_area
        row.nb_sub_areas = (int)rdr.GetValue(offset+4); // nb_sub_areas
        row.typ_ref_netwk = ((string)rdr.GetValue(offset+5)).Trim(); // typ_ref_netwk
        
        rows.Add(row);
        
    }
    
}


public class NoticeRrcAllotmentData 
{
    
    
    protected int _terrakey;
    protected string _allot_name;
    protected string _geo_area;
    protected string _typ_ref_netwk;
    /// <summary>
    /// allotkey and nb_sub_areas default to Int32.MinValue, while terrakey defaults to 0. A row
    /// built with the default constructor therefore shows different starting values for these int
    /// fields.
    /// </summary>
    protected int _allotkey = System.Int32.MinValue;
    protected int _nb_sub_areas = System.Int32.MinValue;
    
    
    /// <summary>
    /// Default NoticeRrcAllotmentData Constructor
    /// </summary>
    public NoticeRrcAllotmentData() {
    }
    
    /// <summary>
    /// Constructor with assignment
    /// </summary>
    public NoticeRrcAllotmentData(int __terrakey,int __allotkey,string __allot_name,string __geo_area,int __nb_sub_areas,string __typ_ref_netwk) {
        this._terrakey = __terrakey;
        this._allotkey = __allotkey;
        this._allot_name = __allot_name;
        this._geo_area = __geo_area;
        this._nb_sub_areas = __nb_sub_areas;
        this._typ_ref_netwk = __typ_ref_netwk;
    }
    
    
    /// <summary>
    /// Registers eighteen comparer keys under this class's full name, after copying any entries
    /// found for System.Object.
    /// </summary>
    static NoticeRrcAllotmentData() {
        Hashtable thisClassComparers = new Hashtable();
        GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeRrcAllotmentData"] = thisClassComparers;
        NoticeRrcAllotmentData tempRow = new NoticeRrcAllotmentData();

        Hashtable parentClassComparers = (Hashtable)GenericComparer.comparersByType[tempRow.GetType().BaseType.FullName];

        if(parentClassComparers != null) {
            IDictionaryEnumerator myEnumerator = parentClassComparers.GetEnumerator();
            while(myEnumerator.MoveNext()) {
                thisClassComparers[myEnumerator.Key] = myEnumerator.Value;
            }
        }
        
        // Own keys are written after the parent copy, so "terrakey", "+terrakey" and "-terrakey"
        // here win over any inherited entry with the same name.
        thisClassComparers["terrakey"] = new NoticeRrcAllotmentData_terrakey_ASC_Comparer();
        thisClassComparers["+terrakey"] = new NoticeRrcAllotmentData_terrakey_ASC_Comparer();
        thisClassComparers["-terrakey"] = new NoticeRrcAllotmentData_terrakey_DESC_Comparer();
        thisClassComparers["allotkey"] = new NoticeRrcAllotmentData_allotkey_ASC_Comparer();
        thisClassComparers["+allotkey"] = new NoticeRrcAllotmentData_allotkey_ASC_Comparer();
        thisClassComparers["-allotkey"] = new NoticeRrcAllotmentData_allotkey_DESC_Comparer();
        thisClassComparers["allot_name"] = new NoticeRrcAllotmentData_allot_name_ASC_Comparer();
        thisClassComparers["+allot_name"] = new NoticeRrcAllotmentData_allot_name_ASC_Comparer();
        thisClassComparers["-allot_name"] = new NoticeRrcAllotmentData_allot_name_DESC_Comparer();
        thisClassComparers["geo_area"] = new NoticeRrcAllotmentData_geo_area_ASC_Comparer();
        thisClassComparers["+geo_area"] = new NoticeRrcAllotmentData_geo_area_ASC_Comparer();
        thisClassComparers["-geo_area"] = new NoticeRrcAllotmentData_geo_area_DESC_Comparer();
        thisClassComparers["nb_sub_areas"] = new NoticeRrcAllotmentData_nb_sub_areas_ASC_Comparer();
        thisClassComparers["+nb_sub_areas"] = new NoticeRrcAllotmentData_nb_sub_areas_ASC_Comparer();
        thisClassComparers["-nb_sub_areas"] = new NoticeRrcAllotmentData_nb_sub_areas_DESC_Comparer();
        thisClassComparers["typ_ref_netwk"] = new NoticeRrcAllotmentData_typ_ref_netwk_ASC_Comparer();
        thisClassComparers["+typ_ref_netwk"] = new NoticeRrcAllotmentData_typ_ref_netwk_ASC_Comparer();
        thisClassComparers["-typ_ref_netwk"] = new NoticeRrcAllotmentData_typ_ref_netwk_DESC_Comparer();
    }

    
    public int terrakey {
        get { return this._terrakey; }
        set { this._terrakey = value; }
    }
    
    public int allotkey {
        get { return this._allotkey; }
        set { this._allotkey = value; }
    }
    
    public string allot_name {
        get { return this._allot_name; }
        set { this._allot_name = value; }
    }
    
    public string geo_area {
        get { return this._geo_area; }
        set { this._geo_area = value; }
    }
    
    public int nb_sub_areas {
        get { return this._nb_sub_areas; }
        set { this._nb_sub_areas = value; }
    }
    
    public string typ_ref_netwk {
        get { return this._typ_ref_netwk; }
        set { this._typ_ref_netwk = value; }
    }
    
    
}



/// <summary>
/// Reads contour rows in the same column-offset pattern as the other consumers, filling
/// NoticeRrcAuxBorderContourData objects.
/// </summary>
public class NoticeRrcAuxBorderContourConsumer: ReaderConsumer<NoticeRrcAuxBorderContourData> {
    
    public override string FieldsForSQL {
        get {
            // The column order here fixes the offsets AddRow uses: contourkey at 0 through remarks
            // at 5.
            return " t.contourkey ,  t.contourid ,  t.adm ,  t.ctry ,  t.nb_test_pts ,  t.remarks ";
        }
    }
    
    public override int FieldCount {
        get {
            return 6;
        }
    }
    
    public override void AddRow(IDataReader rdr, int offset) {
        
        NoticeRrcAuxBorderContourData row = new NoticeRrcAuxBorderContourData();
        
        // The ints are unboxed directly, so contourkey, contourid and nb_test_pts must arrive as
        // Int32 and not null.
        row.contourkey = (int)rdr.GetValue(offset+0); // contourkey
        row.contourid = (int)rdr.GetValue(offset+1); // contourid
        row.adm = ((string)rdr.GetValue(offset+2)).Trim(); // adm
        row.ctry = ((string)rdr.GetValue(offset+3)).Trim(); // ctry
        row.nb_test_pts = (int)rdr.GetValue(offset+4); // nb_test_pts
        // remarks is trimmed like the other strings, and a DBNull remarks column throws
        // InvalidCastException before the row is added.
        row.remarks = ((string)rdr.GetValue(offset+5)).Trim(); // remarks
        
        rows.Add(row);
        
    }
    
}

#endregion

}
