/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Collections;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    /// <summary>
    /// Holds an allotkey and contourkey pair; the static constructor registers ascending and
    /// descending comparers for both under field-name keys.
    /// </summary>
    public class NoticeRrcSubAreaData {

        /// <summary>
        /// Neither key has an initializer, so a parameterless instance reports 0 for both, and 0
        /// sorts as an ordinary value.
        /// </summary>
        protected int _allotkey;
        protected int _contourkey;






        public NoticeRrcSubAreaData() {}




        /// <summary>
        /// Stores both keys unchanged, with no range check.
        /// </summary>
        public NoticeRrcSubAreaData(
        int __allotkey
, int __contourkey

        )
        {
        _allotkey = __allotkey;
        _contourkey = __contourkey;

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


        static NoticeRrcSubAreaData() {

        // Create a Hashtable which contains comparers
        System.Collections.Hashtable comparerHash = new System.Collections.Hashtable();
        // The table is registered before it is filled, so lookups under this full name return the
        // populated Hashtable once the static constructor has run.
        GenericComparer.
        comparersByType["brivodex.br.ge06.sql.NoticeRrcSubAreaData"] = comparerHash;

        // Copy the superclass comparer Hashtable

         NoticeRrcSubAreaData tmpobj = new NoticeRrcSubAreaData();
         // BaseType is System.Object, so any inherited entries are those stored under
         // "System.Object".
         System.Collections.Hashtable otherComparerHash =
        (System.Collections.Hashtable) GenericComparer.comparersByType[ tmpobj.GetType().BaseType.FullName ];


    // A null result means nothing is inherited.
    if (otherComparerHash != null)
        {
        System.Collections.IDictionaryEnumerator enumer = otherComparerHash.GetEnumerator();
        // Copying first lets the field entries below override any inherited key.
        while (enumer.MoveNext())
            comparerHash[enumer.Key] = enumer.Value;
        }


          // Add comparer for each field
comparerHash["allotkey"]
= new NoticeRrcSubAreaData_allotkey_ASC_Comparer();
// Two fields times three keys give six entries. "allotkey" and "+allotkey" both map to ascending
// order.
comparerHash["+allotkey"]
= new NoticeRrcSubAreaData_allotkey_ASC_Comparer();
comparerHash["-allotkey"]
= new NoticeRrcSubAreaData_allotkey_DESC_Comparer();
comparerHash["contourkey"]
= new NoticeRrcSubAreaData_contourkey_ASC_Comparer();
comparerHash["+contourkey"]
= new NoticeRrcSubAreaData_contourkey_ASC_Comparer();
comparerHash["-contourkey"]
= new NoticeRrcSubAreaData_contourkey_DESC_Comparer();

    }



        public int allotkey {
            get {
                return _allotkey;
            }
            set {
                _allotkey = value;
            }
        }


        public int contourkey {
            get {
                return _contourkey;
            }
            set {
                _contourkey = value;
            }
        }




        // New Classes for Compare -Begin

        }

        /// <summary>
        /// Casts both arguments and compares allotkey with Int32.CompareTo. Another type throws
        /// InvalidCastException, and a null argument throws NullReferenceException.
        /// </summary>
        public class NoticeRrcSubAreaData_allotkey_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcSubAreaData)x).allotkey.CompareTo(
           ((NoticeRrcSubAreaData)y).allotkey) ;
        }
        }

        /// <summary>
        /// Negation reverses the order: allotkey 3 against 8 gives a positive value, so 8 sorts
        /// first.
        /// </summary>
        public class NoticeRrcSubAreaData_allotkey_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcSubAreaData)x).allotkey.CompareTo(
           ((NoticeRrcSubAreaData)y).allotkey) ;
        }
        }

        /// <summary>
        /// Orders by contourkey only, so rows with equal contourkey compare as 0 whatever their
        /// allotkey.
        /// </summary>
        public class NoticeRrcSubAreaData_contourkey_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeRrcSubAreaData)x).contourkey.CompareTo(
           ((NoticeRrcSubAreaData)y).contourkey) ;
        }
        }

        /// <summary>
        /// Descending by contourkey: with 4 against 2 the result is negative, so 4 sorts first.
        /// </summary>
        public class NoticeRrcSubAreaData_contourkey_DESC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return -( (NoticeRrcSubAreaData)x).contourkey.CompareTo(
           ((NoticeRrcSubAreaData)y).contourkey) ;
        }
        }

        // New Classes for Compare - End
}
