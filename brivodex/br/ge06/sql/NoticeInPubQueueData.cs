/*
 * Holds one row of notice data as a set of plain settable properties, and keeps a table of sort
 * comparers that can be looked up by property name. The static constructor stores a Hashtable in
 * GenericComparer.comparersByType under this type's full name and copies in any entries already
 * registered for the base type. It then adds three keys per property: the bare name and a "+"
 * prefix map to an ascending comparer, and a "-" prefix maps to a descending one. Each comparer
 * class casts both arguments to NoticeInPubQueueData and compares one property. The string
 * comparers put nulls first in ascending order and last in descending order.
 */
using brivodex.br.ge06.utils;

using System;
using System.Data.OleDb;
using System.Collections;

namespace brivodex.br.ge06.sql
{
public class NoticeInPubQueueData : INoticeTypeable, ITerrakeyable, ISelectFlaggable, IBackUpable
{

	/// <summary>
	/// Selection state; the bool comparers order false before true, so an ascending sort on
	/// sel_flag lists rows holding false first.
	/// </summary>
	protected bool _sel_flag;
	protected int _id;
	protected int _terrakey;
	protected string _adm;
	protected string _ctry;
	protected string _plan_entry;
	protected string _assgn_code;
	protected string _assgn_id;
	protected string _intent;
	protected string _adm_ref_id;
	protected string _sfn_id;
	protected string _assoc_allot_id;
	protected string _notice_typ;
	protected string _site_or_allot_name;
	protected string _tv_chan;
	protected string _freq_block;
	protected string _fragment;
	/// <summary>
	/// Unlike the four doubles below, this one has no explicit initializer, so it is 0.0 in a
	/// default-constructed row.
	/// </summary>
	protected double _freq_assgn;
	/// <summary>
	/// Starts at negative infinity, as do erp_v_dbw, longitude and latitude, so a row built with
	/// the parameterless constructor keeps that value until it is set; Double.CompareTo ranks
	/// negative infinity below every finite number.
	/// </summary>
	protected double _erp_h_dbw = Double.NegativeInfinity;
	protected string _erp_h_dbw_noNull;
	protected double _erp_v_dbw = Double.NegativeInfinity;
	protected string _erp_v_dbw_noNull;
	protected double _longitude = Double.NegativeInfinity;
	protected string _longitude_noNull;
	protected double _latitude = Double.NegativeInfinity;
	protected string _latitude_noNull;
	/// <summary>
	/// DateTime fields are DateTime.MinValue unless they are set through the full constructor or
	/// the property.
	/// </summary>
	protected DateTime _d_rcv;
	protected string _userid;
	protected DateTime _datep;
	protected string _pub_part;
	protected int _pub_no;
	protected string _rmk_text;
	


#region Constructors
	
	/// <summary>
	/// Leaves every field at its initializer or type default: false, 0, 0.0, null strings,
	/// DateTime.MinValue, and negative infinity for the four doubles that declare it. The static
	/// constructor calls this only to get an instance for its base-type lookup.
	/// </summary>
	public NoticeInPubQueueData()
	{
	}
	
