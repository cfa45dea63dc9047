/*
 * Maps rows of a seven-column query onto NoticeFmtvCoordData objects and registers named sort
 * comparers for that type. A caller uses FieldsForSQL to build the select list. For each reader
 * row it calls AddRow with the position where these seven columns start, and AddRow appends one
 * trimmed entry to rows. The data class's static constructor fills a Hashtable in
 * GenericComparer.comparersByType keyed by property name, so entries can be sorted by a string
 * such as "adm" or "-d_coord_st". Each comparer class casts both arguments to NoticeFmtvCoordData
 * and compares one property, either ascending or descending.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/*************************************************************/
	public class NoticeFmtvCoordConsumer : ReaderConsumer<NoticeFmtvCoordData>
	{
		/// <summary>
		/// The column order here is the contract with AddRow, which reads terrakey at offset+0
		/// through decl_affct at offset+6. Adding, removing or reordering a column therefore means
		/// changing AddRow and FieldCount together. The alias t has to match the table alias of the
		/// query this list is placed into.
		/// </summary>
		override public string FieldsForSQL
		{
		 get
		 {
		  return  " t.terrakey " +
			", "+ " t.adm " +
			", "+ " t.coord_prov " +
			", "+ " t.coord_st " +
			", "+ " t.src_status " +
			", "+ " t.d_coord_st " +
			", "+ " t.decl_affct " 
			;
		 }
		} // FieldsForSQL

		/// <summary>
		/// Kept equal to the seven columns listed in FieldsForSQL and read by AddRow.
		/// </summary>
		override public int FieldCount
		{
		 get
		 {
		  return 7;
		 }
		} // FieldCount


		/// <summary>
		/// Builds one entry from the row the reader is currently on, reading the seven columns from
		/// offset onward. For example, with offset 3, terrakey comes from column 3 and decl_affct
		/// from column 9. AddRow does not advance the reader.
		/// </summary>
		override public void AddRow(System.Data.IDataReader rdr, int offset)
		{
			NoticeFmtvCoordData entry = new NoticeFmtvCoordData();
			// The unboxing cast needs the column to arrive as exactly a 32-bit integer. A database
			// null, or a wider or narrower integer type, throws InvalidCastException.
			entry.terrakey    = (int)rdr.GetValue(0 + offset);
			// These four text columns are cast and trimmed with no null check, so a database null
			// in any of them throws, because DBNull cannot be cast to string. Trimming removes
			// leading and trailing spaces, so "AB   " is stored as "AB".
			entry.adm = (string)rdr.GetValue(1 + offset) ; entry.adm = entry.adm.Trim();
			entry.coord_prov = (string)rdr.GetValue(2 + offset) ; entry.coord_prov = entry.coord_prov.Trim();
			entry.coord_st = (string)rdr.GetValue(3 + offset) ; entry.coord_st = entry.coord_st.Trim();
			entry.src_status = (string)rdr.GetValue(4 + offset) ; entry.src_status = entry.src_status.Trim();

			// The date column is the first one allowed to be null; it is read as an object so the
			// null case can be handled before casting.
			object obj_d_coord_st = rdr.GetValue(5 + offset);
			if (!IsNull(obj_d_coord_st)) {
				entry.d_coord_st =  (DateTime)obj_d_coord_st;
				// ToShortDateString formats by the current culture, so the same date can produce
				// different text on differently configured machines.
				entry.d_coord_st_noNull = entry.d_coord_st.ToShortDateString();
			} // endif
			else {
				// A null date becomes DateTime.MinValue, which is what new DateTime() gives, and
				// its text form is empty. The d_coord_st comparers therefore sort such rows before
				// every real date when ascending.
				entry.d_coord_st = new DateTime();
				entry.d_coord_st_noNull = "";
			} // else

			// decl_affct may also be null. In that case nothing is assigned, so the property keeps
			// its default of null, and its comparers put the entry first when ascending and last
			// when descending.
			object obj_decl_affct = rdr.GetValue(6 + offset);
			if (!IsNull(obj_decl_affct))
			{
				entry.decl_affct = (string)obj_decl_affct; entry.decl_affct = entry.decl_affct.Trim();
			} // endif


			// Entries are appended in the order the reader delivers rows; nothing is sorted or
			// de-duplicated here.
			rows.Add(entry);
		} // AddRow

	} // class NoticeFmtvCoordConsumer
	/*************************************************************/
	public class NoticeFmtvCoordData
	{
	 /// <summary>
	 /// Plain holder for one row: every property is a bare get/set over a protected field, so
	 /// trimming and null handling happen only in AddRow, not on assignment.
	 /// </summary>
	 protected int _terrakey; 

		public int terrakey
		{ 
		 get { return _terrakey; } 
		 set { _terrakey = value; }
		} 
	 protected string _adm; 

		public string adm
		{ 
		 get { return _adm; } 
		 set { _adm = value; }
		} 
	 protected string _coord_prov; 

		public string coord_prov
		{ 
		 get { return _coord_prov; } 
		 set { _coord_prov = value; }
		} 
	 protected string _coord_st; 

		public string coord_st
		{ 
		 get { return _coord_st; } 
		 set { _coord_st = value; }
		} 
	 protected string _src_status; 

		public string src_status
		{ 
		 get { return _src_status; } 
		 set { _src_status = value; }
		} 
	 /// <summary>
	 /// The text form of the date is kept in its own field. AddRow sets the two together, but
	 /// setting d_coord_st through its property or the constructor does not update this text.
	 /// </summary>
	 protected string _d_coord_st_noNull; 
	 protected DateTime _d_coord_st; 

		public DateTime d_coord_st
		{ 
		 get { return _d_coord_st; } 
		 set { _d_coord_st = value; }
		} 
		public string d_coord_st_noNull
		{ 
		 get { return _d_coord_st_noNull; } 
		 set { _d_coord_st_noNull = value; }
		} 
	 protected string _decl_affct; 

		public string decl_affct
		{ 
		 get { return _decl_affct; } 
		 set { _decl_affct = value; }
		} 


		/// <summary>
		/// Leaves strings null and dates at DateTime.MinValue; AddRow relies on this default for a
		/// null decl_affct.
		/// </summary>
		public NoticeFmtvCoordData()
		{
		}


		/// <summary>
		/// Stores the arguments exactly as given, with no trimming. __d_coord_st_noNull is passed
		/// separately and is not derived from __d_coord_st.
		/// </summary>
		public NoticeFmtvCoordData( int __terrakey, 
			string __adm, 
			string __coord_prov, 
			string __coord_st, 
			string __src_status, 
			DateTime __d_coord_st,
			string __d_coord_st_noNull,
			string __decl_affct
			)
		{
			_terrakey = __terrakey;
			_adm = __adm;
			_coord_prov = __coord_prov;
			_coord_st = __coord_st;
			_src_status = __src_status;
			_d_coord_st = __d_coord_st;
			_d_coord_st_noNull = __d_coord_st_noNull;
			_decl_affct = __decl_affct;
		} // overloaded constructor

	/// <summary>
	/// Runs once, before the type is first used, so the comparer table exists before any instance
	/// is created, including the ones AddRow creates.
	/// </summary>
	static NoticeFmtvCoordData()
	{
		System.Collections.Hashtable customComparers = new System.Collections.Hashtable();
		// The key is written out by hand in the same namespace-plus-class form as the FullName
		// used for the parent lookup below, so renaming or moving the class means updating this
		// string. The table is registered first and filled afterwards.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeFmtvCoordData"] = customComparers;

		NoticeFmtvCoordData dummyForHashTable = new NoticeFmtvCoordData();
		// The base type's comparers are copied in first so that the entries added afterwards
		// replace any with the same key. Here the base type is System.Object, so the lookup picks
		// up whatever is registered under "System.Object", if anything.
		Type parentType = dummyForHashTable.GetType().BaseType;
		System.Collections.Hashtable parentsCustomComparers =
			(System.Collections.Hashtable) GenericComparer.comparersByType[parentType.FullName];
			if (parentsCustomComparers!=null)
				foreach (System.Collections.DictionaryEntry parentsCustomComparer in parentsCustomComparers)
					customComparers[parentsCustomComparer.Key] = parentsCustomComparer.Value;

		// Each property gets three keys: the bare name and a "+" prefix for ascending order, and a
		// "-" prefix for descending order. For example, "-terrakey" puts 9 before 5.
		customComparers["terrakey"] = new NoticeFmtvCoordData_terrakey_ASC_Comparer();
		customComparers["+terrakey"] = new NoticeFmtvCoordData_terrakey_ASC_Comparer();
		customComparers["-terrakey"] = new NoticeFmtvCoordData_terrakey_DESC_Comparer();
		customComparers["adm"] = new NoticeFmtvCoordData_adm_ASC_Comparer();
		customComparers["+adm"] = new NoticeFmtvCoordData_adm_ASC_Comparer();
		customComparers["-adm"] = new NoticeFmtvCoordData_adm_DESC_Comparer();
		customComparers["coord_prov"] = new NoticeFmtvCoordData_coord_prov_ASC_Comparer();
		customComparers["+coord_prov"] = new NoticeFmtvCoordData_coord_prov_ASC_Comparer();
		customComparers["-coord_prov"] = new NoticeFmtvCoordData_coord_prov_DESC_Comparer();
		customComparers["coord_st"] = new NoticeFmtvCoordData_coord_st_ASC_Comparer();
		customComparers["+coord_st"] = new NoticeFmtvCoordData_coord_st_ASC_Comparer();
		customComparers["-coord_st"] = new NoticeFmtvCoordData_coord_st_DESC_Comparer();
		customComparers["src_status"] = new NoticeFmtvCoordData_src_status_ASC_Comparer();
		customComparers["+src_status"] = new NoticeFmtvCoordData_src_status_ASC_Comparer();
		customComparers["-src_status"] = new NoticeFmtvCoordData_src_status_DESC_Comparer();
		customComparers["d_coord_st"] = new NoticeFmtvCoordData_d_coord_st_ASC_Comparer();
		customComparers["+d_coord_st"] = new NoticeFmtvCoordData_d_coord_st_ASC_Comparer();
		customComparers["-d_coord_st"] = new NoticeFmtvCoordData_d_coord_st_DESC_Comparer();
		customComparers["decl_affct"] = new NoticeFmtvCoordData_decl_affct_ASC_Comparer();
		customComparers["+decl_affct"] = new NoticeFmtvCoordData_decl_affct_ASC_Comparer();
		customComparers["-decl_affct"] = new NoticeFmtvCoordData_decl_affct_DESC_Comparer();
	}

	}

	/*************************************************************/
	public class NoticeFmtvCoordData_terrakey_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Compares the int keys directly; int.CompareTo returns -1, 0 or 1, so 3 against 7 gives -1.
      // A null argument or an object of another type throws at the cast.
      return ((NoticeFmtvCoordData)x).terrakey.CompareTo(((NoticeFmtvCoordData)y).terrakey);
	 }
	} // class NoticeFmtvCoordData_terrakey_ASC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_terrakey_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Negates the ascending result, so 3 against 7 gives 1 and larger keys come first.
      return -((NoticeFmtvCoordData)x).terrakey.CompareTo(((NoticeFmtvCoordData)y).terrakey);
	 }
	} // class NoticeFmtvCoordData_terrakey_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_adm_ASC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Null adm values sort before any string, and two nulls compare equal. Non-null values use
	 /// string.CompareTo, which is a culture-sensitive comparison under the current culture.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.adm==null && _y.adm==null) { return 0; }
		if (_x.adm==null) { return -1; }
		if (_y.adm==null) { return 1; }
        return _x.adm.CompareTo(_y.adm);
	 }
	} // class NoticeFmtvCoordData_adm_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvCoordData_adm_DESC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Mirror of the ascending comparer: nulls go last, and the string result is negated.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.adm==null && _y.adm==null) { return 0; }
		if (_x.adm==null) { return 1; }
		if (_y.adm==null) { return -1; }
        return -_x.adm.CompareTo(_y.adm);
	 }
	} // class NoticeFmtvCoordData_adm_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_coord_prov_ASC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Same null-first, current-culture pattern as the adm comparer, applied to coord_prov.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.coord_prov==null && _y.coord_prov==null) { return 0; }
		if (_x.coord_prov==null) { return -1; }
		if (_y.coord_prov==null) { return 1; }
        return _x.coord_prov.CompareTo(_y.coord_prov);
	 }
	} // class NoticeFmtvCoordData_coord_prov_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvCoordData_coord_prov_DESC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Nulls last, with the coord_prov string result negated.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.coord_prov==null && _y.coord_prov==null) { return 0; }
		if (_x.coord_prov==null) { return 1; }
		if (_y.coord_prov==null) { return -1; }
        return -_x.coord_prov.CompareTo(_y.coord_prov);
	 }
	} // class NoticeFmtvCoordData_coord_prov_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_coord_st_ASC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Null coord_st values sort first; non-null values use a culture-sensitive comparison.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.coord_st==null && _y.coord_st==null) { return 0; }
		if (_x.coord_st==null) { return -1; }
		if (_y.coord_st==null) { return 1; }
        return _x.coord_st.CompareTo(_y.coord_st);
	 }
	} // class NoticeFmtvCoordData_coord_st_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvCoordData_coord_st_DESC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Descending coord_st order, with nulls placed after all strings.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.coord_st==null && _y.coord_st==null) { return 0; }
		if (_x.coord_st==null) { return 1; }
		if (_y.coord_st==null) { return -1; }
        return -_x.coord_st.CompareTo(_y.coord_st);
	 }
	} // class NoticeFmtvCoordData_coord_st_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_src_status_ASC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Null src_status values sort first, then the strings in current-culture order.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.src_status==null && _y.src_status==null) { return 0; }
		if (_x.src_status==null) { return -1; }
		if (_y.src_status==null) { return 1; }
        return _x.src_status.CompareTo(_y.src_status);
	 }
	} // class NoticeFmtvCoordData_src_status_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvCoordData_src_status_DESC_Comparer : System.Collections.IComparer
	{
	 /// <summary>
	 /// Descending src_status order, with nulls last.
	 /// </summary>
	 public int Compare(object x, object y)
	 {
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.src_status==null && _y.src_status==null) { return 0; }
		if (_x.src_status==null) { return 1; }
		if (_y.src_status==null) { return -1; }
        return -_x.src_status.CompareTo(_y.src_status);
	 }
	} // class NoticeFmtvCoordData_src_status_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_d_coord_st_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // DateTime.CompareTo compares ticks, so rows whose date was null, and so read as MinValue,
      // come first.
      return ((NoticeFmtvCoordData)x).d_coord_st.CompareTo(((NoticeFmtvCoordData)y).d_coord_st);
	 }
	} // class NoticeFmtvCoordData_d_coord_st_ASC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_d_coord_st_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // Negated, so rows whose date was null, and so read as MinValue, come last.
      return -((NoticeFmtvCoordData)x).d_coord_st.CompareTo(((NoticeFmtvCoordData)y).d_coord_st);
	 }
	} // class NoticeFmtvCoordData_d_coord_st_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvCoordData_decl_affct_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// A null decl_affct, which is what AddRow leaves for a database null, sorts before any
		// string.
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.decl_affct==null && _y.decl_affct==null) { return 0; }
		if (_x.decl_affct==null) { return -1; }
		if (_y.decl_affct==null) { return 1; }
        return _x.decl_affct.CompareTo(_y.decl_affct);
	 }
	} // class NoticeFmtvCoordData_decl_affct_ASC_Comparer

	/*************************************************************/
	public class NoticeFmtvCoordData_decl_affct_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Descending decl_affct order, with the entries that have a null value last.
		NoticeFmtvCoordData _x = (NoticeFmtvCoordData)x;
		NoticeFmtvCoordData _y = (NoticeFmtvCoordData)y;
		if (_x.decl_affct==null && _y.decl_affct==null) { return 0; }
		if (_x.decl_affct==null) { return 1; }
		if (_y.decl_affct==null) { return -1; }
        return -_x.decl_affct.CompareTo(_y.decl_affct);
	 }
	} // class NoticeFmtvCoordData_decl_affct_DESC_Comparer
}
