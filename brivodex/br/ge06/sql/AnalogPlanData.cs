// WARNING!!! This file (AnalogPlanData.cs) is a generated file, and is not intended for modification!

namespace brivodex.br.ge06.sql {

/// <summary>
/// Holds one row of analog plan data as a mutable set of fields, and builds, once, the first time
/// the type is used, a table of named comparers so rows can be ordered by any column. Most numeric
/// and date columns come in pairs: a typed value plus a separate string carrying the _noNull
/// suffix. Each paired numeric starts at a sentinel, double.NegativeInfinity or int.MinValue,
/// instead of zero, while the paired dates start at DateTime.MinValue. Instances are filled either
/// through the long positional constructor or property by property, and no member derives one value
/// from another. The static constructor writes this type's table into
/// GenericComparer.comparersByType, first copying any table registered under the base type's full
/// name, then adding ascending and descending entries for every property except the _noNull
/// companions.
/// </summary>
public class AnalogPlanData : IModificationable, INoticeTypeable, ITerrakeyable, ISelectFlaggable {

	/// <summary>
	/// Starts false under the parameterless constructor, and the full constructor sets it from its
	/// first argument.
	/// </summary>
	protected bool _sel_flag;
	/// <summary>
	/// Has no initializer, so a fresh instance holds 0 here. Unlike the sentinel-initialized
	/// fields, that 0 cannot be told apart from an id that was never assigned.
	/// </summary>
	protected int _id;
	/// <summary>
	/// Also defaults to 0, with no sentinel and no _noNull companion.
	/// </summary>
	protected int _terrakey;
	/// <summary>
	/// String fields have no initializer and stay null until assigned. The properties hand back
	/// whatever is stored, null or empty included.
	/// </summary>
	protected string _adm;
	protected string _fragment;
	protected string _ctry;
	protected string _adm_ref_id;
	protected string _assgn_id;
	protected string _notice_typ;
	protected string _site_name;
	protected string _tv_chan;
	/// <summary>
	/// The one double with neither a sentinel nor a _noNull partner. A new instance reports 0.0
	/// here, while erp_h_dbw below reports double.NegativeInfinity.
	/// </summary>
	protected double _freq_assgn;
	/// <summary>
	/// double.NegativeInfinity marks a value the parameterless constructor never set. It stays
	/// infinite under addition (NegativeInfinity + 3.0 is NegativeInfinity) and becomes NaN when
	/// multiplied by 0, so test it with double.IsNegativeInfinity before doing arithmetic.
	/// </summary>
	protected double _erp_h_dbw = double.NegativeInfinity;
	/// <summary>
	/// Companion string stored separately from _erp_h_dbw. No code here derives one from the other,
	/// so whoever sets one half must keep the pair consistent.
	/// </summary>
	protected string _erp_h_dbw_noNull;
	protected double _erp_v_dbw = double.NegativeInfinity;
	protected string _erp_v_dbw_noNull;
	/// <summary>
	/// Longitude and latitude follow the same sentinel-plus-string pattern. A coordinate of
	/// double.NegativeInfinity is the untouched default, not a position.
	/// </summary>
	protected double _longitude = double.NegativeInfinity;
	protected string _longitude_noNull;
	protected double _latitude = double.NegativeInfinity;
	protected string _latitude_noNull;
	protected string _intent;
	protected string _stn_cls;
	/// <summary>
	/// For date pairs the string is declared ahead of the DateTime, yet the full constructor takes
	/// the DateTime first and the string second.
	/// </summary>
	protected string _d_rcv_noNull;
	/// <summary>
	/// DateTime has no initializer, so it starts at default(DateTime), which equals
	/// DateTime.MinValue. A DateTime.MinValue stored on purpose looks identical to the unset
	/// default.
	/// </summary>
	protected System.DateTime _d_rcv;
	protected string _target_noNull;
	/// <summary>
	/// int.MinValue is -2147483648. In unchecked arithmetic int.MinValue - 1 wraps to 2147483647,
	/// and Math.Abs(int.MinValue) throws OverflowException, so check for the sentinel before
	/// computing with it.
	/// </summary>
	protected int _target = int.MinValue;
	/// <summary>
	/// Boolean flags carry no companion string and default to false.
	/// </summary>
	protected bool _is_notice;
	protected string _d_recog_noNull;
	protected System.DateTime _d_recog;
	protected string _mod_type;
	protected bool _is_public;
	protected bool _is_resub;
	protected string _d_adm_ntc_noNull;
	protected System.DateTime _d_adm_ntc;
	protected string _d_inuse_noNull;
	protected System.DateTime _d_inuse;
	protected bool _is_digital;
	protected string _d_expiry_noNull;
	protected System.DateTime _d_expiry;
	protected string _region;
	protected string _tran_sys;
	/// <summary>
	/// Here the string half is declared before the double, the reverse of the erp and coordinate
	/// pairs. Declaration order changes nothing at run time, but the constructor still expects the
	/// double first.
	/// </summary>
	protected string _bdwdth_noNull;
	protected double _bdwdth = double.NegativeInfinity;
	protected string _hgt_agl_noNull;
	protected double _hgt_agl = double.NegativeInfinity;
	protected string _eff_hgtmax_noNull;
	/// <summary>
	/// Second int sentinel pair after _target; _site_alt, _oset_v_12 and _oset_s_12 below use
	/// int.MinValue the same way.
	/// </summary>
	protected int _eff_hgtmax = int.MinValue;
	protected string _polar;
	protected string _ant_dir;
	protected string _site_alt_noNull;
	protected int _site_alt = int.MinValue;
	protected bool _is_pub_req;
	protected string _d_pub_req_noNull;
	protected System.DateTime _d_pub_req;
	protected string _freq_min_noNull;
	protected double _freq_min = double.NegativeInfinity;
	protected string _freq_max_noNull;
	protected double _freq_max = double.NegativeInfinity;
	/// <summary>
	/// Two independent booleans with no companions, each with its own ascending and descending
	/// comparer keys.
	/// </summary>
	protected bool _are_rmk_conds_met;
	protected bool _has_signed_commitment;
	protected string _freq_stabl;
	protected string _color;
	/// <summary>
	/// The offset pairs alternate int and double halves: the _12 values are ints defaulting to
	/// int.MinValue, and the _khz values are doubles defaulting to double.NegativeInfinity.
	/// </summary>
	protected string _oset_v_12_noNull;
	protected int _oset_v_12 = int.MinValue;
	protected string _oset_v_khz_noNull;
	protected double _oset_v_khz = double.NegativeInfinity;
	protected string _oset_s_12_noNull;
	protected int _oset_s_12 = int.MinValue;
	protected string _oset_s_khz_noNull;
	protected double _oset_s_khz = double.NegativeInfinity;
	protected string _pwr_ratio_noNull;
	protected double _pwr_ratio = double.NegativeInfinity;
	/// <summary>
	/// Last field, matching the last constructor parameter and the last comparer registration. A
	/// new column needs a field, a property, a constructor parameter with its assignment, and three
	/// comparer keys in the static constructor.
	/// </summary>
	protected string _plan_adm_ref_id;


