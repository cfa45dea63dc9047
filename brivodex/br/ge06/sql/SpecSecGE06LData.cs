/*
 * Holds one row of seven columns (a selection flag, an id, a string adm and four integer counts)
 * and comparers that sort such rows. The static constructor stores a key-to-comparer table in
 * GenericComparer.comparersByType under the type's full name, so a sort key such as "total" or
 * "-adm" resolves to an IComparer. Each comparer casts both arguments to this type and compares a
 * single property.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using brivodex.br.ge06.sql; 
using brivodex.br.ge06.utils; 


namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// The protected fields are exposed one-for-one by the public properties below, and the
    /// comparers go through those properties.
    /// </summary>
    public class SpecSecGE06LData: ISelectFlaggable
    
    {
        
        protected bool _sel_flag;
        
        protected int _id;
        
        protected string _adm;
        
        protected int _total;
        
        protected int _part_a;
        
        protected int _part_b;
        
        protected int _part_c;
        
  
        #region class constructors: 
        /// <summary>
        /// All fields keep their defaults: false, 0, and a null adm.
        /// </summary>
        public SpecSecGE06LData()
        {
        }

        /// <summary>
        /// Assigns each argument to its field unchecked; adm may be null.
        /// </summary>
        public SpecSecGE06LData(bool __sel_flag, int __id, String __adm, int __total, int __part_a, int __part_b, int __part_c)
        {            
            _sel_flag = __sel_flag;
            _id = __id;  
            _adm = __adm;  
            _total = __total;  
            _part_a = __part_a;  
            _part_b = __part_b;  
            _part_c = __part_c;  
        }

        /// <summary>
        /// Runs once, before the first use of the type, so its comparer table is registered only
        /// after that point.
        /// </summary>
        static SpecSecGE06LData()
        {
            Hashtable comparers = new Hashtable();
            // The literal key must equal the type's full name, the form used for the base-table
            // lookup below.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.SpecSecGE06LData"] = comparers;
            // The instance serves only to read GetType().BaseType.
            SpecSecGE06LData instance = new SpecSecGE06LData();
            // With System.Object as the base type, this reads the "System.Object" entry; if there
            // is none, nothing is copied.
            Hashtable baseComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];
            if (baseComparers != null)
            {
                IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
                while (baseEnum.MoveNext())
                {
                    // Copied first, so the column keys set below win over any base key of the same
                    // name.
                    comparers[baseEnum.Key] = baseEnum.Value;
                }
            }
            // Three keys per column: the bare name and "+" give ascending order, "-" gives
            // descending, each key with a new comparer instance.
            comparers["sel_flag"] = new SpecSecGE06LData_sel_flag_ASC_Comparer();
            comparers["+sel_flag"] = new SpecSecGE06LData_sel_flag_ASC_Comparer();
            comparers["-sel_flag"] = new SpecSecGE06LData_sel_flag_DESC_Comparer();
            comparers["id"] = new SpecSecGE06LData_id_ASC_Comparer();
            comparers["+id"] = new SpecSecGE06LData_id_ASC_Comparer();
            comparers["-id"] = new SpecSecGE06LData_id_DESC_Comparer();
            comparers["adm"] = new SpecSecGE06LData_adm_ASC_Comparer();
            comparers["+adm"] = new SpecSecGE06LData_adm_ASC_Comparer();
            comparers["-adm"] = new SpecSecGE06LData_adm_DESC_Comparer();
            comparers["total"] = new SpecSecGE06LData_total_ASC_Comparer();
            comparers["+total"] = new SpecSecGE06LData_total_ASC_Comparer();
            comparers["-total"] = new SpecSecGE06LData_total_DESC_Comparer();
            comparers["part_a"] = new SpecSecGE06LData_part_a_ASC_Comparer();
            comparers["+part_a"] = new SpecSecGE06LData_part_a_ASC_Comparer();
            comparers["-part_a"] = new SpecSecGE06LData_part_a_DESC_Comparer();
            comparers["part_b"] = new SpecSecGE06LData_part_b_ASC_Comparer();
            comparers["+part_b"] = new SpecSecGE06LData_part_b_ASC_Comparer();
            comparers["-part_b"] = new SpecSecGE06LData_part_b_DESC_Comparer();
            comparers["part_c"] = new SpecSecGE06LData_part_c_ASC_Comparer();
            comparers["+part_c"] = new SpecSecGE06LData_part_c_ASC_Comparer();
            comparers["-part_c"] = new SpecSecGE06LData_part_c_DESC_Comparer();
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
        /// May be null; the adm comparers sort null ahead of strings when ascending and behind them
        /// when descending.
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
    
        public int part_a
        {
            get { return _part_a; }
            set { _part_a = value; }

        }
    
        public int part_b
        {
            get { return _part_b; }
            set { _part_b = value; }

        }
    
        public int part_c
        {
            get { return _part_c; }
            set { _part_c = value; }

        }
    
        #endregion 

    }
    
    /// <summary>
    /// false is less than true, so ascending order places unselected rows first.
    /// </summary>
    public class SpecSecGE06LData_sel_flag_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).sel_flag.CompareTo(((SpecSecGE06LData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated, putting selected rows first.
    /// </summary>
    public class SpecSecGE06LData_sel_flag_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06LData)x).sel_flag.CompareTo(((SpecSecGE06LData)y).sel_flag);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Int comparison: ids 7 and 3 give 1.
    /// </summary>
    public class SpecSecGE06LData_id_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).id.CompareTo(((SpecSecGE06LData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated: ids 7 and 3 give -1, so 7 sorts first.
    /// </summary>
    public class SpecSecGE06LData_id_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06LData)x).id.CompareTo(((SpecSecGE06LData)y).id);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Two null adm values give 0, a null x gives -1, and a null y gives 1. Two strings use
    /// string.CompareTo under the current culture.
    /// </summary>
    public class SpecSecGE06LData_adm_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06LData)x).adm == null) && (((SpecSecGE06LData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06LData)x).adm == null)
            { __cmprRes = -1; }
            else { if (((SpecSecGE06LData)y).adm == null)
            { __cmprRes = 1; }
            else __cmprRes = ((SpecSecGE06LData)x).adm.CompareTo(((SpecSecGE06LData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Same null checks with the signs swapped, so nulls end up last and strings compare in
    /// reverse.
    /// </summary>
    public class SpecSecGE06LData_adm_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            if ((((SpecSecGE06LData)x).adm == null) && (((SpecSecGE06LData)y).adm == null))
            { __cmprRes = 0; }
            else { if (((SpecSecGE06LData)x).adm == null)
            { __cmprRes = 1; }
            else { if (((SpecSecGE06LData)y).adm == null)
            { __cmprRes = -1; }
            else __cmprRes = -((SpecSecGE06LData)x).adm.CompareTo(((SpecSecGE06LData)y).adm);}}
                    return __cmprRes;
        }
    }
    
    /// <summary>
    /// Orders by total: values 1 and 9 give -1.
    /// </summary>
    public class SpecSecGE06LData_total_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).total.CompareTo(((SpecSecGE06LData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Negated: totals 1 and 9 give 1, so 9 sorts first.
    /// </summary>
    public class SpecSecGE06LData_total_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06LData)x).total.CompareTo(((SpecSecGE06LData)y).total);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_a. A null argument or one of another type throws on the cast or the
    /// property read.
    /// </summary>
    public class SpecSecGE06LData_part_a_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).part_a.CompareTo(((SpecSecGE06LData)y).part_a);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_a.
    /// </summary>
    public class SpecSecGE06LData_part_a_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06LData)x).part_a.CompareTo(((SpecSecGE06LData)y).part_a);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_b. Equal values give 0, leaving the order of ties to the sort that uses
    /// it.
    /// </summary>
    public class SpecSecGE06LData_part_b_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).part_b.CompareTo(((SpecSecGE06LData)y).part_b);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Descending on part_b.
    /// </summary>
    public class SpecSecGE06LData_part_b_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = - ((SpecSecGE06LData)x).part_b.CompareTo(((SpecSecGE06LData)y).part_b);
            return __cmprRes;
        }
    }
    
    /// <summary>
    /// Ascending on part_c: values 4 and 4 give 0.
    /// </summary>
    public class SpecSecGE06LData_part_c_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((SpecSecGE06LData)x).part_c.CompareTo(((SpecSecGE06LData)y).part_c);
            return __cmprRes;
        }
    }
    

}
