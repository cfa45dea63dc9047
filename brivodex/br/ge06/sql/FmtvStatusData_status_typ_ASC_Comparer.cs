/*
 * Orders FmtvStatusData objects by status_typ ascending, using the current culture's string
 * comparison, with nulls first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_status_typ_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvStatusData	left	=	(FmtvStatusData)x;
      	FmtvStatusData	right	=	(FmtvStatusData)y;
		if( ((object)left.status_typ == null ) && ((object)right.status_typ == null) ) {
			return 0;
		} 
		// This test runs only after the both-null case, so a lone null always ranks lowest and
		// never reaches CompareTo.
		if( (object)left.status_typ == null ) {
			return -1;
		}
		if( (object)right.status_typ == null ) {
			return 1;
		}
return (left.status_typ).CompareTo(right.status_typ);
		  }
   }
    
}