	/// <summary>
	/// Copies each argument into its field with no checks, so null strings and any double value,
	/// NaN included, are stored as given; parameters follow the field declaration order.
	/// </summary>
	public NoticeInPubQueueData(bool __sel_flag, int __id, int __terrakey, string __adm, string __ctry, string __plan_entry, string __assgn_code, string __assgn_id, string __intent, string __adm_ref_id, string __sfn_id, string __assoc_allot_id, string __notice_typ, string __site_or_allot_name, string __tv_chan, string __freq_block, string __fragment, double __freq_assgn, double __erp_h_dbw, string __erp_h_dbw_noNull, double __erp_v_dbw, string __erp_v_dbw_noNull, double __longitude, string __longitude_noNull, double __latitude, string __latitude_noNull, DateTime __d_rcv, string __userid, DateTime __datep, string __pub_part, int __pub_no, string __rmk_text)
	{
		this._sel_flag = __sel_flag;
		this._id = __id;
		this._terrakey = __terrakey;
		this._adm = __adm;
		this._ctry = __ctry;
		this._plan_entry = __plan_entry;
		this._assgn_code = __assgn_code;
		this._assgn_id = __assgn_id;
		this._intent = __intent;
		this._adm_ref_id = __adm_ref_id;
		this._sfn_id = __sfn_id;
		this._assoc_allot_id = __assoc_allot_id;
		this._notice_typ = __notice_typ;
		this._site_or_allot_name = __site_or_allot_name;
		this._tv_chan = __tv_chan;
		this._freq_block = __freq_block;
		this._fragment = __fragment;
		this._freq_assgn = __freq_assgn;
		this._erp_h_dbw = __erp_h_dbw;
		this._erp_h_dbw_noNull = __erp_h_dbw_noNull;
		this._erp_v_dbw = __erp_v_dbw;
		this._erp_v_dbw_noNull = __erp_v_dbw_noNull;
		this._longitude = __longitude;
		this._longitude_noNull = __longitude_noNull;
		this._latitude = __latitude;
		this._latitude_noNull = __latitude_noNull;
		this._d_rcv = __d_rcv;
		this._userid = __userid;
		this._datep = __datep;
		this._pub_part = __pub_part;
		this._pub_no = __pub_no;
		this._rmk_text = __rmk_text;
	}
	
#endregion

#region General Sorting

