using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubHistData_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((PubHistData) x).id.CompareTo(((PubHistData) y).id);
        }

        #endregion
	}
}
