/*
 * Reads six columns per row into NoticeFmtvFdgData objects and registers named sort comparers for
 * that type. FieldsForSQL gives the select list in the order AddRow reads it. AddRow builds one
 * trimmed entry per reader row from the columns starting at offset and appends it to rows. The
 * data class's static constructor registers ascending and descending comparers under the property
 * names in GenericComparer.comparersByType. The is_favorbl value is held and sorted as text, not
 * as a boolean.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/*************************************************************/
	public class NoticeFmtvFdgConsumer : ReaderConsumer<NoticeFmtvFdgData>
	{
		/// <summary>
		/// AddRow reads these six columns at offset+0 to offset+5 in exactly this order, so
		/// FieldCount and AddRow must change along with this list.
		/// </summary>
		override public string FieldsForSQL
		{
		 get
		 {
		  return  " t.terrakey " +
			", "+ " t.fdg_type " +
			", "+ " t.fdg_status " +
			", "+ " t.is_favorbl " +
			", "+ " t.d_updated " +
			", "+ " t.src_fdg " 
			;
		 }
		} // FieldsForSQL

		/// <summary>
		/// Matches the six columns listed in FieldsForSQL.
		/// </summary>
		override public int FieldCount
		{
		 get
		 {
		  return 6;
		 }
		} // FieldCount


		/// <summary>
		/// Expects the reader to be on a row whose columns from offset onward line up with
		/// FieldsForSQL. For example, with offset 2, d_updated is read from column 6.
		/// </summary>
		override public void AddRow(System.Data.IDataReader rdr, int offset)
		{
			NoticeFmtvFdgData entry = new NoticeFmtvFdgData();
			// The unboxing cast needs an exact Int32, so a database null or a different integer
			// type throws.
			entry.terrakey    = (int)rdr.GetValue(0 + offset);
			// All four text columns are cast and trimmed without a null check, so every one of
			// them must be non-null in the query result or the cast throws.
			entry.fdg_type = (string)rdr.GetValue(1 + offset) ; entry.fdg_type = entry.fdg_type.Trim();
			entry.fdg_status = (string)rdr.GetValue(2 + offset) ; entry.fdg_status = entry.fdg_status.Trim();
			// is_favorbl is kept as trimmed text, so sorting it compares strings rather than truth
			// values.
			entry.is_favorbl = (string)rdr.GetValue(3 + offset) ; entry.is_favorbl = entry.is_favorbl.Trim();
				// d_updated is cast directly, so a null date throws instead of defaulting to
				// DateTime.MinValue.
				entry.d_updated =  (DateTime)rdr.GetValue(4 + offset);
			entry.src_fdg = (string)rdr.GetValue(5 + offset) ; entry.src_fdg = entry.src_fdg.Trim();

			// Entries keep the reader's row order; no sorting happens here.
			rows.Add(entry);
		} // AddRow

	} // class NoticeFmtvFdgConsumer
	/*************************************************************/
	public class NoticeFmtvFdgData
	{
	 /// <summary>
	 /// Plain row holder: the properties accept any value, including null, and only AddRow trims.
	 /// </summary>
	 protected int _terrakey; 

		public int terrakey
		{ 
		 get { return _terrakey; } 
		 set { _terrakey = value; }
		} 
	 protected string _fdg_type; 

		public string fdg_type
		{ 
		 get { return _fdg_type; } 
		 set { _fdg_type = value; }
		} 
	 protected string _fdg_status; 

		public string fdg_status
		{ 
		 get { return _fdg_status; } 
		 set { _fdg_status = value; }
		} 
	 protected string _is_favorbl; 

		public string is_favorbl
		{ 
		 get { return _is_favorbl; } 
		 set { _is_favorbl = value; }
		} 
	 protected DateTime _d_updated; 

		public DateTime d_updated
		{ 
		 get { return _d_updated; } 
		 set { _d_updated = value; }
		} 
	 protected string _src_fdg; 

		public string src_fdg
		{ 
		 get { return _src_fdg; } 
		 set { _src_fdg = value; }
		} 


		/// <summary>
		/// Leaves every string null and d_updated at DateTime.MinValue.
		/// </summary>
		public NoticeFmtvFdgData()
		{
		}


		/// <summary>
		/// Copies the arguments as given without trimming, so values built here can sort
		/// differently from values read by AddRow when they carry spaces.
		/// </summary>
		public NoticeFmtvFdgData( int __terrakey, 
			string __fdg_type, 
			string __fdg_status, 
			string __is_favorbl, 
			DateTime __d_updated, 
			string __src_fdg
			)
		{
			_terrakey = __terrakey;
			_fdg_type = __fdg_type;
			_fdg_status = __fdg_status;
			_is_favorbl = __is_favorbl;
			_d_updated = __d_updated;
			_src_fdg = __src_fdg;
		} // overloaded constructor

	/// <summary>
	/// Runs once, before the type is first used, so the comparers are registered before any
	/// instance exists.
	/// </summary>
	static NoticeFmtvFdgData()
	{
		System.Collections.Hashtable customComparers = new System.Collections.Hashtable();
		// The key is the full type name written by hand, so renaming or moving the class means
		// updating this string.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeFmtvFdgData"] = customComparers;

		NoticeFmtvFdgData dummyForHashTable = new NoticeFmtvFdgData();
		// The base type's comparers are copied in before this type's own, so the entries added
		// below win on any shared key.
		Type parentType = dummyForHashTable.GetType().BaseType;
		System.Collections.Hashtable parentsCustomComparers =
			(System.Collections.Hashtable) GenericComparer.comparersByType[parentType.FullName];
			if (parentsCustomComparers!=null)
				foreach (System.Collections.DictionaryEntry parentsCustomComparer in parentsCustomComparers)
					customComparers[parentsCustomComparer.Key] = parentsCustomComparer.Value;

		// The bare name and "+name" choose ascending order, and "-name" chooses descending order;
		// for example, "-d_updated" lists the newest first.
		customComparers["terrakey"] = new NoticeFmtvFdgData_terrakey_ASC_Comparer();
		customComparers["+terrakey"] = new NoticeFmtvFdgData_terrakey_ASC_Comparer();
		customComparers["-terrakey"] = new NoticeFmtvFdgData_terrakey_DESC_Comparer();
		customComparers["fdg_type"] = new NoticeFmtvFdgData_fdg_type_ASC_Comparer();
		customComparers["+fdg_type"] = new NoticeFmtvFdgData_fdg_type_ASC_Comparer();
		customComparers["-fdg_type"] = new NoticeFmtvFdgData_fdg_type_DESC_Comparer();
		customComparers["fdg_status"] = new NoticeFmtvFdgData_fdg_status_ASC_Comparer();
		customComparers["+fdg_status"] = new NoticeFmtvFdgData_fdg_status_ASC_Comparer();
		customComparers["-fdg_status"] = new NoticeFmtvFdgData_fdg_status_DESC_Comparer();
		customComparers["is_favorbl"] = new NoticeFmtvFdgData_is_favorbl_ASC_Comparer();
		customComparers["+is_favorbl"] = new NoticeFmtvFdgData_is_favorbl_ASC_Comparer();
		customComparers["-is_favorbl"] = new NoticeFmtvFdgData_is_favorbl_DESC_Comparer();
		customComparers["d_updated"] = new NoticeFmtvFdgData_d_updated_ASC_Comparer();
		customComparers["+d_updated"] = new NoticeFmtvFdgData_d_updated_ASC_Comparer();
		customComparers["-d_updated"] = new NoticeFmtvFdgData_d_updated_DESC_Comparer();
		customComparers["src_fdg"] = new NoticeFmtvFdgData_src_fdg_ASC_Comparer();
		customComparers["+src_fdg"] = new NoticeFmtvFdgData_src_fdg_ASC_Comparer();
		customComparers["-src_fdg"] = new NoticeFmtvFdgData_src_fdg_DESC_Comparer();
	}

	}

	/*************************************************************/
	public class NoticeFmtvFdgData_terrakey_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Direct int comparison: 4 against 4 gives 0 and 2 against 5 gives -1.
      return ((NoticeFmtvFdgData)x).terrakey.CompareTo(((NoticeFmtvFdgData)y).terrakey);
	 }
	} // class NoticeFmtvFdgData_terrakey_ASC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_terrakey_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Negated, so higher keys come first.
      return -((NoticeFmtvFdgData)x).terrakey.CompareTo(((NoticeFmtvFdgData)y).terrakey);
	 }
	} // class NoticeFmtvFdgData_terrakey_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_fdg_type_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Nulls come before any fdg_type string; otherwise the current culture decides the order.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.fdg_type==null && _y.fdg_type==null) { return 0; }
		if (_x.fdg_type==null) { return -1; }
		if (_y.fdg_type==null) { return 1; }
        return _x.fdg_type.CompareTo(_y.fdg_type);
	 }
	} // class NoticeFmtvFdgData_fdg_type_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvFdgData_fdg_type_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Reversed fdg_type order, with nulls placed last.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.fdg_type==null && _y.fdg_type==null) { return 0; }
		if (_x.fdg_type==null) { return 1; }
		if (_y.fdg_type==null) { return -1; }
        return -_x.fdg_type.CompareTo(_y.fdg_type);
	 }
	} // class NoticeFmtvFdgData_fdg_type_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_fdg_status_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Same null-first, culture-sensitive ordering, applied to fdg_status.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.fdg_status==null && _y.fdg_status==null) { return 0; }
		if (_x.fdg_status==null) { return -1; }
		if (_y.fdg_status==null) { return 1; }
        return _x.fdg_status.CompareTo(_y.fdg_status);
	 }
	} // class NoticeFmtvFdgData_fdg_status_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvFdgData_fdg_status_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Descending fdg_status order, with nulls last.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.fdg_status==null && _y.fdg_status==null) { return 0; }
		if (_x.fdg_status==null) { return 1; }
		if (_y.fdg_status==null) { return -1; }
        return -_x.fdg_status.CompareTo(_y.fdg_status);
	 }
	} // class NoticeFmtvFdgData_fdg_status_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_is_favorbl_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Because is_favorbl is text, the order follows the stored strings, not any true/false
		// meaning.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.is_favorbl==null && _y.is_favorbl==null) { return 0; }
		if (_x.is_favorbl==null) { return -1; }
		if (_y.is_favorbl==null) { return 1; }
        return _x.is_favorbl.CompareTo(_y.is_favorbl);
	 }
	} // class NoticeFmtvFdgData_is_favorbl_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvFdgData_is_favorbl_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Descending text order for is_favorbl, with nulls last.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.is_favorbl==null && _y.is_favorbl==null) { return 0; }
		if (_x.is_favorbl==null) { return 1; }
		if (_y.is_favorbl==null) { return -1; }
        return -_x.is_favorbl.CompareTo(_y.is_favorbl);
	 }
	} // class NoticeFmtvFdgData_is_favorbl_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_d_updated_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // DateTime.CompareTo compares ticks and ignores DateTimeKind, so mixed local and UTC values
      // are ordered by raw ticks.
      return ((NoticeFmtvFdgData)x).d_updated.CompareTo(((NoticeFmtvFdgData)y).d_updated);
	 }
	} // class NoticeFmtvFdgData_d_updated_ASC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_d_updated_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Negated, so the most recent d_updated comes first.
      return -((NoticeFmtvFdgData)x).d_updated.CompareTo(((NoticeFmtvFdgData)y).d_updated);
	 }
	} // class NoticeFmtvFdgData_d_updated_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgData_src_fdg_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Null src_fdg sorts before any string; non-null values use a culture-sensitive
		// comparison.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.src_fdg==null && _y.src_fdg==null) { return 0; }
		if (_x.src_fdg==null) { return -1; }
		if (_y.src_fdg==null) { return 1; }
        return _x.src_fdg.CompareTo(_y.src_fdg);
	 }
	} // class NoticeFmtvFdgData_src_fdg_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvFdgData_src_fdg_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Mirror of the ascending comparer: nulls last and the string result negated.
		NoticeFmtvFdgData _x = (NoticeFmtvFdgData)x;
		NoticeFmtvFdgData _y = (NoticeFmtvFdgData)y;
		if (_x.src_fdg==null && _y.src_fdg==null) { return 0; }
		if (_x.src_fdg==null) { return 1; }
		if (_y.src_fdg==null) { return -1; }
        return -_x.src_fdg.CompareTo(_y.src_fdg);
	 }
	} // class NoticeFmtvFdgData_src_fdg_DESC_Comparer
}
