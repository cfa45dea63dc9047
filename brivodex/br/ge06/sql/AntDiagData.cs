/*
 * Holds one row of azm, attn and polar values keyed by terrakey, plus sel_flag and id, and
 * registers sort comparers for the type. The static constructor builds a Hashtable that maps sort
 * keys to IComparer objects and stores it in GenericComparer.comparersByType under the class's
 * full name, so code holding only a field name can look up a comparer for it. Each comparer class
 * after the type casts both arguments to AntDiagData and compares a single property.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql 
{
	/// <summary>
	/// Summary description for AntDiagData.
	/// </summary>
	public class AntDiagData : ITerrakeyable, ISelectFlaggable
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
		
		public AntDiagData()
		{
		}

		/// <summary>
		/// Sets the fields directly, without the Trim that AntDiagConsumer applies to polar. A null
		/// polar is kept as it is, and the polar comparers allow for that.
		/// </summary>
		public AntDiagData(bool __sel_flag, int __id
                          , int __terrakey
			              , double __azm
			              , string __polar
                          , double __attn
			              ) 
		{
            _sel_flag = __sel_flag;
            _id = __id;
		    _terrakey = __terrakey;
		    _azm = __azm;
		    _polar = __polar;
		    _attn = __attn;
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
		protected string _polar;
		public string polar 
		{ 
			get {return _polar; }
			set { _polar = value; }
		}
		protected double _attn;
		public double attn 
		{ 
			get {return _attn; }
			set { _attn = value; }
		}

		/// <summary>
		/// Now, follows the custom-sorters for uses within the simple sorting
		/// framework of IntiSIS (Utility.SimpleGridSorter.SortableDataGrid etc.)
		/// Included are: by field-name sort ascending (prefixing the field name with 
		/// a '+', or doing nothing), and descending (with prefixing the field 
		/// name with a '-').
		/// </summary>
		static AntDiagData()
		{
			Hashtable aDict = new Hashtable();
			// The table is registered before it is filled. The static constructor runs once,
			// before the first instance is created or a static member is used, so lookups under
			// this name find nothing until the type has been touched.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.AntDiagData"] = aDict;

            //Get the comparers of the base class: the base class attributes are always
            //present as AntDiagData objects...
            AntDiagData tdata = new AntDiagData();
            // GetType().BaseType names the class this one derives from. Any comparers registered
            // under that name are copied in first, so the field entries set below replace an
            // inherited entry with the same key.
            Hashtable aDictOfBaseClass = 
                (Hashtable)GenericComparer.comparersByType[tdata.GetType().BaseType.FullName];
            if(aDictOfBaseClass != null)
            {
                IDictionaryEnumerator de = aDictOfBaseClass.GetEnumerator();
                while (de.MoveNext())
                    aDict[de.Key] = de.Value;
            }
            
            // Each key gets its own new comparer object; the comparers hold no state.
            aDict["sel_flag"] = new AntDiagData_sel_flag_ASC_Comparer();
            aDict["+sel_flag"] = new AntDiagData_sel_flag_ASC_Comparer();
            aDict["-sel_flag"] = new AntDiagData_sel_flag_DESC_Comparer();

            aDict["id"] = new AntDiagData_id_ASC_Comparer();
            aDict["+id"] = new AntDiagData_id_ASC_Comparer();
            aDict["-id"] = new AntDiagData_id_DESC_Comparer();

            aDict["terrakey"] = new AntDiagData_terrakey_ASC_Comparer();
            aDict["+terrakey"] = new AntDiagData_terrakey_ASC_Comparer();
            aDict["-terrakey"] = new AntDiagData_terrakey_DESC_Comparer();

            // azm uses double.CompareTo, which places NaN before every number, so NaN values come
            // first under "azm" and last under "-azm".
            aDict["azm"] = new AntDiagData_azm_ASC_Comparer();
            aDict["+azm"] = new AntDiagData_azm_ASC_Comparer();
            aDict["-azm"] = new AntDiagData_azm_DESC_Comparer();

            aDict["polar"] = new AntDiagData_polar_ASC_Comparer();
            aDict["+polar"] = new AntDiagData_polar_ASC_Comparer();
            aDict["-polar"] = new AntDiagData_polar_DESC_Comparer();

            aDict["attn"] = new AntDiagData_attn_ASC_Comparer();
            aDict["+attn"] = new AntDiagData_attn_ASC_Comparer();
            aDict["-attn"] = new AntDiagData_attn_DESC_Comparer();
		}
	}
    
    //The following custom comparers could be in the previous static constructor's
    //'AntDiagData.Compare...Hashtable.Add' code, but are here for
    //better readability

    public class AntDiagData_sel_flag_ASC_Comparer : System.Collections.IComparer
    {
        /// <summary>
        /// bool.CompareTo orders false before true, so rows with sel_flag false come first. Both
        /// arguments must be AntDiagData or the casts throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            return ((AntDiagData)x).sel_flag.CompareTo(((AntDiagData)y).sel_flag);
        }
    }

    public class AntDiagData_sel_flag_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            // Negating reverses the order: true against false gives 1, which is negated to -1, so
            // rows with sel_flag true come first.
            return -((AntDiagData)x).sel_flag.CompareTo(((AntDiagData)y).sel_flag);
        }
    }

    public class AntDiagData_id_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntDiagData)x).id.CompareTo(((AntDiagData)y).id);
        }
    }

    public class AntDiagData_id_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntDiagData)x).id.CompareTo(((AntDiagData)y).id);
        }
    }

    public class AntDiagData_terrakey_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntDiagData)x).terrakey.CompareTo(((AntDiagData)y).terrakey);
        }
    }

    public class AntDiagData_terrakey_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntDiagData)x).terrakey.CompareTo(((AntDiagData)y).terrakey);
        }
    }

    public class AntDiagData_azm_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AntDiagData)x).azm.CompareTo(((AntDiagData)y).azm);
        }
    }

    public class AntDiagData_azm_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AntDiagData)x).azm.CompareTo(((AntDiagData)y).azm);
        }
    }

    public class AntDiagData_polar_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            AntDiagData a = (AntDiagData)x;
            AntDiagData b = (AntDiagData)y;
            // Null polar values sort before any string and tie with each other, so null, "H" and
            // "V" in ascending order give null, H, V. Non-null values use string.CompareTo, which
            // compares by the current culture.
            if((a.polar == null) && (b.polar == null))
                return 0;
            else if(a.polar == null)
                return -1;
            else if(b.polar == null)
                return 1;
            return a.polar.CompareTo(b.polar);
        }
    }

    public class AntDiagData_polar_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            AntDiagData a = (AntDiagData)x;
            AntDiagData b = (AntDiagData)y;
            // The null checks return the mirror of the ascending case instead of being negated, so
            // nulls go last: null, H and V in descending order give V, H, null.
            if((a.polar == null) && (b.polar == null))
                return 0;
            else if(a.polar == null)
                return 1;
            else if(b.polar == null)
                return -1;
            return -(a.polar.CompareTo(b.polar));
        }
    }
}
