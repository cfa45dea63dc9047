/*
 * Holds one row of seven columns (a selection flag, an id, a string adm and four integer counts)
 * and the comparers that sort such rows. The static constructor stores a key-to-comparer table in
 * GenericComparer.comparersByType under the type's full name, so a sort key such as "adm" or
 * "-total" resolves to an IComparer. Each comparer casts both arguments to this type and compares
 * a single property.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using brivodex.br.ge06.sql; 
using brivodex.br.ge06.utils; 


namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// The fields are protected and exposed one-for-one through the public properties below; the
    /// comparers read those properties.
    /// </summary>
    public class SpecSecGE06AData: ISelectFlaggable
    
    {
        
        protected bool _sel_flag;
        
        protected int _id;
        
        protected string _adm;
        
        protected int _total;
        
        protected int _part_a2;
        
        protected int _part_b2;
        
        protected int _part_c2;
        
  
        #region class constructors: 
        /// <summary>
        /// Leaves every field at its default: false, 0, and a null adm.
        /// </summary>
        public SpecSecGE06AData()
        {
        }

        /// <summary>
        /// Stores the arguments in declaration order with no checks; adm may be null, which the adm
        /// comparers allow for.
        /// </summary>
        public SpecSecGE06AData(bool __sel_flag, int __id, String __adm, int __total, int __part_a2, int __part_b2, int __part_c2)
        {            
            _sel_flag = __sel_flag;
            _id = __id;  
            _adm = __adm;  
            _total = __total;  
            _part_a2 = __part_a2;  
            _part_b2 = __part_b2;  
            _part_c2 = __part_c2;  
        }

        /// <summary>
        /// Runs once, before the type is first used, so the comparer table exists only after some
        /// code has touched SpecSecGE06AData.
        /// </summary>
        static SpecSecGE06AData()
        {
            Hashtable comparers = new Hashtable();
            // The key is a literal string and must equal the type's full name, the same form the
            // base-table lookup below uses.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.SpecSecGE06AData"] = comparers;
            // Created only to read GetType().BaseType; constructing it inside the static
            // constructor does not run that constructor again.
            SpecSecGE06AData instance = new SpecSecGE06AData();
            // The base type here is System.Object, so this reads the entry stored under
            // "System.Object"; when there is none, the copy is skipped.
            Hashtable baseComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];
            if (baseComparers != null)
            {
                IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
                while (baseEnum.MoveNext())
                {
                    // The copied entries go in first so that the column keys below overwrite any
                    // with the same name.
                    comparers[baseEnum.Key] = baseEnum.Value;
                }
            }
            // Each column gets three keys: the bare name and the "+" name map to ascending, "-" to
            // descending, and each key gets its own comparer instance.
            comparers["sel_flag"] = new SpecSecGE06AData_sel_flag_ASC_Comparer();
            comparers["+sel_flag"] = new SpecSecGE06AData_sel_flag_ASC_Comparer();
            comparers["-sel_flag"] = new SpecSecGE06AData_sel_flag_DESC_Comparer();
            comparers["id"] = new SpecSecGE06AData_id_ASC_Comparer();
            comparers["+id"] = new SpecSecGE06AData_id_ASC_Comparer();
            comparers["-id"] = new SpecSecGE06AData_id_DESC_Comparer();
            comparers["adm"] = new SpecSecGE06AData_adm_ASC_Comparer();
            comparers["+adm"] = new SpecSecGE06AData_adm_ASC_Comparer();
            comparers["-adm"] = new SpecSecGE06AData_adm_DESC_Comparer();
            comparers["total"] = new SpecSecGE06AData_total_ASC_Comparer();
            comparers["+total"] = new SpecSecGE06AData_total_ASC_Comparer();
            comparers["-total"] = new SpecSecGE06AData_total_DESC_Comparer();
            comparers["part_a2"] = new SpecSecGE06AData_part_a2_ASC_Comparer();
            comparers["+part_a2"] = new SpecSecGE06AData_part_a2_ASC_Comparer();
            comparers["-part_a2"] = new SpecSecGE06AData_part_a2_DESC_Comparer();
            comparers["part_b2"] = new SpecSecGE06AData_part_b2_ASC_Comparer();
            comparers["+part_b2"] = new SpecSecGE06AData_part_b2_ASC_Comparer();
            comparers["-part_b2"] = new SpecSecGE06AData_part_b2_DESC_Comparer();
            comparers["part_c2"] = new SpecSecGE06AData_part_c2_ASC_Comparer();
            comparers["+part_c2"] = new SpecSecGE06AData_part_c2_ASC_Comparer();
            comparers["-part_c2"] = new SpecSecGE06AData_part_c2_DESC_Comparer();
        }
        #endregion

        #region table columns propierties:
        
        public bool sel_flag
        {
            get { return _sel_flag; }
            set { _sel_flag = value; }

        }
    
        public int id
        {
            get { return _id; }
            set { _id = value; }

        }
    
        /// <summary>
        /// May hold null; the ascending adm comparer puts null before any string.
        /// </summary>
        public string adm
        {
            get { return _adm; }
            set { _adm = value; }

        }
    
        public int total
        {
            get { return _total; }
            set { _total = value; }

        }
    
        public int part_a2
        {
            get { return _part_a2; }
            set { _part_a2 = value; }

        }
    
        public int part_b2
        {
            get { return _part_b2; }
            set { _part_b2 = value; }

        }
    
        public int part_c2
        {
            get { return _part_c2; }
            set { _part_c2 = value; }

        }
    
        #endregion 

    }
    
    /// <summary>
    /// bool.CompareTo puts false before true, so ascending order lists unselected rows first.
    /// </summary>
    public class SpecSecGE06AData_sel_flag_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).sel_flag.CompareTo(((SpecSecGE06AData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Reverses the sel_flag order, so selected rows come first.
    /// </summary>
    public class SpecSecGE06AData_sel_flag_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).sel_flag.CompareTo(((SpecSecGE06AData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Compares ids as ints: ids 5 and 9 give -1.
    /// </summary>
    public class SpecSecGE06AData_id_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).id.CompareTo(((SpecSecGE06AData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negating the ascending result reverses the order: ids 5 and 9 give 1.
    /// </summary>
    public class SpecSecGE06AData_id_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).id.CompareTo(((SpecSecGE06AData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Null adm values sort first: two nulls give 0, and null against "B" gives -1. Two strings use
    /// string.CompareTo, which follows the current culture.
    /// </summary>
    public class SpecSecGE06AData_adm_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06AData)x).adm == null) && (((SpecSecGE06AData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06AData)x).adm == null)
            { __cmprRes = -1; }
            else { if (((SpecSecGE06AData)y).adm == null)
            { __cmprRes = 1; }
            else __cmprRes = ((SpecSecGE06AData)x).adm.CompareTo(((SpecSecGE06AData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Mirrors the ascending comparer: null adm values sort last, so null against "B" gives 1, and
    /// two strings use the negated culture-aware comparison.
    /// </summary>
    public class SpecSecGE06AData_adm_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06AData)x).adm == null) && (((SpecSecGE06AData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06AData)x).adm == null)
            { __cmprRes = 1; }
            else { if (((SpecSecGE06AData)y).adm == null)
            { __cmprRes = -1; }
            else __cmprRes = -((SpecSecGE06AData)x).adm.CompareTo(((SpecSecGE06AData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Orders by total: values 10 and 4 give 1.
    /// </summary>
    public class SpecSecGE06AData_total_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).total.CompareTo(((SpecSecGE06AData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated ascending result: totals 10 and 4 give -1, so the larger total comes first.
    /// </summary>
    public class SpecSecGE06AData_total_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).total.CompareTo(((SpecSecGE06AData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_a2. As with every comparer here, a null argument or one of another type
    /// throws on the cast or the property read.
    /// </summary>
    public class SpecSecGE06AData_part_a2_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).part_a2.CompareTo(((SpecSecGE06AData)y).part_a2);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_a2, by negating int.CompareTo.
    /// </summary>
    public class SpecSecGE06AData_part_a2_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).part_a2.CompareTo(((SpecSecGE06AData)y).part_a2);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_b2. Equal values give 0, which leaves the order of ties to the sort that
    /// uses the comparer.
    /// </summary>
    public class SpecSecGE06AData_part_b2_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).part_b2.CompareTo(((SpecSecGE06AData)y).part_b2);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_b2.
    /// </summary>
    public class SpecSecGE06AData_part_b2_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).part_b2.CompareTo(((SpecSecGE06AData)y).part_b2);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_c2.
    /// </summary>
    public class SpecSecGE06AData_part_c2_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06AData)x).part_c2.CompareTo(((SpecSecGE06AData)y).part_c2);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_c2.
    /// </summary>
    public class SpecSecGE06AData_part_c2_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06AData)x).part_c2.CompareTo(((SpecSecGE06AData)y).part_c2);
            return __cmprRes;
        }
    }
    

}
