/*
 * Holds one record of plan data as plain fields behind get/set properties, and at type load
 * registers sort comparers under string keys in a shared table owned by GenericComparer. Many
 * numeric and date values come in pairs: a typed value that starts at a sentinel (negative
 * infinity, int.MinValue or DateTime.MinValue) and a string with the same name plus _noNull. The
 * class never reads one side of a pair when setting the other, so a caller that fills the object
 * must keep both sides in step. The static constructor runs once, before the type is first used.
 * It builds this type's key-to-comparer table, copies in any table registered for the base type,
 * and then adds an ascending and a descending comparer for each typed property. Code elsewhere can
 * then look up a key such as "-d_rcv" by type name to get an IComparer for that column and
 * direction.
 */
using System;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Declares no base class, so its base type is System.Object, and that is the name the static
	/// constructor uses when it looks for parent comparers to inherit. Each property simply reads
	/// or writes its backing field with no checks and no side effects, so any validation or pairing
	/// rule has to be kept by the code that fills the object.
	/// </summary>
	public class DigitalPlanData : brivodex.br.ge06.IModificationable, brivodex.br.ge06.INoticeTypeable, brivodex.br.ge06.ITerrakeyable, brivodex.br.ge06.ISelectFlaggable
	{
		/// <summary>
		/// Starts unselected. It has no _noNull companion because a bool has no sentinel here, and
		/// the same holds for every other bool field below.
		/// </summary>
		protected bool _sel_flag = false;
		/// <summary>
		/// The id and terrakey keys start at 0, not at a sentinel. A default-built instance
		/// therefore reads as key 0 until a caller assigns a real value.
		/// </summary>
		protected int _id = 0;
		protected int _terrakey = 0;
		/// <summary>
		/// String fields without a _noNull partner have no initializer, so they start as null.
		/// Anything that sorts or prints them must allow for that.
		/// </summary>
		protected string _adm;
		protected string _ctry;
		protected string _adm_ref_id;
		protected string _plan_adm_ref_id;
		protected string _sfn_id;
		protected string _assoc_allot_id;
		protected string _notice_typ;
		protected string _site_or_allot_name;
		protected string _tv_chan;
		protected string _freq_block;
		protected string _fragment;
		protected string _remark_1;
		protected string _remark_2;
		protected string _remark_3;
		/// <summary>
		/// Unlike the later doubles, this frequency starts at 0 and has no _noNull partner. On a
		/// fresh object an unset frequency and a real 0 look the same.
		/// </summary>
		protected double _freq_assgn = 0;
		/// <summary>
		/// First of the paired fields, each a _noNull string plus a typed value. The string has no
		/// initializer and starts null, while the typed value starts at a sentinel that no real
		/// reading is likely to use.
		/// </summary>
		protected string _erp_h_dbw_noNull;
		/// <summary>
		/// Negative infinity compares below every finite double and equals none of them. A stored
		/// value of double.NegativeInfinity therefore stands apart from any real power figure.
		/// </summary>
		protected double _erp_h_dbw = double.NegativeInfinity;
		protected string _erp_v_dbw_noNull;
		protected double _erp_v_dbw = double.NegativeInfinity;
		protected string _longitude_noNull;
		protected double _longitude = double.NegativeInfinity;
		protected string _latitude_noNull;
		protected double _latitude = double.NegativeInfinity;
		protected string _target_noNull;
		/// <summary>
		/// An int has no infinity, so int fields in a pair start at int.MinValue (-2147483648) as
		/// their out-of-range marker.
		/// </summary>
		protected int _target = int.MinValue;
		protected bool _is_notice = false;
		protected string _nb_sub_areas_noNull;
		protected int _nb_sub_areas = int.MinValue;
		protected string _allot_geo_area;
		protected string _allotkey_noNull;
		protected int _allotkey = int.MinValue;
		protected string _d_rcv_noNull;
		/// <summary>
		/// DateTime fields in a pair start at DateTime.MinValue, the smallest DateTime the type can
		/// hold, which serves as the "no date" marker.
		/// </summary>
		protected DateTime _d_rcv = DateTime.MinValue;
		protected string _intent;
		protected string _assgn_id;
		protected string _d_recog_noNull;
		protected DateTime _d_recog = DateTime.MinValue;
		protected string _d_updated_noNull;
		protected DateTime _d_updated = DateTime.MinValue;
		protected string _src_update;
		protected string _stage;
		protected string _mod_type;
		protected bool _is_public = false;
		protected bool _is_resub = false;
		protected string _d_adm_ntc_noNull;
		protected DateTime _d_adm_ntc = DateTime.MinValue;
		protected string _d_inuse_noNull;
		protected DateTime _d_inuse = DateTime.MinValue;
		protected bool _is_digital = false;
		protected string _d_expiry_noNull;
		protected DateTime _d_expiry = DateTime.MinValue;
		protected string _region;
		protected string _offset_khz_noNull;
		protected double _offset_khz = double.NegativeInfinity;
		protected string _stn_cls;
		protected string _tran_sys;
		protected string _bdwdth_noNull;
		protected double _bdwdth = double.NegativeInfinity;
		protected string _hgt_agl_noNull;
		protected double _hgt_agl = double.NegativeInfinity;
		protected string _eff_hgtmax_noNull;
		protected int _eff_hgtmax = int.MinValue;
		protected string _erp_h_kw_noNull;
		protected double _erp_h_kw = double.NegativeInfinity;
		protected string _erp_v_kw_noNull;
		protected double _erp_v_kw = double.NegativeInfinity;
		protected string _erp_beam_tilt_dbw_noNull;
		protected double _erp_beam_tilt_dbw = double.NegativeInfinity;
		protected string _beam_tilt_angle_noNull;
		/// <summary>
		/// Although it has a _noNull partner, this angle starts at 0 rather than negative infinity.
		/// On a new instance the double alone reads the same as a zero tilt, so only the partner
		/// string can show whether a value was ever supplied.
		/// </summary>
		protected double _beam_tilt_angle = 0;
		protected string _polar;
		protected string _ant_dir;
		protected string _site_alt_noNull;
		protected int _site_alt = int.MinValue;
		protected string _src_notice;
		protected bool _is_pub_req = false;
		protected string _d_pub_req_noNull;
		protected DateTime _d_pub_req = DateTime.MinValue;
		protected string _freq_min_noNull;
		protected double _freq_min = double.NegativeInfinity;
		protected string _freq_max_noNull;
		protected double _freq_max = double.NegativeInfinity;
		protected string _plan_entry;
		protected string _assgn_code;
		/// <summary>
		/// These two flags start false like the other bools. Nothing in this class sets them from
		/// other fields.
		/// </summary>
		protected bool _are_rmk_conds_met = false;
		protected bool _has_signed_commitment = false;
		protected string _rx_mode;
		protected string _ref_plan_cfg;
		protected string _spect_mask;
		protected string _freq_stabl;
		protected string _color;
		/// <summary>
		/// Last field. The field order here matches the order of the constructor parameters and of
		/// the comparer keys below, which makes it easier to check that the three stay in line.
		/// </summary>
		protected string _typ_ref_netwk;
		
		/// <summary>
		/// Leaves every field at its initializer: bools false, id and terrakey 0, freq_assgn and
		/// beam_tilt_angle 0, the other paired doubles negative infinity, paired ints int.MinValue,
		/// dates DateTime.MinValue and strings null. The static constructor uses this form to get
		/// an instance.
		/// </summary>
		public DigitalPlanData()
		{
		}
		
		/// <summary>
		/// Takes every field as a positional argument. For each pair the typed value comes before
		/// its _noNull string, the reverse of the field declarations, so arguments must follow this
		/// parameter list, not the field order. Many neighbouring parameters share a type, so a
		/// shifted argument compiles without complaint and quietly lands in the wrong field.
		/// Nothing is validated or converted, and the two sides of a pair are not checked against
		/// each other.
		/// </summary>
		public DigitalPlanData(bool __sel_flag, int __id, int __terrakey, string __adm, string __ctry, string __adm_ref_id, string __plan_adm_ref_id, string __sfn_id, string __assoc_allot_id, string __notice_typ, string __site_or_allot_name, string __tv_chan, string __freq_block, string __fragment, string __remark_1, string __remark_2, string __remark_3, double __freq_assgn, double __erp_h_dbw, string __erp_h_dbw_noNull, double __erp_v_dbw, string __erp_v_dbw_noNull, double __longitude, string __longitude_noNull, double __latitude, string __latitude_noNull, int __target, string __target_noNull, bool __is_notice, int __nb_sub_areas, string __nb_sub_areas_noNull, string __allot_geo_area, int __allotkey, string __allotkey_noNull, DateTime __d_rcv, string __d_rcv_noNull, string __intent, string __assgn_id, DateTime __d_recog, string __d_recog_noNull, DateTime __d_updated, string __d_updated_noNull, string __src_update, string __stage, string __mod_type, bool __is_public, bool __is_resub, DateTime __d_adm_ntc, string __d_adm_ntc_noNull, DateTime __d_inuse, string __d_inuse_noNull, bool __is_digital, DateTime __d_expiry, string __d_expiry_noNull, string __region, double __offset_khz, string __offset_khz_noNull, string __stn_cls, string __tran_sys, double __bdwdth, string __bdwdth_noNull, double __hgt_agl, string __hgt_agl_noNull, int __eff_hgtmax, string __eff_hgtmax_noNull, double __erp_h_kw, string __erp_h_kw_noNull, double __erp_v_kw, string __erp_v_kw_noNull, double __erp_beam_tilt_dbw, string __erp_beam_tilt_dbw_noNull, double __beam_tilt_angle, string __beam_tilt_angle_noNull, string __polar, string __ant_dir, int __site_alt, string __site_alt_noNull, string __src_notice, bool __is_pub_req, DateTime __d_pub_req, string __d_pub_req_noNull, double __freq_min, string __freq_min_noNull, double __freq_max, string __freq_max_noNull, string __plan_entry, string __assgn_code, bool __are_rmk_conds_met, bool __has_signed_commitment, string __rx_mode, string __ref_plan_cfg, string __spect_mask, string __freq_stabl, string __color, string __typ_ref_netwk)
		{
			// Straight copies, one per field. Strings and DateTimes are stored as passed in, so a
			// null string stays null.
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_ctry = __ctry;
			_adm_ref_id = __adm_ref_id;
			_plan_adm_ref_id = __plan_adm_ref_id;
			_sfn_id = __sfn_id;
			_assoc_allot_id = __assoc_allot_id;
			_notice_typ = __notice_typ;
			_site_or_allot_name = __site_or_allot_name;
			_tv_chan = __tv_chan;
			_freq_block = __freq_block;
			_fragment = __fragment;
			_remark_1 = __remark_1;
			_remark_2 = __remark_2;
			_remark_3 = __remark_3;
			// freq_assgn has no partner string. The next parameter after it is therefore
			// erp_h_dbw, the first typed value of a pair.
			_freq_assgn = __freq_assgn;
			// From here on each pair is stored value first, then string, mirroring the parameter
			// order above.
			_erp_h_dbw = __erp_h_dbw;
			_erp_h_dbw_noNull = __erp_h_dbw_noNull;
			_erp_v_dbw = __erp_v_dbw;
			_erp_v_dbw_noNull = __erp_v_dbw_noNull;
			_longitude = __longitude;
			_longitude_noNull = __longitude_noNull;
			_latitude = __latitude;
			_latitude_noNull = __latitude_noNull;
			_target = __target;
			_target_noNull = __target_noNull;
			_is_notice = __is_notice;
			_nb_sub_areas = __nb_sub_areas;
			_nb_sub_areas_noNull = __nb_sub_areas_noNull;
			_allot_geo_area = __allot_geo_area;
			_allotkey = __allotkey;
			_allotkey_noNull = __allotkey_noNull;
			// Dates are kept as given. Passing DateTime.MinValue keeps the "no date" marker that
			// the parameterless constructor would have set.
			_d_rcv = __d_rcv;
			_d_rcv_noNull = __d_rcv_noNull;
			_intent = __intent;
			_assgn_id = __assgn_id;
			_d_recog = __d_recog;
			_d_recog_noNull = __d_recog_noNull;
			_d_updated = __d_updated;
			_d_updated_noNull = __d_updated_noNull;
			_src_update = __src_update;
			_stage = __stage;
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
			_offset_khz = __offset_khz;
			_offset_khz_noNull = __offset_khz_noNull;
			_stn_cls = __stn_cls;
			_tran_sys = __tran_sys;
			_bdwdth = __bdwdth;
			_bdwdth_noNull = __bdwdth_noNull;
			_hgt_agl = __hgt_agl;
			_hgt_agl_noNull = __hgt_agl_noNull;
			_eff_hgtmax = __eff_hgtmax;
			_eff_hgtmax_noNull = __eff_hgtmax_noNull;
			_erp_h_kw = __erp_h_kw;
			_erp_h_kw_noNull = __erp_h_kw_noNull;
			_erp_v_kw = __erp_v_kw;
			_erp_v_kw_noNull = __erp_v_kw_noNull;
			_erp_beam_tilt_dbw = __erp_beam_tilt_dbw;
			_erp_beam_tilt_dbw_noNull = __erp_beam_tilt_dbw_noNull;
			// beam_tilt_angle is stored as passed. A caller who wants the negative-infinity
			// convention used by the other doubles must pass that value explicitly, because
			// nothing here substitutes it.
			_beam_tilt_angle = __beam_tilt_angle;
			_beam_tilt_angle_noNull = __beam_tilt_angle_noNull;
			_polar = __polar;
			_ant_dir = __ant_dir;
			_site_alt = __site_alt;
			_site_alt_noNull = __site_alt_noNull;
			_src_notice = __src_notice;
			_is_pub_req = __is_pub_req;
			_d_pub_req = __d_pub_req;
			_d_pub_req_noNull = __d_pub_req_noNull;
			_freq_min = __freq_min;
			_freq_min_noNull = __freq_min_noNull;
			_freq_max = __freq_max;
			_freq_max_noNull = __freq_max_noNull;
			_plan_entry = __plan_entry;
			_assgn_code = __assgn_code;
			_are_rmk_conds_met = __are_rmk_conds_met;
			_has_signed_commitment = __has_signed_commitment;
			_rx_mode = __rx_mode;
			_ref_plan_cfg = __ref_plan_cfg;
			_spect_mask = __spect_mask;
			_freq_stabl = __freq_stabl;
			_color = __color;
			// After this line every field has been set from an argument. None of them keeps its
			// declared initializer, so the sentinels apply only if callers pass them.
			_typ_ref_netwk = __typ_ref_netwk;
		}

		/// <summary>
		/// The runtime calls this once per application domain, before the first instance is made or
		/// a static member is used. That is why registering comparers here needs no explicit
		/// start-up call. If any comparer constructor throws, the type fails to initialise and
		/// later uses of DigitalPlanData raise TypeInitializationException.
		/// </summary>
		static DigitalPlanData()
		{
			// A fresh table, keyed by sort key string and holding comparer objects, that will be
			// filled in below.
			System.Collections.Hashtable comparers = new System.Collections.Hashtable();
			// Published under this type's full name before any entries are added. Because the
			// table is stored by reference, the entries put into it afterwards become visible
			// through this same key.
			brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.DigitalPlanData"] = comparers;
			
			// Built with the parameterless constructor. The static constructor is already running,
			// so this does not start it again. The instance is used only to reach
			// GetType().BaseType.
			DigitalPlanData dummy = new DigitalPlanData();
			
			// With no declared base class, BaseType.FullName is "System.Object". A parent table is
			// found only if something has been registered under that name.
			System.Collections.Hashtable comparersFromParent = (System.Collections.Hashtable) brivodex.br.ge06.utils.GenericComparer.comparersByType[dummy.GetType().BaseType.FullName];
			// A null result means no parent table exists, and the copy step is skipped, leaving
			// the table empty until the entries below are added.
			if (comparersFromParent != null)
			{
				// Walks every key/value pair in the parent table. The Hashtable enumerator yields
				// entries in no guaranteed order, but order does not matter because each key is
				// copied as is.
				System.Collections.IDictionaryEnumerator enumComparersFromParent = comparersFromParent.GetEnumerator();
				while (enumComparersFromParent.MoveNext())
				{
					// Parent entries are copied before this type's own entries are written. The
					// own entries therefore replace any parent entry with the same key, because
					// the Hashtable indexer overwrites an existing key instead of throwing.
					comparers[enumComparersFromParent.Key] = enumComparersFromParent.Value;
				}
			}
			
			// For each column there are three keys. The bare name and "+name" each get their own
			// instance of the column's ASC comparer class, and "-name" gets the DESC class. Keys
			// are exact strings, so "-sel_flag" finds the descending comparer while "SEL_FLAG" or
			// " sel_flag" finds nothing.
			comparers["sel_flag"]						= new DigitalPlanData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"]						= new DigitalPlanData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"]	  					= new DigitalPlanData_sel_flag_DESC_Comparer();
			// Integer key columns follow the same three-key pattern. For example, a caller asking
			// for "-id" gets a DigitalPlanData_id_DESC_Comparer.
			comparers["id"]							= new DigitalPlanData_id_ASC_Comparer();
			comparers["+id"]						= new DigitalPlanData_id_ASC_Comparer();
			comparers["-id"]	  					= new DigitalPlanData_id_DESC_Comparer();
			comparers["terrakey"]						= new DigitalPlanData_terrakey_ASC_Comparer();
			comparers["+terrakey"]						= new DigitalPlanData_terrakey_ASC_Comparer();
			comparers["-terrakey"]	  					= new DigitalPlanData_terrakey_DESC_Comparer();
			// String columns such as adm, ctry and the identifiers below are registered the same
			// way. Their values may be null on an instance, so the comparer has to cope with null
			// strings.
			comparers["adm"]						= new DigitalPlanData_adm_ASC_Comparer();
			comparers["+adm"]						= new DigitalPlanData_adm_ASC_Comparer();
			comparers["-adm"]	  					= new DigitalPlanData_adm_DESC_Comparer();
			comparers["ctry"]						= new DigitalPlanData_ctry_ASC_Comparer();
			comparers["+ctry"]						= new DigitalPlanData_ctry_ASC_Comparer();
			comparers["-ctry"]	  					= new DigitalPlanData_ctry_DESC_Comparer();
			comparers["adm_ref_id"]						= new DigitalPlanData_adm_ref_id_ASC_Comparer();
			comparers["+adm_ref_id"]					= new DigitalPlanData_adm_ref_id_ASC_Comparer();
			comparers["-adm_ref_id"]	  				= new DigitalPlanData_adm_ref_id_DESC_Comparer();
			comparers["plan_adm_ref_id"]					= new DigitalPlanData_plan_adm_ref_id_ASC_Comparer();
			comparers["+plan_adm_ref_id"]					= new DigitalPlanData_plan_adm_ref_id_ASC_Comparer();
			comparers["-plan_adm_ref_id"]	  				= new DigitalPlanData_plan_adm_ref_id_DESC_Comparer();
			comparers["sfn_id"]						= new DigitalPlanData_sfn_id_ASC_Comparer();
			comparers["+sfn_id"]						= new DigitalPlanData_sfn_id_ASC_Comparer();
			comparers["-sfn_id"]	  					= new DigitalPlanData_sfn_id_DESC_Comparer();
			comparers["assoc_allot_id"]					= new DigitalPlanData_assoc_allot_id_ASC_Comparer();
			comparers["+assoc_allot_id"]					= new DigitalPlanData_assoc_allot_id_ASC_Comparer();
			comparers["-assoc_allot_id"]	  				= new DigitalPlanData_assoc_allot_id_DESC_Comparer();
			comparers["notice_typ"]						= new DigitalPlanData_notice_typ_ASC_Comparer();
			comparers["+notice_typ"]					= new DigitalPlanData_notice_typ_ASC_Comparer();
			comparers["-notice_typ"]	  				= new DigitalPlanData_notice_typ_DESC_Comparer();
			comparers["site_or_allot_name"]					= new DigitalPlanData_site_or_allot_name_ASC_Comparer();
			comparers["+site_or_allot_name"]				= new DigitalPlanData_site_or_allot_name_ASC_Comparer();
			comparers["-site_or_allot_name"]	  			= new DigitalPlanData_site_or_allot_name_DESC_Comparer();
			comparers["tv_chan"]						= new DigitalPlanData_tv_chan_ASC_Comparer();
			comparers["+tv_chan"]						= new DigitalPlanData_tv_chan_ASC_Comparer();
			comparers["-tv_chan"]	  					= new DigitalPlanData_tv_chan_DESC_Comparer();
			comparers["freq_block"]						= new DigitalPlanData_freq_block_ASC_Comparer();
			comparers["+freq_block"]					= new DigitalPlanData_freq_block_ASC_Comparer();
			comparers["-freq_block"]	  				= new DigitalPlanData_freq_block_DESC_Comparer();
			comparers["fragment"]						= new DigitalPlanData_fragment_ASC_Comparer();
			comparers["+fragment"]						= new DigitalPlanData_fragment_ASC_Comparer();
			comparers["-fragment"]	  					= new DigitalPlanData_fragment_DESC_Comparer();
			comparers["remark_1"]						= new DigitalPlanData_remark_1_ASC_Comparer();
			comparers["+remark_1"]						= new DigitalPlanData_remark_1_ASC_Comparer();
			comparers["-remark_1"]	  					= new DigitalPlanData_remark_1_DESC_Comparer();
			comparers["remark_2"]						= new DigitalPlanData_remark_2_ASC_Comparer();
			comparers["+remark_2"]						= new DigitalPlanData_remark_2_ASC_Comparer();
			comparers["-remark_2"]	  					= new DigitalPlanData_remark_2_DESC_Comparer();
			comparers["remark_3"]						= new DigitalPlanData_remark_3_ASC_Comparer();
			comparers["+remark_3"]						= new DigitalPlanData_remark_3_ASC_Comparer();
			comparers["-remark_3"]	  					= new DigitalPlanData_remark_3_DESC_Comparer();
			// freq_assgn is registered like the other doubles even though its unset value is 0
			// rather than negative infinity.
			comparers["freq_assgn"]						= new DigitalPlanData_freq_assgn_ASC_Comparer();
			comparers["+freq_assgn"]					= new DigitalPlanData_freq_assgn_ASC_Comparer();
			comparers["-freq_assgn"]	  				= new DigitalPlanData_freq_assgn_DESC_Comparer();
			// Paired columns are registered only by their typed value name. No key exists for any
			// _noNull string, so sorting by erp_h_dbw uses the double, and the sentinel negative
			// infinity takes part in the comparison.
			comparers["erp_h_dbw"]						= new DigitalPlanData_erp_h_dbw_ASC_Comparer();
			comparers["+erp_h_dbw"]						= new DigitalPlanData_erp_h_dbw_ASC_Comparer();
			comparers["-erp_h_dbw"]	  					= new DigitalPlanData_erp_h_dbw_DESC_Comparer();
			comparers["erp_v_dbw"]						= new DigitalPlanData_erp_v_dbw_ASC_Comparer();
			comparers["+erp_v_dbw"]						= new DigitalPlanData_erp_v_dbw_ASC_Comparer();
			comparers["-erp_v_dbw"]	  					= new DigitalPlanData_erp_v_dbw_DESC_Comparer();
			comparers["longitude"]						= new DigitalPlanData_longitude_ASC_Comparer();
			comparers["+longitude"]						= new DigitalPlanData_longitude_ASC_Comparer();
			comparers["-longitude"]	  					= new DigitalPlanData_longitude_DESC_Comparer();
			comparers["latitude"]						= new DigitalPlanData_latitude_ASC_Comparer();
			comparers["+latitude"]						= new DigitalPlanData_latitude_ASC_Comparer();
			comparers["-latitude"]	  					= new DigitalPlanData_latitude_DESC_Comparer();
			comparers["target"]						= new DigitalPlanData_target_ASC_Comparer();
			comparers["+target"]						= new DigitalPlanData_target_ASC_Comparer();
			comparers["-target"]	  					= new DigitalPlanData_target_DESC_Comparer();
			// Bool columns get comparers too. For example, "-is_notice" and "is_notice" map to the
			// DESC and ASC classes for that flag.
			comparers["is_notice"]						= new DigitalPlanData_is_notice_ASC_Comparer();
			comparers["+is_notice"]						= new DigitalPlanData_is_notice_ASC_Comparer();
			comparers["-is_notice"]	  					= new DigitalPlanData_is_notice_DESC_Comparer();
			comparers["nb_sub_areas"]					= new DigitalPlanData_nb_sub_areas_ASC_Comparer();
			comparers["+nb_sub_areas"]					= new DigitalPlanData_nb_sub_areas_ASC_Comparer();
			comparers["-nb_sub_areas"]	  				= new DigitalPlanData_nb_sub_areas_DESC_Comparer();
			comparers["allot_geo_area"]					= new DigitalPlanData_allot_geo_area_ASC_Comparer();
			comparers["+allot_geo_area"]					= new DigitalPlanData_allot_geo_area_ASC_Comparer();
			comparers["-allot_geo_area"]	  				= new DigitalPlanData_allot_geo_area_DESC_Comparer();
			comparers["allotkey"]						= new DigitalPlanData_allotkey_ASC_Comparer();
			comparers["+allotkey"]						= new DigitalPlanData_allotkey_ASC_Comparer();
			comparers["-allotkey"]	  					= new DigitalPlanData_allotkey_DESC_Comparer();
			// Date columns are keyed by the DateTime property. Rows still holding
			// DateTime.MinValue are compared as that value, not skipped.
			comparers["d_rcv"]						= new DigitalPlanData_d_rcv_ASC_Comparer();
			comparers["+d_rcv"]						= new DigitalPlanData_d_rcv_ASC_Comparer();
			comparers["-d_rcv"]	  					= new DigitalPlanData_d_rcv_DESC_Comparer();
			comparers["intent"]						= new DigitalPlanData_intent_ASC_Comparer();
			comparers["+intent"]						= new DigitalPlanData_intent_ASC_Comparer();
			comparers["-intent"]	  					= new DigitalPlanData_intent_DESC_Comparer();
			comparers["assgn_id"]						= new DigitalPlanData_assgn_id_ASC_Comparer();
			comparers["+assgn_id"]						= new DigitalPlanData_assgn_id_ASC_Comparer();
			comparers["-assgn_id"]	  					= new DigitalPlanData_assgn_id_DESC_Comparer();
			comparers["d_recog"]						= new DigitalPlanData_d_recog_ASC_Comparer();
			comparers["+d_recog"]						= new DigitalPlanData_d_recog_ASC_Comparer();
			comparers["-d_recog"]	  					= new DigitalPlanData_d_recog_DESC_Comparer();
			comparers["d_updated"]						= new DigitalPlanData_d_updated_ASC_Comparer();
			comparers["+d_updated"]						= new DigitalPlanData_d_updated_ASC_Comparer();
			comparers["-d_updated"]	  					= new DigitalPlanData_d_updated_DESC_Comparer();
			comparers["src_update"]						= new DigitalPlanData_src_update_ASC_Comparer();
			comparers["+src_update"]					= new DigitalPlanData_src_update_ASC_Comparer();
			comparers["-src_update"]	  				= new DigitalPlanData_src_update_DESC_Comparer();
			comparers["stage"]						= new DigitalPlanData_stage_ASC_Comparer();
			comparers["+stage"]						= new DigitalPlanData_stage_ASC_Comparer();
			comparers["-stage"]	  					= new DigitalPlanData_stage_DESC_Comparer();
			comparers["mod_type"]						= new DigitalPlanData_mod_type_ASC_Comparer();
			comparers["+mod_type"]						= new DigitalPlanData_mod_type_ASC_Comparer();
			comparers["-mod_type"]	  					= new DigitalPlanData_mod_type_DESC_Comparer();
			comparers["is_public"]						= new DigitalPlanData_is_public_ASC_Comparer();
			comparers["+is_public"]						= new DigitalPlanData_is_public_ASC_Comparer();
			comparers["-is_public"]	  					= new DigitalPlanData_is_public_DESC_Comparer();
			comparers["is_resub"]						= new DigitalPlanData_is_resub_ASC_Comparer();
			comparers["+is_resub"]						= new DigitalPlanData_is_resub_ASC_Comparer();
			comparers["-is_resub"]	  					= new DigitalPlanData_is_resub_DESC_Comparer();
			comparers["d_adm_ntc"]						= new DigitalPlanData_d_adm_ntc_ASC_Comparer();
			comparers["+d_adm_ntc"]						= new DigitalPlanData_d_adm_ntc_ASC_Comparer();
			comparers["-d_adm_ntc"]	  					= new DigitalPlanData_d_adm_ntc_DESC_Comparer();
			comparers["d_inuse"]						= new DigitalPlanData_d_inuse_ASC_Comparer();
			comparers["+d_inuse"]						= new DigitalPlanData_d_inuse_ASC_Comparer();
			comparers["-d_inuse"]	  					= new DigitalPlanData_d_inuse_DESC_Comparer();
			comparers["is_digital"]						= new DigitalPlanData_is_digital_ASC_Comparer();
			comparers["+is_digital"]					= new DigitalPlanData_is_digital_ASC_Comparer();
			comparers["-is_digital"]	  				= new DigitalPlanData_is_digital_DESC_Comparer();
			comparers["d_expiry"]						= new DigitalPlanData_d_expiry_ASC_Comparer();
			comparers["+d_expiry"]						= new DigitalPlanData_d_expiry_ASC_Comparer();
			comparers["-d_expiry"]	  					= new DigitalPlanData_d_expiry_DESC_Comparer();
			comparers["region"]						= new DigitalPlanData_region_ASC_Comparer();
			comparers["+region"]						= new DigitalPlanData_region_ASC_Comparer();
			comparers["-region"]	  					= new DigitalPlanData_region_DESC_Comparer();
			comparers["offset_khz"]						= new DigitalPlanData_offset_khz_ASC_Comparer();
			comparers["+offset_khz"]					= new DigitalPlanData_offset_khz_ASC_Comparer();
			comparers["-offset_khz"]	  				= new DigitalPlanData_offset_khz_DESC_Comparer();
			comparers["stn_cls"]						= new DigitalPlanData_stn_cls_ASC_Comparer();
			comparers["+stn_cls"]						= new DigitalPlanData_stn_cls_ASC_Comparer();
			comparers["-stn_cls"]	  					= new DigitalPlanData_stn_cls_DESC_Comparer();
			comparers["tran_sys"]						= new DigitalPlanData_tran_sys_ASC_Comparer();
			comparers["+tran_sys"]						= new DigitalPlanData_tran_sys_ASC_Comparer();
			comparers["-tran_sys"]	  					= new DigitalPlanData_tran_sys_DESC_Comparer();
			comparers["bdwdth"]						= new DigitalPlanData_bdwdth_ASC_Comparer();
			comparers["+bdwdth"]						= new DigitalPlanData_bdwdth_ASC_Comparer();
			comparers["-bdwdth"]	  					= new DigitalPlanData_bdwdth_DESC_Comparer();
			comparers["hgt_agl"]						= new DigitalPlanData_hgt_agl_ASC_Comparer();
			comparers["+hgt_agl"]						= new DigitalPlanData_hgt_agl_ASC_Comparer();
			comparers["-hgt_agl"]	  					= new DigitalPlanData_hgt_agl_DESC_Comparer();
			comparers["eff_hgtmax"]						= new DigitalPlanData_eff_hgtmax_ASC_Comparer();
			comparers["+eff_hgtmax"]					= new DigitalPlanData_eff_hgtmax_ASC_Comparer();
			comparers["-eff_hgtmax"]	  				= new DigitalPlanData_eff_hgtmax_DESC_Comparer();
			comparers["erp_h_kw"]						= new DigitalPlanData_erp_h_kw_ASC_Comparer();
			comparers["+erp_h_kw"]						= new DigitalPlanData_erp_h_kw_ASC_Comparer();
			comparers["-erp_h_kw"]	  					= new DigitalPlanData_erp_h_kw_DESC_Comparer();
			comparers["erp_v_kw"]						= new DigitalPlanData_erp_v_kw_ASC_Comparer();
			comparers["+erp_v_kw"]						= new DigitalPlanData_erp_v_kw_ASC_Comparer();
			comparers["-erp_v_kw"]	  					= new DigitalPlanData_erp_v_kw_DESC_Comparer();
			comparers["erp_beam_tilt_dbw"]					= new DigitalPlanData_erp_beam_tilt_dbw_ASC_Comparer();
			comparers["+erp_beam_tilt_dbw"]					= new DigitalPlanData_erp_beam_tilt_dbw_ASC_Comparer();
			comparers["-erp_beam_tilt_dbw"]	  				= new DigitalPlanData_erp_beam_tilt_dbw_DESC_Comparer();
			// beam_tilt_angle sorts by its double, which defaults to 0, so an unset angle ranks as
			// a zero angle under either direction.
			comparers["beam_tilt_angle"]					= new DigitalPlanData_beam_tilt_angle_ASC_Comparer();
			comparers["+beam_tilt_angle"]					= new DigitalPlanData_beam_tilt_angle_ASC_Comparer();
			comparers["-beam_tilt_angle"]	  				= new DigitalPlanData_beam_tilt_angle_DESC_Comparer();
			comparers["polar"]						= new DigitalPlanData_polar_ASC_Comparer();
			comparers["+polar"]						= new DigitalPlanData_polar_ASC_Comparer();
			comparers["-polar"]	  					= new DigitalPlanData_polar_DESC_Comparer();
			comparers["ant_dir"]						= new DigitalPlanData_ant_dir_ASC_Comparer();
			comparers["+ant_dir"]						= new DigitalPlanData_ant_dir_ASC_Comparer();
			comparers["-ant_dir"]	  					= new DigitalPlanData_ant_dir_DESC_Comparer();
			comparers["site_alt"]						= new DigitalPlanData_site_alt_ASC_Comparer();
			comparers["+site_alt"]						= new DigitalPlanData_site_alt_ASC_Comparer();
			comparers["-site_alt"]	  					= new DigitalPlanData_site_alt_DESC_Comparer();
			comparers["src_notice"]						= new DigitalPlanData_src_notice_ASC_Comparer();
			comparers["+src_notice"]					= new DigitalPlanData_src_notice_ASC_Comparer();
			comparers["-src_notice"]	  				= new DigitalPlanData_src_notice_DESC_Comparer();
			comparers["is_pub_req"]						= new DigitalPlanData_is_pub_req_ASC_Comparer();
			comparers["+is_pub_req"]					= new DigitalPlanData_is_pub_req_ASC_Comparer();
			comparers["-is_pub_req"]	  				= new DigitalPlanData_is_pub_req_DESC_Comparer();
			comparers["d_pub_req"]						= new DigitalPlanData_d_pub_req_ASC_Comparer();
			comparers["+d_pub_req"]						= new DigitalPlanData_d_pub_req_ASC_Comparer();
			comparers["-d_pub_req"]	  					= new DigitalPlanData_d_pub_req_DESC_Comparer();
			comparers["freq_min"]						= new DigitalPlanData_freq_min_ASC_Comparer();
			comparers["+freq_min"]						= new DigitalPlanData_freq_min_ASC_Comparer();
			comparers["-freq_min"]	  					= new DigitalPlanData_freq_min_DESC_Comparer();
			comparers["freq_max"]						= new DigitalPlanData_freq_max_ASC_Comparer();
			comparers["+freq_max"]						= new DigitalPlanData_freq_max_ASC_Comparer();
			comparers["-freq_max"]	  					= new DigitalPlanData_freq_max_DESC_Comparer();
			comparers["plan_entry"]						= new DigitalPlanData_plan_entry_ASC_Comparer();
			comparers["+plan_entry"]					= new DigitalPlanData_plan_entry_ASC_Comparer();
			comparers["-plan_entry"]	  				= new DigitalPlanData_plan_entry_DESC_Comparer();
			comparers["assgn_code"]						= new DigitalPlanData_assgn_code_ASC_Comparer();
			comparers["+assgn_code"]					= new DigitalPlanData_assgn_code_ASC_Comparer();
			comparers["-assgn_code"]	  				= new DigitalPlanData_assgn_code_DESC_Comparer();
			comparers["are_rmk_conds_met"]					= new DigitalPlanData_are_rmk_conds_met_ASC_Comparer();
			comparers["+are_rmk_conds_met"]					= new DigitalPlanData_are_rmk_conds_met_ASC_Comparer();
			comparers["-are_rmk_conds_met"]	  				= new DigitalPlanData_are_rmk_conds_met_DESC_Comparer();
			comparers["has_signed_commitment"]				= new DigitalPlanData_has_signed_commitment_ASC_Comparer();
			comparers["+has_signed_commitment"]				= new DigitalPlanData_has_signed_commitment_ASC_Comparer();
			comparers["-has_signed_commitment"]	  			= new DigitalPlanData_has_signed_commitment_DESC_Comparer();
			comparers["rx_mode"]						= new DigitalPlanData_rx_mode_ASC_Comparer();
			comparers["+rx_mode"]						= new DigitalPlanData_rx_mode_ASC_Comparer();
			comparers["-rx_mode"]	  					= new DigitalPlanData_rx_mode_DESC_Comparer();
			comparers["ref_plan_cfg"]					= new DigitalPlanData_ref_plan_cfg_ASC_Comparer();
			comparers["+ref_plan_cfg"]					= new DigitalPlanData_ref_plan_cfg_ASC_Comparer();
			comparers["-ref_plan_cfg"]	  				= new DigitalPlanData_ref_plan_cfg_DESC_Comparer();
			comparers["spect_mask"]						= new DigitalPlanData_spect_mask_ASC_Comparer();
			comparers["+spect_mask"]					= new DigitalPlanData_spect_mask_ASC_Comparer();
			comparers["-spect_mask"]	  				= new DigitalPlanData_spect_mask_DESC_Comparer();
			comparers["freq_stabl"]						= new DigitalPlanData_freq_stabl_ASC_Comparer();
			comparers["+freq_stabl"]					= new DigitalPlanData_freq_stabl_ASC_Comparer();
			comparers["-freq_stabl"]	  				= new DigitalPlanData_freq_stabl_DESC_Comparer();
			comparers["color"]						= new DigitalPlanData_color_ASC_Comparer();
			comparers["+color"]						= new DigitalPlanData_color_ASC_Comparer();
			comparers["-color"]	  					= new DigitalPlanData_color_DESC_Comparer();
			comparers["typ_ref_netwk"]					= new DigitalPlanData_typ_ref_netwk_ASC_Comparer();
			comparers["+typ_ref_netwk"]					= new DigitalPlanData_typ_ref_netwk_ASC_Comparer();
			// Last registration. Every property other than the _noNull strings now has a bare, "+"
			// and "-" key, in declaration order. Adding a property means adding its three keys
			// here, or sorting by that name will find no comparer.
			comparers["-typ_ref_netwk"]	  				= new DigitalPlanData_typ_ref_netwk_DESC_Comparer();
		}

		/// <summary>
		/// Selection flag, read and written directly with no event or side effect. Its "sel_flag"
		/// sort keys are among those registered above.
		/// </summary>
		public bool sel_flag
		{
			get { return _sel_flag; }
			set { _sel_flag = value; }
		}
		/// <summary>
		/// Integer key, 0 on a default instance. Setting it does not update terrakey or any other
		/// field.
		/// </summary>
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Like id, starts at 0 and is set independently of the other keys.
		/// </summary>
		public int terrakey
		{
			get { return _terrakey; }
			set { _terrakey = value; }
		}
		/// <summary>
		/// Plain string properties from here on pass null through unchanged in both directions.
		/// </summary>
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
		public string adm_ref_id
		{
			get { return _adm_ref_id; }
			set { _adm_ref_id = value; }
		}
		public string plan_adm_ref_id
		{
			get { return _plan_adm_ref_id; }
			set { _plan_adm_ref_id = value; }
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
		public string remark_1
		{
			get { return _remark_1; }
			set { _remark_1 = value; }
		}
		public string remark_2
		{
			get { return _remark_2; }
			set { _remark_2 = value; }
		}
		public string remark_3
		{
			get { return _remark_3; }
			set { _remark_3 = value; }
		}
		/// <summary>
		/// Returns 0 on a default instance because of the field initializer. There is no partner
		/// string to tell "unset" from a real zero.
		/// </summary>
		public double freq_assgn
		{
			get { return _freq_assgn; }
			set { _freq_assgn = value; }
		}
		/// <summary>
		/// String half of the erp_h_dbw pair. Setting it does not parse into or alter erp_h_dbw,
		/// and setting erp_h_dbw does not alter this string. A caller that changes one side must
		/// set the other side itself.
		/// </summary>
		public string erp_h_dbw_noNull
		{
			get { return _erp_h_dbw_noNull; }
			set { _erp_h_dbw_noNull = value; }
		}
		/// <summary>
		/// Typed half of the pair. It reads negative infinity until assigned, and it is the value
		/// the erp_h_dbw sort keys work on.
		/// </summary>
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
		/// <summary>
		/// Reads negative infinity until set. Code that treats this as a coordinate should check
		/// for that sentinel before doing arithmetic with it, since any sum with negative infinity
		/// stays infinite.
		/// </summary>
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
		public string target_noNull
		{
			get { return _target_noNull; }
			set { _target_noNull = value; }
		}
		/// <summary>
		/// Reads int.MinValue until set. Subtracting from it, or negating it, overflows in
		/// unchecked int arithmetic, so callers should test for the sentinel first.
		/// </summary>
		public int target
		{
			get { return _target; }
			set { _target = value; }
		}
		/// <summary>
		/// Stored flag only. It is not derived from notice_typ or any other field.
		/// </summary>
		public bool is_notice
		{
			get { return _is_notice; }
			set { _is_notice = value; }
		}
		public string nb_sub_areas_noNull
		{
			get { return _nb_sub_areas_noNull; }
			set { _nb_sub_areas_noNull = value; }
		}
		/// <summary>
		/// Reads int.MinValue until set. Its partner nb_sub_areas_noNull is kept separately.
		/// </summary>
		public int nb_sub_areas
		{
			get { return _nb_sub_areas; }
			set { _nb_sub_areas = value; }
		}
		public string allot_geo_area
		{
			get { return _allot_geo_area; }
			set { _allot_geo_area = value; }
		}
		public string allotkey_noNull
		{
			get { return _allotkey_noNull; }
			set { _allotkey_noNull = value; }
		}
		public int allotkey
		{
			get { return _allotkey; }
			set { _allotkey = value; }
		}
		/// <summary>
		/// String half of the d_rcv pair. It is never parsed into d_rcv by this class.
		/// </summary>
		public string d_rcv_noNull
		{
			get { return _d_rcv_noNull; }
			set { _d_rcv_noNull = value; }
		}
		/// <summary>
		/// Reads DateTime.MinValue until set. Sorting by "d_rcv" ascending places such rows
		/// according to how the comparer treats that value, not by any null rule here.
		/// </summary>
		public DateTime d_rcv
		{
			get { return _d_rcv; }
			set { _d_rcv = value; }
		}
		public string intent
		{
			get { return _intent; }
			set { _intent = value; }
		}
		public string assgn_id
		{
			get { return _assgn_id; }
			set { _assgn_id = value; }
		}
		public string d_recog_noNull
		{
			get { return _d_recog_noNull; }
			set { _d_recog_noNull = value; }
		}
		public DateTime d_recog
		{
			get { return _d_recog; }
			set { _d_recog = value; }
		}
		public string d_updated_noNull
		{
			get { return _d_updated_noNull; }
			set { _d_updated_noNull = value; }
		}
		public DateTime d_updated
		{
			get { return _d_updated; }
			set { _d_updated = value; }
		}
		public string src_update
		{
			get { return _src_update; }
			set { _src_update = value; }
		}
		public string stage
		{
			get { return _stage; }
			set { _stage = value; }
		}
		public string mod_type
		{
			get { return _mod_type; }
			set { _mod_type = value; }
		}
		public bool is_public
		{
			get { return _is_public; }
			set { _is_public = value; }
		}
		public bool is_resub
		{
			get { return _is_resub; }
			set { _is_resub = value; }
		}
		public string d_adm_ntc_noNull
		{
			get { return _d_adm_ntc_noNull; }
			set { _d_adm_ntc_noNull = value; }
		}
		public DateTime d_adm_ntc
		{
			get { return _d_adm_ntc; }
			set { _d_adm_ntc = value; }
		}
		public string d_inuse_noNull
		{
			get { return _d_inuse_noNull; }
			set { _d_inuse_noNull = value; }
		}
		public DateTime d_inuse
		{
			get { return _d_inuse; }
			set { _d_inuse = value; }
		}
		/// <summary>
		/// Stored flag only, independent of the other fields. It starts false on a default
		/// instance.
		/// </summary>
		public bool is_digital
		{
			get { return _is_digital; }
			set { _is_digital = value; }
		}
		public string d_expiry_noNull
		{
			get { return _d_expiry_noNull; }
			set { _d_expiry_noNull = value; }
		}
		public DateTime d_expiry
		{
			get { return _d_expiry; }
			set { _d_expiry = value; }
		}
		public string region
		{
			get { return _region; }
			set { _region = value; }
		}
		public string offset_khz_noNull
		{
			get { return _offset_khz_noNull; }
			set { _offset_khz_noNull = value; }
		}
		/// <summary>
		/// Typed offset, negative infinity until assigned. Its string partner is offset_khz_noNull,
		/// just above.
		/// </summary>
		public double offset_khz
		{
			get { return _offset_khz; }
			set { _offset_khz = value; }
		}
		public string stn_cls
		{
			get { return _stn_cls; }
			set { _stn_cls = value; }
		}
		public string tran_sys
		{
			get { return _tran_sys; }
			set { _tran_sys = value; }
		}
		public string bdwdth_noNull
		{
			get { return _bdwdth_noNull; }
			set { _bdwdth_noNull = value; }
		}
		public double bdwdth
		{
			get { return _bdwdth; }
			set { _bdwdth = value; }
		}
		public string hgt_agl_noNull
		{
			get { return _hgt_agl_noNull; }
			set { _hgt_agl_noNull = value; }
		}
		public double hgt_agl
		{
			get { return _hgt_agl; }
			set { _hgt_agl = value; }
		}
		public string eff_hgtmax_noNull
		{
			get { return _eff_hgtmax_noNull; }
			set { _eff_hgtmax_noNull = value; }
		}
		/// <summary>
		/// Integer height, int.MinValue until set. Its partner string is eff_hgtmax_noNull.
		/// </summary>
		public int eff_hgtmax
		{
			get { return _eff_hgtmax; }
			set { _eff_hgtmax = value; }
		}
		public string erp_h_kw_noNull
		{
			get { return _erp_h_kw_noNull; }
			set { _erp_h_kw_noNull = value; }
		}
		public double erp_h_kw
		{
			get { return _erp_h_kw; }
			set { _erp_h_kw = value; }
		}
		public string erp_v_kw_noNull
		{
			get { return _erp_v_kw_noNull; }
			set { _erp_v_kw_noNull = value; }
		}
		public double erp_v_kw
		{
			get { return _erp_v_kw; }
			set { _erp_v_kw = value; }
		}
		public string erp_beam_tilt_dbw_noNull
		{
			get { return _erp_beam_tilt_dbw_noNull; }
			set { _erp_beam_tilt_dbw_noNull = value; }
		}
		public double erp_beam_tilt_dbw
		{
			get { return _erp_beam_tilt_dbw; }
			set { _erp_beam_tilt_dbw = value; }
		}
		/// <summary>
		/// String half of the beam tilt pair. On a default instance this is null while the double
		/// reads 0, so this string is the only sign that no angle was supplied.
		/// </summary>
		public string beam_tilt_angle_noNull
		{
			get { return _beam_tilt_angle_noNull; }
			set { _beam_tilt_angle_noNull = value; }
		}
		/// <summary>
		/// Returns 0 by default, unlike the other paired doubles. The "beam_tilt_angle" sort keys
		/// order by this double.
		/// </summary>
		public double beam_tilt_angle
		{
			get { return _beam_tilt_angle; }
			set { _beam_tilt_angle = value; }
		}
		public string polar
		{
			get { return _polar; }
			set { _polar = value; }
		}
		public string ant_dir
		{
			get { return _ant_dir; }
			set { _ant_dir = value; }
		}
		public string site_alt_noNull
		{
			get { return _site_alt_noNull; }
			set { _site_alt_noNull = value; }
		}
		/// <summary>
		/// Integer altitude, int.MinValue until set. Its string partner is site_alt_noNull.
		/// </summary>
		public int site_alt
		{
			get { return _site_alt; }
			set { _site_alt = value; }
		}
		public string src_notice
		{
			get { return _src_notice; }
			set { _src_notice = value; }
		}
		public bool is_pub_req
		{
			get { return _is_pub_req; }
			set { _is_pub_req = value; }
		}
		public string d_pub_req_noNull
		{
			get { return _d_pub_req_noNull; }
			set { _d_pub_req_noNull = value; }
		}
		/// <summary>
		/// Reads DateTime.MinValue until set. It is not linked to is_pub_req, so the flag and the
		/// date can disagree unless callers keep them aligned.
		/// </summary>
		public DateTime d_pub_req
		{
			get { return _d_pub_req; }
			set { _d_pub_req = value; }
		}
		public string freq_min_noNull
		{
			get { return _freq_min_noNull; }
			set { _freq_min_noNull = value; }
		}
		/// <summary>
		/// Lower frequency bound, negative infinity until set. Nothing here checks it against
		/// freq_max.
		/// </summary>
		public double freq_min
		{
			get { return _freq_min; }
			set { _freq_min = value; }
		}
		public string freq_max_noNull
		{
			get { return _freq_max_noNull; }
			set { _freq_max_noNull = value; }
		}
		/// <summary>
		/// Upper frequency bound, negative infinity until set. Both bounds are stored as given, so
		/// freq_max may be below freq_min if a caller supplies that.
		/// </summary>
		public double freq_max
		{
			get { return _freq_max; }
			set { _freq_max = value; }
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
		/// <summary>
		/// Stored flag with no link to the remark fields. Nothing in this class evaluates remark_1
		/// to remark_3 to set it.
		/// </summary>
		public bool are_rmk_conds_met
		{
			get { return _are_rmk_conds_met; }
			set { _are_rmk_conds_met = value; }
		}
		public bool has_signed_commitment
		{
			get { return _has_signed_commitment; }
			set { _has_signed_commitment = value; }
		}
		public string rx_mode
		{
			get { return _rx_mode; }
			set { _rx_mode = value; }
		}
		public string ref_plan_cfg
		{
			get { return _ref_plan_cfg; }
			set { _ref_plan_cfg = value; }
		}
		public string spect_mask
		{
			get { return _spect_mask; }
			set { _spect_mask = value; }
		}
		public string freq_stabl
		{
			get { return _freq_stabl; }
			set { _freq_stabl = value; }
		}
		public string color
		{
			get { return _color; }
			set { _color = value; }
		}
		/// <summary>
		/// Last property, a plain string that may be null. Like the others, it has sort keys
		/// registered in the static constructor under "typ_ref_netwk", "+typ_ref_netwk" and
		/// "-typ_ref_netwk".
		/// </summary>
		public string typ_ref_netwk
		{
			get { return _typ_ref_netwk; }
			set { _typ_ref_netwk = value; }
		}
	}
}
