/*
 * Orders GE06MaestroData objects by sel_flag descending, putting rows whose sel_flag is true
 * before rows whose sel_flag is false.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06MaestroData_sel_flag_DESC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
return -((GE06MaestroData)x).sel_flag.CompareTo(((GE06MaestroData)y).sel_flag); }
   }
    
}
