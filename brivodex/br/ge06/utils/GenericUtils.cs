/*
 * Converts between non-generic and generic collections, and offers helpers for list and dictionary
 * equality, intersection and filtering. Each method builds and returns a new list and leaves its
 * inputs unchanged. Null handling differs from method to method, as noted at each.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
	public class GenericUtils
	{
        /// <summary>
        /// A null list gives an empty result. Each entry must be a string that Int32.Parse accepts,
        /// e.g. {"7", "-3"} gives [7, -3]; anything else throws.
        /// </summary>
        public static List<int> StringToInt(IList strs)
        {
            List<int> ints = new List<int>();
            if (strs != null)
                foreach (string str in strs)
                    ints.Add(Int32.Parse(str));
            return ints;
        }

        public static List<string> IntToString(IList ints)
        {
            List<string> retVal = new List<string>();
            if (ints != null)
                foreach (int i in ints)
                    retVal.Add(i + "");
            return retVal;
        }

        /// <summary>
        /// Each element must be a boxed float, because a boxed double fails the unboxing cast.
        /// Widening keeps the float's exact value, which shows its rounding: 0.1f becomes
        /// 0.10000000149011612.
        /// </summary>
        public static List<double> FloatToDouble(IList floats)
        {
            List<double> retVal = new List<double>();
            if (floats != null)
                foreach (float f in floats)
                    retVal.Add(f);
            return retVal;
        }

        /// <summary>
        /// Keeps all of l1 and then all of l2, duplicates included, with the capacity preset to the
        /// combined count.
        /// </summary>
        public static List<T1> ConcatenateLists<T1>(List<T1> l1, List<T1> l2)
        {
            List<T1> retVal = new List<T1>(l1.Count + l2.Count);
            retVal.AddRange(l1);
            retVal.AddRange(l2);
            return retVal;
        }

        /// <summary>
        /// Unlike StringToInt and the ComboBox overload, a null list gives null here instead of an
        /// empty list.
        /// </summary>
        public static List<T1> GetGenericList<T1>(IList arrayList)
        {
            if (arrayList == null) return null;
            List<T1> retVal = new List<T1>(arrayList.Count);
            foreach (T1 t1 in arrayList)
                retVal.Add(t1);
            return retVal;
        }
        public static List<T1> GetGenericList<T1, T2>(Dictionary<T1, T2>.KeyCollection arrayList)
        {
            List<T1> retVal = new List<T1>(arrayList.Count);

            foreach (T1 t1 in arrayList)
            {
                retVal.Add(t1);
            }
            return retVal;
        }
        /// <summary>
        /// The sorted-dictionary overloads return keys or values in ascending key order, which
        /// PerfUtils relies on before it reverses the list.
        /// </summary>
        public static List<T1> GetGenericList<T1, T2>(SortedDictionary<T1, T2>.KeyCollection arrayList)
        {
            List<T1> retVal = new List<T1>(arrayList.Count);

            foreach (T1 t1 in arrayList)
            {
                retVal.Add(t1);
            }
            return retVal;
        }
        public static List<T2> GetGenericList<T1, T2>(Dictionary<T1, T2>.ValueCollection arrayList)
        {
            List<T2> retVal = new List<T2>(arrayList.Count);

            foreach (T2 t2 in arrayList)
            {
                retVal.Add(t2);
            }
            return retVal;
        }
        public static List<T2> GetGenericList<T1, T2>(SortedDictionary<T1, T2>.ValueCollection arrayList)
        {
            List<T2> retVal = new List<T2>(arrayList.Count);

            foreach (T2 t2 in arrayList)
            {
                retVal.Add(t2);
            }
            return retVal;
        }
        public static List<T> GetGenericList<T>(System.Windows.Forms.ComboBox.ObjectCollection arrayList)
        {
            if (arrayList == null) return new List<T>();
            List<T> retVal = new List<T>(arrayList.Count);
            foreach (T t in arrayList)
                retVal.Add(t);
            return retVal;
        }

        public static ArrayList GetArrayList<T1>(List<T1> genericList)
        {
            ArrayList arrayList = new ArrayList(genericList.Count);
            foreach (T1 t1 in genericList)
                arrayList.Add(t1);
            return arrayList;
        }

        /// <summary>
        /// Copies one level: the list is new, and each element is replaced by its own Clone(). How
        /// deep the elements are copied depends on that Clone; for ColumnInfo it is a shallow
        /// MemberwiseClone.
        /// </summary>
        public static List<T1> Clone<T1>(List<T1> genericList) where T1 : class, ICloneable
        {
            List<T1> clone = new List<T1>(genericList.Count);
            foreach (T1 t1 in genericList)
                clone.Add((T1)t1.Clone());
            return clone;
        }

        /// <summary>
        /// Compares position by position, so the same elements in a different order count as
        /// different.
        /// </summary>
        public static bool ListEquals<T1>(List<T1> l1, List<T1> l2, IComparer<T1> comparer)
        {
            if (l1.Count != l2.Count) return false;
            int pos = 0;
            foreach (T1 c1 in l1)
                if (comparer.Compare(c1, l2[pos++]) != 0) return false;
            return true;
        }

        /// <summary>
        /// Equal counts, plus every key of d1 found in d2 with an equal value, are enough; keys are
        /// unique, so d2 cannot hold an extra key.
        /// </summary>
        public static bool DictionaryEquals<T1, T2>(Dictionary<T1, T2> d1, Dictionary<T1, T2> d2, IComparer<T2> comparer2)
        {
            if (d1.Count != d2.Count) return false;
            foreach (KeyValuePair<T1, T2> p1 in d1)
                if (d2.ContainsKey(p1.Key))
                {
                    if (comparer2.Compare(p1.Value, d2[p1.Key]) != 0) return false;
                }
                else return false;
            return true;
        }

        public static bool DictionaryEquals<T1, T2>(Dictionary<T1, T2> d1, Dictionary<T1, T2> d2) where T2 : IComparable<T2>
        {
            if (d1.Count != d2.Count) return false;
            foreach (KeyValuePair<T1, T2> p1 in d1)
                if (d2.ContainsKey(p1.Key))
                {
                    if (p1.Value.CompareTo(d2[p1.Key]) != 0) return false;
                }
                else return false;
            return true;
        }

        /// <summary>
        /// Quadratic scan that keeps l1's order and its duplicates. The break stops at the first
        /// match, so l1 [a, a, b] with l2 [a] gives [a, a].
        /// </summary>
        public static List<T1> Intersect<T1>(List<T1> l1, List<T1> l2, IComparer<T1> comparer) 
        {
            List<T1> newl = new List<T1>();
            foreach (T1 a1 in l1)
                foreach (T1 a2 in l2)
                    if (comparer.Compare(a1, a2) == 0) { newl.Add(a1); break; }
            return newl;
        }

        public static List<T1> Intersect<T1>(List<T1> l1, List<T1> l2) where T1 : IComparable<T1>
        {
            List<T1> newl = new List<T1>();
            foreach (T1 a1 in l1)
                foreach (T1 a2 in l2)
                    if (a1.CompareTo(a2) == 0) { newl.Add(a1); break; }
            return newl;
        }

        /// <summary>
        /// A List&lt;T&gt; uses its own FindAll, and any other IList is scanned in order; both
        /// return a new list.
        /// </summary>
        public static List<T> FindAll<T>(IList<T> list, Predicate<T> match)
        {
            if (list is List<T>)
                return ((List<T>)list).FindAll(match);

            List<T> newl = new List<T>();
            foreach (T t in list)
                if (match(t))
                    newl.Add(t);
            return newl;
        }
        public static List<T> FindAll<T>(IListImmutable<T> list, Predicate<T> match)
        {
            List<T> newl = new List<T>();
            foreach (T t in list)
                if (match(t))
                    newl.Add(t);
            return newl;
        }
    }
}
