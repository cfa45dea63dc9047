/*
 * Orders FmtvStatusData objects by terrakey descending; for example, terrakey 9 sorts ahead of
 * terrakey 4.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_terrakey_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
return -((FmtvStatusData)x).terrakey.CompareTo(((FmtvStatusData)y).terrakey); }
   }
    
}
