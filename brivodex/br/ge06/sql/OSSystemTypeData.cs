/*
 * Holds one terrakey and system_type record with a selection flag and an id, and registers named
 * sort comparers for it. The static constructor fills a Hashtable of IComparer objects keyed by
 * property name and stores it in GenericComparer.comparersByType under the class's full name. A
 * bare key or a plus key selects ascending order, and a minus key selects descending order. Every
 * comparer casts both arguments to OSSystemTypeData, so the table only serves collections of this
 * class.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
  public class OSSystemTypeData : ITerrakeyable, ISelectFlaggable
  {
    
    protected bool _sel_flag;
    protected int _id;
    protected int _terrakey;
    protected string _system_type;
    
    public OSSystemTypeData()
    {
    }
    
    /// <summary>
    /// Sets every field directly; the parameterless constructor instead leaves them at false, 0, 0
    /// and null, so system_type can be null.
    /// </summary>
    public OSSystemTypeData(
          bool __sel_flag, 
          int __id, 
          int __terrakey, 
          string __system_type)
    {
      _sel_flag = __sel_flag;
      _id = __id;
      _terrakey = __terrakey;
      _system_type = __system_type;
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
    
    public string system_type
    {
      get { return _system_type; }
      set { _system_type = value; }
    }

    /// <summary>
    /// The runtime runs this once, before the first instance or static access, so the comparers are
    /// registered before any lookup through this class.
    /// </summary>
    static OSSystemTypeData()
    {
      Hashtable comparersForThisClass = new Hashtable();
      
      // The empty table is registered first; because the registry holds this same reference, the
      // entries added below are visible through it.
      GenericComparer.comparersByType["brivodex.br.ge06.sql.OSSystemTypeData"] = comparersForThisClass;

      // now install the comparers that would be the same for any class
      // like sel_flag, and terrakey (though NOT i_key or rn), so that
      // each class doesn't have to install its own copy of these same comparers.
      OSSystemTypeData temp = new OSSystemTypeData();
      // Finds the table registered for the direct base type's full name, if any; when none exists,
      // this class gets only the comparers it adds itself.
      Hashtable comparersForBaseClass =
      (Hashtable)GenericComparer.comparersByType[temp.GetType().BaseType.FullName];

      if (comparersForBaseClass != null)
      {
        IDictionaryEnumerator enumerator = comparersForBaseClass.GetEnumerator();
       
        while (enumerator.MoveNext())
        {
          // Base comparers are copied before this class's own, so a key reused below overwrites
          // the inherited entry.
          comparersForThisClass[enumerator.Key] = enumerator.Value;
        }
      }
      
      // The bare and plus keys share the ascending comparer, and only the minus key reverses it.
      comparersForThisClass["sel_flag"] = new OSSystemTypeData_sel_flag_ASC_Comparer();
      comparersForThisClass["+sel_flag"] = new OSSystemTypeData_sel_flag_ASC_Comparer();
      comparersForThisClass["-sel_flag"] = new OSSystemTypeData_sel_flag_DESC_Comparer();
      
      comparersForThisClass["id"] = new OSSystemTypeData_id_ASC_Comparer();
      comparersForThisClass["+id"] = new OSSystemTypeData_id_ASC_Comparer();
      comparersForThisClass["-id"] = new OSSystemTypeData_id_DESC_Comparer();
      
      comparersForThisClass["terrakey"] = new OSSystemTypeData_terrakey_ASC_Comparer();
      comparersForThisClass["+terrakey"] = new OSSystemTypeData_terrakey_ASC_Comparer();
      comparersForThisClass["-terrakey"] = new OSSystemTypeData_terrakey_DESC_Comparer();
      
      comparersForThisClass["system_type"] = new OSSystemTypeData_system_type_ASC_Comparer();
      comparersForThisClass["+system_type"] = new OSSystemTypeData_system_type_ASC_Comparer();
      comparersForThisClass["-system_type"] = new OSSystemTypeData_system_type_DESC_Comparer();
    }
  }

  public class OSSystemTypeData_sel_flag_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      // false sorts before true, so ascending order lists unselected rows first.
      return ((OSSystemTypeData)x).sel_flag.CompareTo(((OSSystemTypeData)y).sel_flag);
    }
  }

  public class OSSystemTypeData_sel_flag_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return - ( ((OSSystemTypeData)x).sel_flag.CompareTo(((OSSystemTypeData)y).sel_flag) );
    }
  }

  public class OSSystemTypeData_id_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return ((OSSystemTypeData)x).id.CompareTo(((OSSystemTypeData)y).id);
    }
  }

  public class OSSystemTypeData_id_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return - ( ((OSSystemTypeData)x).id.CompareTo(((OSSystemTypeData)y).id) );
    }
  }

  public class OSSystemTypeData_terrakey_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      // int.CompareTo gives ascending terrakey order; the DESC version negates it, so 3, 1, 2
      // becomes 1, 2, 3 ascending and 3, 2, 1 descending.
      return ((OSSystemTypeData)x).terrakey.CompareTo(((OSSystemTypeData)y).terrakey);
    }
  }

  public class OSSystemTypeData_terrakey_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
        {
      return - ( ((OSSystemTypeData)x).terrakey.CompareTo(((OSSystemTypeData)y).terrakey) );
    }
  }

  public class OSSystemTypeData_system_type_ASC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
    {
      OSSystemTypeData f1 = (OSSystemTypeData) x;
      OSSystemTypeData f2 = (OSSystemTypeData) y;
      // Null system_type values sort first: null, "Y" and "X" become null, "X", "Y". Only non-null
      // values reach string.CompareTo, which compares using the current culture.
      if ( ( f1.system_type == null ) && 
           ( f2.system_type == null )
         )
      {
        return 0;
      }
      if (f1.system_type == null)
      {
        return -1;
      }
      if (f2.system_type == null)
      {
        return 1;
      }
      return f1.system_type.CompareTo(f2.system_type);
    }
  }
  
  public class OSSystemTypeData_system_type_DESC_Comparer : IComparer
  {
    public int Compare(object x, object y) 
    {
      OSSystemTypeData f1 = (OSSystemTypeData) x;
      OSSystemTypeData f2 = (OSSystemTypeData) y;
      if ( (f1.system_type == null) && 
           (f2.system_type == null)
         )
      {
        return 0;
      }
      // Nulls are tested before the negation so that they land last: null, "Y" and "X" become "Y",
      // "X", null.
      if (f1.system_type == null)
      {
        return 1;
      }
      if (f2.system_type == null)
      {
        return -1;
      }
      return - (f1.system_type.CompareTo(f2.system_type));
    }
  }

}
