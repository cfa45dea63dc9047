/*
 * Reads rows of two integer keys, a group key and a terrakey, into NoticeGroupData objects and
 * registers named sort comparers for their properties. NoticeGroupConsumer lists the columns in
 * the order AddRow reads them. It builds one object per reader row from the columns starting at
 * the given offset. NoticeGroupData's static constructor runs on the type's first use and stores a
 * map in GenericComparer.comparersByType from plain, "+" and "-" property keys to ascending or
 * descending IComparer instances.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
	/// <summary>
	/// FieldCount 2 must match the two listed columns; with offset 2, groupkey comes from column 2
	/// and terrakey from column 3.
	/// </summary>
	public class NoticeGroupConsumer : ReaderConsumer<NoticeGroupData> {
		 public override string FieldsForSQL {
			get { return  " t.groupkey "+
" ,  t.terrakey "
; }
		 }
		 public override  int FieldCount {get {return 2;}}
		 public override void AddRow (IDataReader rdr, int offset) 
		 {
			 NoticeGroupData d = new NoticeGroupData();
			 // Both casts unbox Int32; a DBNull or a numeric value of another type throws
			 // InvalidCastException before the row is added.
			 d.groupkey = (int)rdr.GetValue(0+offset);
			 d.terrakey = (int)rdr.GetValue(1+offset);
			 rows.Add(d);
		 }
	}
	public class NoticeGroupData : ITerrakeyable , ISelectFlaggable {
	 /// <summary>
	 /// sel_flag and id are not part of the query and stay false and 0 unless set.
	 /// </summary>
	 protected bool _sel_flag;protected int _id;public bool sel_flag{get{return _sel_flag;}set{_sel_flag =value;}}public int id{get{return _id;}set{_id =value;}}protected int _terrakey;public int terrakey{get{return _terrakey;}set{_terrakey=value;}}protected int _groupkey;public int groupkey{get{return _groupkey;}set{_groupkey=value;}}public NoticeGroupData()
		{
		}
		/// <summary>
		/// The parameter order is terrakey then groupkey, the reverse of the SQL column order.
		/// </summary>
		public NoticeGroupData(bool __sel_flag , int __id , int 
		 __terrakey , int 
		 __groupkey ){
		 _sel_flag	= __sel_flag;
		 _id	= __id;
		 _terrakey	= __terrakey;
		 _groupkey	= __groupkey;
		}
	static NoticeGroupData()
	{
		Hashtable compsByProp = new Hashtable();
		// The key string must equal the full type name for lookups by that name to work; the table
		// is registered first and filled afterwards through the same reference.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeGroupData"]=compsByProp;
		NoticeGroupData tclass = new NoticeGroupData();
		// The base type is System.Object, so entries are inherited only if a table exists under
		// that name.
		Hashtable parentProps=(Hashtable)GenericComparer.comparersByType[tclass.GetType().BaseType.FullName];
		if(parentProps!=null){
			IDictionaryEnumerator en=parentProps.GetEnumerator();
			while(en.MoveNext()) {
				compsByProp[en.Key] = en.Value;
			}
		}
		compsByProp["sel_flag"]=new NoticeGroupData_sel_flag_ASC_Comparer();
		compsByProp["+sel_flag"]=new NoticeGroupData_sel_flag_ASC_Comparer();
		compsByProp["-sel_flag"]=new NoticeGroupData_sel_flag_DESC_Comparer();
		compsByProp["id"]=new NoticeGroupData_id_ASC_Comparer();
		compsByProp["+id"]=new NoticeGroupData_id_ASC_Comparer();
		compsByProp["-id"]=new NoticeGroupData_id_DESC_Comparer();
		compsByProp["terrakey"]=new NoticeGroupData_terrakey_ASC_Comparer();
		compsByProp["+terrakey"]=new NoticeGroupData_terrakey_ASC_Comparer();
		compsByProp["-terrakey"]=new NoticeGroupData_terrakey_DESC_Comparer();
		compsByProp["groupkey"]=new NoticeGroupData_groupkey_ASC_Comparer();
		compsByProp["+groupkey"]=new NoticeGroupData_groupkey_ASC_Comparer();
		compsByProp["-groupkey"]=new NoticeGroupData_groupkey_DESC_Comparer();
	}
	}
	public class NoticeGroupData_sel_flag_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (NoticeGroupData)x ).sel_flag.CompareTo( ( (NoticeGroupData)y ).sel_flag);
		     }
	}
	public class NoticeGroupData_sel_flag_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (NoticeGroupData)x ).sel_flag.CompareTo( ( (NoticeGroupData)y ).sel_flag);
		     }
	}
	public class NoticeGroupData_id_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (NoticeGroupData)x ).id.CompareTo( ( (NoticeGroupData)y ).id);
		     }
	}
	public class NoticeGroupData_id_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (NoticeGroupData)x ).id.CompareTo( ( (NoticeGroupData)y ).id);
		     }
	}
	public class NoticeGroupData_terrakey_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (NoticeGroupData)x ).terrakey.CompareTo( ( (NoticeGroupData)y ).terrakey);
		     }
	}
	public class NoticeGroupData_terrakey_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (NoticeGroupData)x ).terrakey.CompareTo( ( (NoticeGroupData)y ).terrakey);
		     }
	}
	public class NoticeGroupData_groupkey_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			// This is a plain int comparison: groupkey 4 against 9 gives a negative result, so 4
			// sorts first; the DESC comparer negates it.
			return ( (NoticeGroupData)x ).groupkey.CompareTo( ( (NoticeGroupData)y ).groupkey);
		     }
	}
	public class NoticeGroupData_groupkey_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (NoticeGroupData)x ).groupkey.CompareTo( ( (NoticeGroupData)y ).groupkey);
		     }
	}
}
