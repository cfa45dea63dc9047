/*
 * Compares OSOpAgcyData objects by terrakey or by op_agcy, each in ascending and descending order,
 * for any sort that takes an IComparer. Each method casts both arguments to OSOpAgcyData, so an
 * object of any other type makes the cast throw.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{

  public class OSOpAgcyData_terrakey_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y)
      {
        return ((OSOpAgcyData) x).terrakey.CompareTo(((OSOpAgcyData) y).terrakey);
      }
  }
  public class OSOpAgcyData_terrakey_DESC_Comparer: IComparer
  {
    public int Compare(object x, object y)
      {
        return - ( ((OSOpAgcyData) x).terrakey.CompareTo(((OSOpAgcyData) y).terrakey) );
      }
  }

  public class OSOpAgcyData_op_agcy_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y)
    {
      OSOpAgcyData f1 = (OSOpAgcyData) x;
      OSOpAgcyData f2 = (OSOpAgcyData) y;
      // A null op_agcy sorts before any value in ascending order, and two nulls compare as equal;
      // only non-null values reach CompareTo.
      if ( ( f1.op_agcy == null ) && 
           ( f2.op_agcy == null )
         )
      {
        return 0;
      }
      if (f1.op_agcy == null)
      {
        return -1;
      }
      if (f2.op_agcy == null)
      {
        return 1;
      }
      return f1.op_agcy.CompareTo(f2.op_agcy);
    }
  }
  public class OSOpAgcyData_op_agcy_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
    {
      OSOpAgcyData f1 = (OSOpAgcyData) x;
      OSOpAgcyData f2 = (OSOpAgcyData) y;
      if ( (f1.op_agcy == null) && 
           (f2.op_agcy == null)
         )
      {
        return 0;
      }
      // The null cases are checked before the negation so that nulls sort last in descending order
      // instead of first.
      if (f1.op_agcy == null)
      {
        return 1;
      }
      if (f2.op_agcy == null)
      {
        return -1;
      }
      return - (f1.op_agcy.CompareTo(f2.op_agcy));
    }
  }
}
