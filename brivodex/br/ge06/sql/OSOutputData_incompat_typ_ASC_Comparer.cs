/*
 * Orders OSOutputData items by incompat_typ ascending, placing a null incompat_typ before any
 * non-null one and treating two nulls as equal; both arguments must be OSOutputData.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData_incompat_typ_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
        {
			if (((OSOutputData)x).incompat_typ == null 
				&& ((OSOutputData)y).incompat_typ == null)
              return 0;
    
			if (((OSOutputData)x).incompat_typ == null)
              return -1;
    
			if (((OSOutputData)y).incompat_typ == null)
              return 1;
    
			return ((OSOutputData)x).incompat_typ.CompareTo(((OSOutputData)y).incompat_typ);
        }
	}
}