	/// <summary>
	/// Runs once per application domain, before the first instance is created or any static member
	/// is used, so comparersByType holds no entry for this type name until the class has been
	/// touched.
	/// </summary>
	static NoticeInPubQueueData()
	{
		// One table per type: keys are sort specifications such as "adm", "+adm" or "-adm", and
		// values are IComparer instances.
		Hashtable safe_ht = new Hashtable();

		// The table is stored before it is filled; because the Hashtable holds a reference,
		// entries added below show up under this key as they are written.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeInPubQueueData"] = safe_ht;
		// The instance exists only to reach GetType(); creating it inside the static constructor
		// on the same thread does not start the static constructor again.
		NoticeInPubQueueData dummy = new NoticeInPubQueueData();
		// The class declares only interfaces, so BaseType is System.Object and the lookup uses its
		// full name; the cast gives null when nothing is stored under that key.
		Hashtable par_ht = (Hashtable) GenericComparer.comparersByType[dummy.GetType().BaseType.FullName];
		
		// With no base table nothing is inherited, and only the keys added below are present.
		if (par_ht != null)
		{
			System.Collections.IDictionaryEnumerator ide = par_ht.GetEnumerator();
		
			while (ide.MoveNext())
			{
				// Base entries are copied first, so the assignments that follow replace any key
				// the base table shares; the Hashtable indexer overwrites a duplicate key instead
				// of throwing.
				safe_ht[ide.Key] = ide.Value;
			}
		}

		// Unprefixed and "+" keys both give ascending order, and "-" gives descending; for
		// example, "-id" sorts the largest id first. Each key gets its own comparer instance.
		safe_ht["sel_flag"] = new NoticeInPubQueueData_sel_flag_ASC_Comparer();
		safe_ht["+sel_flag"] = new NoticeInPubQueueData_sel_flag_ASC_Comparer();
		safe_ht["-sel_flag"] = new NoticeInPubQueueData_sel_flag_DESC_Comparer();
		safe_ht["id"] = new NoticeInPubQueueData_id_ASC_Comparer();
		safe_ht["+id"] = new NoticeInPubQueueData_id_ASC_Comparer();
		safe_ht["-id"] = new NoticeInPubQueueData_id_DESC_Comparer();
		safe_ht["terrakey"] = new NoticeInPubQueueData_terrakey_ASC_Comparer();
		safe_ht["+terrakey"] = new NoticeInPubQueueData_terrakey_ASC_Comparer();
		safe_ht["-terrakey"] = new NoticeInPubQueueData_terrakey_DESC_Comparer();
		safe_ht["adm"] = new NoticeInPubQueueData_adm_ASC_Comparer();
		safe_ht["+adm"] = new NoticeInPubQueueData_adm_ASC_Comparer();
		safe_ht["-adm"] = new NoticeInPubQueueData_adm_DESC_Comparer();
		safe_ht["ctry"] = new NoticeInPubQueueData_ctry_ASC_Comparer();
		safe_ht["+ctry"] = new NoticeInPubQueueData_ctry_ASC_Comparer();
		safe_ht["-ctry"] = new NoticeInPubQueueData_ctry_DESC_Comparer();
		safe_ht["plan_entry"] = new NoticeInPubQueueData_plan_entry_ASC_Comparer();
		safe_ht["+plan_entry"] = new NoticeInPubQueueData_plan_entry_ASC_Comparer();
		safe_ht["-plan_entry"] = new NoticeInPubQueueData_plan_entry_DESC_Comparer();
		safe_ht["assgn_code"] = new NoticeInPubQueueData_assgn_code_ASC_Comparer();
		safe_ht["+assgn_code"] = new NoticeInPubQueueData_assgn_code_ASC_Comparer();
		safe_ht["-assgn_code"] = new NoticeInPubQueueData_assgn_code_DESC_Comparer();
		safe_ht["assgn_id"] = new NoticeInPubQueueData_assgn_id_ASC_Comparer();
		safe_ht["+assgn_id"] = new NoticeInPubQueueData_assgn_id_ASC_Comparer();
		safe_ht["-assgn_id"] = new NoticeInPubQueueData_assgn_id_DESC_Comparer();
		safe_ht["intent"] = new NoticeInPubQueueData_intent_ASC_Comparer();
		safe_ht["+intent"] = new NoticeInPubQueueData_intent_ASC_Comparer();
		safe_ht["-intent"] = new NoticeInPubQueueData_intent_DESC_Comparer();
		safe_ht["adm_ref_id"] = new NoticeInPubQueueData_adm_ref_id_ASC_Comparer();
		safe_ht["+adm_ref_id"] = new NoticeInPubQueueData_adm_ref_id_ASC_Comparer();
		safe_ht["-adm_ref_id"] = new NoticeInPubQueueData_adm_ref_id_DESC_Comparer();
		safe_ht["sfn_id"] = new NoticeInPubQueueData_sfn_id_ASC_Comparer();
		safe_ht["+sfn_id"] = new NoticeInPubQueueData_sfn_id_ASC_Comparer();
		safe_ht["-sfn_id"] = new NoticeInPubQueueData_sfn_id_DESC_Comparer();
		safe_ht["assoc_allot_id"] = new NoticeInPubQueueData_assoc_allot_id_ASC_Comparer();
		safe_ht["+assoc_allot_id"] = new NoticeInPubQueueData_assoc_allot_id_ASC_Comparer();
		safe_ht["-assoc_allot_id"] = new NoticeInPubQueueData_assoc_allot_id_DESC_Comparer();
		safe_ht["notice_typ"] = new NoticeInPubQueueData_notice_typ_ASC_Comparer();
		safe_ht["+notice_typ"] = new NoticeInPubQueueData_notice_typ_ASC_Comparer();
		safe_ht["-notice_typ"] = new NoticeInPubQueueData_notice_typ_DESC_Comparer();
		safe_ht["site_or_allot_name"] = new NoticeInPubQueueData_site_or_allot_name_ASC_Comparer();
		safe_ht["+site_or_allot_name"] = new NoticeInPubQueueData_site_or_allot_name_ASC_Comparer();
		safe_ht["-site_or_allot_name"] = new NoticeInPubQueueData_site_or_allot_name_DESC_Comparer();
		safe_ht["tv_chan"] = new NoticeInPubQueueData_tv_chan_ASC_Comparer();
		safe_ht["+tv_chan"] = new NoticeInPubQueueData_tv_chan_ASC_Comparer();
		safe_ht["-tv_chan"] = new NoticeInPubQueueData_tv_chan_DESC_Comparer();
		safe_ht["freq_block"] = new NoticeInPubQueueData_freq_block_ASC_Comparer();
		safe_ht["+freq_block"] = new NoticeInPubQueueData_freq_block_ASC_Comparer();
		safe_ht["-freq_block"] = new NoticeInPubQueueData_freq_block_DESC_Comparer();
		safe_ht["fragment"] = new NoticeInPubQueueData_fragment_ASC_Comparer();
		safe_ht["+fragment"] = new NoticeInPubQueueData_fragment_ASC_Comparer();
		safe_ht["-fragment"] = new NoticeInPubQueueData_fragment_DESC_Comparer();
		safe_ht["freq_assgn"] = new NoticeInPubQueueData_freq_assgn_ASC_Comparer();
		safe_ht["+freq_assgn"] = new NoticeInPubQueueData_freq_assgn_ASC_Comparer();
		safe_ht["-freq_assgn"] = new NoticeInPubQueueData_freq_assgn_DESC_Comparer();
		safe_ht["erp_h_dbw"] = new NoticeInPubQueueData_erp_h_dbw_ASC_Comparer();
		safe_ht["+erp_h_dbw"] = new NoticeInPubQueueData_erp_h_dbw_ASC_Comparer();
		safe_ht["-erp_h_dbw"] = new NoticeInPubQueueData_erp_h_dbw_DESC_Comparer();
		safe_ht["erp_v_dbw"] = new NoticeInPubQueueData_erp_v_dbw_ASC_Comparer();
		safe_ht["+erp_v_dbw"] = new NoticeInPubQueueData_erp_v_dbw_ASC_Comparer();
		safe_ht["-erp_v_dbw"] = new NoticeInPubQueueData_erp_v_dbw_DESC_Comparer();
		safe_ht["longitude"] = new NoticeInPubQueueData_longitude_ASC_Comparer();
		safe_ht["+longitude"] = new NoticeInPubQueueData_longitude_ASC_Comparer();
		safe_ht["-longitude"] = new NoticeInPubQueueData_longitude_DESC_Comparer();
		safe_ht["latitude"] = new NoticeInPubQueueData_latitude_ASC_Comparer();
		safe_ht["+latitude"] = new NoticeInPubQueueData_latitude_ASC_Comparer();
		safe_ht["-latitude"] = new NoticeInPubQueueData_latitude_DESC_Comparer();
		safe_ht["d_rcv"] = new NoticeInPubQueueData_d_rcv_ASC_Comparer();
		safe_ht["+d_rcv"] = new NoticeInPubQueueData_d_rcv_ASC_Comparer();
		safe_ht["-d_rcv"] = new NoticeInPubQueueData_d_rcv_DESC_Comparer();
		safe_ht["userid"] = new NoticeInPubQueueData_userid_ASC_Comparer();
		safe_ht["+userid"] = new NoticeInPubQueueData_userid_ASC_Comparer();
		safe_ht["-userid"] = new NoticeInPubQueueData_userid_DESC_Comparer();
		safe_ht["datep"] = new NoticeInPubQueueData_datep_ASC_Comparer();
		safe_ht["+datep"] = new NoticeInPubQueueData_datep_ASC_Comparer();
		safe_ht["-datep"] = new NoticeInPubQueueData_datep_DESC_Comparer();
		safe_ht["pub_part"] = new NoticeInPubQueueData_pub_part_ASC_Comparer();
		safe_ht["+pub_part"] = new NoticeInPubQueueData_pub_part_ASC_Comparer();
		safe_ht["-pub_part"] = new NoticeInPubQueueData_pub_part_DESC_Comparer();
		safe_ht["pub_no"] = new NoticeInPubQueueData_pub_no_ASC_Comparer();
		safe_ht["+pub_no"] = new NoticeInPubQueueData_pub_no_ASC_Comparer();
		safe_ht["-pub_no"] = new NoticeInPubQueueData_pub_no_DESC_Comparer();
		safe_ht["rmk_text"] = new NoticeInPubQueueData_rmk_text_ASC_Comparer();
		safe_ht["+rmk_text"] = new NoticeInPubQueueData_rmk_text_ASC_Comparer();
		safe_ht["-rmk_text"] = new NoticeInPubQueueData_rmk_text_DESC_Comparer();
	}

#endregion

#region Properties
	
