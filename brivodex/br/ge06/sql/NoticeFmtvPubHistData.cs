/*
 * Holds one row of terrakey, pub_no, pub_prefix, pub_part, addendum and corrigendum, and
 * implements IBackUpable. On first use of the type its static constructor publishes a table of
 * comparers in GenericComparer.comparersByType under the type's full name. It first copies any
 * table stored for its base type, then sets keys for each of the six properties. Every property
 * gets its bare name and a "+" form for ascending order, and a "-" form for descending order. The
 * two string comparers treat null as lowest, so nulls lead an ascending sort and trail a
 * descending one.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvPubHistData : IBackUpable
    {

        protected Int32 _terrakey;

        protected Int32 _pub_no;

        protected String _pub_prefix;

        protected String _pub_part;

        /// <summary>
        /// A default-constructed row reads Int32.MinValue for addendum and corrigendum until they
        /// are set, while pub_no and terrakey start at 0 and the strings at null.
        /// </summary>
        protected Int32 _addendum = System.Int32.MinValue;

        protected Int32 _corrigendum = System.Int32.MinValue;



        /// <summary>
        /// Leaves every field at its initializer value; the static comparer registration has
        /// already run by the time any instance exists.
        /// </summary>
        public NoticeFmtvPubHistData() {}


        /// <summary>
        /// Chains to the parameterless constructor, then overwrites all six fields, including the
        /// Int32.MinValue defaults.
        /// </summary>
        public NoticeFmtvPubHistData(
            Int32 __terrakey,
            Int32 __pub_no,
            String __pub_prefix,
            String __pub_part,
            Int32 __addendum,
            Int32 __corrigendum
        ): this(
        ) {
            _terrakey = __terrakey;
            _pub_no = __pub_no;
            _pub_prefix = __pub_prefix;
            _pub_part = __pub_part;
            _addendum = __addendum;
            _corrigendum = __corrigendum;
        }


        //-- Comparers by attribute
        static NoticeFmtvPubHistData()
        {
            // Published before it is filled; the entries added afterwards go into the same
            // registered object.
            Hashtable myComparers = new Hashtable();

            GenericComparer.comparersByType[
                "brivodex.br.ge06.sql.NoticeFmtvPubHistData"] = myComparers;

            // The instance exists only to get its runtime type; GetType().BaseType.FullName names
            // the table, if any, to inherit from.
            NoticeFmtvPubHistData obj = new NoticeFmtvPubHistData();

            Hashtable parentComparers =
                (Hashtable) GenericComparer.comparersByType[
                    obj.GetType().BaseType.FullName];

            // With no table for the base type, only the keys set below exist.
            if (parentComparers != null) {
                IDictionaryEnumerator enu = parentComparers.GetEnumerator();
                while(enu.MoveNext()) {
                    // Copying first lets the assignments below replace any inherited key with the
                    // same name.
                    myComparers[enu.Key] = enu.Value;
                }
            }

            // Each property takes three keys, so the six properties add 18 entries besides any
            // inherited ones.
            myComparers[
                "terrakey"] =
                new NoticeFmtvPubHistData_terrakey_ASC_Comparer();
            myComparers[
                "+terrakey"] =
                new NoticeFmtvPubHistData_terrakey_ASC_Comparer();
            myComparers[
                "-terrakey"] =
                new NoticeFmtvPubHistData_terrakey_DESC_Comparer();
            myComparers[
                "pub_no"] =
                new NoticeFmtvPubHistData_pub_no_ASC_Comparer();
            myComparers[
                "+pub_no"] =
                new NoticeFmtvPubHistData_pub_no_ASC_Comparer();
            myComparers[
                "-pub_no"] =
                new NoticeFmtvPubHistData_pub_no_DESC_Comparer();
            // String keys map to the null-aware comparers defined below.
            myComparers[
                "pub_prefix"] =
                new NoticeFmtvPubHistData_pub_prefix_ASC_Comparer();
            myComparers[
                "+pub_prefix"] =
                new NoticeFmtvPubHistData_pub_prefix_ASC_Comparer();
            myComparers[
                "-pub_prefix"] =
                new NoticeFmtvPubHistData_pub_prefix_DESC_Comparer();
            myComparers[
                "pub_part"] =
                new NoticeFmtvPubHistData_pub_part_ASC_Comparer();
            myComparers[
                "+pub_part"] =
                new NoticeFmtvPubHistData_pub_part_ASC_Comparer();
            myComparers[
                "-pub_part"] =
                new NoticeFmtvPubHistData_pub_part_DESC_Comparer();
            myComparers[
                "addendum"] =
                new NoticeFmtvPubHistData_addendum_ASC_Comparer();
            myComparers[
                "+addendum"] =
                new NoticeFmtvPubHistData_addendum_ASC_Comparer();
            myComparers[
                "-addendum"] =
                new NoticeFmtvPubHistData_addendum_DESC_Comparer();
            myComparers[
                "corrigendum"] =
                new NoticeFmtvPubHistData_corrigendum_ASC_Comparer();
            myComparers[
                "+corrigendum"] =
                new NoticeFmtvPubHistData_corrigendum_ASC_Comparer();
            myComparers[
                "-corrigendum"] =
                new NoticeFmtvPubHistData_corrigendum_DESC_Comparer();
        }

        public Int32 terrakey {
            get  { return _terrakey; }
            set  { 
                _terrakey = value;
                 }
        }

        public Int32 pub_no {
            get  { return _pub_no; }
            set  { 
                _pub_no = value;
                 }
        }

        public String pub_prefix {
            get  { return _pub_prefix; }
            set  { 
                _pub_prefix = value;
                 }
        }

        public String pub_part {
            get  { return _pub_part; }
            set  { 
                _pub_part = value;
                 }
        }

        public Int32 addendum {
            get  { return _addendum; }
            set  { 
                _addendum = value;
                 }
        }

        public Int32 corrigendum {
            get  { return _corrigendum; }
            set  { 
                _corrigendum = value;
                 }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Ascending integer order, e.g. terrakey values [7, 2, 5] sort to [2, 5, 7].
            return ((NoticeFmtvPubHistData)x).terrakey.CompareTo(((NoticeFmtvPubHistData)y).terrakey);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // The sign flip reverses the ascending result: [7, 2, 5] sorts to [7, 5, 2].
            return -(((NoticeFmtvPubHistData)x).terrakey.CompareTo(((NoticeFmtvPubHistData)y).terrakey));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_no_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvPubHistData)x).pub_no.CompareTo(((NoticeFmtvPubHistData)y).pub_no);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_no_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -(((NoticeFmtvPubHistData)x).pub_no.CompareTo(((NoticeFmtvPubHistData)y).pub_no));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_prefix_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvPubHistData _x = (NoticeFmtvPubHistData) x;
            NoticeFmtvPubHistData _y = (NoticeFmtvPubHistData) y;

            // Two null prefixes compare equal, so their relative order is left to the sort
            // algorithm.
            if (_x.pub_prefix == null &&
                _y.pub_prefix == null) {

                return 0;
            }
            else if (_x.pub_prefix == null) {
                // A null prefix sorts before any string: ["B", null, "A"] becomes [null, "A",
                // "B"].
                return -1;
            }
            else if (_y.pub_prefix == null) {
                return 1;
            }
            else {
                // When both are present, String.CompareTo orders them by the current culture.
                return _x.pub_prefix.CompareTo(_y.pub_prefix);
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_prefix_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvPubHistData _x = (NoticeFmtvPubHistData) x;
            NoticeFmtvPubHistData _y = (NoticeFmtvPubHistData) y;

            if (_x.pub_prefix == null &&
                _y.pub_prefix == null) {

                return 0;
            }
            else if (_x.pub_prefix == null) {
                // In descending order null goes last: ["B", null, "A"] becomes ["B", "A", null].
                return 1;
            }
            else if (_y.pub_prefix == null) {
                return -1;
            }
            else {
                // Negating the ascending result reverses the string order.
                return -(_x.pub_prefix.CompareTo(_y.pub_prefix));
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_part_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvPubHistData _x = (NoticeFmtvPubHistData) x;
            NoticeFmtvPubHistData _y = (NoticeFmtvPubHistData) y;

            if (_x.pub_part == null &&
                _y.pub_part == null) {

                return 0;
            }
            else if (_x.pub_part == null) {
                // Same null-first rule as pub_prefix ascending.
                return -1;
            }
            else if (_y.pub_part == null) {
                return 1;
            }
            else {
                return _x.pub_part.CompareTo(_y.pub_part);
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_pub_part_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvPubHistData _x = (NoticeFmtvPubHistData) x;
            NoticeFmtvPubHistData _y = (NoticeFmtvPubHistData) y;

            if (_x.pub_part == null &&
                _y.pub_part == null) {

                return 0;
            }
            else if (_x.pub_part == null) {
                // Same null-last rule as pub_prefix descending.
                return 1;
            }
            else if (_y.pub_part == null) {
                return -1;
            }
            else {
                return -(_x.pub_part.CompareTo(_y.pub_part));
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_addendum_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // A row whose addendum was never set keeps Int32.MinValue and so sorts ahead of any
            // set value.
            return ((NoticeFmtvPubHistData)x).addendum.CompareTo(((NoticeFmtvPubHistData)y).addendum);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_addendum_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Under "-addendum" those unset rows move to the end.
            return -(((NoticeFmtvPubHistData)x).addendum.CompareTo(((NoticeFmtvPubHistData)y).addendum));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_corrigendum_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Unset corrigendum values, at Int32.MinValue, sort first here.
            return ((NoticeFmtvPubHistData)x).corrigendum.CompareTo(((NoticeFmtvPubHistData)y).corrigendum);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvPubHistData_corrigendum_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Under "-corrigendum" the unset rows sort last.
            return -(((NoticeFmtvPubHistData)x).corrigendum.CompareTo(((NoticeFmtvPubHistData)y).corrigendum));
        }
    }

} // namespace brivodex.br.ge06.sql
