/*
 * Orders GE06MaestroData objects by guid ascending, compared as culture-sensitive text rather than
 * parsed, with nulls first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06MaestroData_guid_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06MaestroData	left	=	(GE06MaestroData)x;
      	GE06MaestroData	right	=	(GE06MaestroData)y;
		if( ((object)left.guid == null ) && ((object)right.guid == null) ) {
			return 0;
		} 
		// A lone null ranks lowest; two nulls already returned 0 above.
		if( (object)left.guid == null ) {
			return -1;
		}
		if( (object)right.guid == null ) {
			return 1;
		}
return (left.guid).CompareTo(right.guid);
		  }
   }
    
}
