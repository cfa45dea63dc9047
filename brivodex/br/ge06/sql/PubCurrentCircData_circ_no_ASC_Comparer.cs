using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Generated comparer class for order by clause and sorting
	/// </summary>
	
	public class PubCurrentCircData_circ_no_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((PubCurrentCircData) x).circ_no.CompareTo(((PubCurrentCircData) y).circ_no);
        }

        #endregion
	}
}
