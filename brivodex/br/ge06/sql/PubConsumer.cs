/*
 * Maps rows of a query result to PubData objects and lets lists of them be sorted by property
 * name. PubConsumer supplies the select-list text, its column count and a per-row reader that
 * fills a PubData and appends it to the inherited rows collection, so these three must agree on
 * column order. PubData holds the values, with each nullable integer column stored twice: as an
 * Int32.MinValue sentinel and as a text copy that is empty for null. Its static constructor
 * registers a table under the type's full name in GenericComparer.comparersByType, with an
 * ascending and a descending IComparer for each property, keyed by the property name with an
 * optional + or - prefix.
 */
namespace brivodex.br.ge06.sql {
  using System;  

  /// <summary>
  /// Reads exactly the five columns it lists, starting at a caller-given offset, so its columns can
  /// sit inside a wider reader row.
  /// </summary>
  public class PubConsumer : brivodex.br.ge06.utils.ReaderConsumer<PubData> {
 

    /// <summary>
    /// Column order here fixes the indexes AddRow reads, from pub_no at offset+0 to corrigendum at
    /// offset+4. Every column is qualified with alias t, so the surrounding query must name its
    /// source t.
    /// </summary>
    public override string FieldsForSQL {
    get { 
    return 
           " t.pub_no "   
           +  ", t.pub_prefix "   
           +  ", t.circ_no "   
           +  ", t.addendum "   
           +  ", t.corrigendum "   
 ;  
   }
   }
   

    /// <summary>
    /// Must equal the number of columns in FieldsForSQL. Adding or removing a column means changing
    /// this value, the select text and the indexes in AddRow together.
    /// </summary>
    public override int FieldCount { 
    get { 
    return 5;
    }
    }
    /// <summary>
    /// Builds one PubData from the reader's current row and appends it. The caller advances the
    /// reader, and offset is the position of pub_no within that row.
    /// </summary>
    public override void AddRow(System.Data.IDataReader rdr, int offset) { 
    PubData row = new PubData();

      // Unboxing needs a non-null value that arrives as Int32. A null, or a different numeric type
      // such as Int64, makes the cast throw InvalidCastException.
      row.pub_no  = (System.Int32)  rdr.GetValue(offset + 0);   

      // The string cast throws on a null prefix. Trim drops leading and trailing whitespace, so "
      // A " is stored as "A".
      row.pub_prefix = ((System.String)rdr.GetValue(offset + 1)).Trim();
    
      row.circ_no  = (System.Int32)  rdr.GetValue(offset + 2);   

    
      {
        // When IsNull reports the column as null, the row gets the sentinel and an empty text.
        // Otherwise a value of 3 gives addendum 3 and addendum_noNull "3".
        object valOrNull = rdr.GetValue(offset + 3);
        if(! IsNull(valOrNull)) { 
        row.addendum = (System.Int32)valOrNull;
	 row.addendum_noNull = row.addendum.ToString();
        } else {
         // Int32.MinValue is below every real value, so rows with no addendum sort first under the
         // ascending comparer and last under the descending one.
         row.addendum = System.Int32.MinValue;
         row.addendum_noNull = "";
        }
       }
    
    
      {
        // corrigendum follows the same null rule as addendum.
        object valOrNull = rdr.GetValue(offset + 4);
        if(! IsNull(valOrNull)) { 
        row.corrigendum = (System.Int32)valOrNull;
	 row.corrigendum_noNull = row.corrigendum.ToString();
        } else {
         row.corrigendum = System.Int32.MinValue;
         row.corrigendum_noNull = "";
        }
       }
    
      // Rows are appended in reader order; nothing is sorted here.
      rows.Add(row);
    }
    
  }
  
  /// <summary>
  /// Value holder for one row. PubConsumer never sets sel_flag or id, so rows it reads keep false
  /// and 0.
  /// </summary>
  public class PubData : ISelectFlaggable, IBackUpable {
    protected System.Boolean _sel_flag;
    protected System.Int32 _id;
    protected System.Int32 _pub_no;
    protected System.String _pub_prefix;
    protected System.Int32 _circ_no;
    /// <summary>
    /// AddRow sets this to the integer's ToString or to an empty string for null. It is not derived
    /// from addendum afterwards, so setting one property leaves the other unchanged.
    /// </summary>
    protected System.String _addendum_noNull;
    protected System.String _corrigendum_noNull;
    
    public PubData() {       
    }
    /// <summary>
    /// Copies every value as given. Nothing ties addendum to addendum_noNull, so callers must pass
    /// a consistent pair, for example Int32.MinValue with "".
    /// </summary>
    public PubData
    (
  System.Boolean __sel_flag,    System.Int32 __id,    System.Int32 __pub_no,    System.String __pub_prefix,    System.Int32 __circ_no,    
    System.Int32 __addendum,    System.String __addendum_noNull,    System.Int32 __corrigendum,    System.String __corrigendum_noNull
    ) {      
      _sel_flag = __sel_flag;
      _id = __id;
      _pub_no = __pub_no;
      _pub_prefix = __pub_prefix;
      _circ_no = __circ_no;
      _addendum = __addendum;
      _addendum_noNull = __addendum_noNull;
      _corrigendum = __corrigendum;
      _corrigendum_noNull = __corrigendum_noNull;
    }
    
