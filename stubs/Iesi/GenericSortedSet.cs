// Stands in for Iesi.Collections 1.x-3.x (NHibernate's set library): the generic
// Iesi.Collections.Generic.ISet<T> and SortedSet<T> with the members the project calls
// (NuGet serves only 4.x, which no longer has SortedSet<T>). Built over
// System.Collections.Generic.SortedSet<T>.
using System;
using System.Collections.Generic;

namespace Iesi.Collections.Generic
{
	/// <summary>
	/// A collection without duplicates (what Intersect gives back).
	/// </summary>
	public interface ISet<T> : ICollection<T>
	{
	}

	/// <summary>
	/// A set kept in the ascending order of its elements' IComparable.
	/// </summary>
	public class SortedSet<T> : System.Collections.Generic.SortedSet<T>, ISet<T>
	{
		public SortedSet()
		{
		}

		public SortedSet(IEnumerable<T> initialValues)
			: base(initialValues)
		{
		}

		/// <summary>
		/// Adds every element of the collection; true if the set changed.
		/// </summary>
		public bool AddAll(IEnumerable<T> c)
		{
			bool changed = false;
			foreach (T o in c)
			{
				changed |= Add(o);
			}
			return changed;
		}

		/// <summary>
		/// A new set of the elements that are in this set and in a.
		/// </summary>
		public ISet<T> Intersect(ISet<T> a)
		{
			SortedSet<T> result = new SortedSet<T>();
			foreach (T o in this)
			{
				if (a.Contains(o))
				{
					result.Add(o);
				}
			}
			return result;
		}
	}
}
