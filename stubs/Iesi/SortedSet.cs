// Stands in for Iesi.Collections 1.x-3.x (NHibernate's set library): the non-generic
// Iesi.Collections.SortedSet with the members the project calls (NuGet serves only 4.x,
// which no longer has it). Built over System.Collections.Generic.SortedSet<object>;
// elements are ordered by their IComparable, as in the original.
using System;
using System.Collections;

namespace Iesi.Collections
{
	/// <summary>
	/// A set of objects kept in ascending order without duplicates.
	/// </summary>
	public class SortedSet : System.Collections.Generic.SortedSet<object>
	{
		public SortedSet()
			: base(new ObjectComparer())
		{
		}

		public SortedSet(ICollection initialValues)
			: this()
		{
			AddAll(initialValues);
		}

		/// <summary>
		/// Adds every element of the collection; true if the set changed.
		/// </summary>
		public bool AddAll(ICollection c)
		{
			bool changed = false;
			foreach (object o in c)
			{
				changed |= Add(o);
			}
			return changed;
		}

		/// <summary>
		/// Removes every element of the collection; true if the set changed.
		/// </summary>
		public bool RemoveAll(ICollection c)
		{
			bool changed = false;
			foreach (object o in c)
			{
				changed |= Remove(o);
			}
			return changed;
		}

		private class ObjectComparer : System.Collections.Generic.IComparer<object>
		{
			public int Compare(object x, object y)
			{
				return System.Collections.Comparer.Default.Compare(x, y);
			}
		}
	}
}
