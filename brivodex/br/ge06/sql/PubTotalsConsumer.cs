/*
 * Maps query rows to PubTotalsData objects and registers name-keyed comparers so that lists of
 * them can be sorted by any property. PubTotalsConsumer lists six columns from alias t and reports
 * that count. For each reader row it fills a new PubTotalsData from the columns at the given
 * offset and appends it to the inherited rows collection. PubTotalsData stores each nullable
 * integer as an Int32.MinValue sentinel plus a text copy that is empty for null. Its static
 * constructor registers ascending and descending comparers for all eight properties under their
 * bare, + and - names, after copying any table registered for its base type.
 */
namespace brivodex.br.ge06.sql {
  using System;  

  public class PubTotalsConsumer : brivodex.br.ge06.utils.ReaderConsumer<PubTotalsData> {
 

    public override string FieldsForSQL {
    get { 
    // This order fixes AddRow's indexes: no_publish at offset+0, pub_no at +1, pub_prefix at +2,
    // pub_part at +3, addendum at +4 and corrigendum at +5.
    return " t.no_publish "   
           +  ", t.pub_no "   
           +  ", t.pub_prefix "   
           +  ", t.pub_part "   
           +  ", t.addendum "   
           +  ", t.corrigendum "   
 ;  
   }
   }
   

    public override int FieldCount { 
    get { 
    // Must match the six columns in FieldsForSQL, or a caller using the offset will read the wrong
    // positions.
    return 6;
    }
    }
    /// <summary>
    /// The caller positions the reader. offset lets these six columns follow other columns in the
    /// same row.
    /// </summary>
    public override void AddRow(System.Data.IDataReader rdr, int offset) { 
    PubTotalsData row = new PubTotalsData();

      // no_publish and pub_no must be non-null Int32 values, or the unboxing cast throws.
      row.no_publish  = (System.Int32)  rdr.GetValue(offset + 0);   

      row.pub_no  = (System.Int32)  rdr.GetValue(offset + 1);   

      // Both strings are trimmed of surrounding whitespace, and a null in either column throws on
      // the cast.
      row.pub_prefix = ((System.String)rdr.GetValue(offset + 2)).Trim();
    
      row.pub_part = ((System.String)rdr.GetValue(offset + 3)).Trim();
    
    
      {
        // Null gives Int32.MinValue and "", while a value such as 7 gives 7 and "7".
        object valOrNull = rdr.GetValue(offset + 4);
        if(! IsNull(valOrNull)) { 
        row.addendum = (System.Int32)valOrNull;
	 row.addendum_noNull = row.addendum.ToString();
        } else {
         row.addendum = System.Int32.MinValue;
         row.addendum_noNull = "";
        }
       }
    
    
      {
        object valOrNull = rdr.GetValue(offset + 5);
        if(! IsNull(valOrNull)) { 
        row.corrigendum = (System.Int32)valOrNull;
	 row.corrigendum_noNull = row.corrigendum.ToString();
        } else {
         row.corrigendum = System.Int32.MinValue;
         row.corrigendum_noNull = "";
        }
       }
    
      // Rows are appended in reader order.
      rows.Add(row);
    }
    
  }
  
  /// <summary>
  /// PubTotalsConsumer never sets sel_flag or id, so rows read from the database keep false and 0.
  /// </summary>
  public class PubTotalsData : ISelectFlaggable, IBackUpable {
    protected System.Boolean _sel_flag;
    protected System.Int32 _id;
    protected System.Int32 _no_publish;
    protected System.Int32 _pub_no;
    protected System.String _pub_prefix;
    protected System.String _pub_part;
    /// <summary>
    /// These text forms of addendum and corrigendum are stored independently of the integers, so
    /// changing an integer property later leaves its text unchanged.
    /// </summary>
    protected System.String _addendum_noNull;
    protected System.String _corrigendum_noNull;
    
    public PubTotalsData() {       
    }
    /// <summary>
    /// Takes all ten values as given, including both integer and text pairs, which callers must
    /// keep consistent.
    /// </summary>
    public PubTotalsData
    (
  System.Boolean __sel_flag,    System.Int32 __id,    System.Int32 __no_publish,    System.Int32 __pub_no,    System.String __pub_prefix,    System.String __pub_part,    
    System.Int32 __addendum,    System.String __addendum_noNull,    System.Int32 __corrigendum,    System.String __corrigendum_noNull
    ) {      
      _sel_flag = __sel_flag;
      _id = __id;
      _no_publish = __no_publish;
      _pub_no = __pub_no;
      _pub_prefix = __pub_prefix;
      _pub_part = __pub_part;
      _addendum = __addendum;
      _addendum_noNull = __addendum_noNull;
      _corrigendum = __corrigendum;
      _corrigendum_noNull = __corrigendum_noNull;
    }
    