	/// <summary>
	/// Leaves every field at its initializer: sentinels on the paired numerics, 0 on id, terrakey
	/// and freq_assgn, null on strings, false on flags and DateTime.MinValue on dates.
	/// </summary>
	public AnalogPlanData() {}
	/// <summary>
	/// Positional constructor that assigns all 73 fields from its 73 arguments in one pass, with no
	/// checks. Because every field is overwritten, a value stays at its sentinel only if the caller
	/// passes that sentinel, for example double.NegativeInfinity for __erp_h_dbw. Runs of
	/// same-typed parameters, such as the strings, compile in any order, so arguments must follow
	/// the listed sequence exactly.
	/// </summary>
	public AnalogPlanData(bool __sel_flag, int __id, int __terrakey, string __adm, string __fragment, string __ctry, string __adm_ref_id, string __assgn_id, string __notice_typ, string __site_name, string __tv_chan, double __freq_assgn, double __erp_h_dbw, string __erp_h_dbw_noNull, double __erp_v_dbw, string __erp_v_dbw_noNull, double __longitude, string __longitude_noNull, double __latitude, string __latitude_noNull, string __intent, string __stn_cls, System.DateTime __d_rcv, string __d_rcv_noNull, int __target, string __target_noNull, bool __is_notice, System.DateTime __d_recog, string __d_recog_noNull, string __mod_type, bool __is_public, bool __is_resub, System.DateTime __d_adm_ntc, string __d_adm_ntc_noNull, System.DateTime __d_inuse, string __d_inuse_noNull, bool __is_digital, System.DateTime __d_expiry, string __d_expiry_noNull, string __region, string __tran_sys, double __bdwdth, string __bdwdth_noNull, double __hgt_agl, string __hgt_agl_noNull, int __eff_hgtmax, string __eff_hgtmax_noNull, string __polar, string __ant_dir, int __site_alt, string __site_alt_noNull, bool __is_pub_req, System.DateTime __d_pub_req, string __d_pub_req_noNull, double __freq_min, string __freq_min_noNull, double __freq_max, string __freq_max_noNull, bool __are_rmk_conds_met, bool __has_signed_commitment, string __freq_stabl, string __color, int __oset_v_12, string __oset_v_12_noNull, double __oset_v_khz, string __oset_v_khz_noNull, int __oset_s_12, string __oset_s_12_noNull, double __oset_s_khz, string __oset_s_khz_noNull, double __pwr_ratio, string __pwr_ratio_noNull, string __plan_adm_ref_id) {
		_sel_flag = __sel_flag;
		_id = __id;
		_terrakey = __terrakey;
		_adm = __adm;
		_fragment = __fragment;
		_ctry = __ctry;
		_adm_ref_id = __adm_ref_id;
		_assgn_id = __assgn_id;
		_notice_typ = __notice_typ;
		_site_name = __site_name;
		_tv_chan = __tv_chan;
		_freq_assgn = __freq_assgn;
		// Each numeric pair is taken value first, then its _noNull string.
		_erp_h_dbw = __erp_h_dbw;
		_erp_h_dbw_noNull = __erp_h_dbw_noNull;
		_erp_v_dbw = __erp_v_dbw;
		_erp_v_dbw_noNull = __erp_v_dbw_noNull;
		_longitude = __longitude;
		_longitude_noNull = __longitude_noNull;
		_latitude = __latitude;
		_latitude_noNull = __latitude_noNull;
		_intent = __intent;
		_stn_cls = __stn_cls;
		// The date is assigned before its string here, the opposite of the field declaration
		// order.
		_d_rcv = __d_rcv;
		_d_rcv_noNull = __d_rcv_noNull;
		_target = __target;
		_target_noNull = __target_noNull;
		_is_notice = __is_notice;
		_d_recog = __d_recog;
		_d_recog_noNull = __d_recog_noNull;
		_mod_type = __mod_type;
		_is_public = __is_public;
		_is_resub = __is_resub;
		_d_adm_ntc = __d_adm_ntc;
		_d_adm_ntc_noNull = __d_adm_ntc_noNull;
		_d_inuse = __d_inuse;
		_d_inuse_noNull = __d_inuse_noNull;
		_is_digital = __is_digital;
		_d_expiry = __d_expiry;
		_d_expiry_noNull = __d_expiry_noNull;
		_region = __region;
		_tran_sys = __tran_sys;
		_bdwdth = __bdwdth;
		_bdwdth_noNull = __bdwdth_noNull;
		_hgt_agl = __hgt_agl;
		_hgt_agl_noNull = __hgt_agl_noNull;
		_eff_hgtmax = __eff_hgtmax;
		_eff_hgtmax_noNull = __eff_hgtmax_noNull;
		_polar = __polar;
		_ant_dir = __ant_dir;
		_site_alt = __site_alt;
		_site_alt_noNull = __site_alt_noNull;
		_is_pub_req = __is_pub_req;
		_d_pub_req = __d_pub_req;
		_d_pub_req_noNull = __d_pub_req_noNull;
		_freq_min = __freq_min;
		_freq_min_noNull = __freq_min_noNull;
		_freq_max = __freq_max;
		_freq_max_noNull = __freq_max_noNull;
		_are_rmk_conds_met = __are_rmk_conds_met;
		_has_signed_commitment = __has_signed_commitment;
		_freq_stabl = __freq_stabl;
		_color = __color;
		_oset_v_12 = __oset_v_12;
		_oset_v_12_noNull = __oset_v_12_noNull;
		_oset_v_khz = __oset_v_khz;
		_oset_v_khz_noNull = __oset_v_khz_noNull;
		_oset_s_12 = __oset_s_12;
		_oset_s_12_noNull = __oset_s_12_noNull;
		_oset_s_khz = __oset_s_khz;
		_oset_s_khz_noNull = __oset_s_khz_noNull;
		_pwr_ratio = __pwr_ratio;
		_pwr_ratio_noNull = __pwr_ratio_noNull;
		_plan_adm_ref_id = __plan_adm_ref_id;
	}
	/// <summary>
	/// Runs once, before the first instance is created or any static member is used. It fills this
	/// class's entry in the shared GenericComparer.comparersByType map, so a comparer can then be
	/// fetched from that map by a key such as "-site_alt".
	/// </summary>
	static AnalogPlanData() {
		// Local alias for the shared map keyed by type full name; every write below goes into the
		// table stored under this class's name.
		var comparersByType = brivodex.br.ge06.utils.GenericComparer.comparersByType;
		// A fresh Hashtable replaces whatever was stored under this key. The literal is this
		// class's full name, the same form the next line obtains from Type.FullName for the base
		// type, so renaming the class or namespace means updating every copy of this string.
		comparersByType["brivodex.br.ge06.sql.AnalogPlanData"] = new System.Collections.Hashtable();
		// Builds a throwaway instance only to reach its Type and base type. That instance runs the
		// field initializers and the empty constructor, then is discarded.
		System.Collections.Hashtable comparers = (System.Collections.Hashtable) brivodex.br.ge06.utils.GenericComparer.comparersByType[new AnalogPlanData().GetType().BaseType.FullName];
		// When this lookup yields no table for the base type, nothing is inherited and the class
		// gets only its own entries.
		if (comparers != null) {
			// Copies each inherited key/value pair into the new table before the column entries
			// are written. Any inherited key that matches a column name here, say "id", is
			// therefore replaced by this class's comparer.
			System.Collections.IDictionaryEnumerator it = comparers.GetEnumerator();
			// After the loop, each column gets three keys: the bare name and "+name" map to
			// separate instances of its ASC comparer, and "-name" maps to its DESC comparer. For
			// example, "-freq_min" resolves to AnalogPlanData_freq_min_DESC_Comparer. No keys are
			// registered for the _noNull properties.
			while (it.MoveNext())
				((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])[it.Key] = it.Value;
		}
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["sel_flag"] = new AnalogPlanData_sel_flag_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+sel_flag"] = new AnalogPlanData_sel_flag_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-sel_flag"] = new AnalogPlanData_sel_flag_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["id"] = new AnalogPlanData_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+id"] = new AnalogPlanData_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-id"] = new AnalogPlanData_id_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["terrakey"] = new AnalogPlanData_terrakey_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+terrakey"] = new AnalogPlanData_terrakey_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-terrakey"] = new AnalogPlanData_terrakey_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["adm"] = new AnalogPlanData_adm_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+adm"] = new AnalogPlanData_adm_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-adm"] = new AnalogPlanData_adm_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["fragment"] = new AnalogPlanData_fragment_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+fragment"] = new AnalogPlanData_fragment_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-fragment"] = new AnalogPlanData_fragment_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["ctry"] = new AnalogPlanData_ctry_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+ctry"] = new AnalogPlanData_ctry_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-ctry"] = new AnalogPlanData_ctry_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["adm_ref_id"] = new AnalogPlanData_adm_ref_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+adm_ref_id"] = new AnalogPlanData_adm_ref_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-adm_ref_id"] = new AnalogPlanData_adm_ref_id_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["assgn_id"] = new AnalogPlanData_assgn_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+assgn_id"] = new AnalogPlanData_assgn_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-assgn_id"] = new AnalogPlanData_assgn_id_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["notice_typ"] = new AnalogPlanData_notice_typ_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+notice_typ"] = new AnalogPlanData_notice_typ_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-notice_typ"] = new AnalogPlanData_notice_typ_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["site_name"] = new AnalogPlanData_site_name_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+site_name"] = new AnalogPlanData_site_name_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-site_name"] = new AnalogPlanData_site_name_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["tv_chan"] = new AnalogPlanData_tv_chan_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+tv_chan"] = new AnalogPlanData_tv_chan_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-tv_chan"] = new AnalogPlanData_tv_chan_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["freq_assgn"] = new AnalogPlanData_freq_assgn_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+freq_assgn"] = new AnalogPlanData_freq_assgn_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-freq_assgn"] = new AnalogPlanData_freq_assgn_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["erp_h_dbw"] = new AnalogPlanData_erp_h_dbw_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+erp_h_dbw"] = new AnalogPlanData_erp_h_dbw_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-erp_h_dbw"] = new AnalogPlanData_erp_h_dbw_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["erp_v_dbw"] = new AnalogPlanData_erp_v_dbw_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+erp_v_dbw"] = new AnalogPlanData_erp_v_dbw_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-erp_v_dbw"] = new AnalogPlanData_erp_v_dbw_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["longitude"] = new AnalogPlanData_longitude_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+longitude"] = new AnalogPlanData_longitude_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-longitude"] = new AnalogPlanData_longitude_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["latitude"] = new AnalogPlanData_latitude_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+latitude"] = new AnalogPlanData_latitude_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-latitude"] = new AnalogPlanData_latitude_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["intent"] = new AnalogPlanData_intent_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+intent"] = new AnalogPlanData_intent_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-intent"] = new AnalogPlanData_intent_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["stn_cls"] = new AnalogPlanData_stn_cls_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+stn_cls"] = new AnalogPlanData_stn_cls_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-stn_cls"] = new AnalogPlanData_stn_cls_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_rcv"] = new AnalogPlanData_d_rcv_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_rcv"] = new AnalogPlanData_d_rcv_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_rcv"] = new AnalogPlanData_d_rcv_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["target"] = new AnalogPlanData_target_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+target"] = new AnalogPlanData_target_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-target"] = new AnalogPlanData_target_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["is_notice"] = new AnalogPlanData_is_notice_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+is_notice"] = new AnalogPlanData_is_notice_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-is_notice"] = new AnalogPlanData_is_notice_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_recog"] = new AnalogPlanData_d_recog_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_recog"] = new AnalogPlanData_d_recog_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_recog"] = new AnalogPlanData_d_recog_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["mod_type"] = new AnalogPlanData_mod_type_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+mod_type"] = new AnalogPlanData_mod_type_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-mod_type"] = new AnalogPlanData_mod_type_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["is_public"] = new AnalogPlanData_is_public_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+is_public"] = new AnalogPlanData_is_public_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-is_public"] = new AnalogPlanData_is_public_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["is_resub"] = new AnalogPlanData_is_resub_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+is_resub"] = new AnalogPlanData_is_resub_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-is_resub"] = new AnalogPlanData_is_resub_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_adm_ntc"] = new AnalogPlanData_d_adm_ntc_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_adm_ntc"] = new AnalogPlanData_d_adm_ntc_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_adm_ntc"] = new AnalogPlanData_d_adm_ntc_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_inuse"] = new AnalogPlanData_d_inuse_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_inuse"] = new AnalogPlanData_d_inuse_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_inuse"] = new AnalogPlanData_d_inuse_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["is_digital"] = new AnalogPlanData_is_digital_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+is_digital"] = new AnalogPlanData_is_digital_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-is_digital"] = new AnalogPlanData_is_digital_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_expiry"] = new AnalogPlanData_d_expiry_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_expiry"] = new AnalogPlanData_d_expiry_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_expiry"] = new AnalogPlanData_d_expiry_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["region"] = new AnalogPlanData_region_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+region"] = new AnalogPlanData_region_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-region"] = new AnalogPlanData_region_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["tran_sys"] = new AnalogPlanData_tran_sys_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+tran_sys"] = new AnalogPlanData_tran_sys_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-tran_sys"] = new AnalogPlanData_tran_sys_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["bdwdth"] = new AnalogPlanData_bdwdth_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+bdwdth"] = new AnalogPlanData_bdwdth_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-bdwdth"] = new AnalogPlanData_bdwdth_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["hgt_agl"] = new AnalogPlanData_hgt_agl_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+hgt_agl"] = new AnalogPlanData_hgt_agl_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-hgt_agl"] = new AnalogPlanData_hgt_agl_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["eff_hgtmax"] = new AnalogPlanData_eff_hgtmax_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+eff_hgtmax"] = new AnalogPlanData_eff_hgtmax_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-eff_hgtmax"] = new AnalogPlanData_eff_hgtmax_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["polar"] = new AnalogPlanData_polar_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+polar"] = new AnalogPlanData_polar_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-polar"] = new AnalogPlanData_polar_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["ant_dir"] = new AnalogPlanData_ant_dir_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+ant_dir"] = new AnalogPlanData_ant_dir_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-ant_dir"] = new AnalogPlanData_ant_dir_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["site_alt"] = new AnalogPlanData_site_alt_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+site_alt"] = new AnalogPlanData_site_alt_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-site_alt"] = new AnalogPlanData_site_alt_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["is_pub_req"] = new AnalogPlanData_is_pub_req_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+is_pub_req"] = new AnalogPlanData_is_pub_req_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-is_pub_req"] = new AnalogPlanData_is_pub_req_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["d_pub_req"] = new AnalogPlanData_d_pub_req_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+d_pub_req"] = new AnalogPlanData_d_pub_req_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-d_pub_req"] = new AnalogPlanData_d_pub_req_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["freq_min"] = new AnalogPlanData_freq_min_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+freq_min"] = new AnalogPlanData_freq_min_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-freq_min"] = new AnalogPlanData_freq_min_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["freq_max"] = new AnalogPlanData_freq_max_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+freq_max"] = new AnalogPlanData_freq_max_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-freq_max"] = new AnalogPlanData_freq_max_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["are_rmk_conds_met"] = new AnalogPlanData_are_rmk_conds_met_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+are_rmk_conds_met"] = new AnalogPlanData_are_rmk_conds_met_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-are_rmk_conds_met"] = new AnalogPlanData_are_rmk_conds_met_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["has_signed_commitment"] = new AnalogPlanData_has_signed_commitment_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+has_signed_commitment"] = new AnalogPlanData_has_signed_commitment_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-has_signed_commitment"] = new AnalogPlanData_has_signed_commitment_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["freq_stabl"] = new AnalogPlanData_freq_stabl_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+freq_stabl"] = new AnalogPlanData_freq_stabl_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-freq_stabl"] = new AnalogPlanData_freq_stabl_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["color"] = new AnalogPlanData_color_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+color"] = new AnalogPlanData_color_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-color"] = new AnalogPlanData_color_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["oset_v_12"] = new AnalogPlanData_oset_v_12_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+oset_v_12"] = new AnalogPlanData_oset_v_12_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-oset_v_12"] = new AnalogPlanData_oset_v_12_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["oset_v_khz"] = new AnalogPlanData_oset_v_khz_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+oset_v_khz"] = new AnalogPlanData_oset_v_khz_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-oset_v_khz"] = new AnalogPlanData_oset_v_khz_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["oset_s_12"] = new AnalogPlanData_oset_s_12_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+oset_s_12"] = new AnalogPlanData_oset_s_12_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-oset_s_12"] = new AnalogPlanData_oset_s_12_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["oset_s_khz"] = new AnalogPlanData_oset_s_khz_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+oset_s_khz"] = new AnalogPlanData_oset_s_khz_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-oset_s_khz"] = new AnalogPlanData_oset_s_khz_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["pwr_ratio"] = new AnalogPlanData_pwr_ratio_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+pwr_ratio"] = new AnalogPlanData_pwr_ratio_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-pwr_ratio"] = new AnalogPlanData_pwr_ratio_DESC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["plan_adm_ref_id"] = new AnalogPlanData_plan_adm_ref_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["+plan_adm_ref_id"] = new AnalogPlanData_plan_adm_ref_id_ASC_Comparer();
		((System.Collections.Hashtable)comparersByType["brivodex.br.ge06.sql.AnalogPlanData"])["-plan_adm_ref_id"] = new AnalogPlanData_plan_adm_ref_id_DESC_Comparer();
	}


	/// <summary>
	/// Every property in this class is a direct read and write of its backing field, with no
	/// validation, conversion or notification. Its name is also the key used in the comparer table.
	/// </summary>
	public bool sel_flag {
		get {
			return _sel_flag;
		}
		set {
			_sel_flag = value;
		}
	}

	/// <summary>
	/// Any int, negative or zero, is stored as given.
	/// </summary>
	public int id {
		get {
			return _id;
		}
		set {
			_id = value;
		}
	}

	/// <summary>
	/// Like id, defaults to 0 and accepts any int.
	/// </summary>
	public int terrakey {
		get {
			return _terrakey;
		}
		set {
			_terrakey = value;
		}
	}

	/// <summary>
	/// String properties return null until set; the comparer keys "adm", "+adm" and "-adm" are
	/// registered for this value.
	/// </summary>
	public string adm {
		get {
			return _adm;
		}
		set {
			_adm = value;
		}
	}

	public string fragment {
		get {
			return _fragment;
		}
		set {
			_fragment = value;
		}
	}

	public string ctry {
		get {
			return _ctry;
		}
		set {
			_ctry = value;
		}
	}

	/// <summary>
	/// adm_ref_id and plan_adm_ref_id are two separate fields, and neither is copied into the
	/// other.
	/// </summary>
	public string adm_ref_id {
		get {
			return _adm_ref_id;
		}
		set {
			_adm_ref_id = value;
		}
	}

	public string assgn_id {
		get {
			return _assgn_id;
		}
		set {
			_assgn_id = value;
		}
	}

	/// <summary>
	/// Stored verbatim; no mapping to or from is_notice happens in this class.
	/// </summary>
	public string notice_typ {
		get {
			return _notice_typ;
		}
		set {
			_notice_typ = value;
		}
	}

	public string site_name {
		get {
			return _site_name;
		}
		set {
			_site_name = value;
		}
	}

	/// <summary>
	/// tv_chan is held as a string while freq_assgn is a double, and nothing here keeps the two
	/// consistent.
	/// </summary>
	public string tv_chan {
		get {
			return _tv_chan;
		}
		set {
			_tv_chan = value;
		}
	}

	/// <summary>
	/// With no _noNull partner and no sentinel, an unset value reads as 0.0.
	/// </summary>
	public double freq_assgn {
		get {
			return _freq_assgn;
		}
		set {
			_freq_assgn = value;
		}
	}

	/// <summary>
	/// The _noNull string property is declared ahead of its numeric twin, and setting either leaves
	/// the other unchanged.
	/// </summary>
	public string erp_h_dbw_noNull {
		get {
			return _erp_h_dbw_noNull;
		}
		set {
			_erp_h_dbw_noNull = value;
		}
	}

	/// <summary>
	/// Returns double.NegativeInfinity until assigned, through the field initializer.
	/// </summary>
	public double erp_h_dbw {
		get {
			return _erp_h_dbw;
		}
		set {
			_erp_h_dbw = value;
		}
	}

	public string erp_v_dbw_noNull {
		get {
			return _erp_v_dbw_noNull;
		}
		set {
			_erp_v_dbw_noNull = value;
		}
	}

	/// <summary>
	/// Same pairing as erp_h_dbw; the h and v values are stored and set independently.
	/// </summary>
	public double erp_v_dbw {
		get {
			return _erp_v_dbw;
		}
		set {
			_erp_v_dbw = value;
		}
	}

	public string longitude_noNull {
		get {
			return _longitude_noNull;
		}
		set {
			_longitude_noNull = value;
		}
	}

	/// <summary>
	/// Reads double.NegativeInfinity until assigned, and any arithmetic on that default yields an
	/// infinity or NaN rather than a coordinate.
	/// </summary>
	public double longitude {
		get {
			return _longitude;
		}
		set {
			_longitude = value;
		}
	}

	public string latitude_noNull {
		get {
			return _latitude_noNull;
		}
		set {
			_latitude_noNull = value;
		}
	}

	/// <summary>
	/// latitude and longitude share the sentinel, so an instance built by the parameterless
	/// constructor reports both as double.NegativeInfinity.
	/// </summary>
	public double latitude {
		get {
			return _latitude;
		}
		set {
			_latitude = value;
		}
	}

	public string intent {
		get {
			return _intent;
		}
		set {
			_intent = value;
		}
	}

	public string stn_cls {
		get {
			return _stn_cls;
		}
		set {
			_stn_cls = value;
		}
	}

	/// <summary>
	/// Independent of d_rcv, so setting d_rcv alone leaves this string at its previous value, which
	/// is null on a fresh instance.
	/// </summary>
	public string d_rcv_noNull {
		get {
			return _d_rcv_noNull;
		}
		set {
			_d_rcv_noNull = value;
		}
	}

	/// <summary>
	/// Returns DateTime.MinValue until assigned; the dates have no sentinel beyond that default.
	/// </summary>
	public System.DateTime d_rcv {
		get {
			return _d_rcv;
		}
		set {
			_d_rcv = value;
		}
	}

	public string target_noNull {
		get {
			return _target_noNull;
		}
		set {
			_target_noNull = value;
		}
	}

	/// <summary>
	/// Returns int.MinValue (-2147483648) until assigned.
	/// </summary>
	public int target {
		get {
			return _target;
		}
		set {
			_target = value;
		}
	}

	/// <summary>
	/// is_notice and notice_typ are stored separately, and changing one does not touch the other.
	/// </summary>
	public bool is_notice {
		get {
			return _is_notice;
		}
		set {
			_is_notice = value;
		}
	}

	public string d_recog_noNull {
		get {
			return _d_recog_noNull;
		}
		set {
			_d_recog_noNull = value;
		}
	}

	public System.DateTime d_recog {
		get {
			return _d_recog;
		}
		set {
			_d_recog = value;
		}
	}

	public string mod_type {
		get {
			return _mod_type;
		}
		set {
			_mod_type = value;
		}
	}

	/// <summary>
	/// is_public, is_resub and is_pub_req are three independent flags, each with its own comparer
	/// keys.
	/// </summary>
	public bool is_public {
		get {
			return _is_public;
		}
		set {
			_is_public = value;
		}
	}

	public bool is_resub {
		get {
			return _is_resub;
		}
		set {
			_is_resub = value;
		}
	}

	public string d_adm_ntc_noNull {
		get {
			return _d_adm_ntc_noNull;
		}
		set {
			_d_adm_ntc_noNull = value;
		}
	}

	public System.DateTime d_adm_ntc {
		get {
			return _d_adm_ntc;
		}
		set {
			_d_adm_ntc = value;
		}
	}

	public string d_inuse_noNull {
		get {
			return _d_inuse_noNull;
		}
		set {
			_d_inuse_noNull = value;
		}
	}

	public System.DateTime d_inuse {
		get {
			return _d_inuse;
		}
		set {
			_d_inuse = value;
		}
	}

	public bool is_digital {
		get {
			return _is_digital;
		}
		set {
			_is_digital = value;
		}
	}

	public string d_expiry_noNull {
		get {
			return _d_expiry_noNull;
		}
		set {
			_d_expiry_noNull = value;
		}
	}

	/// <summary>
	/// d_expiry is not compared with d_inuse or any other date here, so an expiry earlier than
	/// another date is stored as given.
	/// </summary>
	public System.DateTime d_expiry {
		get {
			return _d_expiry;
		}
		set {
			_d_expiry = value;
		}
	}

	public string region {
		get {
			return _region;
		}
		set {
			_region = value;
		}
	}

	/// <summary>
	/// Plain string like region, null until set.
	/// </summary>
	public string tran_sys {
		get {
			return _tran_sys;
		}
		set {
			_tran_sys = value;
		}
	}

	public string bdwdth_noNull {
		get {
			return _bdwdth_noNull;
		}
		set {
			_bdwdth_noNull = value;
		}
	}

	/// <summary>
	/// Returns double.NegativeInfinity until assigned, and bdwdth_noNull is kept apart from it.
	/// </summary>
	public double bdwdth {
		get {
			return _bdwdth;
		}
		set {
			_bdwdth = value;
		}
	}

	public string hgt_agl_noNull {
		get {
			return _hgt_agl_noNull;
		}
		set {
			_hgt_agl_noNull = value;
		}
	}

	/// <summary>
	/// hgt_agl is a double, while eff_hgtmax and site_alt are ints defaulting to int.MinValue.
	/// </summary>
	public double hgt_agl {
		get {
			return _hgt_agl;
		}
		set {
			_hgt_agl = value;
		}
	}

	public string eff_hgtmax_noNull {
		get {
			return _eff_hgtmax_noNull;
		}
		set {
			_eff_hgtmax_noNull = value;
		}
	}

	/// <summary>
	/// The sentinel is int.MinValue, so only an equality test against int.MinValue, not a sign
	/// check, tells the default apart from a stored negative number.
	/// </summary>
	public int eff_hgtmax {
		get {
			return _eff_hgtmax;
		}
		set {
			_eff_hgtmax = value;
		}
	}

	public string polar {
		get {
			return _polar;
		}
		set {
			_polar = value;
		}
	}

	public string ant_dir {
		get {
			return _ant_dir;
		}
		set {
			_ant_dir = value;
		}
	}

	public string site_alt_noNull {
		get {
			return _site_alt_noNull;
		}
		set {
			_site_alt_noNull = value;
		}
	}

	/// <summary>
	/// Negative values are accepted; only exactly int.MinValue matches the default.
	/// </summary>
	public int site_alt {
		get {
			return _site_alt;
		}
		set {
			_site_alt = value;
		}
	}

	public bool is_pub_req {
		get {
			return _is_pub_req;
		}
		set {
			_is_pub_req = value;
		}
	}

	public string d_pub_req_noNull {
		get {
			return _d_pub_req_noNull;
		}
		set {
			_d_pub_req_noNull = value;
		}
	}

	/// <summary>
	/// Returns DateTime.MinValue until assigned, whatever is_pub_req holds.
	/// </summary>
	public System.DateTime d_pub_req {
		get {
			return _d_pub_req;
		}
		set {
			_d_pub_req = value;
		}
	}

	public string freq_min_noNull {
		get {
			return _freq_min_noNull;
		}
		set {
			_freq_min_noNull = value;
		}
	}

	/// <summary>
	/// freq_min and freq_max are stored without any ordering check, so freq_min can be set above
	/// freq_max. Both default to double.NegativeInfinity.
	/// </summary>
	public double freq_min {
		get {
			return _freq_min;
		}
		set {
			_freq_min = value;
		}
	}

	public string freq_max_noNull {
		get {
			return _freq_max_noNull;
		}
		set {
			_freq_max_noNull = value;
		}
	}

	/// <summary>
	/// Like freq_min, this reads double.NegativeInfinity until assigned, and its _noNull string is
	/// set separately.
	/// </summary>
	public double freq_max {
		get {
			return _freq_max;
		}
		set {
			_freq_max = value;
		}
	}

	public bool are_rmk_conds_met {
		get {
			return _are_rmk_conds_met;
		}
		set {
			_are_rmk_conds_met = value;
		}
	}

	public bool has_signed_commitment {
		get {
			return _has_signed_commitment;
		}
		set {
			_has_signed_commitment = value;
		}
	}

	public string freq_stabl {
		get {
			return _freq_stabl;
		}
		set {
			_freq_stabl = value;
		}
	}

	/// <summary>
	/// Stored as given with no validation, and it has its own comparer keys.
	/// </summary>
	public string color {
		get {
			return _color;
		}
		set {
			_color = value;
		}
	}

	public string oset_v_12_noNull {
		get {
			return _oset_v_12_noNull;
		}
		set {
			_oset_v_12_noNull = value;
		}
	}

	/// <summary>
	/// oset_v_12 is an int and oset_v_khz a double; each half keeps its own sentinel and _noNull
	/// string.
	/// </summary>
	public int oset_v_12 {
		get {
			return _oset_v_12;
		}
		set {
			_oset_v_12 = value;
		}
	}

	public string oset_v_khz_noNull {
		get {
			return _oset_v_khz_noNull;
		}
		set {
			_oset_v_khz_noNull = value;
		}
	}

	public double oset_v_khz {
		get {
			return _oset_v_khz;
		}
		set {
			_oset_v_khz = value;
		}
	}

	public string oset_s_12_noNull {
		get {
			return _oset_s_12_noNull;
		}
		set {
			_oset_s_12_noNull = value;
		}
	}

	/// <summary>
	/// The oset_s pair mirrors oset_v: int.MinValue and double.NegativeInfinity defaults, set
	/// independently.
	/// </summary>
	public int oset_s_12 {
		get {
			return _oset_s_12;
		}
		set {
			_oset_s_12 = value;
		}
	}

	public string oset_s_khz_noNull {
		get {
			return _oset_s_khz_noNull;
		}
		set {
			_oset_s_khz_noNull = value;
		}
	}

	public double oset_s_khz {
		get {
			return _oset_s_khz;
		}
		set {
			_oset_s_khz = value;
		}
	}

	public string pwr_ratio_noNull {
		get {
			return _pwr_ratio_noNull;
		}
		set {
			_pwr_ratio_noNull = value;
		}
	}

	/// <summary>
	/// Defaults to double.NegativeInfinity, and a value computed from that default, such as
	/// pwr_ratio / 2, stays double.NegativeInfinity.
	/// </summary>
	public double pwr_ratio {
		get {
			return _pwr_ratio;
		}
		set {
			_pwr_ratio = value;
		}
	}

	/// <summary>
	/// Last property; like the other string properties it returns null until set.
	/// </summary>
	public string plan_adm_ref_id {
		get {
			return _plan_adm_ref_id;
		}
		set {
			_plan_adm_ref_id = value;
		}
	}
}


} // ns: brivodex.br.ge06.sql
