/*
 * Maps query rows that draw on aliases t and c to PubHistWithDateData objects, which extend
 * PubHistData with the c.d_pub date. PubHistWithDateConsumer lists seven columns, reports that
 * count and reads the columns by position into a new row, which it appends to the inherited rows
 * collection. The data type's static constructor builds its sort-key table by copying the
 * comparers registered for its base class and then adding keys for d_pub.
 */
namespace brivodex.br.ge06.sql {
  using System;  

  public class PubHistWithDateConsumer : brivodex.br.ge06.utils.ReaderConsumer<PubHistWithDateData> {
 

    public override string FieldsForSQL {
    get { 
    // AddRow follows this order, from terrakey at offset+0 to d_pub at offset+6. d_pub comes from
    // alias c and every other column from t.
    return " t.terrakey "   
           +  ", t.pub_no "   
           +  ", t.pub_prefix "   
           +  ", t.pub_part "   
           +  ", t.addendum "   
           +  ", t.corrigendum "   
           +  ", c.d_pub "   
 ;  
   }
   }
   

    public override int FieldCount { 
    get { 
    // Must stay equal to the seven columns listed in FieldsForSQL.
    return 7;
    }
    }
    public override void AddRow(System.Data.IDataReader rdr, int offset) { 
    PubHistWithDateData row = new PubHistWithDateData();

      // This column and pub_no must be non-null Int32 values, or the unboxing cast throws.
      row.terrakey  = (System.Int32)  rdr.GetValue(offset + 0);   

      row.pub_no  = (System.Int32)  rdr.GetValue(offset + 1);   

      row.pub_prefix = ((System.String)rdr.GetValue(offset + 2)).Trim();
    
      // pub_part is trimmed like pub_prefix, and a null in either column throws on the string
      // cast.
      row.pub_part = ((System.String)rdr.GetValue(offset + 3)).Trim();
    
    
      {
        // A null addendum or corrigendum becomes Int32.MinValue with empty text. A value such as 2
        // becomes 2 and "2".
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
    
      // d_pub must be non-null, because DBNull cannot be unboxed to DateTime.
      row.d_pub  = (System.DateTime)  rdr.GetValue(offset + 6);   

      rows.Add(row);
    }
    
  }
  
  public class PubHistWithDateData : PubHistData {
    protected System.DateTime _d_pub;
    
    public PubHistWithDateData():base() {       
    }
    /// <summary>
    /// Runs the base parameterless constructor, then assigns the inherited protected fields
    /// directly, so all eleven values come from the arguments.
    /// </summary>
    public PubHistWithDateData
    (
    System.DateTime __d_pub,    System.Boolean __sel_flag,    System.Int32 __id,    System.Int32 __terrakey,    System.Int32 __pub_no,    System.String __pub_prefix,    System.String __pub_part,    System.Int32 __addendum,    System.String __addendum_noNull,    System.Int32 __corrigendum,    System.String __corrigendum_noNull
    ):base() {      
      _d_pub = __d_pub;
      _sel_flag = __sel_flag;
      _id = __id;
      _terrakey = __terrakey;
      _pub_no = __pub_no;
      _pub_prefix = __pub_prefix;
      _pub_part = __pub_part;
      _addendum = __addendum;
      _addendum_noNull = __addendum_noNull;
      _corrigendum = __corrigendum;
      _corrigendum_noNull = __corrigendum_noNull;
    }
    
    static PubHistWithDateData() {
      
      System.Collections.Hashtable comparers = new System.Collections.Hashtable();
      brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.PubHistWithDateData"] = comparers;

      // Creating an instance runs the base class's static initialization first. Anything
      // PubHistData registers is therefore in place before the lookup by its full name.
      PubHistWithDateData baseCheck = new PubHistWithDateData();
      System.Collections.Hashtable baseComparers = 
        (System.Collections.Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[baseCheck.GetType().BaseType.FullName];
      // Copying the inherited keys lets this type's table sort by base properties. The d_pub keys
      // are added after the copy.
      if(baseComparers != null) {
        System.Collections.IDictionaryEnumerator bi = baseComparers.GetEnumerator();
        while(bi.MoveNext()) {
          comparers[bi.Key] = bi.Value;
        }
      }

      comparers["d_pub"] = new PubHistWithDateData_d_pub_ASC_Comparer();
      comparers["+d_pub"] = new PubHistWithDateData_d_pub_ASC_Comparer();
      comparers["-d_pub"] = new PubHistWithDateData_d_pub_DESC_Comparer();
    
    }
    
    public System.DateTime d_pub { 
      get {
        return _d_pub;
      }  
      set {
        _d_pub = value;
      }  
    }
   
  }  
  public class PubHistWithDateData_d_pub_ASC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      
      // Both arguments must be PubHistWithDateData. DateTime.CompareTo orders earlier dates first.
      PubHistWithDateData datax = (PubHistWithDateData)x;
      PubHistWithDateData datay = (PubHistWithDateData)y;

      return datax.d_pub.CompareTo(datay.d_pub);
    }

  }
  public class PubHistWithDateData_d_pub_DESC_Comparer : System.Collections.IComparer {
    

    public int Compare(object x, object y) {
      
      PubHistWithDateData datax = (PubHistWithDateData)x;
      PubHistWithDateData datay = (PubHistWithDateData)y;

      // Negation puts the latest d_pub first.
      return - datax.d_pub.CompareTo(datay.d_pub);
    }

  }  }
