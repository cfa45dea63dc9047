using System;
using System.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Data;

namespace brivodex.br.ge06.sql
{
	/*
	* generated automatically by: brivodex.qbd.db.assistants.ModelDataAssistant
	* @date: May-27-2007
	* @requested by: ${user}
	*/
    // ConsumerForm_List_asTable_Mapper
	public class OrgAndAdminConsumer : ReaderConsumer<OrgAndAdminData>
	{
		/// <summary>
		/// Column order here must match the offsets read in AddRow: id, username, org_name, adm,
		/// allow.
		/// </summary>
		public override string FieldsForSQL {
			get {
				return 
				" t.id " + 
				", " + 
				" t.username " + 
				", " + 
				" t.org_name " + 
				", " + 
				" t.adm " + 
				", " + 
				" t.allow ";
			}
		}
		/// <summary>
		/// Must equal the number of columns in FieldsForSQL; 5 here means the next consumer's
		/// columns start at offset + 5.
		/// </summary>
		public override int FieldCount {
			get {
				return 5;
			}
		}
		
		/// <summary>
		/// Reads one row starting at offset, so several consumers can share a joined row, each
		/// taking its own slice of columns.
		/// </summary>
		public override void AddRow (IDataReader rdr, int offset)
		{
			OrgAndAdminData m = new OrgAndAdminData ();
			// A direct cast requires the column to come back as Int32; a null or other numeric
			// type throws.
			m.id = (Int32) rdr.GetValue (offset);
			// username, org_name and allow are cast without a null check, so a null value in the
			// database makes the cast fail here.
			m.username = ((string)rdr.GetValue (1 + offset)).Trim();
			m.org_name = ((string)rdr.GetValue (2 + offset)).Trim();
			// adm is the only nullable column; when it is null the property stays null rather than
			// becoming an empty string.
			object adm_value = rdr.GetValue (3 + offset);
			if (!IsNull (adm_value)) {
				// Values are trimmed so padding from fixed-width character columns does not affect
				// comparison or display.
				m.adm = ((string)adm_value).Trim ();
			}
			m.allow = ((string)rdr.GetValue (4 + offset)).Trim();
			rows.Add (m);
		}

	} // class OrgAndAdminConsumer


	/*
	* DTD
	* <!ELEMENT OrgAndAdminData EMPTY>
	* <!ATTLIST OrgAndAdminData
	* sel_flag ( true | false ) #REQUIRED
	* id CDATA #REQUIRED
	* username CDATA #REQUIRED
	* org_name CDATA #REQUIRED
	* adm CDATA #REQUIRED
	* allow CDATA #REQUIRED
	* >
	*/
	public class OrgAndAdminData : ISelectFlaggable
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
		protected String _username;
		public String username
		{
			get
			{ return _username; }
			set
			{ _username = value; }
		}
		protected String _org_name;
		public String org_name
		{
			get
			{ return _org_name; }
			set
			{ _org_name = value; }
		}
		protected String _adm;
		public String adm
		{
			get
			{ return _adm; }
			set
			{ _adm = value; }
		}
		protected String _allow;
		public String allow
		{
			get
			{ return _allow; }
			set
			{ _allow = value; }
		}
		public OrgAndAdminData () { }
		
		public OrgAndAdminData (bool __sel_flag, Int32 __id, String __username, String __org_name, String __adm, String __allow)
		{
			_sel_flag=__sel_flag;
			_id=__id;
			_username=__username;
			_org_name=__org_name;
			_adm=__adm;
			_allow=__allow;
		}

