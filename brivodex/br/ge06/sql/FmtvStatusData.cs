/*
 * Holds one row of six values and, once per type, registers named comparers so that lists of these
 * objects can be sorted by any field in either direction. The static constructor stores a
 * Hashtable in GenericComparer.comparersByType under the full type name and first copies any
 * entries registered for the base type. It then maps each property name and "+name" to an
 * ascending comparer, and "-name" to a descending one. The properties are plain accessors over the
 * protected fields and do no checking.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Xml.Serialization;

namespace  brivodex.br.ge06.sql {

  /** Data Class for handling the Table FmtvStatus*/  
  
  public class FmtvStatusData : ITerrakeyable, ISelectFlaggable {
    protected bool _sel_flag;
    protected int _id;
    protected int _terrakey;
    protected string _status_typ;
    protected string _status;
    protected DateTime _d_status_eff;
  
  	public FmtvStatusData() {
	}


  	/// <summary>
  	/// Assigns each argument to its field in the order given. No value is checked or trimmed.
  	/// </summary>
  	public FmtvStatusData(
      bool __sel_flag,
      int __id,
      int __terrakey,
      string __status_typ,
      string __status,
      DateTime __d_status_eff
  	) {
      _sel_flag = __sel_flag;
      _id = __id;
      _terrakey = __terrakey;
      _status_typ = __status_typ;
      _status = __status;
      _d_status_eff = __d_status_eff;

	}

	/** Set up all comparers. Write here sort and reverse sort for all fields. */ 
	static FmtvStatusData()	{
		Hashtable htable = new Hashtable();
    	// The table is registered before it is filled. Because the registry holds the same object,
    	// the entries added below still appear there.
    	GenericComparer.comparersByType[ "brivodex.br.ge06.sql.FmtvStatusData" ] = htable;
    	FmtvStatusData tmp = new FmtvStatusData();
    	// tmp exists only to reach the runtime type. If the base type has no entry, the lookup
    	// yields null and the copy is skipped.
    	Hashtable ancestor = (Hashtable) GenericComparer.comparersByType[ tmp.GetType().BaseType.FullName ];
    	if ( ancestor != null ) {
			IDictionaryEnumerator en = ancestor.GetEnumerator();
    		while ( en.MoveNext() ) {
    			htable[ en.Key ] = en.Value;
    		}
    	}
// Own entries are written after the copy, so a key shared with the base table, such as "id", ends
// up holding this class's comparer.
htable[ "sel_flag" ] = new FmtvStatusData_sel_flag_ASC_Comparer();
htable[ "+sel_flag" ] = new FmtvStatusData_sel_flag_ASC_Comparer();
htable[ "-sel_flag" ] = new FmtvStatusData_sel_flag_DESC_Comparer();
htable[ "id" ] = new FmtvStatusData_id_ASC_Comparer();
htable[ "+id" ] = new FmtvStatusData_id_ASC_Comparer();
htable[ "-id" ] = new FmtvStatusData_id_DESC_Comparer();
htable[ "terrakey" ] = new FmtvStatusData_terrakey_ASC_Comparer();
htable[ "+terrakey" ] = new FmtvStatusData_terrakey_ASC_Comparer();
htable[ "-terrakey" ] = new FmtvStatusData_terrakey_DESC_Comparer();
htable[ "status_typ" ] = new FmtvStatusData_status_typ_ASC_Comparer();
htable[ "+status_typ" ] = new FmtvStatusData_status_typ_ASC_Comparer();
htable[ "-status_typ" ] = new FmtvStatusData_status_typ_DESC_Comparer();
htable[ "status" ] = new FmtvStatusData_status_ASC_Comparer();
htable[ "+status" ] = new FmtvStatusData_status_ASC_Comparer();
htable[ "-status" ] = new FmtvStatusData_status_DESC_Comparer();
htable[ "d_status_eff" ] = new FmtvStatusData_d_status_eff_ASC_Comparer();
htable[ "+d_status_eff" ] = new FmtvStatusData_d_status_eff_ASC_Comparer();
htable[ "-d_status_eff" ] = new FmtvStatusData_d_status_eff_DESC_Comparer();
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
	public string status_typ { 
		get { return _status_typ; }
		set { _status_typ = value; }
	}
	public string status { 
		get { return _status; }
		set { _status = value; }
	}
	public DateTime d_status_eff { 
		get { return _d_status_eff; }
		set { _d_status_eff = value; }
	}
  }
   	
}
