/*
 * Orders GE06MaestroData objects by d_complete ascending. Rows read with a null d_complete hold
 * DateTime.MinValue and so come first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06MaestroData_d_complete_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	GE06MaestroData	left	=	(GE06MaestroData)x;
      	GE06MaestroData	right	=	(GE06MaestroData)y;
return (left.d_complete).CompareTo(right.d_complete);
		  }
   }
    
}
