/*
 * Orders OSOutputData items by adm_ref_id descending: non-null values compare with the sign
 * reversed, a null adm_ref_id sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_adm_ref_id_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).adm_ref_id == null 
				&& ((OSOutputData)y).adm_ref_id == null)
              return 0;
    
			if (((OSOutputData)x).adm_ref_id == null)
              return 1;
    
			if (((OSOutputData)y).adm_ref_id == null)
              return -1;
    
			return ((OSOutputData)x).adm_ref_id.CompareTo(((OSOutputData)y).adm_ref_id) * -1;
        }
	}
}
