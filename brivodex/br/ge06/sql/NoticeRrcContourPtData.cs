/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Collections;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    /// <summary>
    /// Holds one contour point row: two integer keys, three integer parts plus a string for long,
    /// and the same for lat. The static constructor registers ascending and descending comparers
    /// for all ten fields under field-name keys.
    /// </summary>
    public class NoticeRrcContourPtData {

        /// <summary>
        /// contourkey and test_pt have no initializer, so a parameterless instance reports 0 for
        /// both, unlike the six coordinate parts below.
        /// </summary>
        protected int _contourkey;
        protected int _test_pt;
        /// <summary>
        /// Both string fields start as null, and the string comparers below check for that before
        /// they compare.
        /// </summary>
        protected string _long_ew;
        protected string _lat_ns;

        /// <summary>
        /// The coordinate parts start at Int32.MinValue, which keeps an unset part apart from a
        /// real 0. In ascending order such a part sorts before any value that has been set.
        /// </summary>
        protected int _long_deg = System.Int32.MinValue;
        protected int _long_min = System.Int32.MinValue;
        protected int _long_sec = System.Int32.MinValue;

        protected int _lat_deg = System.Int32.MinValue;
        protected int _lat_min = System.Int32.MinValue;
        protected int _lat_sec = System.Int32.MinValue;


        /// <summary>
        /// Leaves every field at its initializer value: keys 0, coordinate parts Int32.MinValue,
        /// strings null.
        /// </summary>
        public NoticeRrcContourPtData() {}




        /// <summary>
        /// The parameters come in the order degrees, minutes, seconds, then the string, first for
        /// long and then for lat. This differs from the order in which the fields are declared, so
        /// positional callers must follow this list.
        /// </summary>
        public NoticeRrcContourPtData(
        int __contourkey
, int __test_pt
, int __long_deg
, int __long_min
, int __long_sec
, string __long_ew
, int __lat_deg
, int __lat_min
, int __lat_sec
, string __lat_ns

        )
        {
        _contourkey = __contourkey;
        _test_pt = __test_pt;
        _long_deg = __long_deg;
        _long_min = __long_min;
        _long_sec = __long_sec;
        _long_ew = __long_ew;
        _lat_deg = __lat_deg;
        _lat_min = __lat_min;
        _lat_sec = __lat_sec;
        _lat_ns = __lat_ns;

        }



        /*
           data    types     from      TYPES
         string <-> CHAR
         string <-> VARCHAR
          short <-> SMALLINT
            int <-> INTEGER
           long <-> LONG INT
          float <-> FLOAT
         double <-> DOUBLE
        decimal <-> DECIMAL
           byte <-> TINYINT
       DateTime <-> DATE TIME
         byte[] <-> BINARY
        */


        static NoticeRrcContourPtData() {

        // Create a Hashtable which contains comparers
        System.Collections.Hashtable comparerHash = new System.Collections.Hashtable();
        // The static constructor runs once, before the first instance is created or a static
        // member is used, so no table exists under this name before then. Registering the table
        // before filling it means lookups get this same Hashtable.
        GenericComparer.
        comparersByType["brivodex.br.ge06.sql.NoticeRrcContourPtData"] = comparerHash;

        // Copy the superclass comparer Hashtable

         NoticeRrcContourPtData tmpobj = new NoticeRrcContourPtData();
         // BaseType is System.Object here, so any inherited entries are the ones registered under
         // "System.Object".
         System.Collections.Hashtable otherComparerHash =
        (System.Collections.Hashtable) GenericComparer.comparersByType[ tmpobj.GetType().BaseType.FullName ];


    // A null lookup result means there is nothing to inherit.
    if (otherComparerHash != null)
        {
        System.Collections.IDictionaryEnumerator enumer = otherComparerHash.GetEnumerator();
        // Inherited entries are copied before the field entries, so on a key clash the field
        // comparer written below wins.
        while (enumer.MoveNext())
            comparerHash[enumer.Key] = enumer.Value;
        }


          // Add comparer for each field
comparerHash["contourkey"]
= new NoticeRrcContourPtData_contourkey_ASC_Comparer();
// Each field gets three keys: the bare name and "+name" for ascending, and "-name" for descending.
// With ten fields that makes thirty entries on top of any inherited ones.
comparerHash["+contourkey"]
= new NoticeRrcContourPtData_contourkey_ASC_Comparer();
comparerHash["-contourkey"]
= new NoticeRrcContourPtData_contourkey_DESC_Comparer();
comparerHash["test_pt"]
= new NoticeRrcContourPtData_test_pt_ASC_Comparer();
comparerHash["+test_pt"]
= new NoticeRrcContourPtData_test_pt_ASC_Comparer();
comparerHash["-test_pt"]
= new NoticeRrcContourPtData_test_pt_DESC_Comparer();
comparerHash["long_deg"]
= new NoticeRrcContourPtData_long_deg_ASC_Comparer();
comparerHash["+long_deg"]
= new NoticeRrcContourPtData_long_deg_ASC_Comparer();
comparerHash["-long_deg"]
= new NoticeRrcContourPtData_long_deg_DESC_Comparer();
comparerHash["long_min"]
= new NoticeRrcContourPtData_long_min_ASC_Comparer();
comparerHash["+long_min"]
= new NoticeRrcContourPtData_long_min_ASC_Comparer();
comparerHash["-long_min"]
= new NoticeRrcContourPtData_long_min_DESC_Comparer();
comparerHash["long_sec"]
= new NoticeRrcContourPtData_long_sec_ASC_Comparer();
comparerHash["+long_sec"]
= new NoticeRrcContourPtData_long_sec_ASC_Comparer();
comparerHash["-long_sec"]
= new NoticeRrcContourPtData_long_sec_DESC_Comparer();
comparerHash["long_ew"]
= new NoticeRrcContourPtData_long_ew_ASC_Comparer();
comparerHash["+long_ew"]
= new NoticeRrcContourPtData_long_ew_ASC_Comparer();
comparerHash["-long_ew"]
= new NoticeRrcContourPtData_long_ew_DESC_Comparer();
comparerHash["lat_deg"]
= new NoticeRrcContourPtData_lat_deg_ASC_Comparer();
comparerHash["+lat_deg"]
= new NoticeRrcContourPtData_lat_deg_ASC_Comparer();
comparerHash["-lat_deg"]
= new NoticeRrcContourPtData_lat_deg_DESC_Comparer();
comparerHash["lat_min"]
= new NoticeRrcContourPtData_lat_min_ASC_Comparer();
comparerHash["+lat_min"]
= new NoticeRrcContourPtData_lat_min_ASC_Comparer();
comparerHash["-lat_min"]
= new NoticeRrcContourPtData_lat_min_DESC_Comparer();
comparerHash["lat_sec"]
= new NoticeRrcContourPtData_lat_sec_ASC_Comparer();
comparerHash["+lat_sec"]
= new NoticeRrcContourPtData_lat_sec_ASC_Comparer();
comparerHash["-lat_sec"]
= new NoticeRrcContourPtData_lat_sec_DESC_Comparer();
comparerHash["lat_ns"]
= new NoticeRrcContourPtData_lat_ns_ASC_Comparer();
comparerHash["+lat_ns"]
= new NoticeRrcContourPtData_lat_ns_ASC_Comparer();
comparerHash["-lat_ns"]
= new NoticeRrcContourPtData_lat_ns_DESC_Comparer();

    }



        public int contourkey {
            get {
                return _contourkey;
            }
            set {
                _contourkey = value;
            }
        }


        public int test_pt {
            get {
                return _test_pt;
            }
            set {
                _test_pt = value;
            }
        }


        /// <summary>
        /// Returns Int32.MinValue when it was never set; the other five coordinate parts behave the
        /// same way.
        /// </summary>
        public int long_deg {
            get {
                return _long_deg;
            }
            set {
                _long_deg = value;
            }
        }


        public int long_min {
            get {
                return _long_min;
            }
            set {
                _long_min = value;
            }
        }


        public int long_sec {
            get {
                return _long_sec;
            }
            set {
                _long_sec = value;
            }
        }


        /// <summary>
        /// Returns null when it was never set, as lat_ns does.
        /// </summary>
        public string long_ew {
            get {
                return _long_ew;
            }
            set {
                _long_ew = value;
            }
        }


        public int lat_deg {
            get {
                return _lat_deg;
            }
            set {
                _lat_deg = value;
            }
        }


        public int lat_min {
            get {
                return _lat_min;
            }
            set {
                _lat_min = value;
            }
        }


        public int lat_sec {
            get {
                return _lat_sec;
            }
            set {
                _lat_sec = value;
            }
        }


        public string lat_ns {
            get {
                return _lat_ns;
            }
            set {
                _lat_ns = value;
            }
        }




        // New Classes for Compare -Begin

        }

        /// <summary>
        /// The integer comparers cast both arguments and compare with Int32.CompareTo. An argument
        /// of another type throws InvalidCastException, and a null argument throws
        /// NullReferenceException when the field is read.
        /// </summary>
        public class NoticeRrcContourPtData_contourkey_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).contourkey.CompareTo(
           ((NoticeRrcContourPtData)y).contourkey) ;
        }
        }

        /// <summary>
        /// Negating the ascending result reverses the order. For contourkey 10 against 20,
        /// ascending returns a negative value and this returns a positive one, so 20 sorts first.
        /// </summary>
        public class NoticeRrcContourPtData_contourkey_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).contourkey.CompareTo(
           ((NoticeRrcContourPtData)y).contourkey) ;
        }
        }

        /// <summary>
        /// Sorting by test_pt works like contourkey: the default 0 is an ordinary value, with no
        /// sentinel.
        /// </summary>
        public class NoticeRrcContourPtData_test_pt_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).test_pt.CompareTo(
           ((NoticeRrcContourPtData)y).test_pt) ;
        }
        }

        public class NoticeRrcContourPtData_test_pt_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).test_pt.CompareTo(
           ((NoticeRrcContourPtData)y).test_pt) ;
        }
        }

        /// <summary>
        /// An unset long_deg (Int32.MinValue) against 30 gives a negative result, so the unset
        /// point comes first here and last under the descending form.
        /// </summary>
        public class NoticeRrcContourPtData_long_deg_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).long_deg.CompareTo(
           ((NoticeRrcContourPtData)y).long_deg) ;
        }
        }

        /// <summary>
        /// The sentinel Int32.MinValue is compared, not negated, so negating the result is well
        /// defined even for unset parts.
        /// </summary>
        public class NoticeRrcContourPtData_long_deg_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).long_deg.CompareTo(
           ((NoticeRrcContourPtData)y).long_deg) ;
        }
        }

        public class NoticeRrcContourPtData_long_min_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).long_min.CompareTo(
           ((NoticeRrcContourPtData)y).long_min) ;
        }
        }

        public class NoticeRrcContourPtData_long_min_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).long_min.CompareTo(
           ((NoticeRrcContourPtData)y).long_min) ;
        }
        }

        public class NoticeRrcContourPtData_long_sec_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).long_sec.CompareTo(
           ((NoticeRrcContourPtData)y).long_sec) ;
        }
        }

        public class NoticeRrcContourPtData_long_sec_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).long_sec.CompareTo(
           ((NoticeRrcContourPtData)y).long_sec) ;
        }
        }

        /// <summary>
        /// The string comparers test for null before calling CompareTo, because calling it on a
        /// null long_ew would throw NullReferenceException.
        /// </summary>
        public class NoticeRrcContourPtData_long_ew_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcContourPtData px = (NoticeRrcContourPtData) x;
             NoticeRrcContourPtData py = (NoticeRrcContourPtData) y;
              // Two nulls compare equal. A null on one side sorts before any string, so null
              // against "E" returns -1 and "E" against null returns 1.
              if (px.long_ew == null  && py.long_ew == null ) return 0;
              if (px.long_ew == null ) return -1;
              if (py.long_ew == null ) return 1;
              // String.CompareTo is culture-sensitive and uses the current culture, so the order
              // can differ from ordinal character-code order.
              return px.long_ew.CompareTo( py.long_ew );
        }
        }

        /// <summary>
        /// Null is still treated as the smallest value, so in descending order it moves to the end.
        /// Null against "W" returns 1, and two nulls still return 0.
        /// </summary>
        public class NoticeRrcContourPtData_long_ew_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcContourPtData px = (NoticeRrcContourPtData) x;
             NoticeRrcContourPtData py = (NoticeRrcContourPtData) y;
              if (px.long_ew == null  && py.long_ew == null ) return 0;
              if (px.long_ew == null ) return 1;
              if (py.long_ew == null ) return -1;
              // Negating the culture-sensitive result reverses it, so "W" sorts ahead of "E".
              return -px.long_ew.CompareTo( py.long_ew );
        }
        }

        /// <summary>
        /// The lat parts use the same Int32 pattern as the long parts, so unset Int32.MinValue
        /// parts sort first in ascending order.
        /// </summary>
        public class NoticeRrcContourPtData_lat_deg_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).lat_deg.CompareTo(
           ((NoticeRrcContourPtData)y).lat_deg) ;
        }
        }

        public class NoticeRrcContourPtData_lat_deg_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).lat_deg.CompareTo(
           ((NoticeRrcContourPtData)y).lat_deg) ;
        }
        }

        /// <summary>
        /// Comparing minutes alone does not account for degrees; chaining comparers is left to the
        /// caller.
        /// </summary>
        public class NoticeRrcContourPtData_lat_min_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).lat_min.CompareTo(
           ((NoticeRrcContourPtData)y).lat_min) ;
        }
        }

        public class NoticeRrcContourPtData_lat_min_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).lat_min.CompareTo(
           ((NoticeRrcContourPtData)y).lat_min) ;
        }
        }

        public class NoticeRrcContourPtData_lat_sec_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcContourPtData)x).lat_sec.CompareTo(
           ((NoticeRrcContourPtData)y).lat_sec) ;
        }
        }

        public class NoticeRrcContourPtData_lat_sec_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcContourPtData)x).lat_sec.CompareTo(
           ((NoticeRrcContourPtData)y).lat_sec) ;
        }
        }

        /// <summary>
        /// lat_ns follows the same null rules as long_ew: null first in ascending order, then a
        /// culture-sensitive comparison.
        /// </summary>
        public class NoticeRrcContourPtData_lat_ns_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcContourPtData px = (NoticeRrcContourPtData) x;
             NoticeRrcContourPtData py = (NoticeRrcContourPtData) y;
              if (px.lat_ns == null  && py.lat_ns == null ) return 0;
              if (px.lat_ns == null ) return -1;
              if (py.lat_ns == null ) return 1;
              return px.lat_ns.CompareTo( py.lat_ns );
        }
        }

        /// <summary>
        /// In descending order a null lat_ns sorts after every string.
        /// </summary>
        public class NoticeRrcContourPtData_lat_ns_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcContourPtData px = (NoticeRrcContourPtData) x;
             NoticeRrcContourPtData py = (NoticeRrcContourPtData) y;
              if (px.lat_ns == null  && py.lat_ns == null ) return 0;
              if (px.lat_ns == null ) return 1;
              if (py.lat_ns == null ) return -1;
              return -px.lat_ns.CompareTo( py.lat_ns );
        }
        }

        // New Classes for Compare - End
}