	/// <summary>
	/// The properties are pass-throughs with no validation; the comparers read values through these
	/// getters, so a value changed during a sort changes the ordering.
	/// </summary>
	public bool sel_flag
	{
		get { return _sel_flag; }
		set { _sel_flag = value; }
	}
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
	public int terrakey
	{
		get { return _terrakey; }
		set { _terrakey = value; }
	}
	public string adm
	{
		get { return _adm; }
		set { _adm = value; }
	}
	public string ctry
	{
		get { return _ctry; }
		set { _ctry = value; }
	}
	public string plan_entry
	{
		get { return _plan_entry; }
		set { _plan_entry = value; }
	}
	public string assgn_code
	{
		get { return _assgn_code; }
		set { _assgn_code = value; }
	}
	public string assgn_id
	{
		get { return _assgn_id; }
		set { _assgn_id = value; }
	}
	public string intent
	{
		get { return _intent; }
		set { _intent = value; }
	}
	public string adm_ref_id
	{
		get { return _adm_ref_id; }
		set { _adm_ref_id = value; }
	}
	public string sfn_id
	{
		get { return _sfn_id; }
		set { _sfn_id = value; }
	}
	public string assoc_allot_id
	{
		get { return _assoc_allot_id; }
		set { _assoc_allot_id = value; }
	}
	public string notice_typ
	{
		get { return _notice_typ; }
		set { _notice_typ = value; }
	}
	public string site_or_allot_name
	{
		get { return _site_or_allot_name; }
		set { _site_or_allot_name = value; }
	}
	public string tv_chan
	{
		get { return _tv_chan; }
		set { _tv_chan = value; }
	}
	public string freq_block
	{
		get { return _freq_block; }
		set { _freq_block = value; }
	}
	public string fragment
	{
		get { return _fragment; }
		set { _fragment = value; }
	}
	public double freq_assgn
	{
		get { return _freq_assgn; }
		set { _freq_assgn = value; }
	}
	/// <summary>
	/// The _noNull string and the double beside it are separate fields; setting one leaves the
	/// other unchanged.
	/// </summary>
	public string erp_h_dbw_noNull
	{
		get { return _erp_h_dbw_noNull; }
		set { _erp_h_dbw_noNull = value; }
	}
	public double erp_h_dbw
	{
		get { return _erp_h_dbw; }
		set { _erp_h_dbw = value; }
	}
	public string erp_v_dbw_noNull
	{
		get { return _erp_v_dbw_noNull; }
		set { _erp_v_dbw_noNull = value; }
	}
	public double erp_v_dbw
	{
		get { return _erp_v_dbw; }
		set { _erp_v_dbw = value; }
	}
	public string longitude_noNull
	{
		get { return _longitude_noNull; }
		set { _longitude_noNull = value; }
	}
	public double longitude
	{
		get { return _longitude; }
		set { _longitude = value; }
	}
	public string latitude_noNull
	{
		get { return _latitude_noNull; }
		set { _latitude_noNull = value; }
	}
	public double latitude
	{
		get { return _latitude; }
		set { _latitude = value; }
	}
	public DateTime d_rcv
	{
		get { return _d_rcv; }
		set { _d_rcv = value; }
	}
	public string userid
	{
		get { return _userid; }
		set { _userid = value; }
	}
	public DateTime datep
	{
		get { return _datep; }
		set { _datep = value; }
	}
	public string pub_part
	{
		get { return _pub_part; }
		set { _pub_part = value; }
	}
	public int pub_no
	{
		get { return _pub_no; }
		set { _pub_no = value; }
	}
	public string rmk_text
	{
		get { return _rmk_text; }
		set { _rmk_text = value; }
	}
#endregion

}

#region ASC/DESC Comparers

/// <summary>
/// Orders rows by sel_flag with Boolean.CompareTo, which puts false before true, so [true, false]
/// sorts to [false, true]. A non-NoticeInPubQueueData argument throws InvalidCastException, and a
/// null argument casts without error but then throws NullReferenceException on the property read.
/// </summary>
public class NoticeInPubQueueData_sel_flag_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return ((NoticeInPubQueueData) x).sel_flag.CompareTo(((NoticeInPubQueueData) y).sel_flag);
	}
}

