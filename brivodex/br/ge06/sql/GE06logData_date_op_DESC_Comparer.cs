/*
 * Orders GE06logData objects by date_op descending, latest first, by negating the DateTime
 * comparison.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06logData_date_op_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06logData	left	=	(GE06logData)x;
      	GE06logData	right	=	(GE06logData)y;
return -(left.date_op).CompareTo(right.date_op);
		  }
   }
    
}
