/*
 * Holds one row of nine values, where d_start and d_complete each carry a DateTime plus a string
 * copy. It registers per-field comparers for sorting lists of these objects. The static
 * constructor stores a Hashtable in GenericComparer.comparersByType under the full type name and
 * copies any comparers registered for the base type. It then maps each field name and "+name" to
 * an ascending comparer, and "-name" to a descending one. The properties are plain accessors with
 * no checks.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {

  /** Data Class for handling the Table GE06Maestro*/  
  
  public class GE06MaestroData : ITerrakeyable, ISelectFlaggable {
    protected bool _sel_flag;
    protected int _terrakey;
    protected string _guid;
    protected string _exam_type;
    protected DateTime _d_request;
    /// <summary>
    /// GE06MaestroConsumer fills this with the short date text of _d_start, or with an empty string
    /// when the column was null. Nothing here keeps the two fields in step afterwards.
    /// </summary>
    protected string _d_start_noNull;
    protected DateTime _d_start;
    protected string _d_complete_noNull;
    protected DateTime _d_complete;
  
  	public GE06MaestroData() {
	}


  	/// <summary>
  	/// The parameters list d_start before d_start_noNull, unlike the field order, so positional
  	/// callers must follow this signature.
  	/// </summary>
  	public GE06MaestroData(
      bool __sel_flag,
      int __terrakey,
      string __guid,
      string __exam_type,
      DateTime __d_request,
      DateTime __d_start,
      string __d_start_noNull,
      DateTime __d_complete,
      string __d_complete_noNull
  	) {
      _sel_flag = __sel_flag;
      _terrakey = __terrakey;
      _guid = __guid;
      _exam_type = __exam_type;
      _d_request = __d_request;
      _d_start = __d_start;
      _d_start_noNull = __d_start_noNull;
      _d_complete = __d_complete;
      _d_complete_noNull = __d_complete_noNull;

	}

	/** Set up all comparers. Write here sort and reverse sort for all fields. */ 
	static GE06MaestroData()	{
		Hashtable htable = new Hashtable();
    	GenericComparer.comparersByType[ "brivodex.br.ge06.sql.GE06MaestroData" ] = htable;
    	GE06MaestroData tmp = new GE06MaestroData();
    	// Only the direct base type is consulted. Its table, if registered, is copied entry by
    	// entry before this class's own keys are written, so the own keys take precedence.
    	Hashtable ancestor = (Hashtable) GenericComparer.comparersByType[ tmp.GetType().BaseType.FullName ];
    	if ( ancestor != null ) {
			IDictionaryEnumerator en = ancestor.GetEnumerator();
    		while ( en.MoveNext() ) {
    			htable[ en.Key ] = en.Value;
    		}
    	}
htable[ "sel_flag" ] = new GE06MaestroData_sel_flag_ASC_Comparer();
htable[ "+sel_flag" ] = new GE06MaestroData_sel_flag_ASC_Comparer();
htable[ "-sel_flag" ] = new GE06MaestroData_sel_flag_DESC_Comparer();
htable[ "terrakey" ] = new GE06MaestroData_terrakey_ASC_Comparer();
htable[ "+terrakey" ] = new GE06MaestroData_terrakey_ASC_Comparer();
htable[ "-terrakey" ] = new GE06MaestroData_terrakey_DESC_Comparer();
htable[ "guid" ] = new GE06MaestroData_guid_ASC_Comparer();
htable[ "+guid" ] = new GE06MaestroData_guid_ASC_Comparer();
htable[ "-guid" ] = new GE06MaestroData_guid_DESC_Comparer();
htable[ "exam_type" ] = new GE06MaestroData_exam_type_ASC_Comparer();
htable[ "+exam_type" ] = new GE06MaestroData_exam_type_ASC_Comparer();
htable[ "-exam_type" ] = new GE06MaestroData_exam_type_DESC_Comparer();
htable[ "d_request" ] = new GE06MaestroData_d_request_ASC_Comparer();
htable[ "+d_request" ] = new GE06MaestroData_d_request_ASC_Comparer();
htable[ "-d_request" ] = new GE06MaestroData_d_request_DESC_Comparer();
// d_start and d_complete are sorted on their DateTime values. The two _noNull strings get no
// comparer, so "d_start_noNull" has no entry unless one is inherited.
htable[ "d_start" ] = new GE06MaestroData_d_start_ASC_Comparer();
htable[ "+d_start" ] = new GE06MaestroData_d_start_ASC_Comparer();
htable[ "-d_start" ] = new GE06MaestroData_d_start_DESC_Comparer();
htable[ "d_complete" ] = new GE06MaestroData_d_complete_ASC_Comparer();
htable[ "+d_complete" ] = new GE06MaestroData_d_complete_ASC_Comparer();
htable[ "-d_complete" ] = new GE06MaestroData_d_complete_DESC_Comparer();
	}
	public bool sel_flag { 
		get { return _sel_flag; }
		set { _sel_flag = value; }
	}
	public int terrakey { 
		get { return _terrakey; }
		set { _terrakey = value; }
	}
	public string guid { 
		get { return _guid; }
		set { _guid = value; }
	}
	public string exam_type { 
		get { return _exam_type; }
		set { _exam_type = value; }
	}
	public DateTime d_request { 
		get { return _d_request; }
		set { _d_request = value; }
	}
	public string d_start_noNull { 
		get { return _d_start_noNull; }
		set { _d_start_noNull = value; }
	}
	public DateTime d_start { 
		get { return _d_start; }
		set { _d_start = value; }
	}
	public string d_complete_noNull { 
		get { return _d_complete_noNull; }
		set { _d_complete_noNull = value; }
	}
	public DateTime d_complete { 
		get { return _d_complete; }
		set { _d_complete = value; }
	}
  }
   	
}
