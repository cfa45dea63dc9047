/*
 * Turns result rows with two integer columns into ConcernedOSData objects and gives those objects
 * named sort orders. ConcernedOSConsumer supplies the column list for a SELECT and says how many
 * columns it consumes. For each reader row it builds one object from the columns starting at a
 * given offset. The first time ConcernedOSData is used, its static constructor fills a
 * property-key table in GenericComparer.comparersByType, so a caller can look up an IComparer by a
 * key such as "-fs_contourkey" and sort a list of these objects.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
	/// <summary>
	/// The column order in FieldsForSQL must match the indexes AddRow reads, and FieldCount must
	/// equal the number of columns listed; with offset 3, AddRow reads columns 3 and 4 of the
	/// reader row.
	/// </summary>
	public class ConcernedOSConsumer : ReaderConsumer<ConcernedOSData> {
		 public override string FieldsForSQL {
			get { return  " t.fs_contourkey "+
" ,  t.terrakey_os "
; }
		 }
		 public override  int FieldCount {get {return 2;}}
		 public override void AddRow (IDataReader rdr, int offset) 
		 {
			 ConcernedOSData d = new ConcernedOSData();
			 // The unboxing casts need a boxed Int32: a DBNull or a value of another numeric type
			 // throws InvalidCastException, and the row is not added.
			 d.fs_contourkey = (int)rdr.GetValue(0+offset);
			 d.terrakey_os = (int)rdr.GetValue(1+offset);
			 rows.Add(d);
		 }
	}
	public class ConcernedOSData : ISelectFlaggable {
	 /// <summary>
	 /// AddRow sets only the two key columns, so sel_flag and id stay false and 0 until a caller
	 /// sets them.
	 /// </summary>
	 protected bool _sel_flag;protected int _id;public bool sel_flag{get{return _sel_flag;}set{_sel_flag =value;}}public int id{get{return _id;}set{_id =value;}}protected int _terrakey_os;public int terrakey_os{get{return _terrakey_os;}set{_terrakey_os=value;}}protected int _fs_contourkey;public int fs_contourkey{get{return _fs_contourkey;}set{_fs_contourkey=value;}}public ConcernedOSData()
		{
		}
		/// <summary>
		/// Parameters take terrakey_os before fs_contourkey, which is the reverse of the SQL column
		/// order.
		/// </summary>
		public ConcernedOSData(bool __sel_flag , int __id , int 
		 __terrakey_os , int 
		 __fs_contourkey ){
		 _sel_flag	= __sel_flag;
		 _id	= __id;
		 _terrakey_os	= __terrakey_os;
		 _fs_contourkey	= __fs_contourkey;
		}
	/// <summary>
	/// Registers sort comparers under "brivodex.br.ge06.sql.ConcernedOSData". If the namespace
	/// or class is renamed, this string must change too, or lookups by the new full name find
	/// nothing.
	/// </summary>
	static ConcernedOSData()
	{
		Hashtable compsByProp = new Hashtable();
		// The table is stored before it is filled; because the map holds this same Hashtable
		// object, the entries added below are visible through it.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.ConcernedOSData"]=compsByProp;
		ConcernedOSData tclass = new ConcernedOSData();
		// ConcernedOSData derives directly from System.Object, so entries are copied only if a
		// table is registered under that name; copied keys are overwritten by the same keys set
		// below.
		Hashtable parentProps=(Hashtable)GenericComparer.comparersByType[tclass.GetType().BaseType.FullName];
		if(parentProps!=null){
			IDictionaryEnumerator en=parentProps.GetEnumerator();
			while(en.MoveNext()) {
				compsByProp[en.Key] = en.Value;
			}
		}
		// A bare name and a "+" name both map to ascending order; a "-" name maps to descending.
		compsByProp["sel_flag"]=new ConcernedOSData_sel_flag_ASC_Comparer();
		compsByProp["+sel_flag"]=new ConcernedOSData_sel_flag_ASC_Comparer();
		compsByProp["-sel_flag"]=new ConcernedOSData_sel_flag_DESC_Comparer();
		compsByProp["id"]=new ConcernedOSData_id_ASC_Comparer();
		compsByProp["+id"]=new ConcernedOSData_id_ASC_Comparer();
		compsByProp["-id"]=new ConcernedOSData_id_DESC_Comparer();
		compsByProp["terrakey_os"]=new ConcernedOSData_terrakey_os_ASC_Comparer();
		compsByProp["+terrakey_os"]=new ConcernedOSData_terrakey_os_ASC_Comparer();
		compsByProp["-terrakey_os"]=new ConcernedOSData_terrakey_os_DESC_Comparer();
		compsByProp["fs_contourkey"]=new ConcernedOSData_fs_contourkey_ASC_Comparer();
		compsByProp["+fs_contourkey"]=new ConcernedOSData_fs_contourkey_ASC_Comparer();
		compsByProp["-fs_contourkey"]=new ConcernedOSData_fs_contourkey_DESC_Comparer();
	}
	}
	public class ConcernedOSData_sel_flag_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			// Boolean.CompareTo sorts false before true.
			return ( (ConcernedOSData)x ).sel_flag.CompareTo( ( (ConcernedOSData)y ).sel_flag);
		     }
	}
	public class ConcernedOSData_sel_flag_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			// The leading minus reverses the ascending result, so true sorts first; equal values
			// still give 0.
			return - ( (ConcernedOSData)x ).sel_flag.CompareTo( ( (ConcernedOSData)y ).sel_flag);
		     }
	}
	public class ConcernedOSData_id_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (ConcernedOSData)x ).id.CompareTo( ( (ConcernedOSData)y ).id);
		     }
	}
	public class ConcernedOSData_id_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (ConcernedOSData)x ).id.CompareTo( ( (ConcernedOSData)y ).id);
		     }
	}
	public class ConcernedOSData_terrakey_os_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (ConcernedOSData)x ).terrakey_os.CompareTo( ( (ConcernedOSData)y ).terrakey_os);
		     }
	}
	public class ConcernedOSData_terrakey_os_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (ConcernedOSData)x ).terrakey_os.CompareTo( ( (ConcernedOSData)y ).terrakey_os);
		     }
	}
	public class ConcernedOSData_fs_contourkey_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (ConcernedOSData)x ).fs_contourkey.CompareTo( ( (ConcernedOSData)y ).fs_contourkey);
		     }
	}
	public class ConcernedOSData_fs_contourkey_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (ConcernedOSData)x ).fs_contourkey.CompareTo( ( (ConcernedOSData)y ).fs_contourkey);
		     }
	}
}
