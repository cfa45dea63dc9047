/*
 * Orders FmtvStatusData objects by id ascending. Both arguments must be non-null FmtvStatusData
 * instances.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_id_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
		  return ((FmtvStatusData)x).id.CompareTo(((FmtvStatusData)y).id); }
   }
    
}
