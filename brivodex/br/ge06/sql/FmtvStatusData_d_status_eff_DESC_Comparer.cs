/*
 * Orders FmtvStatusData objects by d_status_eff descending, latest first, by negating the DateTime
 * comparison.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_d_status_eff_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
      	FmtvStatusData	left	=	(FmtvStatusData)x;
      	FmtvStatusData	right	=	(FmtvStatusData)y;
return -(left.d_status_eff).CompareTo(right.d_status_eff);
		  }
   }
    
}
