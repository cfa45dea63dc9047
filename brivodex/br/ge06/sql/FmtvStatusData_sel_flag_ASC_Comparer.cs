/*
 * Orders FmtvStatusData objects by sel_flag ascending. Boolean.CompareTo ranks false below true,
 * so unflagged rows come first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class FmtvStatusData_sel_flag_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
		  return ((FmtvStatusData)x).sel_flag.CompareTo(((FmtvStatusData)y).sel_flag); }
   }
    
}
