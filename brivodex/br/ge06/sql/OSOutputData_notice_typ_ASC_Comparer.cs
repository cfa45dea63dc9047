/*
 * Orders OSOutputData items by notice_typ ascending, placing a null notice_typ before any non-null
 * one and treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_notice_typ_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).notice_typ == null 
				&& ((OSOutputData)y).notice_typ == null)
              return 0;
    
			if (((OSOutputData)x).notice_typ == null)
              return -1;
    
			if (((OSOutputData)y).notice_typ == null)
              return 1;
    
			return ((OSOutputData)x).notice_typ.CompareTo(((OSOutputData)y).notice_typ);
        }
	}
}
