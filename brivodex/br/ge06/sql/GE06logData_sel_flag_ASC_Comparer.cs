/*
 * Orders GE06logData objects by sel_flag ascending. Boolean.CompareTo ranks false below true, so
 * unflagged rows come first.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {
   	
   public class GE06logData_sel_flag_ASC_Comparer : IComparer {
   	  public int Compare( object x, object y) { 
		  return ((GE06logData)x).sel_flag.CompareTo(((GE06logData)y).sel_flag); }
   }
    
}
