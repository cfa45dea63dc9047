/*
 * Orders FmtvStatusData objects by status descending. A null status sorts after every string, two
 * nulls compare equal, and non-null strings use the negated culture comparison.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_status_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvStatusData	left	=	(FmtvStatusData)x;
      	FmtvStatusData	right	=	(FmtvStatusData)y;
		if( ((object)left.status == null ) && ((object)right.status == null) ) {
			return 0;
		} 
		if( (object)left.status == null ) {
			return 1;
		}
		if( (object)right.status == null ) {
			return -1;
		}
return -(left.status).CompareTo(right.status);
		  }
   }
    
}
