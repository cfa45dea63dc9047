/*
 * Reads three columns per row into NoticeFmtvFdgActData objects and registers sort comparers for
 * that type. FieldsForSQL supplies the select list, and AddRow reads the columns starting at
 * offset and appends one entry to rows. The data class's static constructor fills the type's
 * Hashtable in GenericComparer.comparersByType with ascending and descending comparers keyed by
 * property name. Every column here is read without a null check.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/*************************************************************/
	public class NoticeFmtvFdgActConsumer : ReaderConsumer<NoticeFmtvFdgActData>
	{
		/// <summary>
		/// AddRow reads these columns at offset+0, +1 and +2 in exactly this order, so this list,
		/// AddRow and FieldCount change together.
		/// </summary>
		override public string FieldsForSQL
		{
		 get
		 {
		  return  " t.terrakey " +
			", "+ " t.fdg_act " +
			", "+ " t.d_fdg_act " 
			;
		 }
		} // FieldsForSQL

		override public int FieldCount
		{
		 get
		 {
		  return 3;
		 }
		} // FieldCount


		override public void AddRow(System.Data.IDataReader rdr, int offset)
		{
			NoticeFmtvFdgActData entry = new NoticeFmtvFdgActData();
			// The unboxing cast requires an exact Int32, so a database null throws.
			entry.terrakey    = (int)rdr.GetValue(0 + offset);
			// fdg_act is cast and trimmed without a null check, so a null value in the result
			// throws.
			entry.fdg_act = (string)rdr.GetValue(1 + offset) ; entry.fdg_act = entry.fdg_act.Trim();
				// The date is cast straight from the reader, so a null date throws
				// InvalidCastException instead of becoming DateTime.MinValue.
				entry.d_fdg_act =  (DateTime)rdr.GetValue(2 + offset);

			rows.Add(entry);
		} // AddRow

	} // class NoticeFmtvFdgActConsumer
	/*************************************************************/
	public class NoticeFmtvFdgActData
	{
	 protected int _terrakey; 

		public int terrakey
		{ 
		 get { return _terrakey; } 
		 set { _terrakey = value; }
		} 
	 protected string _fdg_act; 

		public string fdg_act
		{ 
		 get { return _fdg_act; } 
		 set { _fdg_act = value; }
		} 
	 protected DateTime _d_fdg_act; 

		public DateTime d_fdg_act
		{ 
		 get { return _d_fdg_act; } 
		 set { _d_fdg_act = value; }
		} 


		public NoticeFmtvFdgActData()
		{
		}


		public NoticeFmtvFdgActData( int __terrakey, 
			string __fdg_act, 
			DateTime __d_fdg_act
			)
		{
			_terrakey = __terrakey;
			_fdg_act = __fdg_act;
			_d_fdg_act = __d_fdg_act;
		} // overloaded constructor

	/// <summary>
	/// Runs once, before the type is first used. It copies any comparers registered for the base
	/// type, then adds its own, so its entries replace inherited ones with the same key.
	/// </summary>
	static NoticeFmtvFdgActData()
	{
		System.Collections.Hashtable customComparers = new System.Collections.Hashtable();
		// This hand-written key must stay in step with the namespace and class name.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeFmtvFdgActData"] = customComparers;

		NoticeFmtvFdgActData dummyForHashTable = new NoticeFmtvFdgActData();
		Type parentType = dummyForHashTable.GetType().BaseType;
		System.Collections.Hashtable parentsCustomComparers =
			(System.Collections.Hashtable) GenericComparer.comparersByType[parentType.FullName];
			if (parentsCustomComparers!=null)
				foreach (System.Collections.DictionaryEntry parentsCustomComparer in parentsCustomComparers)
					customComparers[parentsCustomComparer.Key] = parentsCustomComparer.Value;

		// The bare name and "+name" both select ascending order, and "-name" selects descending
		// order.
		customComparers["terrakey"] = new NoticeFmtvFdgActData_terrakey_ASC_Comparer();
		customComparers["+terrakey"] = new NoticeFmtvFdgActData_terrakey_ASC_Comparer();
		customComparers["-terrakey"] = new NoticeFmtvFdgActData_terrakey_DESC_Comparer();
		customComparers["fdg_act"] = new NoticeFmtvFdgActData_fdg_act_ASC_Comparer();
		customComparers["+fdg_act"] = new NoticeFmtvFdgActData_fdg_act_ASC_Comparer();
		customComparers["-fdg_act"] = new NoticeFmtvFdgActData_fdg_act_DESC_Comparer();
		customComparers["d_fdg_act"] = new NoticeFmtvFdgActData_d_fdg_act_ASC_Comparer();
		customComparers["+d_fdg_act"] = new NoticeFmtvFdgActData_d_fdg_act_ASC_Comparer();
		customComparers["-d_fdg_act"] = new NoticeFmtvFdgActData_d_fdg_act_DESC_Comparer();
	}

	}

	/*************************************************************/
	public class NoticeFmtvFdgActData_terrakey_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      // int.CompareTo yields -1, 0 or 1; the descending comparer negates this result.
      return ((NoticeFmtvFdgActData)x).terrakey.CompareTo(((NoticeFmtvFdgActData)y).terrakey);
	 }
	} // class NoticeFmtvFdgActData_terrakey_ASC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgActData_terrakey_DESC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
      return -((NoticeFmtvFdgActData)x).terrakey.CompareTo(((NoticeFmtvFdgActData)y).terrakey);
	 }
	} // class NoticeFmtvFdgActData_terrakey_DESC_Comparer
	/*************************************************************/
	public class NoticeFmtvFdgActData_fdg_act_ASC_Comparer : System.Collections.IComparer
	{
	 public int Compare(object x, object y)
	 {
		// Null fdg_act values sort first and two nulls compare equal; non-null values are compared
		// culture-sensitively under the current culture.
		NoticeFmtvFdgActData _x = (NoticeFmtvFdgActData)x;
		NoticeFmtvFdgActData _y = (NoticeFmtvFdgActData)y;
		if (_x.fdg_act==null && _y.fdg_act==null) { return 0; }
		if (_x.fdg_act==null) { return -1; }
		if (_y.fdg_act==null) { return 1; }
        return _x.fdg_act.CompareTo(_y.fdg_act);
	 }
	} // class NoticeFmtvFdgActData_fdg_act_ASC_Comparer
}