    /// <summary>
    /// Runs once before PubTotalsData is first used. It builds the table that GenericComparer holds
    /// under "brivodex.br.ge06.sql.PubTotalsData".
    /// </summary>
    static PubTotalsData() {
      
      System.Collections.Hashtable comparers = new System.Collections.Hashtable();
      brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.PubTotalsData"] = comparers;

      // The instance only serves to get the base type's full name for the lookup.
      PubTotalsData baseCheck = new PubTotalsData();
      System.Collections.Hashtable baseComparers = 
        (System.Collections.Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[baseCheck.GetType().BaseType.FullName];
      // Entries from a registered base table are copied first, and any key assigned below
      // overwrites them.
      if(baseComparers != null) {
        System.Collections.IDictionaryEnumerator bi = baseComparers.GetEnumerator();
        while(bi.MoveNext()) {
          comparers[bi.Key] = bi.Value;
        }
      }

      // The bare and "+" keys use the ascending comparer class, and the "-" keys use the
      // descending one. For example, "-no_publish" puts the largest no_publish first.
      comparers["sel_flag"] = new PubTotalsData_sel_flag_ASC_Comparer();
      comparers["+sel_flag"] = new PubTotalsData_sel_flag_ASC_Comparer();
      comparers["-sel_flag"] = new PubTotalsData_sel_flag_DESC_Comparer();
      comparers["id"] = new PubTotalsData_id_ASC_Comparer();
      comparers["+id"] = new PubTotalsData_id_ASC_Comparer();
      comparers["-id"] = new PubTotalsData_id_DESC_Comparer();
      comparers["no_publish"] = new PubTotalsData_no_publish_ASC_Comparer();
      comparers["+no_publish"] = new PubTotalsData_no_publish_ASC_Comparer();
      comparers["-no_publish"] = new PubTotalsData_no_publish_DESC_Comparer();
      comparers["pub_no"] = new PubTotalsData_pub_no_ASC_Comparer();
      comparers["+pub_no"] = new PubTotalsData_pub_no_ASC_Comparer();
      comparers["-pub_no"] = new PubTotalsData_pub_no_DESC_Comparer();
      comparers["pub_prefix"] = new PubTotalsData_pub_prefix_ASC_Comparer();
      comparers["+pub_prefix"] = new PubTotalsData_pub_prefix_ASC_Comparer();
      comparers["-pub_prefix"] = new PubTotalsData_pub_prefix_DESC_Comparer();
      comparers["pub_part"] = new PubTotalsData_pub_part_ASC_Comparer();
      comparers["+pub_part"] = new PubTotalsData_pub_part_ASC_Comparer();
      comparers["-pub_part"] = new PubTotalsData_pub_part_DESC_Comparer();
      comparers["addendum"] = new PubTotalsData_addendum_ASC_Comparer();
      comparers["+addendum"] = new PubTotalsData_addendum_ASC_Comparer();
      comparers["-addendum"] = new PubTotalsData_addendum_DESC_Comparer();
      comparers["corrigendum"] = new PubTotalsData_corrigendum_ASC_Comparer();
      comparers["+corrigendum"] = new PubTotalsData_corrigendum_ASC_Comparer();
      comparers["-corrigendum"] = new PubTotalsData_corrigendum_DESC_Comparer();
    
    }
    
    public System.Boolean sel_flag { 
      get {
        return _sel_flag;
      }  
      set {
        _sel_flag = value;
      }  
    }
   
    public System.Int32 id { 
      get {
        return _id;
      }  
      set {
        _id = value;
      }  
    }
   
    public System.Int32 no_publish { 
      get {
        return _no_publish;
      }  
      set {
        _no_publish = value;
      }  
    }
   
    public System.Int32 pub_no { 
      get {
        return _pub_no;
      }  
      set {
        _pub_no = value;
      }  
    }
   
    public System.String pub_prefix { 
      get {
        return _pub_prefix;
      }  
      set {
        _pub_prefix = value;
      }  
    }
   
    public System.String pub_part { 
      get {
        return _pub_part;
      }  
      set {
        _pub_part = value;
      }  
    }
   
    public System.String addendum_noNull { 
      get {
        return _addendum_noNull;
      }  
      set {
        _addendum_noNull = value;
      }  
    }
   
    /// <summary>
    /// Starts at the null sentinel, so the parameterless constructor leaves addendum at
    /// Int32.MinValue while addendum_noNull stays null.
    /// </summary>
    protected System.Int32 _addendum = System.Int32.MinValue;
    public System.Int32 addendum { 
      get {
        return _addendum;
      }  
      set {
        _addendum = value;
      }  
    }
   
    public System.String corrigendum_noNull { 
      get {
        return _corrigendum_noNull;
      }  
      set {
        _corrigendum_noNull = value;
      }  
    }
   
    protected System.Int32 _corrigendum = System.Int32.MinValue;
    public System.Int32 corrigendum { 
      get {
        return _corrigendum;
      }  
      set {
        _corrigendum = value;
      }  
    }
   
  }  
  /// <summary>
  /// Casts to PubTotalsData, and false sorts before true.
  /// </summary>
  public class PubTotalsData_sel_flag_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubTotalsData)x).sel_flag.CompareTo(((PubTotalsData)y).sel_flag);
    }

  }
  public class PubTotalsData_sel_flag_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubTotalsData)x).sel_flag.CompareTo(((PubTotalsData)y).sel_flag);
    }

  }
  public class PubTotalsData_id_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubTotalsData)x).id.CompareTo(((PubTotalsData)y).id);
    }

  }
  public class PubTotalsData_id_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubTotalsData)x).id.CompareTo(((PubTotalsData)y).id);
    }

  }
  public class PubTotalsData_no_publish_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Plain Int32 comparison: no_publish 4 against 9 gives a negative result, so 4 sorts first.
      return ((PubTotalsData)x).no_publish.CompareTo(((PubTotalsData)y).no_publish);
    }

  }
  public class PubTotalsData_no_publish_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubTotalsData)x).no_publish.CompareTo(((PubTotalsData)y).no_publish);
    }

  }
  public class PubTotalsData_pub_no_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubTotalsData)x).pub_no.CompareTo(((PubTotalsData)y).pub_no);
    }

  }
  public class PubTotalsData_pub_no_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubTotalsData)x).pub_no.CompareTo(((PubTotalsData)y).pub_no);
    }

  }
  public class PubTotalsData_pub_prefix_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // A null pub_prefix sorts before any string, and two nulls are equal.
      PubTotalsData datax = (PubTotalsData)x;
      PubTotalsData datay = (PubTotalsData)y;

      // Allow for nulls (if _pub_prefix could be null)
      if(datax.pub_prefix==null && datay.pub_prefix==null) {
        return 0;
      } 
      if(datax.pub_prefix==null) {
        return -1;
      }
      if(datay.pub_prefix==null) {
        return 1;
      }
      // Non-null prefixes compare by the current culture's rules.
      return datax.pub_prefix.CompareTo(datay.pub_prefix);
    }

  }
  public class PubTotalsData_pub_prefix_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      PubTotalsData datax = (PubTotalsData)x;
      PubTotalsData datay = (PubTotalsData)y;

      // Allow for nulls (if _pub_prefix could be null)
      if(datax.pub_prefix==null && datay.pub_prefix==null) {
        return 0;
      } 
      // Descending order keeps nulls at the end rather than moving them to the front.
      if(datax.pub_prefix==null) {
        return 1;
      }
      if(datay.pub_prefix==null) {
        return -1;
      }
      return - datax.pub_prefix.CompareTo(datay.pub_prefix);
    }

  }
  public class PubTotalsData_pub_part_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // pub_part gets the same null handling as pub_prefix.
      PubTotalsData datax = (PubTotalsData)x;
      PubTotalsData datay = (PubTotalsData)y;

      // Allow for nulls (if _pub_part could be null)
      if(datax.pub_part==null && datay.pub_part==null) {
        return 0;
      } 
      if(datax.pub_part==null) {
        return -1;
      }
      if(datay.pub_part==null) {
        return 1;
      }
      return datax.pub_part.CompareTo(datay.pub_part);
    }

  }
  public class PubTotalsData_pub_part_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      PubTotalsData datax = (PubTotalsData)x;
      PubTotalsData datay = (PubTotalsData)y;

      // Allow for nulls (if _pub_part could be null)
      if(datax.pub_part==null && datay.pub_part==null) {
        return 0;
      } 
      // Nulls go last, and other values follow reverse culture order.
      if(datax.pub_part==null) {
        return 1;
      }
      if(datay.pub_part==null) {
        return -1;
      }
      return - datax.pub_part.CompareTo(datay.pub_part);
    }

  }
  public class PubTotalsData_addendum_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // The Int32.MinValue sentinel makes rows with a null addendum sort first.
      return ((PubTotalsData)x).addendum.CompareTo(((PubTotalsData)y).addendum);
    }

  }
  public class PubTotalsData_addendum_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubTotalsData)x).addendum.CompareTo(((PubTotalsData)y).addendum);
    }

  }
  public class PubTotalsData_corrigendum_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubTotalsData)x).corrigendum.CompareTo(((PubTotalsData)y).corrigendum);
    }

  }
  public class PubTotalsData_corrigendum_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Negated, so rows with a null corrigendum, which hold Int32.MinValue, sort last.
      return - ((PubTotalsData)x).corrigendum.CompareTo(((PubTotalsData)y).corrigendum);
    }

  }  }
