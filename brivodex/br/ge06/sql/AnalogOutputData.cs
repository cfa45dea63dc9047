/*
 * Holds one analog output row as plain properties and registers the comparers that sort lists of
 * these rows by a named field. The static constructor fills a Hashtable stored in
 * GenericComparer.comparersByType under this type's full name. That table maps keys such as "adm",
 * "+adm" and "-adm" to IComparer instances. Each comparer class below casts both arguments to
 * AnalogOutputData and compares one property. Value-type properties compare directly, while string
 * comparers place nulls first ascending and last descending.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class AnalogOutputData : INoticeTypeable, ITerrakeyable, ISelectFlaggable
	{

        /// <summary>
        /// The table is registered only when this constructor runs, which happens before the first
        /// instance is created or a static member is used.
        /// </summary>
        static AnalogOutputData()
        {
            Hashtable comparersByTypeHash = new Hashtable();
            // The table is stored before it is filled, so the entries added below land in the
            // registered table.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.AnalogOutputData"] = comparersByTypeHash;

            // An instance is built only to reach GetType().BaseType; since this class names no
            // base class, the lookup key is "System.Object".
            AnalogOutputData testData = new AnalogOutputData();
            Hashtable parentComparersByTypeHash = (Hashtable)GenericComparer.comparersByType[testData.GetType().BaseType.FullName];
            // Entries from the parent's table are copied first, so any key set below replaces the
            // inherited comparer.
            if (parentComparersByTypeHash != null)
            {
                // Hash order does not matter here because each key is copied independently.
                IDictionaryEnumerator ide = parentComparersByTypeHash.GetEnumerator();
                while (ide.MoveNext())
                {
                    comparersByTypeHash[ide.Key] = ide.Value;
                }
            }
            

            // Each field gets three keys: the bare name and the "+" form share one ascending
            // instance, and the "-" form holds a descending one. For example, "-terrakey" puts
            // terrakey 9 before 4.
            comparersByTypeHash["sel_flag"] = new AnalogOutputData_sel_flag_ASC_Comparer();
            comparersByTypeHash["+sel_flag"] = comparersByTypeHash["sel_flag"];
            comparersByTypeHash["-sel_flag"] = new AnalogOutputData_sel_flag_DESC_Comparer();
            comparersByTypeHash["id"] = new AnalogOutputData_id_ASC_Comparer();
            comparersByTypeHash["+id"] = comparersByTypeHash["id"];
            comparersByTypeHash["-id"] = new AnalogOutputData_id_DESC_Comparer();
            comparersByTypeHash["terrakey"] = new AnalogOutputData_terrakey_ASC_Comparer();
            comparersByTypeHash["+terrakey"] = comparersByTypeHash["terrakey"];
            comparersByTypeHash["-terrakey"] = new AnalogOutputData_terrakey_DESC_Comparer();
            comparersByTypeHash["adm"] = new AnalogOutputData_adm_ASC_Comparer();
            comparersByTypeHash["+adm"] = comparersByTypeHash["adm"];
            comparersByTypeHash["-adm"] = new AnalogOutputData_adm_DESC_Comparer();
            comparersByTypeHash["fragment"] = new AnalogOutputData_fragment_ASC_Comparer();
            comparersByTypeHash["+fragment"] = comparersByTypeHash["fragment"];
            comparersByTypeHash["-fragment"] = new AnalogOutputData_fragment_DESC_Comparer();
            comparersByTypeHash["ctry"] = new AnalogOutputData_ctry_ASC_Comparer();
            comparersByTypeHash["+ctry"] = comparersByTypeHash["ctry"];
            comparersByTypeHash["-ctry"] = new AnalogOutputData_ctry_DESC_Comparer();
            comparersByTypeHash["adm_ref_id"] = new AnalogOutputData_adm_ref_id_ASC_Comparer();
            comparersByTypeHash["+adm_ref_id"] = comparersByTypeHash["adm_ref_id"];
            comparersByTypeHash["-adm_ref_id"] = new AnalogOutputData_adm_ref_id_DESC_Comparer();
            comparersByTypeHash["assgn_id"] = new AnalogOutputData_assgn_id_ASC_Comparer();
            comparersByTypeHash["+assgn_id"] = comparersByTypeHash["assgn_id"];
            comparersByTypeHash["-assgn_id"] = new AnalogOutputData_assgn_id_DESC_Comparer();
            comparersByTypeHash["notice_typ"] = new AnalogOutputData_notice_typ_ASC_Comparer();
            comparersByTypeHash["+notice_typ"] = comparersByTypeHash["notice_typ"];
            comparersByTypeHash["-notice_typ"] = new AnalogOutputData_notice_typ_DESC_Comparer();
            comparersByTypeHash["site_name"] = new AnalogOutputData_site_name_ASC_Comparer();
            comparersByTypeHash["+site_name"] = comparersByTypeHash["site_name"];
            comparersByTypeHash["-site_name"] = new AnalogOutputData_site_name_DESC_Comparer();
            comparersByTypeHash["tv_chan"] = new AnalogOutputData_tv_chan_ASC_Comparer();
            comparersByTypeHash["+tv_chan"] = comparersByTypeHash["tv_chan"];
            comparersByTypeHash["-tv_chan"] = new AnalogOutputData_tv_chan_DESC_Comparer();
        }

        public AnalogOutputData()
        {
        }

        /// <summary>
        /// Parameters follow the property order, which puts ctry before adm_ref_id, unlike the
        /// column order read by AnalogOutputConsumer.
        /// </summary>
        public AnalogOutputData(bool __sel_flag, int __id, int __terrakey, string __adm, string __fragment, string __ctry, string __adm_ref_id, string __assgn_id, string __notice_typ, string __site_name, string __tv_chan)
        {
            _sel_flag = __sel_flag;
            _id = __id;
            _terrakey = __terrakey;
            _adm = __adm;
            _fragment = __fragment;
            _ctry = __ctry;
            _adm_ref_id = __adm_ref_id;
            _assgn_id = __assgn_id;
            _notice_typ = __notice_typ;
            _site_name = __site_name;
            _tv_chan = __tv_chan;
        }

        /// <summary>
        /// AnalogOutputConsumer does not fill sel_flag or id, so rows built there keep false and 0
        /// until these are set elsewhere.
        /// </summary>
        protected bool _sel_flag;
        public bool sel_flag
        {
            get
            {
                return _sel_flag;
            }
            set
            {
                _sel_flag = value;
            }

        }

        protected int _id;
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }

        }

        protected int _terrakey;
        public int terrakey
        {
            get
            {
                return _terrakey;
            }
            set
            {
                _terrakey = value;
            }

        }

        protected string _adm;
        public string adm
        {
            get
            {
                return _adm;
            }
            set
            {
                _adm = value;
            }
        }

        protected string _fragment;
        public string fragment
        {
            get
            {
                return _fragment;
            }
            set
            {
                _fragment = value;
            }
        }

        protected string _ctry;
        public string ctry
        {
            get
            {
                return _ctry;
            }
            set
            {
                _ctry = value;
            }
        }

        protected string _adm_ref_id;
        public string adm_ref_id
        {
            get
            {
                return _adm_ref_id;
            }
            set
            {
                _adm_ref_id = value;
            }
        }

        protected string _assgn_id;
        public string assgn_id
        {
            get
            {
                return _assgn_id;
            }
            set
            {
                _assgn_id = value;
            }
        }

        protected string _notice_typ;
        public string notice_typ
        {
            get
            {
                return _notice_typ;
            }
            set
            {
                _notice_typ = value;
            }
        }

        protected string _site_name;
        public string site_name
        {
            get
            {
                return _site_name;
            }
            set
            {
                _site_name = value;
            }
        }

        protected string _tv_chan;
        public string tv_chan
        {
            get
            {
                return _tv_chan;
            }
            set
            {
                _tv_chan = value;
            }
        }
   
    }

    /// <summary>
    /// bool.CompareTo orders false before true, so ascending puts unselected rows first.
    /// </summary>
    public class AnalogOutputData_sel_flag_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Both arguments must be AnalogOutputData: any other type throws InvalidCastException on
        /// the cast, and a null element throws NullReferenceException on the property read.
        /// </summary>
        public int Compare(object x, object y)
        {
            return ((AnalogOutputData) x).sel_flag.CompareTo(((AnalogOutputData) y).sel_flag);
        }
    }
    public class AnalogOutputData_sel_flag_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Negating the ascending result swaps less and greater while keeping equal at 0.
            return -((AnalogOutputData) x).sel_flag.CompareTo(((AnalogOutputData) y).sel_flag);
        }
    }
    public class AnalogOutputData_id_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AnalogOutputData) x).id.CompareTo(((AnalogOutputData) y).id);
        }
    }
    public class AnalogOutputData_id_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AnalogOutputData) x).id.CompareTo(((AnalogOutputData) y).id);
        }
    }
    /// <summary>
    /// terrakey and id compare as ints, so 4 sorts before 9; equal keys give 0, and their relative
    /// order is then left to the sort algorithm.
    /// </summary>
    public class AnalogOutputData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((AnalogOutputData) x).terrakey.CompareTo(((AnalogOutputData) y).terrakey);
        }
    }
    public class AnalogOutputData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return -((AnalogOutputData) x).terrakey.CompareTo(((AnalogOutputData) y).terrakey);
        }
    }
    /// <summary>
    /// Strings may be null, so nulls are handled before CompareTo, which would throw on a null
    /// receiver. Two nulls are equal, and a null sorts before any string.
    /// </summary>
    public class AnalogOutputData_adm_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData _x = (AnalogOutputData) x;
            AnalogOutputData _y = (AnalogOutputData) y;
            if (_x.adm == null && _y.adm == null)
            {
                return 0;
            }
            if (_x.adm == null)
            {
                return -1;
            }
            if (_y.adm == null)
            {
                return 1;
            }
           // string.CompareTo uses the current culture, so the order of non-null values can vary
           // with the thread's culture.
           return _x.adm.CompareTo(_y.adm);
        }
    }
    /// <summary>
    /// Null handling is mirrored rather than negated: two nulls are still equal, but a null now
    /// sorts after every string. For adm values null, "A" and "B", ascending gives null, A, B and
    /// descending gives B, A, null.
    /// </summary>
    public class AnalogOutputData_adm_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData _x = (AnalogOutputData) x;
            AnalogOutputData _y = (AnalogOutputData) y;
            if (_x.adm == null && _y.adm == null)
            {
                return 0;
            }
            if (_x.adm == null)
            {
                return 1;
            }
            if (_y.adm == null)
            {
                return -1;
            }
           return -_x.adm.CompareTo(_y.adm);
        }
    }
    /// <summary>
    /// Uses the same null-first rules as the adm comparer, applied to fragment.
    /// </summary>
    public class AnalogOutputData_fragment_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData _x = (AnalogOutputData) x;
            AnalogOutputData _y = (AnalogOutputData) y;
            if (_x.fragment == null && _y.fragment == null)
            {
                return 0;
            }
            if (_x.fragment == null)
            {
                return -1;
            }
            if (_y.fragment == null)
            {
                return 1;
            }
           return _x.fragment.CompareTo(_y.fragment);
        }
    }
    /// <summary>
    /// Mirrors the adm descending comparer for fragment, so nulls are placed last.
    /// </summary>
    public class AnalogOutputData_fragment_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData _x = (AnalogOutputData) x;
            AnalogOutputData _y = (AnalogOutputData) y;
            if (_x.fragment == null && _y.fragment == null)
            {
                return 0;
            }
            if (_x.fragment == null)
            {
                return 1;
            }
            if (_y.fragment == null)
            {
                return -1;
            }
           return -_x.fragment.CompareTo(_y.fragment);
        }
    }
}
