/*
 * Orders GE06logData objects by operation ascending, using the current culture's string
 * comparison, with nulls first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06logData_operation_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06logData	left	=	(GE06logData)x;
      	GE06logData	right	=	(GE06logData)y;
		if( ((object)left.operation == null ) && ((object)right.operation == null) ) {
			return 0;
		} 
		// A lone null ranks lowest; two nulls already returned 0 above.
		if( (object)left.operation == null ) {
			return -1;
		}
		if( (object)right.operation == null ) {
			return 1;
		}
return (left.operation).CompareTo(right.operation);
		  }
   }
    
}
