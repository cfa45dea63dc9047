/*
 * Holds one row of six values and, once per type, registers comparers so that lists of these
 * objects can be sorted by any field in either direction. The static constructor stores a
 * Hashtable in GenericComparer.comparersByType under the full type name and copies any entries
 * registered for the base type. It then maps each property name and "+name" to an ascending
 * comparer, and "-name" to a descending one. The properties are plain accessors with no checks.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {

  /** Data Class for handling the Table GE06log*/  
  
  public class GE06logData : ITerrakeyable, ISelectFlaggable {
    protected bool _sel_flag;
    protected int _id;
    protected int _terrakey;
    protected string _username;
    protected string _operation;
    protected DateTime _date_op;
  
  	public GE06logData() {
	}


  	/// <summary>
  	/// Assigns each argument to its field unchanged. Strings are not trimmed here, unlike the
  	/// values AddRow reads.
  	/// </summary>
  	public GE06logData(
      bool __sel_flag,
      int __id,
      int __terrakey,
      string __username,
      string __operation,
      DateTime __date_op
  	) {
      _sel_flag = __sel_flag;
      _id = __id;
      _terrakey = __terrakey;
      _username = __username;
      _operation = __operation;
      _date_op = __date_op;

	}

	/** Set up all comparers. Write here sort and reverse sort for all fields. */ 
	static GE06logData()	{
		Hashtable htable = new Hashtable();
    	// The table is registered before it is filled. Because the registry holds the same object,
    	// the entries added below still show up there.
    	GenericComparer.comparersByType[ "brivodex.br.ge06.sql.GE06logData" ] = htable;
    	GE06logData tmp = new GE06logData();
    	// tmp is used only to reach the base type. When no table exists for that name, the lookup
    	// yields null and nothing is copied.
    	Hashtable ancestor = (Hashtable) GenericComparer.comparersByType[ tmp.GetType().BaseType.FullName ];
    	if ( ancestor != null ) {
			IDictionaryEnumerator en = ancestor.GetEnumerator();
    		while ( en.MoveNext() ) {
    			htable[ en.Key ] = en.Value;
    		}
    	}
// These keys are written after the copy, so they replace any inherited comparer stored under the
// same key.
htable[ "sel_flag" ] = new GE06logData_sel_flag_ASC_Comparer();
htable[ "+sel_flag" ] = new GE06logData_sel_flag_ASC_Comparer();
htable[ "-sel_flag" ] = new GE06logData_sel_flag_DESC_Comparer();
htable[ "id" ] = new GE06logData_id_ASC_Comparer();
htable[ "+id" ] = new GE06logData_id_ASC_Comparer();
htable[ "-id" ] = new GE06logData_id_DESC_Comparer();
htable[ "terrakey" ] = new GE06logData_terrakey_ASC_Comparer();
htable[ "+terrakey" ] = new GE06logData_terrakey_ASC_Comparer();
htable[ "-terrakey" ] = new GE06logData_terrakey_DESC_Comparer();
htable[ "username" ] = new GE06logData_username_ASC_Comparer();
htable[ "+username" ] = new GE06logData_username_ASC_Comparer();
htable[ "-username" ] = new GE06logData_username_DESC_Comparer();
htable[ "operation" ] = new GE06logData_operation_ASC_Comparer();
htable[ "+operation" ] = new GE06logData_operation_ASC_Comparer();
htable[ "-operation" ] = new GE06logData_operation_DESC_Comparer();
htable[ "date_op" ] = new GE06logData_date_op_ASC_Comparer();
htable[ "+date_op" ] = new GE06logData_date_op_ASC_Comparer();
htable[ "-date_op" ] = new GE06logData_date_op_DESC_Comparer();
	}
	public bool sel_flag { 
		get { return _sel_flag; }
		set { _sel_flag = value; }
	}
	public int id { 
		get { return _id; }
		set { _id = value; }
	}
	public int terrakey { 
		get { return _terrakey; }
		set { _terrakey = value; }
	}
	public string username { 
		get { return _username; }
		set { _username = value; }
	}
	public string operation { 
		get { return _operation; }
		set { _operation = value; }
	}
	public DateTime date_op { 
		get { return _date_op; }
		set { _date_op = value; }
	}
  }
   	
}
