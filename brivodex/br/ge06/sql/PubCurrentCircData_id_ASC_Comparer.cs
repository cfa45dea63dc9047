using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubCurrentCircData_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((PubCurrentCircData) x).id.CompareTo(((PubCurrentCircData) y).id);
        }

        #endregion
	}
}
