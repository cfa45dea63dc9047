/*
 * Maps six-column result rows (an integer key, four strings and a timestamp) into FmtvFdgData
 * objects and registers sort comparers for their properties. FmtvFdgConsumer provides the column
 * list and count. For each reader row it builds one object from the columns at the given offset,
 * trimming every string. The static constructor of FmtvFdgData runs before the type is first used.
 * It publishes a map in GenericComparer.comparersByType from property keys, plain or prefixed with
 * "+" or "-", to IComparer instances. The string comparers put null before any text in ascending
 * order and after it in descending order.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;
namespace brivodex.br.ge06.sql {
	/// <summary>
	/// FieldCount 6 must stay equal to the number of columns in FieldsForSQL, and their order must
	/// match indexes 0 to 5 in AddRow.
	/// </summary>
	public class FmtvFdgConsumer : ReaderConsumer<FmtvFdgData> {
		 public override string FieldsForSQL {
			get { return  " t.terrakey "+
" ,  t.fdg_type "+
" ,  t.fdg_status "+
" ,  t.src_fdg "+
" ,  t.is_favorbl "+
" ,  t.d_updated "
; }
		 }
		 public override  int FieldCount {get {return 6;}}
		 public override void AddRow (IDataReader rdr, int offset) 
		 {
			 FmtvFdgData d = new FmtvFdgData();
			 d.terrakey = (int)rdr.GetValue(0+offset);
			 // A DBNull in a string column fails the string cast with InvalidCastException, so no
			 // null string reaches the object from here; Trim turns "AB  " into "AB".
			 d.fdg_type = ((string)rdr.GetValue(1+offset)).Trim();
			 d.fdg_status = ((string)rdr.GetValue(2+offset)).Trim();
			 d.src_fdg = ((string)rdr.GetValue(3+offset)).Trim();
			 d.is_favorbl = ((string)rdr.GetValue(4+offset)).Trim();
			 // The cast requires the reader to return a boxed DateTime for this column.
			 d.d_updated = (DateTime)rdr.GetValue(5+offset);
			 rows.Add(d);
		 }
	}
	public class FmtvFdgData : ITerrakeyable , ISelectFlaggable {
	 /// <summary>
	 /// sel_flag and id are not read from the query; they keep false and 0 unless the caller or the
	 /// second constructor sets them.
	 /// </summary>
	 protected bool _sel_flag;protected int _id;public bool sel_flag{get{return _sel_flag;}set{_sel_flag =value;}}public int id{get{return _id;}set{_id =value;}}protected int _terrakey;public int terrakey{get{return _terrakey;}set{_terrakey=value;}}protected string _fdg_type;public string fdg_type{get{return _fdg_type;}set{_fdg_type=value;}}protected string _fdg_status;public string fdg_status{get{return _fdg_status;}set{_fdg_status=value;}}protected string _is_favorbl;public string is_favorbl{get{return _is_favorbl;}set{_is_favorbl=value;}}protected DateTime _d_updated;public DateTime d_updated{get{return _d_updated;}set{_d_updated=value;}}protected string _src_fdg;public string src_fdg{get{return _src_fdg;}set{_src_fdg=value;}}public FmtvFdgData()
		{
		}
		/// <summary>
		/// Parameters follow the member order, which puts src_fdg last rather than fourth as in the
		/// SQL column list.
		/// </summary>
		public FmtvFdgData(bool __sel_flag , int __id , int 
		 __terrakey , string
		 __fdg_type , string
		 __fdg_status , string
		 __is_favorbl , DateTime
		 __d_updated , string
		 __src_fdg ){
		 _sel_flag	= __sel_flag;
		 _id	= __id;
		 _terrakey	= __terrakey;
		 _fdg_type	= __fdg_type;
		 _fdg_status	= __fdg_status;
		 _is_favorbl	= __is_favorbl;
		 _d_updated	= __d_updated;
		 _src_fdg	= __src_fdg;
		}
	/// <summary>
	/// Runs once before FmtvFdgData is first used; the literal key must match the full type name,
	/// or lookups by that name miss the table.
	/// </summary>
	static FmtvFdgData()
	{
		Hashtable compsByProp = new Hashtable();
		GenericComparer.comparersByType["brivodex.br.ge06.sql.FmtvFdgData"]=compsByProp;
		FmtvFdgData tclass = new FmtvFdgData();
		// The base type is System.Object, so inherited entries exist only if some table was
		// registered under that name; anything copied can be overwritten by the assignments that
		// follow.
		Hashtable parentProps=(Hashtable)GenericComparer.comparersByType[tclass.GetType().BaseType.FullName];
		if(parentProps!=null){
			IDictionaryEnumerator en=parentProps.GetEnumerator();
			while(en.MoveNext()) {
				compsByProp[en.Key] = en.Value;
			}
		}
		// Each property gets three keys: bare and "+" for ascending, "-" for descending; the two
		// ascending keys get separate but equivalent instances.
		compsByProp["sel_flag"]=new FmtvFdgData_sel_flag_ASC_Comparer();
		compsByProp["+sel_flag"]=new FmtvFdgData_sel_flag_ASC_Comparer();
		compsByProp["-sel_flag"]=new FmtvFdgData_sel_flag_DESC_Comparer();
		compsByProp["id"]=new FmtvFdgData_id_ASC_Comparer();
		compsByProp["+id"]=new FmtvFdgData_id_ASC_Comparer();
		compsByProp["-id"]=new FmtvFdgData_id_DESC_Comparer();
		compsByProp["terrakey"]=new FmtvFdgData_terrakey_ASC_Comparer();
		compsByProp["+terrakey"]=new FmtvFdgData_terrakey_ASC_Comparer();
		compsByProp["-terrakey"]=new FmtvFdgData_terrakey_DESC_Comparer();
		compsByProp["fdg_type"]=new FmtvFdgData_fdg_type_ASC_Comparer();
		compsByProp["+fdg_type"]=new FmtvFdgData_fdg_type_ASC_Comparer();
		compsByProp["-fdg_type"]=new FmtvFdgData_fdg_type_DESC_Comparer();
		compsByProp["fdg_status"]=new FmtvFdgData_fdg_status_ASC_Comparer();
		compsByProp["+fdg_status"]=new FmtvFdgData_fdg_status_ASC_Comparer();
		compsByProp["-fdg_status"]=new FmtvFdgData_fdg_status_DESC_Comparer();
		compsByProp["is_favorbl"]=new FmtvFdgData_is_favorbl_ASC_Comparer();
		compsByProp["+is_favorbl"]=new FmtvFdgData_is_favorbl_ASC_Comparer();
		compsByProp["-is_favorbl"]=new FmtvFdgData_is_favorbl_DESC_Comparer();
		compsByProp["d_updated"]=new FmtvFdgData_d_updated_ASC_Comparer();
		compsByProp["+d_updated"]=new FmtvFdgData_d_updated_ASC_Comparer();
		compsByProp["-d_updated"]=new FmtvFdgData_d_updated_DESC_Comparer();
		compsByProp["src_fdg"]=new FmtvFdgData_src_fdg_ASC_Comparer();
		compsByProp["+src_fdg"]=new FmtvFdgData_src_fdg_ASC_Comparer();
		compsByProp["-src_fdg"]=new FmtvFdgData_src_fdg_DESC_Comparer();
	}
	}
	public class FmtvFdgData_sel_flag_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			// false sorts before true; the DESC comparer below negates this so that true comes
			// first.
			return ( (FmtvFdgData)x ).sel_flag.CompareTo( ( (FmtvFdgData)y ).sel_flag);
		     }
	}
	public class FmtvFdgData_sel_flag_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (FmtvFdgData)x ).sel_flag.CompareTo( ( (FmtvFdgData)y ).sel_flag);
		     }
	}
	public class FmtvFdgData_id_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (FmtvFdgData)x ).id.CompareTo( ( (FmtvFdgData)y ).id);
		     }
	}
	public class FmtvFdgData_id_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (FmtvFdgData)x ).id.CompareTo( ( (FmtvFdgData)y ).id);
		     }
	}
	public class FmtvFdgData_terrakey_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return ( (FmtvFdgData)x ).terrakey.CompareTo( ( (FmtvFdgData)y ).terrakey);
		     }
	}
	public class FmtvFdgData_terrakey_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			return - ( (FmtvFdgData)x ).terrakey.CompareTo( ( (FmtvFdgData)y ).terrakey);
		     }
	}
	public class FmtvFdgData_fdg_type_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     // The null checks come before CompareTo because calling it on a null string would
			     // throw; for example, null against "A" gives -1, so null rows lead in ascending
			     // order.
			     if (ox.fdg_type == null && oy.fdg_type == null) return 0;
			     if (ox.fdg_type == null) return -1;
			     if (oy.fdg_type == null) return 1;
			     // String.CompareTo uses the current culture, so the order of mixed-case or
			     // accented values can vary with the thread culture.
			     return ox.fdg_type.CompareTo(oy.fdg_type);
		     }
	}
	public class FmtvFdgData_fdg_type_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.fdg_type == null && oy.fdg_type == null) return 0;
			     // Nulls are handled apart from the negation so that they sort after all text in
			     // descending order: null against "A" gives 1.
			     if (ox.fdg_type == null) return 1;
			     if (oy.fdg_type == null) return -1;
			     return -ox.fdg_type.CompareTo(oy.fdg_type);
		     }
	}
	public class FmtvFdgData_fdg_status_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.fdg_status == null && oy.fdg_status == null) return 0;
			     if (ox.fdg_status == null) return -1;
			     if (oy.fdg_status == null) return 1;
			     return ox.fdg_status.CompareTo(oy.fdg_status);
		     }
	}
	public class FmtvFdgData_fdg_status_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.fdg_status == null && oy.fdg_status == null) return 0;
			     if (ox.fdg_status == null) return 1;
			     if (oy.fdg_status == null) return -1;
			     return -ox.fdg_status.CompareTo(oy.fdg_status);
		     }
	}
	public class FmtvFdgData_is_favorbl_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.is_favorbl == null && oy.is_favorbl == null) return 0;
			     if (ox.is_favorbl == null) return -1;
			     if (oy.is_favorbl == null) return 1;
			     return ox.is_favorbl.CompareTo(oy.is_favorbl);
		     }
	}
	public class FmtvFdgData_is_favorbl_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.is_favorbl == null && oy.is_favorbl == null) return 0;
			     if (ox.is_favorbl == null) return 1;
			     if (oy.is_favorbl == null) return -1;
			     return -ox.is_favorbl.CompareTo(oy.is_favorbl);
		     }
	}
	public class FmtvFdgData_d_updated_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			// DateTime is a value type and needs no null check; an object whose d_updated was
			// never set holds DateTime.MinValue and sorts first.
			return ox.d_updated.CompareTo(oy.d_updated);
		     }
	}
	public class FmtvFdgData_d_updated_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			// Negating reverses the order, putting the latest d_updated first.
			return -ox.d_updated.CompareTo(oy.d_updated);
		     }
	}
	public class FmtvFdgData_src_fdg_ASC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.src_fdg == null && oy.src_fdg == null) return 0;
			     if (ox.src_fdg == null) return -1;
			     if (oy.src_fdg == null) return 1;
			     return ox.src_fdg.CompareTo(oy.src_fdg);
		     }
	}
	public class FmtvFdgData_src_fdg_DESC_Comparer: IComparer
	{
		 public int Compare(Object x, Object y)
		     {
			     FmtvFdgData ox = (FmtvFdgData) x;
			     FmtvFdgData oy = (FmtvFdgData) y;
			     if (ox.src_fdg == null && oy.src_fdg == null) return 0;
			     if (ox.src_fdg == null) return 1;
			     if (oy.src_fdg == null) return -1;
			     return -ox.src_fdg.CompareTo(oy.src_fdg);
		     }
	}
}
