/*
 * Holds one row of seven columns (a selection flag, an id, a string adm and four integer counts)
 * and the comparers that sort such rows. The static constructor stores a key-to-comparer table in
 * GenericComparer.comparersByType under the type's full name, so a sort key such as "id" or
 * "-part_b1" resolves to an IComparer. Each comparer casts both arguments to this type and
 * compares a single property.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using brivodex.br.ge06.sql; 
using brivodex.br.ge06.utils; 


namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// The fields are protected and mirrored one-for-one by the public properties below, which are
    /// what the comparers read.
    /// </summary>
    public class SpecSecGE06DData: ISelectFlaggable
    
    {
        
        protected bool _sel_flag;
        
        protected int _id;
        
        protected string _adm;
        
        protected int _total;
        
        protected int _part_a1;
        
        protected int _part_b1;
        
        protected int _part_c1;
        
  
        #region class constructors: 
        /// <summary>
        /// Leaves all fields at their defaults: false, 0, and a null adm.
        /// </summary>
        public SpecSecGE06DData()
        {
        }

        /// <summary>
        /// Copies each argument into its field without validation; a null adm is accepted and the
        /// adm comparers handle it.
        /// </summary>
        public SpecSecGE06DData(bool __sel_flag, int __id, String __adm, int __total, int __part_a1, int __part_b1, int __part_c1)
        {            
            _sel_flag = __sel_flag;
            _id = __id;  
            _adm = __adm;  
            _total = __total;  
            _part_a1 = __part_a1;  
            _part_b1 = __part_b1;  
            _part_c1 = __part_c1;  
        }

        /// <summary>
        /// Runs once, before the type is first used, so the table appears in comparersByType only
        /// after some code has touched SpecSecGE06DData.
        /// </summary>
        static SpecSecGE06DData()
        {
            Hashtable comparers = new Hashtable();
            // The literal key must match the type's full name, the same form used for the
            // base-table lookup below.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.SpecSecGE06DData"] = comparers;
            // Built only to reach GetType().BaseType; this does not run the static constructor a
            // second time.
            SpecSecGE06DData instance = new SpecSecGE06DData();
            // The base type is System.Object, so this looks up "System.Object"; a missing entry
            // gives null and the copy is skipped.
            Hashtable baseComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];
            if (baseComparers != null)
            {
                IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
                while (baseEnum.MoveNext())
                {
                    // Base entries are copied as they are now, before the column keys, so those
                    // keys overwrite any duplicates.
                    comparers[baseEnum.Key] = baseEnum.Value;
                }
            }
            // Three keys per column: the bare name and the "+" name sort ascending, the "-" name
            // descending, each with its own comparer instance.
            comparers["sel_flag"] = new SpecSecGE06DData_sel_flag_ASC_Comparer();
            comparers["+sel_flag"] = new SpecSecGE06DData_sel_flag_ASC_Comparer();
            comparers["-sel_flag"] = new SpecSecGE06DData_sel_flag_DESC_Comparer();
            comparers["id"] = new SpecSecGE06DData_id_ASC_Comparer();
            comparers["+id"] = new SpecSecGE06DData_id_ASC_Comparer();
            comparers["-id"] = new SpecSecGE06DData_id_DESC_Comparer();
            comparers["adm"] = new SpecSecGE06DData_adm_ASC_Comparer();
            comparers["+adm"] = new SpecSecGE06DData_adm_ASC_Comparer();
            comparers["-adm"] = new SpecSecGE06DData_adm_DESC_Comparer();
            comparers["total"] = new SpecSecGE06DData_total_ASC_Comparer();
            comparers["+total"] = new SpecSecGE06DData_total_ASC_Comparer();
            comparers["-total"] = new SpecSecGE06DData_total_DESC_Comparer();
            comparers["part_a1"] = new SpecSecGE06DData_part_a1_ASC_Comparer();
            comparers["+part_a1"] = new SpecSecGE06DData_part_a1_ASC_Comparer();
            comparers["-part_a1"] = new SpecSecGE06DData_part_a1_DESC_Comparer();
            comparers["part_b1"] = new SpecSecGE06DData_part_b1_ASC_Comparer();
            comparers["+part_b1"] = new SpecSecGE06DData_part_b1_ASC_Comparer();
            comparers["-part_b1"] = new SpecSecGE06DData_part_b1_DESC_Comparer();
            comparers["part_c1"] = new SpecSecGE06DData_part_c1_ASC_Comparer();
            comparers["+part_c1"] = new SpecSecGE06DData_part_c1_ASC_Comparer();
            comparers["-part_c1"] = new SpecSecGE06DData_part_c1_DESC_Comparer();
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
        /// May be null; the descending adm comparer puts null after every string.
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
    
        public int part_a1
        {
            get { return _part_a1; }
            set { _part_a1 = value; }

        }
    
        public int part_b1
        {
            get { return _part_b1; }
            set { _part_b1 = value; }

        }
    
        public int part_c1
        {
            get { return _part_c1; }
            set { _part_c1 = value; }

        }
    
        #endregion 

    }
    
    /// <summary>
    /// false sorts before true, so ascending order puts unselected rows first.
    /// </summary>
    public class SpecSecGE06DData_sel_flag_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).sel_flag.CompareTo(((SpecSecGE06DData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated, so selected rows come first.
    /// </summary>
    public class SpecSecGE06DData_sel_flag_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).sel_flag.CompareTo(((SpecSecGE06DData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Plain int comparison: ids 2 and 8 give -1.
    /// </summary>
    public class SpecSecGE06DData_id_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).id.CompareTo(((SpecSecGE06DData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated int comparison: ids 2 and 8 give 1.
    /// </summary>
    public class SpecSecGE06DData_id_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).id.CompareTo(((SpecSecGE06DData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Handles null before comparing: two nulls give 0, a null x gives -1, and a null y gives 1.
    /// Otherwise string.CompareTo applies, using the current culture.
    /// </summary>
    public class SpecSecGE06DData_adm_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06DData)x).adm == null) && (((SpecSecGE06DData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06DData)x).adm == null)
            { __cmprRes = -1; }
            else { if (((SpecSecGE06DData)y).adm == null)
            { __cmprRes = 1; }
            else __cmprRes = ((SpecSecGE06DData)x).adm.CompareTo(((SpecSecGE06DData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Reverses the ascending rules: a null x gives 1, a null y gives -1, and non-null strings use
    /// the negated comparison.
    /// </summary>
    public class SpecSecGE06DData_adm_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06DData)x).adm == null) && (((SpecSecGE06DData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06DData)x).adm == null)
            { __cmprRes = 1; }
            else { if (((SpecSecGE06DData)y).adm == null)
            { __cmprRes = -1; }
            else __cmprRes = -((SpecSecGE06DData)x).adm.CompareTo(((SpecSecGE06DData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Orders by total: values 6 and 6 give 0.
    /// </summary>
    public class SpecSecGE06DData_total_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).total.CompareTo(((SpecSecGE06DData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated: totals 12 and 3 give -1, so 12 sorts first.
    /// </summary>
    public class SpecSecGE06DData_total_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).total.CompareTo(((SpecSecGE06DData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_a1. Passing null or an object of another type throws on the cast or the
    /// property read.
    /// </summary>
    public class SpecSecGE06DData_part_a1_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).part_a1.CompareTo(((SpecSecGE06DData)y).part_a1);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_a1.
    /// </summary>
    public class SpecSecGE06DData_part_a1_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).part_a1.CompareTo(((SpecSecGE06DData)y).part_a1);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_b1. Ties give 0, so their final order depends on the sort that uses the
    /// comparer.
    /// </summary>
    public class SpecSecGE06DData_part_b1_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).part_b1.CompareTo(((SpecSecGE06DData)y).part_b1);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_b1.
    /// </summary>
    public class SpecSecGE06DData_part_b1_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).part_b1.CompareTo(((SpecSecGE06DData)y).part_b1);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_c1.
    /// </summary>
    public class SpecSecGE06DData_part_c1_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06DData)x).part_c1.CompareTo(((SpecSecGE06DData)y).part_c1);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_c1.
    /// </summary>
    public class SpecSecGE06DData_part_c1_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06DData)x).part_c1.CompareTo(((SpecSecGE06DData)y).part_c1);
            return __cmprRes;
        }
    }
    

}