/// <summary>
/// Negates the ascending result, so [false, true] sorts to [true, false]; equal flags still compare
/// as 0.
/// </summary>
public class NoticeInPubQueueData_sel_flag_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return -(((NoticeInPubQueueData) x).sel_flag.CompareTo(((NoticeInPubQueueData) y).sel_flag));
	}
}

/// <summary>
/// Compares id numerically; ids 7 and 12 give a negative result, so 7 sorts first.
/// </summary>
public class NoticeInPubQueueData_id_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return ((NoticeInPubQueueData) x).id.CompareTo(((NoticeInPubQueueData) y).id);
	}
}

/// <summary>
/// With the result negated, ids 7 and 12 give a positive value, so 12 sorts first.
/// </summary>
public class NoticeInPubQueueData_id_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return -(((NoticeInPubQueueData) x).id.CompareTo(((NoticeInPubQueueData) y).id));
	}
}

/// <summary>
/// Orders terrakey numerically in the same way as id.
/// </summary>
public class NoticeInPubQueueData_terrakey_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return ((NoticeInPubQueueData) x).terrakey.CompareTo(((NoticeInPubQueueData) y).terrakey);
	}
}

/// <summary>
/// Descending terrakey order, largest value first.
/// </summary>
public class NoticeInPubQueueData_terrakey_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return -(((NoticeInPubQueueData) x).terrakey.CompareTo(((NoticeInPubQueueData) y).terrakey));
	}
}

