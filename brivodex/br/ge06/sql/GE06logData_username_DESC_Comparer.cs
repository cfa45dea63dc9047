/*
 * Orders GE06logData objects by username descending, using the negated culture comparison, with
 * nulls last.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06logData_username_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06logData	left	=	(GE06logData)x;
      	GE06logData	right	=	(GE06logData)y;
		if( ((object)left.username == null ) && ((object)right.username == null) ) {
			return 0;
		} 
		// A lone null ranks highest; two nulls already returned 0 above.
		if( (object)left.username == null ) {
			return 1;
		}
		if( (object)right.username == null ) {
			return -1;
		}
return -(left.username).CompareTo(right.username);
		  }
   }
    
}
