/*
 * Orders GE06MaestroData objects by d_request ascending, earlier first, using DateTime.CompareTo
 * on the tick values.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06MaestroData_d_request_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06MaestroData	left	=	(GE06MaestroData)x;
      	GE06MaestroData	right	=	(GE06MaestroData)y;
return (left.d_request).CompareTo(right.d_request);
		  }
   }
    
}
