/*
 * Holds a bare terrakey with sel_flag and id, and registers comparers so that collections of it
 * can be sorted by any of these three properties. The static constructor builds a Hashtable from
 * sort key to comparer, first copying any entries registered for the base type. It then stores the
 * table in GenericComparer.comparersByType under the class's full name, where sorting code can
 * look it up by type name.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql 
{
	/// <summary>
	/// Summary description for TerrakeyData.
	/// </summary>
	public class TerrakeyData 
        : ITerrakeyable
        , ISelectFlaggable
    {
		protected bool _sel_flag;
		public bool sel_flag 
		{ 
			get {return _sel_flag; }
			set { _sel_flag = value; }
		}

		protected int _id;
		public int id 
		{ 
			get {return _id; }
			set { _id = value; }
		}
		
		public TerrakeyData() 
		{
		}
		
        /// <summary>
        /// Sets all three fields at once; the parameterless constructor leaves them false and 0.
        /// </summary>
        public TerrakeyData(bool __sel_flag, int __id
                            , int __terrakey
                            ) 
        {
            _sel_flag = __sel_flag;
            _id = __id;
		    _terrakey = __terrakey;
		}

		protected int _terrakey;
		public int terrakey 
		{ 
			get {return _terrakey; }
			set { _terrakey = value; }
		}
		/// <summary>
		/// Now, follows the custom-sorters for uses within the simple sorting
		/// framework of IntiSIS (Utility.SimpleGridSorter.SortableDataGrid etc.)
		/// Included are: by field-name sort ascending (prefixing the field name with 
		/// a '+', or doing nothing), and descending (with prefixing the field 
		/// name with a '-').
		/// </summary>
		static TerrakeyData()
		{
			Hashtable aDict = new Hashtable();
			// The static constructor runs before the type is first used, so this registration
			// exists only once a TerrakeyData has been created or a static member has been
			// referenced.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.TerrakeyData"] = aDict;

            //Get the comparers of the base class: the base class attributes are always
            //present as TerrakeyData objects...
            TerrakeyData tdata = new TerrakeyData();
            // Copying the base type's entries before the assignments below lets these keys
            // override any inherited key of the same name. If nothing is registered there, the
            // lookup yields null and the copy is skipped.
            Hashtable aDictOfBaseClass = 
                (Hashtable)GenericComparer.comparersByType[tdata.GetType().BaseType.FullName];
            if(aDictOfBaseClass != null)
            {
                IDictionaryEnumerator de = aDictOfBaseClass.GetEnumerator();
                while (de.MoveNext())
                    aDict[de.Key] = de.Value;
            }

            aDict["sel_flag"] = new TerrakeyData_sel_flag_ASC_Comparer();
            aDict["+sel_flag"] = new TerrakeyData_sel_flag_ASC_Comparer();
            aDict["-sel_flag"] = new TerrakeyData_sel_flag_DESC_Comparer();

            aDict["id"] = new TerrakeyData_id_ASC_Comparer();
            aDict["+id"] = new TerrakeyData_id_ASC_Comparer();
            aDict["-id"] = new TerrakeyData_id_DESC_Comparer();

            // terrakey compares as an int, so keys 5 and 12 sort 5 first under "terrakey" and 12
            // first under "-terrakey".
            aDict["terrakey"] = new TerrakeyData_terrakey_ASC_Comparer();
            aDict["+terrakey"] = new TerrakeyData_terrakey_ASC_Comparer();
            aDict["-terrakey"] = new TerrakeyData_terrakey_DESC_Comparer();
		}
	}
    
    public class TerrakeyData_sel_flag_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((TerrakeyData)x).sel_flag.CompareTo(((TerrakeyData)y).sel_flag);
        }
    }

    public class TerrakeyData_sel_flag_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // Negating bool.CompareTo puts true before false, so rows with sel_flag true come
            // first.
            return -((TerrakeyData)x).sel_flag.CompareTo(((TerrakeyData)y).sel_flag);
        }
    }

    public class TerrakeyData_id_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((TerrakeyData)x).id.CompareTo(((TerrakeyData)y).id);
        }
    }

    public class TerrakeyData_id_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((TerrakeyData)x).id.CompareTo(((TerrakeyData)y).id);
        }
    }

    public class TerrakeyData_terrakey_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((TerrakeyData)x).terrakey.CompareTo(((TerrakeyData)y).terrakey);
        }
    }

    public class TerrakeyData_terrakey_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((TerrakeyData)x).terrakey.CompareTo(((TerrakeyData)y).terrakey);
        }
    }

}
