using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubHistData_terrakey_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((PubHistData) x).terrakey.CompareTo(((PubHistData) y).terrakey);
        }

        #endregion
	}
}
