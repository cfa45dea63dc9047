/*
 * Holds terrakey, op_hh_fr and op_hh_to as integers and, on first use of the type, registers
 * ascending and descending comparers for all three in GenericComparer.comparersByType under the
 * type's full name. Each property has three keys: its bare name and "+name" select ascending
 * order, and "-name" selects descending order. Any comparers registered for the base type's full
 * name are copied in first, and keys with the same name are then overridden.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvOpPrdData
    {

        protected Int32 _terrakey;

        protected Int32 _op_hh_fr;

        /// <summary>
        /// A default-constructed row keeps Int32.MinValue here until op_hh_to is set, so it sorts
        /// before every other value in ascending op_hh_to order; op_hh_fr starts at 0 instead.
        /// </summary>
        protected Int32 _op_hh_to = System.Int32.MinValue;



        public NoticeFmtvOpPrdData() {}


        /// <summary>
        /// Chains to the parameterless constructor and then overwrites all three fields, including
        /// the Int32.MinValue start of op_hh_to.
        /// </summary>
        public NoticeFmtvOpPrdData(
            Int32 __terrakey,
            Int32 __op_hh_fr,
            Int32 __op_hh_to
        ): this(
        ) {
            _terrakey = __terrakey;
            _op_hh_fr = __op_hh_fr;
            _op_hh_to = __op_hh_to;
        }


        //-- Comparers by attribute
        static NoticeFmtvOpPrdData()
        {
            // Registered before it is filled; later entries land in the same object.
            Hashtable myComparers = new Hashtable();

            GenericComparer.comparersByType[
                "brivodex.br.ge06.sql.NoticeFmtvOpPrdData"] = myComparers;

            // Used only for its runtime type, whose base type name selects any parent comparer
            // table.
            NoticeFmtvOpPrdData obj = new NoticeFmtvOpPrdData();

            Hashtable parentComparers =
                (Hashtable) GenericComparer.comparersByType[
                    obj.GetType().BaseType.FullName];

            if (parentComparers != null) {
                IDictionaryEnumerator enu = parentComparers.GetEnumerator();
                while(enu.MoveNext()) {
                    // Copied before this type's own keys so that same-named keys set below replace
                    // inherited ones.
                    myComparers[enu.Key] = enu.Value;
                }
            }

            myComparers[
                "terrakey"] =
                new NoticeFmtvOpPrdData_terrakey_ASC_Comparer();
            myComparers[
                "+terrakey"] =
                new NoticeFmtvOpPrdData_terrakey_ASC_Comparer();
            myComparers[
                "-terrakey"] =
                new NoticeFmtvOpPrdData_terrakey_DESC_Comparer();
            // For op_hh_fr values [9, 3, 6], "op_hh_fr" or "+op_hh_fr" yields [3, 6, 9] and
            // "-op_hh_fr" yields [9, 6, 3].
            myComparers[
                "op_hh_fr"] =
                new NoticeFmtvOpPrdData_op_hh_fr_ASC_Comparer();
            myComparers[
                "+op_hh_fr"] =
                new NoticeFmtvOpPrdData_op_hh_fr_ASC_Comparer();
            myComparers[
                "-op_hh_fr"] =
                new NoticeFmtvOpPrdData_op_hh_fr_DESC_Comparer();
            myComparers[
                "op_hh_to"] =
                new NoticeFmtvOpPrdData_op_hh_to_ASC_Comparer();
            myComparers[
                "+op_hh_to"] =
                new NoticeFmtvOpPrdData_op_hh_to_ASC_Comparer();
            myComparers[
                "-op_hh_to"] =
                new NoticeFmtvOpPrdData_op_hh_to_DESC_Comparer();
        }

        public Int32 terrakey {
            get  { return _terrakey; }
            set  { 
                _terrakey = value;
                 }
        }

        public Int32 op_hh_fr {
            get  { return _op_hh_fr; }
            set  { 
                _op_hh_fr = value;
                 }
        }

        public Int32 op_hh_to {
            get  { return _op_hh_to; }
            set  { 
                _op_hh_to = value;
                 }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvOpPrdData)x).terrakey.CompareTo(((NoticeFmtvOpPrdData)y).terrakey);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Negates the ascending integer comparison, reversing the order.
            return -(((NoticeFmtvOpPrdData)x).terrakey.CompareTo(((NoticeFmtvOpPrdData)y).terrakey));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_op_hh_fr_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvOpPrdData)x).op_hh_fr.CompareTo(((NoticeFmtvOpPrdData)y).op_hh_fr);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_op_hh_fr_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -(((NoticeFmtvOpPrdData)x).op_hh_fr.CompareTo(((NoticeFmtvOpPrdData)y).op_hh_fr));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_op_hh_to_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // A row with op_hh_to still at Int32.MinValue compares lower than any row that set it.
            return ((NoticeFmtvOpPrdData)x).op_hh_to.CompareTo(((NoticeFmtvOpPrdData)y).op_hh_to);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvOpPrdData_op_hh_to_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -(((NoticeFmtvOpPrdData)x).op_hh_to.CompareTo(((NoticeFmtvOpPrdData)y).op_hh_to));
        }
    }

} // namespace brivodex.br.ge06.sql
