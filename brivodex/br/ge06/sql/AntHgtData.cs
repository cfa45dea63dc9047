/*
 * Holds one row of azm and eff_hgt keyed by terrakey, with sel_flag and id, and registers sort
 * comparers for the type. The static constructor builds a Hashtable that maps sort keys to
 * comparer objects and stores it in GenericComparer.comparersByType under the class's full name.
 * Each comparer class below casts both arguments to AntHgtData and compares a single property.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql 
{
	/// <summary>
	/// Summary description for AntHgtData.
	/// </summary>
	public class AntHgtData : ITerrakeyable, ISelectFlaggable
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
		
		public AntHgtData()
		{
		}

		/// <summary>
		/// Sets every field directly. Instances built with the parameterless constructor start with
		/// false, 0 and 0.0.
		/// </summary>
		public AntHgtData(bool __sel_flag, int __id
                          , int __terrakey
			              , double __azm
			              , int __eff_hgt
			              ) 
		{
            _sel_flag = __sel_flag;
            _id = __id;
		    _terrakey = __terrakey;
		    _azm = __azm;
		    _eff_hgt = __eff_hgt;
		}

		protected int _terrakey;
		public int terrakey 
		{ 
			get {return _terrakey; }
			set { _terrakey = value; }
		}
		protected double _azm;
		public double azm 
		{ 
			get {return _azm; }
			set { _azm = value; }
		}
		protected int _eff_hgt;
		public int eff_hgt 
		{ 
			get {return _eff_hgt; }
			set { _eff_hgt = value; }
		}

		/// <summary>
		/// Now, follows the custom-sorters for uses within the simple sorting
		/// framework of IntiSIS (Utility.SimpleGridSorter.SortableDataGrid etc.)
		/// Included are: by field-name sort ascending (prefixing the field name with 
		/// a '+', or doing nothing), and descending (with prefixing the field 
		/// name with a '-').
		/// </summary>
		static AntHgtData()
		{
			Hashtable aDict = new Hashtable();
			// The literal key equals the class's full name. The static constructor runs before the
			// type is first used, so nothing is registered under this key until then.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.AntHgtData"] = aDict;

            //Get the comparers of the base class: the base class attributes are always
            //present as AntHgtData objects...
            AntHgtData tdata = new AntHgtData();
            // Entries registered under the base type's full name are copied in first, so the
            // per-field assignments below win on any shared key. When nothing is registered there,
            // the table starts empty.
            Hashtable aDictOfBaseClass = 
                (Hashtable)GenericComparer.comparersByType[tdata.GetType().BaseType.FullName];
            if(aDictOfBaseClass != null)
            {
                IDictionaryEnumerator de = aDictOfBaseClass.GetEnumerator();
                while (de.MoveNext())
                    aDict[de.Key] = de.Value;
            }
            
            // Hashtable string keys are case-sensitive, so a sort request must use the exact field
            // spelling, with an optional + or - prefix.
            aDict["sel_flag"] = new AntHgtData_sel_flag_ASC_Comparer();
            aDict["+sel_flag"] = new AntHgtData_sel_flag_ASC_Comparer();
            aDict["-sel_flag"] = new AntHgtData_sel_flag_DESC_Comparer();

            aDict["id"] = new AntHgtData_id_ASC_Comparer();
            aDict["+id"] = new AntHgtData_id_ASC_Comparer();
            aDict["-id"] = new AntHgtData_id_DESC_Comparer();

            aDict["terrakey"] = new AntHgtData_terrakey_ASC_Comparer();
            aDict["+terrakey"] = new AntHgtData_terrakey_ASC_Comparer();
            aDict["-terrakey"] = new AntHgtData_terrakey_DESC_Comparer();

            aDict["azm"] = new AntHgtData_azm_ASC_Comparer();
            aDict["+azm"] = new AntHgtData_azm_ASC_Comparer();
            aDict["-azm"] = new AntHgtData_azm_DESC_Comparer();

            // eff_hgt is an int, so its comparers never meet null and need no null handling,
            // unlike the string fields.
            aDict["eff_hgt"] = new AntHgtData_eff_hgt_ASC_Comparer();
            aDict["+eff_hgt"] = new AntHgtData_eff_hgt_ASC_Comparer();
            aDict["-eff_hgt"] = new AntHgtData_eff_hgt_DESC_Comparer();
		}
	}
    
    //The following custom comparers could be in the previous static constructor's
    //'AntHgtData.Compare...Hashtable.Add' code, but are here for
    //better readability

    public class AntHgtData_sel_flag_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // false sorts before true, so rows with sel_flag false come first. A non-AntHgtData
            // argument makes the cast throw.
            return ((AntHgtData)x).sel_flag.CompareTo(((AntHgtData)y).sel_flag);
        }
    }

    public class AntHgtData_sel_flag_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntHgtData)x).sel_flag.CompareTo(((AntHgtData)y).sel_flag);
        }
    }

    public class AntHgtData_id_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntHgtData)x).id.CompareTo(((AntHgtData)y).id);
        }
    }

    public class AntHgtData_id_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // With ids 3 and 7, the ascending comparer returns a negative value and this one a
            // positive value, so 7 comes first.
            return -((AntHgtData)x).id.CompareTo(((AntHgtData)y).id);
        }
    }

    public class AntHgtData_terrakey_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntHgtData)x).terrakey.CompareTo(((AntHgtData)y).terrakey);
        }
    }

    public class AntHgtData_terrakey_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntHgtData)x).terrakey.CompareTo(((AntHgtData)y).terrakey);
        }
    }

    public class AntHgtData_azm_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // double.CompareTo ranks NaN below every number, so NaN azm values come first in
            // ascending order and last in descending order.
            return ((AntHgtData)x).azm.CompareTo(((AntHgtData)y).azm);
        }
    }

    public class AntHgtData_azm_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntHgtData)x).azm.CompareTo(((AntHgtData)y).azm);
        }
    }

    public class AntHgtData_eff_hgt_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntHgtData)x).eff_hgt.CompareTo(((AntHgtData)y).eff_hgt);
        }
    }

    public class AntHgtData_eff_hgt_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntHgtData)x).eff_hgt.CompareTo(((AntHgtData)y).eff_hgt);
        }
    }
}
