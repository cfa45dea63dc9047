/*
 * Orders FmtvFdgRefData objects by fdg_ref in descending order. A null fdg_ref sorts after every
 * other value, and two nulls compare equal.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvFdgRefData_fdg_ref_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvFdgRefData	left	=	(FmtvFdgRefData)x;
      	FmtvFdgRefData	right	=	(FmtvFdgRefData)y;
		if( ((object)left.fdg_ref == null ) && ((object)right.fdg_ref == null) ) {
			return 0;
		} 
		if( (object)left.fdg_ref == null ) {
			return 1;
		}
		if( (object)right.fdg_ref == null ) {
			return -1;
		}
// Negating the ascending result reverses the order; for example, a CompareTo result of 1 becomes
// -1.
return -(left.fdg_ref).CompareTo(right.fdg_ref);
		  }
   }
    
}
