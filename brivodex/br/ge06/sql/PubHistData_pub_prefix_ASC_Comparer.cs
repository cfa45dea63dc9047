/*
 * Sorts PubHistData rows ascending by pub_prefix, handling nulls itself before calling string
 * CompareTo, which compares using the current culture.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubHistData_pub_prefix_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            PubHistData  a = (PubHistData) x;
            PubHistData  b = (PubHistData) y;

            // Both null means equal; otherwise a null prefix sorts before any string, including an
            // empty string left after trimming.
            if (a.pub_prefix == null && b.pub_prefix == null)
            {
                return 0;
            }

            if (a.pub_prefix == null)
            {
                return -1;
            }

            if (b.pub_prefix == null)
            {
                return 1;
            }

            return a.pub_prefix.CompareTo(b.pub_prefix);
        }

        #endregion
	}
}
