/*
 * Orders OSOutputData items by incompat_typ descending: non-null values compare with the sign
 * reversed, a null incompat_typ sorts after every non-null one, and two nulls tie.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_incompat_typ_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).incompat_typ == null 
				&& ((OSOutputData)y).incompat_typ == null)
              return 0;
    
			if (((OSOutputData)x).incompat_typ == null)
              return 1;
    
			if (((OSOutputData)y).incompat_typ == null)
              return -1;
    
			return ((OSOutputData)x).incompat_typ.CompareTo(((OSOutputData)y).incompat_typ) * -1;
        }
	}
}
