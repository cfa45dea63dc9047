using System;
using System.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Data;

namespace brivodex.br.ge06.sql
{
	/*
	* generated automatically by: brivodex.qbd.db.assistants.ModelDataAssistant
	* @date: June-8-2007
	* @requested by: system
	*/
    // ConsumerForm_List_asTable_Mapper
	public class PlansAndAdminConsumer : ReaderConsumer<PlansAndAdminData>
	{
		/// <summary>
		/// Column order must match the offsets in AddRow; the seven plan flags are read as offsets
		/// 2 through 8.
		/// </summary>
		public override string FieldsForSQL {
			get {
				return 
				" t.id " + 
				", " + 
				" t.adm " + 
				", " + 
				" t.ST61 " + 
				", " + 
				" t.GE75 " + 
				", " + 
				" t.RJ81 " + 
				", " + 
				" t.GE84 " + 
				", " + 
				" t.GE89 " + 
				", " + 
				" t.GE06A " + 
				", " + 
				" t.GE06D ";
			}
		}
		/// <summary>
		/// Must equal the nine columns listed in FieldsForSQL, or any consumer reading after this
		/// one starts at the wrong column.
		/// </summary>
		public override int FieldCount {
			get {
				return 9;
			}
		}
		
		/// <summary>
		/// Fills one PlansAndAdminData from nine consecutive columns beginning at offset.
		/// </summary>
		public override void AddRow (IDataReader rdr, int offset)
		{
			PlansAndAdminData m = new PlansAndAdminData ();
			m.id = (Int32) rdr.GetValue (offset);
			// adm is cast without a null check here, unlike in OrgAndAdminConsumer, so a null
			// value makes the cast fail.
			m.adm = ((string)rdr.GetValue (1 + offset)).Trim();
			// The plan columns must come back from the provider as Boolean; a null or a numeric
			// flag makes the cast throw.
			m.ST61 = (Boolean) rdr.GetValue (2 + offset);
			m.GE75 = (Boolean) rdr.GetValue (3 + offset);
			m.RJ81 = (Boolean) rdr.GetValue (4 + offset);
			m.GE84 = (Boolean) rdr.GetValue (5 + offset);
			m.GE89 = (Boolean) rdr.GetValue (6 + offset);
			m.GE06A = (Boolean) rdr.GetValue (7 + offset);
			m.GE06D = (Boolean) rdr.GetValue (8 + offset);
			rows.Add (m);
		}

	} // class PlansAndAdminConsumer


	/*
	* DTD
	* <!ELEMENT PlansAndAdminData EMPTY>
	* <!ATTLIST PlansAndAdminData
	* sel_flag ( true | false ) #REQUIRED
	* id CDATA #REQUIRED
	* adm CDATA #REQUIRED
	* ST61 CDATA #REQUIRED
	* GE75 CDATA #REQUIRED
	* RJ81 CDATA #REQUIRED
	* GE84 CDATA #REQUIRED
	* GE89 CDATA #REQUIRED
	* GE06A CDATA #REQUIRED
	* GE06D CDATA #REQUIRED
	* >
	*/
	public class PlansAndAdminData : ISelectFlaggable
	{
		protected bool _sel_flag;
		public bool sel_flag
		{
			get
			{ return _sel_flag; }
			set
			{ _sel_flag = value; }
		}
		protected Int32 _id;
		public Int32 id
		{
			get
			{ return _id; }
			set
			{ _id = value; }
		}
		protected String _adm;
		public String adm
		{
			get
			{ return _adm; }
			set
			{ _adm = value; }
		}
		protected Boolean _ST61;
		public Boolean ST61
		{
			get
			{ return _ST61; }
			set
			{ _ST61 = value; }
		}
		protected Boolean _GE75;
		public Boolean GE75
		{
			get
			{ return _GE75; }
			set
			{ _GE75 = value; }
		}
		protected Boolean _RJ81;
		public Boolean RJ81
		{
			get
			{ return _RJ81; }
			set
			{ _RJ81 = value; }
		}
		protected Boolean _GE84;
		public Boolean GE84
		{
			get
			{ return _GE84; }
			set
			{ _GE84 = value; }
		}
		protected Boolean _GE89;
		public Boolean GE89
		{
			get
			{ return _GE89; }
			set
			{ _GE89 = value; }
		}
		protected Boolean _GE06A;
		public Boolean GE06A
		{
			get
			{ return _GE06A; }
			set
			{ _GE06A = value; }
		}
		protected Boolean _GE06D;
		public Boolean GE06D
		{
			get
			{ return _GE06D; }
			set
			{ _GE06D = value; }
		}
		public PlansAndAdminData () { }
		
