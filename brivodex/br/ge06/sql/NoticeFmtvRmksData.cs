/*
 * Holds one row of terrakey, rmk_type, rmk_seq_no, rmk_code and rmk_text, and registers its
 * comparers in GenericComparer.comparersByType when the type is first used. Registration copies
 * any table stored under the base type's full name, then sets three keys per property. The bare
 * name and "+name" select ascending order, and "-name" selects descending order. The rmk_type
 * string comparers rank null below any string, so nulls lead an ascending sort and trail a
 * descending one.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class NoticeFmtvRmksData
    {

        protected Int32 _terrakey;

        protected String _rmk_type;

        protected Int32 _rmk_seq_no;

        /// <summary>
        /// Stays null when the consumer finds the rmk_code column null; no field here has an
        /// initializer.
        /// </summary>
        protected String _rmk_code;

        protected String _rmk_text;



        /// <summary>
        /// All fields start at their type defaults: 0 for the integers and null for the strings.
        /// </summary>
        public NoticeFmtvRmksData() {}


        /// <summary>
        /// Chains to the parameterless constructor, then sets every field from its argument.
        /// </summary>
        public NoticeFmtvRmksData(
            Int32 __terrakey,
            String __rmk_type,
            Int32 __rmk_seq_no,
            String __rmk_code,
            String __rmk_text
        ): this(
        ) {
            _terrakey = __terrakey;
            _rmk_type = __rmk_type;
            _rmk_seq_no = __rmk_seq_no;
            _rmk_code = __rmk_code;
            _rmk_text = __rmk_text;
        }


        //-- Comparers by attribute
        static NoticeFmtvRmksData()
        {
            // Registered first and filled afterwards; both happen on the same object.
            Hashtable myComparers = new Hashtable();

            GenericComparer.comparersByType[
                "brivodex.br.ge06.sql.NoticeFmtvRmksData"] = myComparers;

            // Built only so its runtime type's BaseType can name a parent comparer table.
            NoticeFmtvRmksData obj = new NoticeFmtvRmksData();

            Hashtable parentComparers =
                (Hashtable) GenericComparer.comparersByType[
                    obj.GetType().BaseType.FullName];

            // Without a parent table only the keys assigned below are present.
            if (parentComparers != null) {
                IDictionaryEnumerator enu = parentComparers.GetEnumerator();
                while(enu.MoveNext()) {
                    // Inherited keys go in first so same-named keys below replace them.
                    myComparers[enu.Key] = enu.Value;
                }
            }

            // Five properties with three keys each give 15 keys besides inherited ones.
            myComparers[
                "terrakey"] =
                new NoticeFmtvRmksData_terrakey_ASC_Comparer();
            myComparers[
                "+terrakey"] =
                new NoticeFmtvRmksData_terrakey_ASC_Comparer();
            myComparers[
                "-terrakey"] =
                new NoticeFmtvRmksData_terrakey_DESC_Comparer();
            myComparers[
                "rmk_type"] =
                new NoticeFmtvRmksData_rmk_type_ASC_Comparer();
            myComparers[
                "+rmk_type"] =
                new NoticeFmtvRmksData_rmk_type_ASC_Comparer();
            myComparers[
                "-rmk_type"] =
                new NoticeFmtvRmksData_rmk_type_DESC_Comparer();
            myComparers[
                "rmk_seq_no"] =
                new NoticeFmtvRmksData_rmk_seq_no_ASC_Comparer();
            myComparers[
                "+rmk_seq_no"] =
                new NoticeFmtvRmksData_rmk_seq_no_ASC_Comparer();
            myComparers[
                "-rmk_seq_no"] =
                new NoticeFmtvRmksData_rmk_seq_no_DESC_Comparer();
            myComparers[
                "rmk_code"] =
                new NoticeFmtvRmksData_rmk_code_ASC_Comparer();
            myComparers[
                "+rmk_code"] =
                new NoticeFmtvRmksData_rmk_code_ASC_Comparer();
            myComparers[
                "-rmk_code"] =
                new NoticeFmtvRmksData_rmk_code_DESC_Comparer();
            myComparers[
                "rmk_text"] =
                new NoticeFmtvRmksData_rmk_text_ASC_Comparer();
            myComparers[
                "+rmk_text"] =
                new NoticeFmtvRmksData_rmk_text_ASC_Comparer();
            myComparers[
                "-rmk_text"] =
                new NoticeFmtvRmksData_rmk_text_DESC_Comparer();
        }

        public Int32 terrakey {
            get  { return _terrakey; }
            set  { 
                _terrakey = value;
                 }
        }

        public String rmk_type {
            get  { return _rmk_type; }
            set  { 
                _rmk_type = value;
                 }
        }

        public Int32 rmk_seq_no {
            get  { return _rmk_seq_no; }
            set  { 
                _rmk_seq_no = value;
                 }
        }

        public String rmk_code {
            get  { return _rmk_code; }
            set  { 
                _rmk_code = value;
                 }
        }

        public String rmk_text {
            get  { return _rmk_text; }
            set  { 
                _rmk_text = value;
                 }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Integer order; terrakey values [4, 1, 3] sort to [1, 3, 4].
            return ((NoticeFmtvRmksData)x).terrakey.CompareTo(((NoticeFmtvRmksData)y).terrakey);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Reversed: [4, 1, 3] sorts to [4, 3, 1].
            return -(((NoticeFmtvRmksData)x).terrakey.CompareTo(((NoticeFmtvRmksData)y).terrakey));
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_rmk_type_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvRmksData _x = (NoticeFmtvRmksData) x;
            NoticeFmtvRmksData _y = (NoticeFmtvRmksData) y;

            if (_x.rmk_type == null &&
                _y.rmk_type == null) {

                // Two null types compare equal.
                return 0;
            }
            else if (_x.rmk_type == null) {
                // Null sorts first: ["X", null, "A"] ascending becomes [null, "A", "X"].
                return -1;
            }
            else if (_y.rmk_type == null) {
                return 1;
            }
            else {
                // String.CompareTo orders by the current culture.
                return _x.rmk_type.CompareTo(_y.rmk_type);
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_rmk_type_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvRmksData _x = (NoticeFmtvRmksData) x;
            NoticeFmtvRmksData _y = (NoticeFmtvRmksData) y;

            if (_x.rmk_type == null &&
                _y.rmk_type == null) {

                return 0;
            }
            else if (_x.rmk_type == null) {
                // Null sorts last: ["X", null, "A"] descending becomes ["X", "A", null].
                return 1;
            }
            else if (_y.rmk_type == null) {
                return -1;
            }
            else {
                return -(_x.rmk_type.CompareTo(_y.rmk_type));
            }
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_rmk_seq_no_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Ascending sequence order, e.g. [2, 1, 3] gives [1, 2, 3]; two equal numbers compare
            // as 0.
            return ((NoticeFmtvRmksData)x).rmk_seq_no.CompareTo(((NoticeFmtvRmksData)y).rmk_seq_no);
        }
    }

    //-- Comparers by attribute
    public class NoticeFmtvRmksData_rmk_seq_no_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Reversed: [2, 1, 3] gives [3, 2, 1].
            return -(((NoticeFmtvRmksData)x).rmk_seq_no.CompareTo(((NoticeFmtvRmksData)y).rmk_seq_no));
        }
    }

} // namespace brivodex.br.ge06.sql