/// <summary>
/// Null-aware ascending order on adm: two nulls are equal, a null sorts before any string, and two
/// strings use String.CompareTo, a culture-sensitive comparison under the current culture. Example:
/// ["B", null, "A"] sorts to [null, "A", "B"].
/// </summary>
public class NoticeInPubQueueData_adm_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		// This both-null test must come first; otherwise the next branch would return -1 for two
		// nulls in either argument order, and the comparer would contradict itself.
		if (thisX.adm == null && thisY.adm == null)
		{
			return 0;
		}
		if (thisX.adm == null)
		{
			return -1;
		}
		else
		{
			// Reached only when thisX.adm is non-null, so a null on the right alone places thisX
			// after it.
			if (thisY.adm == null)
			{
				return 1;
			}
			else
			{
				// Both values are non-null here, so CompareTo is never called on a null receiver.
				return thisX.adm.CompareTo(thisY.adm);
			}
		}
	}
}

/// <summary>
/// Mirror of the ascending adm comparer: nulls go last and strings run in reverse, so ["B", null,
/// "A"] sorts to ["B", "A", null]. The null branches swap their signs rather than negating a shared
/// result.
/// </summary>
public class NoticeInPubQueueData_adm_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.adm == null && thisY.adm == null)
		{
			return 0;
		}
		// A null left value ranks after any string, which keeps nulls at the end of a descending
		// list.
		if (thisX.adm == null)
		{
			return 1;
		}
		else
		{
			if (thisY.adm == null)
			{
				return -1;
			}
			else
			{
				// Negating the culture-sensitive result reverses the string order; equal strings
				// stay at 0.
				return -(thisX.adm.CompareTo(thisY.adm));
			}
		}
	}
}

/// <summary>
/// Same null-first ascending pattern as the adm comparer, applied to ctry.
/// </summary>
public class NoticeInPubQueueData_ctry_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.ctry == null && thisY.ctry == null)
		{
			return 0;
		}
		if (thisX.ctry == null)
		{
			return -1;
		}
		else
		{
			if (thisY.ctry == null)
			{
				return 1;
			}
			else
			{
				return thisX.ctry.CompareTo(thisY.ctry);
			}
		}
	}
}

