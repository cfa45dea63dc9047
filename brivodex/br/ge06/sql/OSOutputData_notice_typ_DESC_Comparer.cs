/*
 * Orders OSOutputData items by notice_typ descending: non-null values compare reversed, a null
 * notice_typ sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_notice_typ_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			if (((OSOutputData)x).notice_typ == null 
				&& ((OSOutputData)y).notice_typ == null)
				return 0;
    
			if (((OSOutputData)x).notice_typ == null)
				return 1;
    
			if (((OSOutputData)y).notice_typ == null)
				return -1;
    
			return ((OSOutputData)x).notice_typ.CompareTo(((OSOutputData)y).notice_typ) * -1;
		}
	}
}
