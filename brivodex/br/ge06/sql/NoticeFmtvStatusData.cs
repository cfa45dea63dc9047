/* Generated code - Begin */
using brivodex.br.ge06.utils;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Collections;

/* Generated code - End */





namespace brivodex.br.ge06.sql {
    /// <summary>
    /// Holds one row of the four columns that NoticeFmtvStatusConsumer reads; the static
    /// constructor registers IComparer instances for it in GenericComparer.comparersByType under
    /// field-name keys.
    /// </summary>
    public class NoticeFmtvStatusData {

        /// <summary>
        /// Only terrakey has an initializer: an instance from the parameterless constructor reports
        /// Int32.MinValue until it is set, so under the ascending terrakey comparer it sorts ahead
        /// of every set key.
        /// </summary>
        protected int _terrakey = System.Int32.MinValue;
        protected string _status_typ;
        protected string _status;
        protected System.DateTime _d_status_eff;






        public NoticeFmtvStatusData() {}




        /// <summary>
        /// Stores the arguments as given, without the trimming that the consumer applies to the
        /// strings.
        /// </summary>
        public NoticeFmtvStatusData(
        int __terrakey
, string __status_typ
, string __status
, System.DateTime __d_status_eff

        )
        {
        _terrakey = __terrakey;
        _status_typ = __status_typ;
        _status = __status;
        _d_status_eff = __d_status_eff;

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


        static NoticeFmtvStatusData() {

        // Create a Hashtable which contains comparers
        System.Collections.Hashtable comparerHash = new System.Collections.Hashtable();
        // The table is registered under the full type name before it is filled, so the entries
        // added below go into the same Hashtable that later lookups return.
        GenericComparer.
        comparersByType["brivodex.br.ge06.sql.NoticeFmtvStatusData"] = comparerHash;

        // Copy the superclass comparer Hashtable

         NoticeFmtvStatusData tmpobj = new NoticeFmtvStatusData();
         // The class declares no base, so BaseType is System.Object and the lookup key is
         // "System.Object"; the temporary instance is needed only to call GetType().
         System.Collections.Hashtable otherComparerHash =
        (System.Collections.Hashtable) GenericComparer.comparersByType[ tmpobj.GetType().BaseType.FullName ];


    // A null result means nothing is registered for the base type, and the copy is skipped.
    if (otherComparerHash != null)
        {
        System.Collections.IDictionaryEnumerator enumer = otherComparerHash.GetEnumerator();
        // Inherited entries are copied first, so a field entry written below under the same key
        // replaces the inherited one.
        while (enumer.MoveNext())
            comparerHash[enumer.Key] = enumer.Value;
        }


          // Add comparer for each field
comparerHash["terrakey"]
= new NoticeFmtvStatusData_terrakey_ASC_Comparer();
// The bare field name and its "+" form both select ascending order, and the "-" prefix selects
// descending.
comparerHash["+terrakey"]
= new NoticeFmtvStatusData_terrakey_ASC_Comparer();
comparerHash["-terrakey"]
= new NoticeFmtvStatusData_terrakey_DESC_Comparer();
comparerHash["status_typ"]
= new NoticeFmtvStatusData_status_typ_ASC_Comparer();
comparerHash["+status_typ"]
= new NoticeFmtvStatusData_status_typ_ASC_Comparer();
comparerHash["-status_typ"]
= new NoticeFmtvStatusData_status_typ_DESC_Comparer();
comparerHash["status"]
= new NoticeFmtvStatusData_status_ASC_Comparer();
comparerHash["+status"]
= new NoticeFmtvStatusData_status_ASC_Comparer();
comparerHash["-status"]
= new NoticeFmtvStatusData_status_DESC_Comparer();
comparerHash["d_status_eff"]
= new NoticeFmtvStatusData_d_status_eff_ASC_Comparer();
comparerHash["+d_status_eff"]
= new NoticeFmtvStatusData_d_status_eff_ASC_Comparer();
comparerHash["-d_status_eff"]
= new NoticeFmtvStatusData_d_status_eff_DESC_Comparer();

    }



        public int terrakey {
            get {
                return _terrakey;
            }
            set {
                _terrakey = value;
            }
        }


        public string status_typ {
            get {
                return _status_typ;
            }
            set {
                _status_typ = value;
            }
        }


        public string status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }


        public System.DateTime d_status_eff {
            get {
                return _d_status_eff;
            }
            set {
                _d_status_eff = value;
            }
        }




        // New Classes for Compare -Begin

        }

        /// <summary>
        /// Casts both arguments and orders them by terrakey with Int32.CompareTo. An argument of
        /// another type throws InvalidCastException, and a null argument throws
        /// NullReferenceException when terrakey is read.
        /// </summary>
        public class NoticeFmtvStatusData_terrakey_ASC_Comparer : IComparer {
           public int Compare(object x, object y) {
           return ( (NoticeFmtvStatusData)x).terrakey.CompareTo(
           ((NoticeFmtvStatusData)y).terrakey) ;
        }
        }

        // New Classes for Compare - End
}