/// <summary>
/// Null-last, reversed-string ordering for ctry.
/// </summary>
public class NoticeInPubQueueData_ctry_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.ctry == null && thisY.ctry == null)
		{
			return 0;
		}
		if (thisX.ctry == null)
		{
			return 1;
		}
		else
		{
			if (thisY.ctry == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.ctry.CompareTo(thisY.ctry));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for plan_entry.
/// </summary>
public class NoticeInPubQueueData_plan_entry_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.plan_entry == null && thisY.plan_entry == null)
		{
			return 0;
		}
		if (thisX.plan_entry == null)
		{
			return -1;
		}
		else
		{
			if (thisY.plan_entry == null)
			{
				return 1;
			}
			else
			{
				return thisX.plan_entry.CompareTo(thisY.plan_entry);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for plan_entry.
/// </summary>
public class NoticeInPubQueueData_plan_entry_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.plan_entry == null && thisY.plan_entry == null)
		{
			return 0;
		}
		if (thisX.plan_entry == null)
		{
			return 1;
		}
		else
		{
			if (thisY.plan_entry == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.plan_entry.CompareTo(thisY.plan_entry));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for assgn_code.
/// </summary>
public class NoticeInPubQueueData_assgn_code_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.assgn_code == null && thisY.assgn_code == null)
		{
			return 0;
		}
		if (thisX.assgn_code == null)
		{
			return -1;
		}
		else
		{
			if (thisY.assgn_code == null)
			{
				return 1;
			}
			else
			{
				return thisX.assgn_code.CompareTo(thisY.assgn_code);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for assgn_code.
/// </summary>
public class NoticeInPubQueueData_assgn_code_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.assgn_code == null && thisY.assgn_code == null)
		{
			return 0;
		}
		if (thisX.assgn_code == null)
		{
			return 1;
		}
		else
		{
			if (thisY.assgn_code == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.assgn_code.CompareTo(thisY.assgn_code));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for assgn_id.
/// </summary>
public class NoticeInPubQueueData_assgn_id_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.assgn_id == null && thisY.assgn_id == null)
		{
			return 0;
		}
		if (thisX.assgn_id == null)
		{
			return -1;
		}
		else
		{
			if (thisY.assgn_id == null)
			{
				return 1;
			}
			else
			{
				return thisX.assgn_id.CompareTo(thisY.assgn_id);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for assgn_id.
/// </summary>
public class NoticeInPubQueueData_assgn_id_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.assgn_id == null && thisY.assgn_id == null)
		{
			return 0;
		}
		if (thisX.assgn_id == null)
		{
			return 1;
		}
		else
		{
			if (thisY.assgn_id == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.assgn_id.CompareTo(thisY.assgn_id));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for intent.
/// </summary>
public class NoticeInPubQueueData_intent_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.intent == null && thisY.intent == null)
		{
			return 0;
		}
		if (thisX.intent == null)
		{
			return -1;
		}
		else
		{
			if (thisY.intent == null)
			{
				return 1;
			}
			else
			{
				return thisX.intent.CompareTo(thisY.intent);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for intent.
/// </summary>
public class NoticeInPubQueueData_intent_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.intent == null && thisY.intent == null)
		{
			return 0;
		}
		if (thisX.intent == null)
		{
			return 1;
		}
		else
		{
			if (thisY.intent == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.intent.CompareTo(thisY.intent));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for adm_ref_id.
/// </summary>
public class NoticeInPubQueueData_adm_ref_id_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.adm_ref_id == null && thisY.adm_ref_id == null)
		{
			return 0;
		}
		if (thisX.adm_ref_id == null)
		{
			return -1;
		}
		else
		{
			if (thisY.adm_ref_id == null)
			{
				return 1;
			}
			else
			{
				return thisX.adm_ref_id.CompareTo(thisY.adm_ref_id);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for adm_ref_id.
/// </summary>
public class NoticeInPubQueueData_adm_ref_id_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.adm_ref_id == null && thisY.adm_ref_id == null)
		{
			return 0;
		}
		if (thisX.adm_ref_id == null)
		{
			return 1;
		}
		else
		{
			if (thisY.adm_ref_id == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.adm_ref_id.CompareTo(thisY.adm_ref_id));
			}
		}
	}
}

/// <summary>
/// Null-first ascending ordering for sfn_id, using the current culture for non-null values.
/// </summary>
public class NoticeInPubQueueData_sfn_id_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.sfn_id == null && thisY.sfn_id == null)
		{
			return 0;
		}
		if (thisX.sfn_id == null)
		{
			return -1;
		}
		else
		{
			if (thisY.sfn_id == null)
			{
				return 1;
			}
			else
			{
				return thisX.sfn_id.CompareTo(thisY.sfn_id);
			}
		}
	}
}

/// <summary>
/// Null-last descending ordering for sfn_id; two nulls still compare as equal.
/// </summary>
public class NoticeInPubQueueData_sfn_id_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		NoticeInPubQueueData thisX = (NoticeInPubQueueData) x;
		NoticeInPubQueueData thisY = (NoticeInPubQueueData) y;
		
		if (thisX.sfn_id == null && thisY.sfn_id == null)
		{
			return 0;
		}
		if (thisX.sfn_id == null)
		{
			return 1;
		}
		else
		{
			if (thisY.sfn_id == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.sfn_id.CompareTo(thisY.sfn_id));
			}
		}
	}
}

#endregion

}
