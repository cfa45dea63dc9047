using System.Collections;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// This is an immutable version of IList
    /// </summary>
     public class IListImmutable<T> : IEnumerable<T>
    {
        /// <summary>
        /// The list is held by reference, not copied, so changes made through the constructor
        /// argument stay visible through this wrapper.
        /// </summary>
        protected List<T> my;

        public IListImmutable(List<T> _my)
        {
            my = _my;
        }

        /// <summary>
        /// Returns an IEnumerator
        /// </summary>
        /// <returns>IEnumerator of type T</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return this.my.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)my).GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.my.Count;
            }
        }

        /// <summary>
        /// Read-only indexer; an index outside 0..Count-1 throws as List&lt;T&gt; does.
        /// </summary>
        public T this[int i]
        {
            get
            {
                return my[i];
            }
        }

    }

}
