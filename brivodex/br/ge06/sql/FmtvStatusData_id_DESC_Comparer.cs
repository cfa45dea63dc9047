/*
 * Orders FmtvStatusData objects by id descending; for example, ids 3 and 7 compare as 1, so 7
 * comes first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_id_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
return -((FmtvStatusData)x).id.CompareTo(((FmtvStatusData)y).id); }
   }
    
}
