/*
 * Reads rows of an integer key and a string reference into FmtvFdgRefData objects and registers
 * keyed sort comparers for their properties. FmtvFdgRefConsumer names the two columns and, for
 * each reader row, builds one object from the columns at the given offset. The static constructor
 * of FmtvFdgRefData fills a property-keyed table in GenericComparer.comparersByType on the type's
 * first use.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
	/// <summary>
	/// FieldCount 2 has to match the two columns listed, and their order must match indexes 0 and 1
	/// in AddRow.
	/// </summary>
	public class FmtvFdgRefConsumer : ReaderConsumer<FmtvFdgRefData> {
		 public override string FieldsForSQL {
			get { return  " t.terrakey "+
" ,  t.fdg_ref "
; }
		 }
		 public override  int FieldCount {get {return 2;}}
		 public override void AddRow (IDataReader rdr, int offset) 
		 {
			 FmtvFdgRefData d = new FmtvFdgRefData();
			 d.terrakey = (int)rdr.GetValue(0+offset);
			 // A DBNull fdg_ref fails the string cast with InvalidCastException; otherwise
			 // surrounding whitespace is trimmed before the value is stored.
			 d.fdg_ref = ((string)rdr.GetValue(1+offset)).Trim();
			 rows.Add(d);
		 }
	}
	public class FmtvFdgRefData : ITerrakeyable , ISelectFlaggable {
	 /// <summary>
	 /// Only terrakey and fdg_ref come from the query; sel_flag and id default to false and 0.
	 /// </summary>
	 protected bool _sel_flag;protected int _id;public bool sel_flag{get{return _sel_flag;}set{_sel_flag =value;}}public int id{get{return _id;}set{_id =value;}}protected int _terrakey;public int terrakey{get{return _terrakey;}set{_terrakey=value;}}protected string _fdg_ref;public string fdg_ref{get{return _fdg_ref;}set{_fdg_ref=value;}}public FmtvFdgRefData()
		{
		}
		public FmtvFdgRefData(bool __sel_flag , int __id , int 
		 __terrakey , string
		 __fdg_ref ){
		 _sel_flag	= __sel_flag;
		 _id	= __id;
		 _terrakey	= __terrakey;
		 _fdg_ref	= __fdg_ref;
		}
	/// <summary>
	/// Runs once before the type is first used; the string key must equal the class's full name, or
	/// lookups by type name will not find it.
	/// </summary>
	static FmtvFdgRefData()
	{
		Hashtable compsByProp = new Hashtable();
		GenericComparer.comparersByType["brivodex.br.ge06.sql.FmtvFdgRefData"]=compsByProp;
		FmtvFdgRefData tclass = new FmtvFdgRefData();
		// With System.Object as the base type, copying happens only if a table is registered under
		// that name; the entries below overwrite any copied keys that are the same.
		Hashtable parentProps=(Hashtable)GenericComparer.comparersByType[tclass.GetType().BaseType.FullName];
		if(parentProps!=null){
			IDictionaryEnumerator en=parentProps.GetEnumerator();
			while(en.MoveNext()) {
				compsByProp[en.Key] = en.Value;
			}
		}
		compsByProp["sel_flag"]=new FmtvFdgRefData_sel_flag_ASC_Comparer();
		compsByProp["+sel_flag"]=new FmtvFdgRefData_sel_flag_ASC_Comparer();
		compsByProp["-sel_flag"]=new FmtvFdgRefData_sel_flag_DESC_Comparer();
		compsByProp["id"]=new FmtvFdgRefData_id_ASC_Comparer();
		compsByProp["+id"]=new FmtvFdgRefData_id_ASC_Comparer();
		compsByProp["-id"]=new FmtvFdgRefData_id_DESC_Comparer();
		compsByProp["terrakey"]=new FmtvFdgRefData_terrakey_ASC_Comparer();
		compsByProp["+terrakey"]=new FmtvFdgRefData_terrakey_ASC_Comparer();
		compsByProp["-terrakey"]=new FmtvFdgRefData_terrakey_DESC_Comparer();
		compsByProp["fdg_ref"]=new FmtvFdgRefData_fdg_ref_ASC_Comparer();
		compsByProp["+fdg_ref"]=new FmtvFdgRefData_fdg_ref_ASC_Comparer();
		compsByProp["-fdg_ref"]=new FmtvFdgRefData_fdg_ref_DESC_Comparer();
	}
	}
	public class FmtvFdgRefData_sel_flag_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (FmtvFdgRefData)x ).sel_flag.CompareTo( ( (FmtvFdgRefData)y ).sel_flag);
		     }
	}
	public class FmtvFdgRefData_sel_flag_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			// Negation turns false-before-true into true-before-false.
			return - ( (FmtvFdgRefData)x ).sel_flag.CompareTo( ( (FmtvFdgRefData)y ).sel_flag);
		     }
	}
	public class FmtvFdgRefData_id_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (FmtvFdgRefData)x ).id.CompareTo( ( (FmtvFdgRefData)y ).id);
		     }
	}
	public class FmtvFdgRefData_id_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (FmtvFdgRefData)x ).id.CompareTo( ( (FmtvFdgRefData)y ).id);
		     }
	}
	public class FmtvFdgRefData_terrakey_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (FmtvFdgRefData)x ).terrakey.CompareTo( ( (FmtvFdgRefData)y ).terrakey);
		     }
	}
	public class FmtvFdgRefData_terrakey_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (FmtvFdgRefData)x ).terrakey.CompareTo( ( (FmtvFdgRefData)y ).terrakey);
		     }
	}
}