		public PlansAndAdminData (bool __sel_flag, Int32 __id, String __adm, Boolean __ST61, Boolean __GE75, Boolean __RJ81, Boolean __GE84, Boolean __GE89, Boolean __GE06A, Boolean __GE06D)
		{
			_sel_flag=__sel_flag;
			_id=__id;
			_adm=__adm;
			_ST61=__ST61;
			_GE75=__GE75;
			_RJ81=__RJ81;
			_GE84=__GE84;
			_GE89=__GE89;
			_GE06A=__GE06A;
			_GE06D=__GE06D;
		}

		/// <summary>
		/// Builds the field-name-to-comparer table that GenericComparer uses to sort
		/// PlansAndAdminData lists.
		/// </summary>
		static PlansAndAdminData() 
		{
			Hashtable dict = new Hashtable ();
			GenericComparer.comparersByType ["brivodex.br.ge06.sql.PlansAndAdminData"] = dict;
			PlansAndAdminData tmp = new PlansAndAdminData (); // just to get at its BaseType
			// Entries registered for the base type are inherited first, and the keys below
			// override them.
			Hashtable d = (Hashtable) GenericComparer.comparersByType [tmp.GetType ().BaseType.FullName];
			if (d != null) {
				IDictionaryEnumerator itr = d.GetEnumerator ();
				while (itr.MoveNext ()) {
					dict [itr.Key] = itr.Value;
				}
			}
			// The bare name and "+" prefix both select ascending order; "-" selects descending.
			dict ["sel_flag"] = new PlansAndAdminData_sel_flag_ASC_Comparer ();
			dict ["+sel_flag"] = new PlansAndAdminData_sel_flag_ASC_Comparer ();
			dict ["-sel_flag"] = new PlansAndAdminData_sel_flag_DESC_Comparer ();
			dict ["id"] = new PlansAndAdminData_id_ASC_Comparer ();
			dict ["+id"] = new PlansAndAdminData_id_ASC_Comparer ();
			dict ["-id"] = new PlansAndAdminData_id_DESC_Comparer ();
			dict ["adm"] = new PlansAndAdminData_adm_ASC_Comparer ();
			dict ["+adm"] = new PlansAndAdminData_adm_ASC_Comparer ();
			dict ["-adm"] = new PlansAndAdminData_adm_DESC_Comparer ();
			// Each plan flag gets its own comparer, so a list can be sorted by participation in
			// one plan at a time.
			dict ["ST61"] = new PlansAndAdminData_ST61_ASC_Comparer ();
			dict ["+ST61"] = new PlansAndAdminData_ST61_ASC_Comparer ();
			dict ["-ST61"] = new PlansAndAdminData_ST61_DESC_Comparer ();
			dict ["GE75"] = new PlansAndAdminData_GE75_ASC_Comparer ();
			dict ["+GE75"] = new PlansAndAdminData_GE75_ASC_Comparer ();
			dict ["-GE75"] = new PlansAndAdminData_GE75_DESC_Comparer ();
			dict ["RJ81"] = new PlansAndAdminData_RJ81_ASC_Comparer ();
			dict ["+RJ81"] = new PlansAndAdminData_RJ81_ASC_Comparer ();
			dict ["-RJ81"] = new PlansAndAdminData_RJ81_DESC_Comparer ();
			dict ["GE84"] = new PlansAndAdminData_GE84_ASC_Comparer ();
			dict ["+GE84"] = new PlansAndAdminData_GE84_ASC_Comparer ();
			dict ["-GE84"] = new PlansAndAdminData_GE84_DESC_Comparer ();
			dict ["GE89"] = new PlansAndAdminData_GE89_ASC_Comparer ();
			dict ["+GE89"] = new PlansAndAdminData_GE89_ASC_Comparer ();
			dict ["-GE89"] = new PlansAndAdminData_GE89_DESC_Comparer ();
			dict ["GE06A"] = new PlansAndAdminData_GE06A_ASC_Comparer ();
			dict ["+GE06A"] = new PlansAndAdminData_GE06A_ASC_Comparer ();
			dict ["-GE06A"] = new PlansAndAdminData_GE06A_DESC_Comparer ();
			dict ["GE06D"] = new PlansAndAdminData_GE06D_ASC_Comparer ();
			dict ["+GE06D"] = new PlansAndAdminData_GE06D_ASC_Comparer ();
			dict ["-GE06D"] = new PlansAndAdminData_GE06D_DESC_Comparer ();
		} // static

	} // class PlansAndAdminData
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.sel_flag field in ascending order
	// [ascending]
	public class PlansAndAdminData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).sel_flag. CompareTo (((PlansAndAdminData) y).sel_flag);
		}
	} // class PlansAndAdminData_sel_flag_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.sel_flag field in descending order
	// [descending]
	public class PlansAndAdminData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).sel_flag. CompareTo (((PlansAndAdminData) y).sel_flag);
		}
	} // class PlansAndAdminData_sel_flag_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.id field in ascending order
	// [ascending]
	public class PlansAndAdminData_id_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).id. CompareTo (((PlansAndAdminData) y).id);
		}
	} // class PlansAndAdminData_id_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.id field in descending order
	// [descending]
	public class PlansAndAdminData_id_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).id. CompareTo (((PlansAndAdminData) y).id);
		}
	} // class PlansAndAdminData_id_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.adm field in ascending order
	// [ascending]
	public class PlansAndAdminData_adm_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			PlansAndAdminData a = (PlansAndAdminData) x;
			PlansAndAdminData b = (PlansAndAdminData) y;
			// Null-safe: two nulls are equal, and a lone null sorts first ascending.
			if ((a.adm == null) && (b.adm == null)) {
				return 0;
			}
			if (a.adm == null) {
				return -1;
			}
			if (b.adm == null) {
				return 1;
			} else {
				return a.adm. CompareTo (b.adm);
			}
		}
	} // class PlansAndAdminData_adm_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.adm field in descending order
	// [descending]
	public class PlansAndAdminData_adm_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			PlansAndAdminData a = (PlansAndAdminData) x;
			PlansAndAdminData b = (PlansAndAdminData) y;
			// Descending puts nulls last, not first, mirroring the ascending null placement.
			if ((a.adm == null) && (b.adm == null)) {
				return 0;
			}
			if (a.adm == null) {
				return 1;
			}
			if (b.adm == null) {
				return -1;
			} else {
				return - a.adm. CompareTo (b.adm);
			}
		}
	} // class PlansAndAdminData_adm_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.ST61 field in ascending order
	// [ascending]
	public class PlansAndAdminData_ST61_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			// Boolean.CompareTo orders false before true, so ascending lists non-participating
			// administrations first.
			return ((PlansAndAdminData) x).ST61. CompareTo (((PlansAndAdminData) y).ST61);
		}
	} // class PlansAndAdminData_ST61_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.ST61 field in descending order
	// [descending]
	public class PlansAndAdminData_ST61_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			// Negated, so administrations taking part in ST61 (true) come before those that don't.
			return - ((PlansAndAdminData) x).ST61. CompareTo (((PlansAndAdminData) y).ST61);
		}
	} // class PlansAndAdminData_ST61_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE75 field in ascending order
	// [ascending]
	public class PlansAndAdminData_GE75_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).GE75. CompareTo (((PlansAndAdminData) y).GE75);
		}
	} // class PlansAndAdminData_GE75_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE75 field in descending order
	// [descending]
	public class PlansAndAdminData_GE75_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).GE75. CompareTo (((PlansAndAdminData) y).GE75);
		}
	} // class PlansAndAdminData_GE75_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.RJ81 field in ascending order
	// [ascending]
	public class PlansAndAdminData_RJ81_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).RJ81. CompareTo (((PlansAndAdminData) y).RJ81);
		}
	} // class PlansAndAdminData_RJ81_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.RJ81 field in descending order
	// [descending]
	public class PlansAndAdminData_RJ81_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).RJ81. CompareTo (((PlansAndAdminData) y).RJ81);
		}
	} // class PlansAndAdminData_RJ81_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE84 field in ascending order
	// [ascending]
	public class PlansAndAdminData_GE84_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).GE84. CompareTo (((PlansAndAdminData) y).GE84);
		}
	} // class PlansAndAdminData_GE84_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE84 field in descending order
	// [descending]
	public class PlansAndAdminData_GE84_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).GE84. CompareTo (((PlansAndAdminData) y).GE84);
		}
	} // class PlansAndAdminData_GE84_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE89 field in ascending order
	// [ascending]
	public class PlansAndAdminData_GE89_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).GE89. CompareTo (((PlansAndAdminData) y).GE89);
		}
	} // class PlansAndAdminData_GE89_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE89 field in descending order
	// [descending]
	public class PlansAndAdminData_GE89_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).GE89. CompareTo (((PlansAndAdminData) y).GE89);
		}
	} // class PlansAndAdminData_GE89_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE06A field in ascending order
	// [ascending]
	public class PlansAndAdminData_GE06A_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).GE06A. CompareTo (((PlansAndAdminData) y).GE06A);
		}
	} // class PlansAndAdminData_GE06A_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE06A field in descending order
	// [descending]
	public class PlansAndAdminData_GE06A_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).GE06A. CompareTo (((PlansAndAdminData) y).GE06A);
		}
	} // class PlansAndAdminData_GE06A_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE06D field in ascending order
	// [ascending]
	public class PlansAndAdminData_GE06D_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((PlansAndAdminData) x).GE06D. CompareTo (((PlansAndAdminData) y).GE06D);
		}
	} // class PlansAndAdminData_GE06D_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on PlansAndAdminData by PlansAndAdminData.GE06D field in descending order
	// [descending]
	public class PlansAndAdminData_GE06D_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((PlansAndAdminData) x).GE06D. CompareTo (((PlansAndAdminData) y).GE06D);
		}
	} // class PlansAndAdminData_GE06D_DESC_Comparer

} // namespace
