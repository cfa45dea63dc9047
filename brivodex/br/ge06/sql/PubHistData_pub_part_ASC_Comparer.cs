/*
 * Sorts PubHistData rows ascending by pub_part, handling nulls itself before calling string
 * CompareTo, which compares using the current culture.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubHistData_pub_part_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            PubHistData  a = (PubHistData) x;
            PubHistData  b = (PubHistData) y;

            // Rows loaded by the consumer always carry a trimmed non-null string, so nulls come
            // only from rows built otherwise; they sort first here.
            if (a.pub_part == null && b.pub_part == null)
            {
                return 0;
            }

            if (a.pub_part == null)
            {
                return -1;
            }

            if (b.pub_part == null)
            {
                return 1;
            }

            return a.pub_part.CompareTo(b.pub_part);
        }

        #endregion
	}
}
