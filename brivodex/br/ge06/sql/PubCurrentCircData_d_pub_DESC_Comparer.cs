using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubCurrentCircData_d_pub_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            PubCurrentCircData a = (PubCurrentCircData) x;
            PubCurrentCircData b = (PubCurrentCircData) y;

            return -a.d_pub.CompareTo(b.d_pub);
        }

        #endregion
	}
}
