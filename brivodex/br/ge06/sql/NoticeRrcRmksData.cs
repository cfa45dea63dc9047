/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Collections;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    /// <summary>
    /// Holds a key and three remark strings; the static constructor registers ascending and
    /// descending comparers for the four fields under field-name keys.
    /// </summary>
    public class NoticeRrcRmksData {

        /// <summary>
        /// terrakey has no initializer, so a parameterless instance reports 0 rather than the
        /// Int32.MinValue used in NoticeFmtvStatusData.
        /// </summary>
        protected int _terrakey;
        /// <summary>
        /// The remarks stay null until they are set, and NoticeRrcRmksConsumer leaves them null
        /// when the column holds no value.
        /// </summary>
        protected string _remark_1;
        protected string _remark_2;
        protected string _remark_3;






        public NoticeRrcRmksData() {}




        /// <summary>
        /// Stores the arguments unchanged. Null remarks are accepted, and the comparers handle
        /// them.
        /// </summary>
        public NoticeRrcRmksData(
        int __terrakey
, string __remark_1
, string __remark_2
, string __remark_3

        )
        {
        _terrakey = __terrakey;
        _remark_1 = __remark_1;
        _remark_2 = __remark_2;
        _remark_3 = __remark_3;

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


        static NoticeRrcRmksData() {

        // Create a Hashtable which contains comparers
        System.Collections.Hashtable comparerHash = new System.Collections.Hashtable();
        // The table is registered before it is filled, so later lookups under this full name
        // return the Hashtable populated below. That happens only once the static constructor has
        // run.
        GenericComparer.
        comparersByType["brivodex.br.ge06.sql.NoticeRrcRmksData"] = comparerHash;

        // Copy the superclass comparer Hashtable

         NoticeRrcRmksData tmpobj = new NoticeRrcRmksData();
         // The class has no declared base, so the inherited entries come from the "System.Object"
         // key, if that key is present.
         System.Collections.Hashtable otherComparerHash =
        (System.Collections.Hashtable) GenericComparer.comparersByType[ tmpobj.GetType().BaseType.FullName ];


    // With no base entry the lookup returns null, and only the field comparers are added.
    if (otherComparerHash != null)
        {
        System.Collections.IDictionaryEnumerator enumer = otherComparerHash.GetEnumerator();
        // Inherited entries go in first, so a field key below overwrites any inherited one with
        // the same name.
        while (enumer.MoveNext())
            comparerHash[enumer.Key] = enumer.Value;
        }


          // Add comparer for each field
comparerHash["terrakey"]
= new NoticeRrcRmksData_terrakey_ASC_Comparer();
// Four fields times three keys (bare, "+", "-") give twelve entries; the bare name and "+" share
// ascending order.
comparerHash["+terrakey"]
= new NoticeRrcRmksData_terrakey_ASC_Comparer();
comparerHash["-terrakey"]
= new NoticeRrcRmksData_terrakey_DESC_Comparer();
comparerHash["remark_1"]
= new NoticeRrcRmksData_remark_1_ASC_Comparer();
comparerHash["+remark_1"]
= new NoticeRrcRmksData_remark_1_ASC_Comparer();
comparerHash["-remark_1"]
= new NoticeRrcRmksData_remark_1_DESC_Comparer();
comparerHash["remark_2"]
= new NoticeRrcRmksData_remark_2_ASC_Comparer();
comparerHash["+remark_2"]
= new NoticeRrcRmksData_remark_2_ASC_Comparer();
comparerHash["-remark_2"]
= new NoticeRrcRmksData_remark_2_DESC_Comparer();
comparerHash["remark_3"]
= new NoticeRrcRmksData_remark_3_ASC_Comparer();
comparerHash["+remark_3"]
= new NoticeRrcRmksData_remark_3_ASC_Comparer();
comparerHash["-remark_3"]
= new NoticeRrcRmksData_remark_3_DESC_Comparer();

    }



        public int terrakey {
            get {
                return _terrakey;
            }
            set {
                _terrakey = value;
            }
        }


        public string remark_1 {
            get {
                return _remark_1;
            }
            set {
                _remark_1 = value;
            }
        }


        public string remark_2 {
            get {
                return _remark_2;
            }
            set {
                _remark_2 = value;
            }
        }


        public string remark_3 {
            get {
                return _remark_3;
            }
            set {
                _remark_3 = value;
            }
        }




        // New Classes for Compare -Begin

        }

        /// <summary>
        /// Casts both arguments and compares terrakey with Int32.CompareTo. Another type throws
        /// InvalidCastException, and a null argument throws NullReferenceException.
        /// </summary>
        public class NoticeRrcRmksData_terrakey_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcRmksData)x).terrakey.CompareTo(
           ((NoticeRrcRmksData)y).terrakey) ;
        }
        }

        /// <summary>
        /// Negating the ascending result reverses the order: terrakey 5 against 7 gives a positive
        /// value, so 7 sorts first.
        /// </summary>
        public class NoticeRrcRmksData_terrakey_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcRmksData)x).terrakey.CompareTo(
           ((NoticeRrcRmksData)y).terrakey) ;
        }
        }

        /// <summary>
        /// Both null gives 0, a null x gives -1 and a null y gives 1, so empty remarks lead in
        /// ascending order. Only when both remarks are set does it call String.CompareTo.
        /// </summary>
        public class NoticeRrcRmksData_remark_1_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_1 == null  && py.remark_1 == null ) return 0;
              if (px.remark_1 == null ) return -1;
              if (py.remark_1 == null ) return 1;
              // The comparison is culture-sensitive and uses the current culture. It can place "a"
              // before "B", although ordinal order places "B" first.
              return px.remark_1.CompareTo( py.remark_1 );
        }
        }

        /// <summary>
        /// Null stays the smallest value, so in descending order a null remark_1 sorts after every
        /// string. Two set strings compare in reverse.
        /// </summary>
        public class NoticeRrcRmksData_remark_1_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_1 == null  && py.remark_1 == null ) return 0;
              if (px.remark_1 == null ) return 1;
              if (py.remark_1 == null ) return -1;
              return -px.remark_1.CompareTo( py.remark_1 );
        }
        }

        /// <summary>
        /// remark_2 uses the same null-first ascending rule as remark_1.
        /// </summary>
        public class NoticeRrcRmksData_remark_2_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_2 == null  && py.remark_2 == null ) return 0;
              if (px.remark_2 == null ) return -1;
              if (py.remark_2 == null ) return 1;
              return px.remark_2.CompareTo( py.remark_2 );
        }
        }

        /// <summary>
        /// In descending order a null remark_2 goes last, and set strings are compared in reverse
        /// culture-sensitive order.
        /// </summary>
        public class NoticeRrcRmksData_remark_2_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_2 == null  && py.remark_2 == null ) return 0;
              if (px.remark_2 == null ) return 1;
              if (py.remark_2 == null ) return -1;
              return -px.remark_2.CompareTo( py.remark_2 );
        }
        }

        /// <summary>
        /// remark_3 uses the same null handling; a row whose three remarks are all null ties with
        /// another such row under any of the six string comparers.
        /// </summary>
        public class NoticeRrcRmksData_remark_3_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_3 == null  && py.remark_3 == null ) return 0;
              if (px.remark_3 == null ) return -1;
              if (py.remark_3 == null ) return 1;
              return px.remark_3.CompareTo( py.remark_3 );
        }
        }

        /// <summary>
        /// Descending by remark_3: "b" against "a" returns a negative value, so "b" sorts first,
        /// and nulls go last.
        /// </summary>
        public class NoticeRrcRmksData_remark_3_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
             NoticeRrcRmksData px = (NoticeRrcRmksData) x;
             NoticeRrcRmksData py = (NoticeRrcRmksData) y;
              if (px.remark_3 == null  && py.remark_3 == null ) return 0;
              if (px.remark_3 == null ) return 1;
              if (py.remark_3 == null ) return -1;
              return -px.remark_3.CompareTo( py.remark_3 );
        }
        }

        // New Classes for Compare - End
}
