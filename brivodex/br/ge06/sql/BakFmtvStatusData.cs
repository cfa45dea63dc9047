/*
 * Holds a row that adds an integer pub_no column to FmtvStatusData, plus comparers that sort such
 * rows by it. The static constructor builds this type's key-to-comparer table in
 * GenericComparer.comparersByType from the base type's table and then adds the pub_no keys.
 */
using System;
using System.Collections; 
using System.Collections.Generic; 
using brivodex.br.ge06.sql; 
using brivodex.br.ge06.utils; 


namespace brivodex.br.ge06.sql
{
    public class BakFmtvStatusData: FmtvStatusData, IBackUpable
    
    {
        
  
        #region class constructors: 
        public BakFmtvStatusData()
        {
        }

        /// <summary>
        /// Sets pub_no here and the six other values into protected fields inherited from
        /// FmtvStatusData.
        /// </summary>
        public BakFmtvStatusData(int __pub_no, bool __sel_flag, int __id, int __terrakey, String __status_typ, String __status, DateTime __d_status_eff)
        {            
            _pub_no = __pub_no;
            _sel_flag = __sel_flag;
            _id = __id;  
            _terrakey = __terrakey;  
            _status_typ = __status_typ;  
            _status = __status;  
            _d_status_eff = __d_status_eff;  
        }

        static BakFmtvStatusData()
        {
            Hashtable comparers = new Hashtable();
            GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvStatusData"] = comparers;
            BakFmtvStatusData instance = new BakFmtvStatusData();
            // The instance exists only to reach the base type's full name. Base entries are copied
            // as they stand at this point, so anything added to the base table later does not
            // reach this one.
            Hashtable baseComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];
            if (baseComparers != null)
            {
                IDictionaryEnumerator baseEnum = baseComparers.GetEnumerator();
                while (baseEnum.MoveNext())
                {
                    comparers[baseEnum.Key] = baseEnum.Value;
                }
            }
            // These are set after the copy, so they replace base keys of the same name; the bare
            // name and the "+" form both mean ascending.
            comparers["pub_no"] = new BakFmtvStatusData_pub_no_ASC_Comparer();
            comparers["+pub_no"] = new BakFmtvStatusData_pub_no_ASC_Comparer();
            comparers["-pub_no"] = new BakFmtvStatusData_pub_no_DESC_Comparer();
        }
        #endregion

        #region table columns propierties:
        
        protected int _pub_no;

        public int pub_no
        {
            get { return _pub_no; }
            set { _pub_no = value; }

        }
    
        #endregion 

    }
    
    /// <summary>
    /// Both arguments must be BakFmtvStatusData, or the cast throws.
    /// </summary>
    public class BakFmtvStatusData_pub_no_ASC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            __cmprRes = ((BakFmtvStatusData)x).pub_no.CompareTo(((BakFmtvStatusData)y).pub_no);
            return __cmprRes;
        }
    }
    
    public class BakFmtvStatusData_pub_no_DESC_Comparer: IComparer
    {
        public int Compare(object x, object y)
        {            
            int __cmprRes = 0;
            // Negation flips the order: pub_no 3 against 7 gives 1 here and -1 in the ascending
            // comparer.
            __cmprRes = - ((BakFmtvStatusData)x).pub_no.CompareTo(((BakFmtvStatusData)y).pub_no);
            return __cmprRes;
        }
    }
    

}