    /// <summary>
    /// Runs once, before PubData is first used, and fills the table that sorting by name looks up
    /// for this type.
    /// </summary>
    static PubData() {
      
      System.Collections.Hashtable comparers = new System.Collections.Hashtable();
      // The table is registered before it is filled. Later entries therefore land in the same
      // object other code reads under the key "brivodex.br.ge06.sql.PubData".
      brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.PubData"] = comparers;

      // The instance only serves to reach the full name of the base type for the lookup below.
      PubData baseCheck = new PubData();
      System.Collections.Hashtable baseComparers = 
        (System.Collections.Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[baseCheck.GetType().BaseType.FullName];
      // If the base type has a registered table, its entries are copied first, so the assignments
      // below override any key the two tables share.
      if(baseComparers != null) {
        System.Collections.IDictionaryEnumerator bi = baseComparers.GetEnumerator();
        while(bi.MoveNext()) {
          comparers[bi.Key] = bi.Value;
        }
      }

      // Each property gets three keys: the bare name and "+name" map to ascending, and "-name"
      // maps to descending. Ascending on sel_flag puts false before true.
      comparers["sel_flag"] = new PubData_sel_flag_ASC_Comparer();
      comparers["+sel_flag"] = new PubData_sel_flag_ASC_Comparer();
      comparers["-sel_flag"] = new PubData_sel_flag_DESC_Comparer();
      comparers["id"] = new PubData_id_ASC_Comparer();
      comparers["+id"] = new PubData_id_ASC_Comparer();
      comparers["-id"] = new PubData_id_DESC_Comparer();
      comparers["pub_no"] = new PubData_pub_no_ASC_Comparer();
      comparers["+pub_no"] = new PubData_pub_no_ASC_Comparer();
      comparers["-pub_no"] = new PubData_pub_no_DESC_Comparer();
      comparers["pub_prefix"] = new PubData_pub_prefix_ASC_Comparer();
      comparers["+pub_prefix"] = new PubData_pub_prefix_ASC_Comparer();
      comparers["-pub_prefix"] = new PubData_pub_prefix_DESC_Comparer();
      comparers["circ_no"] = new PubData_circ_no_ASC_Comparer();
      comparers["+circ_no"] = new PubData_circ_no_ASC_Comparer();
      comparers["-circ_no"] = new PubData_circ_no_DESC_Comparer();
      comparers["addendum"] = new PubData_addendum_ASC_Comparer();
      comparers["+addendum"] = new PubData_addendum_ASC_Comparer();
      comparers["-addendum"] = new PubData_addendum_DESC_Comparer();
      comparers["corrigendum"] = new PubData_corrigendum_ASC_Comparer();
      comparers["+corrigendum"] = new PubData_corrigendum_ASC_Comparer();
      comparers["-corrigendum"] = new PubData_corrigendum_DESC_Comparer();
    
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
   
    public System.Int32 circ_no { 
      get {
        return _circ_no;
      }  
      set {
        _circ_no = value;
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
    /// Starts at the null sentinel. A PubData built with the parameterless constructor therefore
    /// has addendum Int32.MinValue while addendum_noNull stays null rather than "".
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
  /// Casts both arguments to PubData, so sorting a list that holds other element types throws
  /// InvalidCastException.
  /// </summary>
  public class PubData_sel_flag_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubData)x).sel_flag.CompareTo(((PubData)y).sel_flag);
    }

  }
  public class PubData_sel_flag_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Negating the ascending result reverses the order, putting true before false.
      return - ((PubData)x).sel_flag.CompareTo(((PubData)y).sel_flag);
    }

  }
  public class PubData_id_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubData)x).id.CompareTo(((PubData)y).id);
    }

  }
  public class PubData_id_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubData)x).id.CompareTo(((PubData)y).id);
    }

  }
  public class PubData_pub_no_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubData)x).pub_no.CompareTo(((PubData)y).pub_no);
    }

  }
  public class PubData_pub_no_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubData)x).pub_no.CompareTo(((PubData)y).pub_no);
    }

  }
  public class PubData_pub_prefix_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Nulls sort before any string, and two nulls compare as equal.
      PubData datax = (PubData)x;
      PubData datay = (PubData)y;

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
      // String.CompareTo compares with the current culture's rules, so the order of non-null
      // prefixes can differ between cultures.
      return datax.pub_prefix.CompareTo(datay.pub_prefix);
    }

  }
  public class PubData_pub_prefix_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      PubData datax = (PubData)x;
      PubData datay = (PubData)y;

      // Allow for nulls (if _pub_prefix could be null)
      if(datax.pub_prefix==null && datay.pub_prefix==null) {
        return 0;
      } 
      // Nulls go last here rather than first, and non-null strings compare in reverse.
      if(datax.pub_prefix==null) {
        return 1;
      }
      if(datay.pub_prefix==null) {
        return -1;
      }
      return - datax.pub_prefix.CompareTo(datay.pub_prefix);
    }

  }
  public class PubData_circ_no_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubData)x).circ_no.CompareTo(((PubData)y).circ_no);
    }

  }
  public class PubData_circ_no_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubData)x).circ_no.CompareTo(((PubData)y).circ_no);
    }

  }
  public class PubData_addendum_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Compares the raw integers, so the Int32.MinValue sentinel sorts before every real
      // addendum.
      return ((PubData)x).addendum.CompareTo(((PubData)y).addendum);
    }

  }
  public class PubData_addendum_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return - ((PubData)x).addendum.CompareTo(((PubData)y).addendum);
    }

  }
  public class PubData_corrigendum_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      return ((PubData)x).corrigendum.CompareTo(((PubData)y).corrigendum);
    }

  }
  public class PubData_corrigendum_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      // Negated, so rows whose corrigendum was null come last.
      return - ((PubData)x).corrigendum.CompareTo(((PubData)y).corrigendum);
    }

  }  }