		/// <summary>
		/// Registers this type's comparers by field name so that GenericComparer can sort lists by
		/// a key such as "username" or "-id".
		/// </summary>
		static OrgAndAdminData() 
		{
			Hashtable dict = new Hashtable ();
			// The table is stored before it is filled; any lookup made during this constructor
			// sees a partial set.
			GenericComparer.comparersByType ["brivodex.br.ge06.sql.OrgAndAdminData"] = dict;
			OrgAndAdminData tmp = new OrgAndAdminData (); // just to get at its BaseType
			// Inherited comparers from the base type are copied in first, so the entries set below
			// override any with the same key.
			Hashtable d = (Hashtable) GenericComparer.comparersByType [tmp.GetType ().BaseType.FullName];
			if (d != null) {
				IDictionaryEnumerator itr = d.GetEnumerator ();
				while (itr.MoveNext ()) {
					dict [itr.Key] = itr.Value;
				}
			}
			// Each field has three keys: the bare name and "+name" sort ascending, and "-name"
			// sorts descending.
			dict ["sel_flag"] = new OrgAndAdminData_sel_flag_ASC_Comparer ();
			dict ["+sel_flag"] = new OrgAndAdminData_sel_flag_ASC_Comparer ();
			dict ["-sel_flag"] = new OrgAndAdminData_sel_flag_DESC_Comparer ();
			dict ["id"] = new OrgAndAdminData_id_ASC_Comparer ();
			dict ["+id"] = new OrgAndAdminData_id_ASC_Comparer ();
			dict ["-id"] = new OrgAndAdminData_id_DESC_Comparer ();
			dict ["username"] = new OrgAndAdminData_username_ASC_Comparer ();
			dict ["+username"] = new OrgAndAdminData_username_ASC_Comparer ();
			dict ["-username"] = new OrgAndAdminData_username_DESC_Comparer ();
			dict ["org_name"] = new OrgAndAdminData_org_name_ASC_Comparer ();
			dict ["+org_name"] = new OrgAndAdminData_org_name_ASC_Comparer ();
			dict ["-org_name"] = new OrgAndAdminData_org_name_DESC_Comparer ();
			dict ["adm"] = new OrgAndAdminData_adm_ASC_Comparer ();
			dict ["+adm"] = new OrgAndAdminData_adm_ASC_Comparer ();
			dict ["-adm"] = new OrgAndAdminData_adm_DESC_Comparer ();
			dict ["allow"] = new OrgAndAdminData_allow_ASC_Comparer ();
			dict ["+allow"] = new OrgAndAdminData_allow_ASC_Comparer ();
			dict ["-allow"] = new OrgAndAdminData_allow_DESC_Comparer ();
		} // static

	} // class OrgAndAdminData
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.sel_flag field in ascending order
	// [ascending]
	public class OrgAndAdminData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((OrgAndAdminData) x).sel_flag. CompareTo (((OrgAndAdminData) y).sel_flag);
		}
	} // class OrgAndAdminData_sel_flag_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.sel_flag field in descending order
	// [descending]
	public class OrgAndAdminData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((OrgAndAdminData) x).sel_flag. CompareTo (((OrgAndAdminData) y).sel_flag);
		}
	} // class OrgAndAdminData_sel_flag_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.id field in ascending order
	// [ascending]
	public class OrgAndAdminData_id_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((OrgAndAdminData) x).id. CompareTo (((OrgAndAdminData) y).id);
		}
	} // class OrgAndAdminData_id_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.id field in descending order
	// [descending]
	public class OrgAndAdminData_id_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((OrgAndAdminData) x).id. CompareTo (((OrgAndAdminData) y).id);
		}
	} // class OrgAndAdminData_id_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.username field in ascending order
	// [ascending]
	public class OrgAndAdminData_username_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			// Two null usernames count as equal.
			if ((a.username == null) && (b.username == null)) {
				return 0;
			}
			// In ascending order a null sorts before any non-null value.
			if (a.username == null) {
				return -1;
			}
			if (b.username == null) {
				return 1;
			} else {
				// string.CompareTo is culture-sensitive, so the order follows the current culture
				// rather than ordinal code points.
				return a.username. CompareTo (b.username);
			}
		}
	} // class OrgAndAdminData_username_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.username field in descending order
	// [descending]
	public class OrgAndAdminData_username_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			if ((a.username == null) && (b.username == null)) {
				return 0;
			}
			// In descending order nulls move to the end, the exact mirror of the ascending
			// comparer.
			if (a.username == null) {
				return 1;
			}
			if (b.username == null) {
				return -1;
			} else {
				// Both arguments are non-null at this point, so negating the string comparison is
				// enough to reverse it.
				return - a.username. CompareTo (b.username);
			}
		}
	} // class OrgAndAdminData_username_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.org_name field in ascending order
	// [ascending]
	public class OrgAndAdminData_org_name_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			if ((a.org_name == null) && (b.org_name == null)) {
				return 0;
			}
			if (a.org_name == null) {
				return -1;
			}
			if (b.org_name == null) {
				return 1;
			} else {
				return a.org_name. CompareTo (b.org_name);
			}
		}
	} // class OrgAndAdminData_org_name_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.org_name field in descending order
	// [descending]
	public class OrgAndAdminData_org_name_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			if ((a.org_name == null) && (b.org_name == null)) {
				return 0;
			}
			if (a.org_name == null) {
				return 1;
			}
			if (b.org_name == null) {
				return -1;
			} else {
				return - a.org_name. CompareTo (b.org_name);
			}
		}
	} // class OrgAndAdminData_org_name_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.adm field in ascending order
	// [ascending]
	public class OrgAndAdminData_adm_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			// adm can really be null because AddRow leaves it unset for a null column, so these
			// checks matter for this field.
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
	} // class OrgAndAdminData_adm_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.adm field in descending order
	// [descending]
	public class OrgAndAdminData_adm_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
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
	} // class OrgAndAdminData_adm_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.allow field in ascending order
	// [ascending]
	public class OrgAndAdminData_allow_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			if ((a.allow == null) && (b.allow == null)) {
				return 0;
			}
			if (a.allow == null) {
				return -1;
			}
			if (b.allow == null) {
				return 1;
			} else {
				return a.allow. CompareTo (b.allow);
			}
		}
	} // class OrgAndAdminData_allow_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on OrgAndAdminData by OrgAndAdminData.allow field in descending order
	// [descending]
	public class OrgAndAdminData_allow_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			OrgAndAdminData a = (OrgAndAdminData) x;
			OrgAndAdminData b = (OrgAndAdminData) y;
			if ((a.allow == null) && (b.allow == null)) {
				return 0;
			}
			if (a.allow == null) {
				return 1;
			}
			if (b.allow == null) {
				return -1;
			} else {
				return - a.allow. CompareTo (b.allow);
			}
		}
	} // class OrgAndAdminData_allow_DESC_Comparer

} // namespace
