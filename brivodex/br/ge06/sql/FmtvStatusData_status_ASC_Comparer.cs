/*
 * Orders FmtvStatusData objects by status ascending, using the current culture's string
 * comparison. A null status sorts before any string, and two nulls compare equal.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_status_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvStatusData	left	=	(FmtvStatusData)x;
      	FmtvStatusData	right	=	(FmtvStatusData)y;
		if( ((object)left.status == null ) && ((object)right.status == null) ) {
			return 0;
		} 
		if( (object)left.status == null ) {
			return -1;
		}
		if( (object)right.status == null ) {
			return 1;
		}
return (left.status).CompareTo(right.status);
		  }
   }
    
}
