/*
 * Orders GE06MaestroData objects by exam_type ascending, using the current culture's string
 * comparison, with nulls first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06MaestroData_exam_type_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06MaestroData	left	=	(GE06MaestroData)x;
      	GE06MaestroData	right	=	(GE06MaestroData)y;
		if( ((object)left.exam_type == null ) && ((object)right.exam_type == null) ) {
			return 0;
		} 
		// This test runs only after the both-null case, so a lone null always ranks lowest and
		// never reaches CompareTo.
		if( (object)left.exam_type == null ) {
			return -1;
		}
		if( (object)right.exam_type == null ) {
			return 1;
		}
return (left.exam_type).CompareTo(right.exam_type);
		  }
   }
    
}
