/*
 * Holds one terrakey and fdg_ref pair and, on first use of the type, registers named comparers for
 * both properties in the shared GenericComparer.comparersByType table. A comparer is picked by the
 * property name or a "+" prefix for ascending order, and by a "-" prefix for descending order. The
 * string comparers place nulls before other values when ascending and after them when descending.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvFdgRefData
    {

        protected Int32 _terrakey;

        protected String _fdg_ref;



        /// <summary>
        /// Leaves terrakey at 0 and fdg_ref null.
        /// </summary>
        public NoticeFmtvFdgRefData() {}


        public NoticeFmtvFdgRefData(
            Int32 __terrakey,
            String __fdg_ref
        ): this(
        ) {
            _terrakey = __terrakey;
            _fdg_ref = __fdg_ref;
        }


        //-- Comparers by attribute
        static NoticeFmtvFdgRefData()
        {
            // Filled below and published under this type's full name, so GenericComparer callers
            // can pick a comparer by key.
            Hashtable myComparers = new Hashtable();

            // The table is registered before it is filled; it is the same object, so entries added
            // below are visible through the shared table.
            GenericComparer.comparersByType[
                "brivodex.br.ge06.sql.NoticeFmtvFdgRefData"] = myComparers;

            // An instance is built only to read its runtime type; its base type's name is used to
            // find comparers registered for a parent type.
            NoticeFmtvFdgRefData obj = new NoticeFmtvFdgRefData();

            Hashtable parentComparers =
                (Hashtable) GenericComparer.comparersByType[
                    obj.GetType().BaseType.FullName];

            // When the base type has its own registered table, its keys are copied first so the
            // keys set below override any with the same name.
            if (parentComparers != null) {
                IDictionaryEnumerator enu = parentComparers.GetEnumerator();
                while(enu.MoveNext()) {
                    myComparers[enu.Key] = enu.Value;
                }
            }

            // The bare name and the "+" form each get their own ascending comparer instance; "-"
            // gets the descending one.
            myComparers[
                "terrakey"] =
                new NoticeFmtvFdgRefData_terrakey_ASC_Comparer();
            myComparers[
                "+terrakey"] =
                new NoticeFmtvFdgRefData_terrakey_ASC_Comparer();
            myComparers[
                "-terrakey"] =
                new NoticeFmtvFdgRefData_terrakey_DESC_Comparer();
            myComparers[
                "fdg_ref"] =
                new NoticeFmtvFdgRefData_fdg_ref_ASC_Comparer();
            myComparers[
                "+fdg_ref"] =
                new NoticeFmtvFdgRefData_fdg_ref_ASC_Comparer();
            myComparers[
                "-fdg_ref"] =
                new NoticeFmtvFdgRefData_fdg_ref_DESC_Comparer();
        }

        public Int32 terrakey {
            get  { return _terrakey; }
            set  { 
                _terrakey = value;
                 }
        }

        public String fdg_ref {
            get  { return _fdg_ref; }
            set  { 
                _fdg_ref = value;
                 }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgRefData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Plain integer ordering; terrakey cannot be null.
            return ((NoticeFmtvFdgRefData)x).terrakey.CompareTo(((NoticeFmtvFdgRefData)y).terrakey);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgRefData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -(((NoticeFmtvFdgRefData)x).terrakey.CompareTo(((NoticeFmtvFdgRefData)y).terrakey));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgRefData_fdg_ref_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvFdgRefData _x = (NoticeFmtvFdgRefData) x;
            NoticeFmtvFdgRefData _y = (NoticeFmtvFdgRefData) y;

            // Both null counts as equal, so their relative order is left to the sort.
            if (_x.fdg_ref == null &&
                _y.fdg_ref == null) {

                return 0;
            }
            else if (_x.fdg_ref == null) {
                // Null sorts first: for fdg_ref values ["B", null, "A"] an ascending sort gives
                // [null, "A", "B"].
                return -1;
            }
            else if (_y.fdg_ref == null) {
                return 1;
            }
            else {
                // String.CompareTo uses the current culture's ordering.
                return _x.fdg_ref.CompareTo(_y.fdg_ref);
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvFdgRefData_fdg_ref_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvFdgRefData _x = (NoticeFmtvFdgRefData) x;
            NoticeFmtvFdgRefData _y = (NoticeFmtvFdgRefData) y;

            if (_x.fdg_ref == null &&
                _y.fdg_ref == null) {

                return 0;
            }
            else if (_x.fdg_ref == null) {
                // Null sorts last here: ["B", null, "A"] sorts to ["B", "A", null].
                return 1;
            }
            else if (_y.fdg_ref == null) {
                return -1;
            }
            else {
                return -(_x.fdg_ref.CompareTo(_y.fdg_ref));
            }
        }
    }

} // namespace brivodex.br.ge06.sql
