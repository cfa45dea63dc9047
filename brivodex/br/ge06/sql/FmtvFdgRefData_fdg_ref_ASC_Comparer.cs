/*
 * Orders FmtvFdgRefData objects by fdg_ref in ascending order. A null fdg_ref sorts before every
 * other value, and two nulls compare equal.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvFdgRefData_fdg_ref_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvFdgRefData	left	=	(FmtvFdgRefData)x;
      	FmtvFdgRefData	right	=	(FmtvFdgRefData)y;
		// The object casts make these plain reference tests for null, so no == overload on the
		// fdg_ref type is involved.
		if( ((object)left.fdg_ref == null ) && ((object)right.fdg_ref == null) ) {
			return 0;
		} 
		if( (object)left.fdg_ref == null ) {
			return -1;
		}
		if( (object)right.fdg_ref == null ) {
			return 1;
		}
return (left.fdg_ref).CompareTo(right.fdg_ref);
		  }
   }
    
}
