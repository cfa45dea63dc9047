/*
 * Holds one terrakey and nat_srv record with a selection flag and an id, and registers named sort
 * comparers for it. The static constructor builds a table of IComparer objects keyed by property
 * name and stores it in GenericComparer.comparersByType under the class's full name. Keys with no
 * sign or with a plus pick ascending comparers, and keys with a minus pick descending ones. Each
 * comparer casts both arguments to OSNatSrvData, so they can only sort collections of this class.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
  public class OSNatSrvData : ITerrakeyable, ISelectFlaggable
  {
    
    protected bool _sel_flag;
    protected int _id;
    protected int _terrakey;
    protected string _nat_srv;
    
    public OSNatSrvData()
    {
    }
    
    /// <summary>
    /// Sets all four fields at once; the parameterless constructor leaves them at false, 0, 0 and
    /// null.
    /// </summary>
    public OSNatSrvData(
          bool __sel_flag, 
          int __id, 
          int __terrakey, 
          string __nat_srv)
    {
      _sel_flag = __sel_flag;
      _id = __id;
      _terrakey = __terrakey;
      _nat_srv = __nat_srv;
    }
    
    public bool sel_flag
    {
      get { return _sel_flag; }
      set { _sel_flag = value; }
    }
    
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    
    public int terrakey
    {
      get { return _terrakey; }
      set { _terrakey = value; }
    }
    
    public string nat_srv
    {
      get { return _nat_srv; }
      set { _nat_srv = value; }
    }

    /// <summary>
    /// Runs once, before the first instance is created or a static member is used, so the table
    /// exists before code can look it up through this class.
    /// </summary>
    static OSNatSrvData()
    {
      Hashtable comparersForThisClass = new Hashtable();
      
      // The table is registered before it is filled; because the registry holds this same
      // reference, the entries added below appear under this key too.
      GenericComparer.comparersByType["brivodex.br.ge06.sql.OSNatSrvData"] = comparersForThisClass;

      // now install the comparers that would be the same for any class
      // like sel_flag, and terrakey (though NOT i_key or rn), so that
      // each class doesn't have to install its own copy of these same comparers.
      OSNatSrvData temp = new OSNatSrvData();
      // Looks up the entry stored under the direct base type's full name; when none is registered,
      // nothing is copied.
      Hashtable comparersForBaseClass =
      (Hashtable)GenericComparer.comparersByType[temp.GetType().BaseType.FullName];

      if (comparersForBaseClass != null)
      {
        IDictionaryEnumerator enumerator = comparersForBaseClass.GetEnumerator();
       
        while (enumerator.MoveNext())
        {
          // Base entries are copied first, so any key assigned again below replaces the base
          // comparer under that name.
          comparersForThisClass[enumerator.Key] = enumerator.Value;
        }
      }
      
      // Each property gets three keys: the bare name and the plus form both give ascending order,
      // and the minus form gives descending order.
      comparersForThisClass["sel_flag"] = new OSNatSrvData_sel_flag_ASC_Comparer();
      comparersForThisClass["+sel_flag"] = new OSNatSrvData_sel_flag_ASC_Comparer();
      comparersForThisClass["-sel_flag"] = new OSNatSrvData_sel_flag_DESC_Comparer();
      
      comparersForThisClass["id"] = new OSNatSrvData_id_ASC_Comparer();
      comparersForThisClass["+id"] = new OSNatSrvData_id_ASC_Comparer();
      comparersForThisClass["-id"] = new OSNatSrvData_id_DESC_Comparer();
      
      comparersForThisClass["terrakey"] = new OSNatSrvData_terrakey_ASC_Comparer();
      comparersForThisClass["+terrakey"] = new OSNatSrvData_terrakey_ASC_Comparer();
      comparersForThisClass["-terrakey"] = new OSNatSrvData_terrakey_DESC_Comparer();
      
      comparersForThisClass["nat_srv"] = new OSNatSrvData_nat_srv_ASC_Comparer();
      comparersForThisClass["+nat_srv"] = new OSNatSrvData_nat_srv_ASC_Comparer();
      comparersForThisClass["-nat_srv"] = new OSNatSrvData_nat_srv_DESC_Comparer();
    }
  }

  public class OSNatSrvData_sel_flag_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      // bool.CompareTo orders false before true, so ascending puts unselected rows first.
      return ((OSNatSrvData)x).sel_flag.CompareTo(((OSNatSrvData)y).sel_flag);
    }
  }

  public class OSNatSrvData_sel_flag_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      // Negating the ascending result reverses the order, so selected rows come first.
      return - ( ((OSNatSrvData)x).sel_flag.CompareTo(((OSNatSrvData)y).sel_flag) );
    }
  }

  public class OSNatSrvData_id_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return ((OSNatSrvData)x).id.CompareTo(((OSNatSrvData)y).id);
    }
  }

  public class OSNatSrvData_id_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return - ( ((OSNatSrvData)x).id.CompareTo(((OSNatSrvData)y).id) );
    }
  }

  public class OSNatSrvData_terrakey_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return ((OSNatSrvData)x).terrakey.CompareTo(((OSNatSrvData)y).terrakey);
    }
  }

  public class OSNatSrvData_terrakey_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return - ( ((OSNatSrvData)x).terrakey.CompareTo(((OSNatSrvData)y).terrakey) );
    }
  }

  public class OSNatSrvData_nat_srv_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
    {
      OSNatSrvData f1 = (OSNatSrvData) x;
      OSNatSrvData f2 = (OSNatSrvData) y;
      // Null nat_srv values sort before any text. For example, null, "B" and "A" sort ascending to
      // null, "A", "B"; non-null values are compared with string.CompareTo, which uses the current
      // culture.
      if ( ( f1.nat_srv == null ) && 
           ( f2.nat_srv == null )
         )
      {
        return 0;
      }
      if (f1.nat_srv == null)
      {
        return -1;
      }
      if (f2.nat_srv == null)
      {
        return 1;
      }
      return f1.nat_srv.CompareTo(f2.nat_srv);
    }
  }
  
  public class OSNatSrvData_nat_srv_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
    {
      OSNatSrvData f1 = (OSNatSrvData) x;
      OSNatSrvData f2 = (OSNatSrvData) y;
      if ( (f1.nat_srv == null) && 
           (f2.nat_srv == null)
         )
      {
        return 0;
      }
      // Nulls are handled before the negation so that they sort last here: null, "B" and "A"
      // become "B", "A", null.
      if (f1.nat_srv == null)
      {
        return 1;
      }
      if (f2.nat_srv == null)
      {
        return -1;
      }
      return - (f1.nat_srv.CompareTo(f2.nat_srv));
    }
  }

}
