#pragma warning disable 1591

namespace brivodex.br.ge06.sql {
	
	
	/// <summary>
	/// Representa um objeto do banco
	/// </summary>
	public class BakFmtvTerraGx1Data : BakFmtvTerraGxData {
		
		/// <summary>
		/// Construtor vazio
		/// </summary>
		public BakFmtvTerraGx1Data() {
		}
		
		/// <summary>
		/// Construtor
		/// </summary>
		public BakFmtvTerraGx1Data(
			string __fragment, 
			string __adm, 
			string __ctry, 
			System.DateTime __d_adm_ntc, 
			string __d_adm_ntc_noNull, 
			System.DateTime __d_inuse, 
			string __d_inuse_noNull, 
			System.DateTime __d_expiry, 
			string __d_expiry_noNull, 
			string __region, 
			double __freq_assgn, 
			string __tv_chan, 
			double __offset_khz, 
			string __offset_khz_noNull, 
			string __stn_cls, 
			string __tran_sys, 
			double __bdwdth, 
			double __hgt_agl, 
			int __eff_hgtmax, 
			double __erp_dbw, 
			double __erp_kw, 
			double __erp_h_dbw, 
			string __erp_h_dbw_noNull, 
			double __erp_h_kw, 
			string __erp_h_kw_noNull, 
			double __erp_v_dbw, 
			string __erp_v_dbw_noNull, 
			double __erp_v_kw, 
			string __erp_v_kw_noNull, 
			double __erp_beam_tilt_dbw, 
			string __erp_beam_tilt_dbw_noNull, 
			double __beam_tilt_angle, 
			string __beam_tilt_angle_noNull, 
			string __polar, 
			string __ant_dir, 
			string __site_name, 
			int __long_deg, 
			string __long_ew, 
			int __long_min, 
			int __long_sec, 
			int __lat_deg, 
			string __lat_ns, 
			int __lat_min, 
			int __lat_sec, 
			double __long_dec, 
			double __lat_dec, 
			double __long_rdn, 
			double __lat_rdn, 
			int __site_alt, 
			string __src_notice, 
			string __is_digital, 
			double __freq_min, 
			double __freq_max, 
			string __plan_entry, 
			string __assgn_code, 
			string __rx_mode, 
			string __ref_plan_cfg, 
			string __assoc_allot_id, 
			string __assoc_allot_sfn_id, 
			string __spect_mask, 
			string __freq_block, 
			bool __sel_flag, 
			int __id, 
			int __pub_no, 
			string __notice_typ, 
			string __intent, 
			int __terrakey, 
			string __assgn_id, 
			string __adm_ref_id, 
			System.DateTime __d_rcv, 
			System.DateTime __d_recog, 
			string __d_recog_noNull, 
			System.DateTime __d_updated, 
			string __d_updated_noNull, 
			string __src_update, 
			string __stage, 
			string __mod_type, 
			string __amend_type, 
			string __is_notice, 
			int __target, 
			string __target_noNull, 
			string __is_public, 
			string __sfn_id, 
			string __is_pub_req, 
			System.DateTime __d_pub_req, 
			string __d_pub_req_noNull, 
			string __prov) {
			// Every field is assigned straight from its argument, with no checks or conversions.
			// Null strings, out-of-range coordinates and inconsistent date/string pairs are stored
			// exactly as given. The order of the arguments has to match the order of the
			// parameters, because many neighbouring parameters share a type and a swap would still
			// compile.
			this._fragment = __fragment;
			this._adm = __adm;
			this._ctry = __ctry;
			// Each nullable column is carried as a pair: the typed value and a _noNull string. The
			// constructor sets both separately, so nothing here keeps them in step. Code that
			// changes one property of a pair has to update the other itself.
			this._d_adm_ntc = __d_adm_ntc;
			this._d_adm_ntc_noNull = __d_adm_ntc_noNull;
			this._d_inuse = __d_inuse;
			this._d_inuse_noNull = __d_inuse_noNull;
			this._d_expiry = __d_expiry;
			this._d_expiry_noNull = __d_expiry_noNull;
			this._region = __region;
			this._freq_assgn = __freq_assgn;
			this._tv_chan = __tv_chan;
			this._offset_khz = __offset_khz;
			this._offset_khz_noNull = __offset_khz_noNull;
			this._stn_cls = __stn_cls;
			this._tran_sys = __tran_sys;
			this._bdwdth = __bdwdth;
			this._hgt_agl = __hgt_agl;
			this._eff_hgtmax = __eff_hgtmax;
			// erp_dbw and erp_kw are stored as given, and so are the horizontal and vertical pairs
			// below. No conversion between dBW and kW is done here, so a caller may pass two
			// values that do not agree.
			this._erp_dbw = __erp_dbw;
			this._erp_kw = __erp_kw;
			// Through this constructor the NegativeInfinity initial value of _erp_h_dbw is always
			// replaced by the argument. It survives only when a record is made with the empty
			// constructor.
			this._erp_h_dbw = __erp_h_dbw;
			this._erp_h_dbw_noNull = __erp_h_dbw_noNull;
			this._erp_h_kw = __erp_h_kw;
			this._erp_h_kw_noNull = __erp_h_kw_noNull;
			this._erp_v_dbw = __erp_v_dbw;
			this._erp_v_dbw_noNull = __erp_v_dbw_noNull;
			this._erp_v_kw = __erp_v_kw;
			this._erp_v_kw_noNull = __erp_v_kw_noNull;
			this._erp_beam_tilt_dbw = __erp_beam_tilt_dbw;
			this._erp_beam_tilt_dbw_noNull = __erp_beam_tilt_dbw_noNull;
			this._beam_tilt_angle = __beam_tilt_angle;
			this._beam_tilt_angle_noNull = __beam_tilt_angle_noNull;
			this._polar = __polar;
			this._ant_dir = __ant_dir;
			this._site_name = __site_name;
			// Longitude and latitude are stored in four forms: degrees, minutes, seconds and
			// hemisphere; a decimal value; and a radian value. They are all set independently, so
			// none is derived from another here.
			this._long_deg = __long_deg;
			this._long_ew = __long_ew;
			this._long_min = __long_min;
			this._long_sec = __long_sec;
			this._lat_deg = __lat_deg;
			this._lat_ns = __lat_ns;
			this._lat_min = __lat_min;
			this._lat_sec = __lat_sec;
			// _long_dec and _long_rdn come straight from arguments and are not computed from
			// _long_deg, _long_min, _long_sec or _long_ew. A worked check a caller might make is
			// 45° 30' 0" giving 45.5 decimal and about 0.7941 radians. Nothing in this class
			// enforces that.
			this._long_dec = __long_dec;
			this._lat_dec = __lat_dec;
			this._long_rdn = __long_rdn;
			this._lat_rdn = __lat_rdn;
			this._site_alt = __site_alt;
			this._src_notice = __src_notice;
			this._is_digital = __is_digital;
			// _freq_min and _freq_max are stored without comparison. Nothing here guarantees that
			// the minimum is at or below _freq_assgn, or that _freq_assgn is at or below the
			// maximum.
			this._freq_min = __freq_min;
			this._freq_max = __freq_max;
			this._plan_entry = __plan_entry;
			this._assgn_code = __assgn_code;
			this._rx_mode = __rx_mode;
			this._ref_plan_cfg = __ref_plan_cfg;
			this._assoc_allot_id = __assoc_allot_id;
			this._assoc_allot_sfn_id = __assoc_allot_sfn_id;
			this._spect_mask = __spect_mask;
			this._freq_block = __freq_block;
			// From _sel_flag onward, the assigned fields (_sel_flag, _id, _pub_no, _terrakey, the
			// receive, recognition, update and publication dates, _target and others) are not
			// declared in this class. They are inherited, so this constructor fills parent state
			// as well as its own.
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._pub_no = __pub_no;
			this._notice_typ = __notice_typ;
			this._intent = __intent;
			this._terrakey = __terrakey;
			this._assgn_id = __assgn_id;
			this._adm_ref_id = __adm_ref_id;
			// _d_rcv has no _noNull companion argument, unlike the other date fields passed here,
			// so only the DateTime value is set for it.
			this._d_rcv = __d_rcv;
			this._d_recog = __d_recog;
			this._d_recog_noNull = __d_recog_noNull;
			this._d_updated = __d_updated;
			this._d_updated_noNull = __d_updated_noNull;
			this._src_update = __src_update;
			this._stage = __stage;
			this._mod_type = __mod_type;
			this._amend_type = __amend_type;
			this._is_notice = __is_notice;
			// _target is an int that is paired with the _target_noNull string. As with the date
			// pairs, the two are set independently and may disagree.
			this._target = __target;
			this._target_noNull = __target_noNull;
			this._is_public = __is_public;
			this._sfn_id = __sfn_id;
			this._is_pub_req = __is_pub_req;
			this._d_pub_req = __d_pub_req;
			this._d_pub_req_noNull = __d_pub_req_noNull;
			this._prov = __prov;
		}
		
		/// <summary>
		/// Registra os comparadores de ordenação por campo
		/// </summary>
		static BakFmtvTerraGx1Data() { 
      // The comparer table is built here and then registered under this type's full name. Sorting
      // code that reads GenericComparer.comparersByType by type name finds this table once this
      // static constructor has run. The key is a string literal, so renaming or moving the class
      // without changing it leaves the table under a name no lookup will use.
      System.Collections.Hashtable comparers = new System.Collections.Hashtable(); 
      // The empty table is published before the parent's entries are copied in and this type's
      // comparers are added. A reader on another thread could see it partly filled.
      // Single-threaded code sees it complete, because the static constructor finishes before any
      // other member of the class can be used.
      brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvTerraGx1Data"] = comparers; 
      // This instance is made only so that GetType().BaseType can give the parent's full name. It
      // runs the empty constructor, which sets nothing, so the record's fields keep their declared
      // initial values.
      BakFmtvTerraGx1Data o = new BakFmtvTerraGx1Data();
      // The parent's table is found only if the parent type has already registered itself under
      // its full name. If it has not, the lookup returns null and this type registers only its own
      // keys. Sorting by a parent-only field would then find no comparer for this type.
      System.Collections.Hashtable superClassComparers = (System.Collections.Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[o.GetType().BaseType.FullName];
      // A null result is not an error here. It only means there are no parent comparers to
      // inherit, so the copy step is skipped.
      if (superClassComparers != null) {
        // Each parent entry is copied into this table rather than shared by reference. Adding or
        // replacing a key here never changes the parent's table.
        System.Collections.IDictionaryEnumerator it = superClassComparers.GetEnumerator();
        while (it.MoveNext()) {
          // The Hashtable indexer overwrites an existing key instead of throwing on a duplicate.
          // Because the parent entries are copied first, any key registered below with the same
          // name replaces the parent's comparer for this type.
          comparers[it.Key] = it.Value;
        }
      }
      // Each field gets three keys. The bare name and the "+" prefix both map to an ascending
      // comparer, and the "-" prefix maps to a descending one. For example, "fragment" and
      // "+fragment" sort ascending, and "-fragment" sorts descending. The bare and "+" keys each
      // get their own comparer object, not a shared one.
      comparers["fragment"] = new BakFmtvTerraGx1Data_fragment_ASC_Comparer(); comparers["+fragment"] = new BakFmtvTerraGx1Data_fragment_ASC_Comparer();
      // A single line often holds the end of one field's group and the start of the next. Here
      // "-fragment" closes the fragment group and "adm" opens the adm group. When adding or
      // removing a field, all three of its keys have to stay together.
      comparers["-fragment"] = new BakFmtvTerraGx1Data_fragment_DESC_Comparer(); comparers["adm"] = new BakFmtvTerraGx1Data_adm_ASC_Comparer();
      comparers["+adm"] = new BakFmtvTerraGx1Data_adm_ASC_Comparer(); comparers["-adm"] = new BakFmtvTerraGx1Data_adm_DESC_Comparer();
      comparers["ctry"] = new BakFmtvTerraGx1Data_ctry_ASC_Comparer(); comparers["+ctry"] = new BakFmtvTerraGx1Data_ctry_ASC_Comparer();
      // Date fields are keyed by the DateTime property name, for example "d_adm_ntc". None of the
      // _noNull string companions get keys of their own, so a sort can ask only for the typed
      // value.
      comparers["-ctry"] = new BakFmtvTerraGx1Data_ctry_DESC_Comparer(); comparers["d_adm_ntc"] = new BakFmtvTerraGx1Data_d_adm_ntc_ASC_Comparer();
      comparers["+d_adm_ntc"] = new BakFmtvTerraGx1Data_d_adm_ntc_ASC_Comparer(); comparers["-d_adm_ntc"] = new BakFmtvTerraGx1Data_d_adm_ntc_DESC_Comparer();
      comparers["d_inuse"] = new BakFmtvTerraGx1Data_d_inuse_ASC_Comparer(); comparers["+d_inuse"] = new BakFmtvTerraGx1Data_d_inuse_ASC_Comparer();
      comparers["-d_inuse"] = new BakFmtvTerraGx1Data_d_inuse_DESC_Comparer(); comparers["d_expiry"] = new BakFmtvTerraGx1Data_d_expiry_ASC_Comparer();
      comparers["+d_expiry"] = new BakFmtvTerraGx1Data_d_expiry_ASC_Comparer(); comparers["-d_expiry"] = new BakFmtvTerraGx1Data_d_expiry_DESC_Comparer();
      comparers["region"] = new BakFmtvTerraGx1Data_region_ASC_Comparer(); comparers["+region"] = new BakFmtvTerraGx1Data_region_ASC_Comparer();
      // Numeric fields such as freq_assgn get the same three-key pattern. How doubles are ordered,
      // including the NegativeInfinity initial values on some power and tilt fields, is decided
      // inside each comparer class.
      comparers["-region"] = new BakFmtvTerraGx1Data_region_DESC_Comparer(); comparers["freq_assgn"] = new BakFmtvTerraGx1Data_freq_assgn_ASC_Comparer();
      comparers["+freq_assgn"] = new BakFmtvTerraGx1Data_freq_assgn_ASC_Comparer(); comparers["-freq_assgn"] = new BakFmtvTerraGx1Data_freq_assgn_DESC_Comparer();
      comparers["tv_chan"] = new BakFmtvTerraGx1Data_tv_chan_ASC_Comparer(); comparers["+tv_chan"] = new BakFmtvTerraGx1Data_tv_chan_ASC_Comparer();
      comparers["-tv_chan"] = new BakFmtvTerraGx1Data_tv_chan_DESC_Comparer(); comparers["offset_khz"] = new BakFmtvTerraGx1Data_offset_khz_ASC_Comparer();
      comparers["+offset_khz"] = new BakFmtvTerraGx1Data_offset_khz_ASC_Comparer(); comparers["-offset_khz"] = new BakFmtvTerraGx1Data_offset_khz_DESC_Comparer();
      comparers["stn_cls"] = new BakFmtvTerraGx1Data_stn_cls_ASC_Comparer(); comparers["+stn_cls"] = new BakFmtvTerraGx1Data_stn_cls_ASC_Comparer();
      comparers["-stn_cls"] = new BakFmtvTerraGx1Data_stn_cls_DESC_Comparer(); comparers["tran_sys"] = new BakFmtvTerraGx1Data_tran_sys_ASC_Comparer();
      comparers["+tran_sys"] = new BakFmtvTerraGx1Data_tran_sys_ASC_Comparer(); comparers["-tran_sys"] = new BakFmtvTerraGx1Data_tran_sys_DESC_Comparer();
      comparers["bdwdth"] = new BakFmtvTerraGx1Data_bdwdth_ASC_Comparer(); comparers["+bdwdth"] = new BakFmtvTerraGx1Data_bdwdth_ASC_Comparer();
      comparers["-bdwdth"] = new BakFmtvTerraGx1Data_bdwdth_DESC_Comparer(); comparers["hgt_agl"] = new BakFmtvTerraGx1Data_hgt_agl_ASC_Comparer();
      comparers["+hgt_agl"] = new BakFmtvTerraGx1Data_hgt_agl_ASC_Comparer(); comparers["-hgt_agl"] = new BakFmtvTerraGx1Data_hgt_agl_DESC_Comparer();
      comparers["eff_hgtmax"] = new BakFmtvTerraGx1Data_eff_hgtmax_ASC_Comparer(); comparers["+eff_hgtmax"] = new BakFmtvTerraGx1Data_eff_hgtmax_ASC_Comparer();
      comparers["-eff_hgtmax"] = new BakFmtvTerraGx1Data_eff_hgtmax_DESC_Comparer(); comparers["erp_dbw"] = new BakFmtvTerraGx1Data_erp_dbw_ASC_Comparer();
      comparers["+erp_dbw"] = new BakFmtvTerraGx1Data_erp_dbw_ASC_Comparer(); comparers["-erp_dbw"] = new BakFmtvTerraGx1Data_erp_dbw_DESC_Comparer();
      comparers["erp_kw"] = new BakFmtvTerraGx1Data_erp_kw_ASC_Comparer(); comparers["+erp_kw"] = new BakFmtvTerraGx1Data_erp_kw_ASC_Comparer();
      // The erp_h_dbw, erp_h_kw, erp_v_dbw, erp_v_kw, erp_beam_tilt_dbw and beam_tilt_angle fields
      // start at NegativeInfinity. A record made with the empty constructor that never sets them
      // therefore holds that value. In an ascending numeric order it comes before every finite
      // number.
      comparers["-erp_kw"] = new BakFmtvTerraGx1Data_erp_kw_DESC_Comparer(); comparers["erp_h_dbw"] = new BakFmtvTerraGx1Data_erp_h_dbw_ASC_Comparer();
      comparers["+erp_h_dbw"] = new BakFmtvTerraGx1Data_erp_h_dbw_ASC_Comparer(); comparers["-erp_h_dbw"] = new BakFmtvTerraGx1Data_erp_h_dbw_DESC_Comparer();
      comparers["erp_h_kw"] = new BakFmtvTerraGx1Data_erp_h_kw_ASC_Comparer(); comparers["+erp_h_kw"] = new BakFmtvTerraGx1Data_erp_h_kw_ASC_Comparer();
      comparers["-erp_h_kw"] = new BakFmtvTerraGx1Data_erp_h_kw_DESC_Comparer(); comparers["erp_v_dbw"] = new BakFmtvTerraGx1Data_erp_v_dbw_ASC_Comparer();
      comparers["+erp_v_dbw"] = new BakFmtvTerraGx1Data_erp_v_dbw_ASC_Comparer(); comparers["-erp_v_dbw"] = new BakFmtvTerraGx1Data_erp_v_dbw_DESC_Comparer();
      comparers["erp_v_kw"] = new BakFmtvTerraGx1Data_erp_v_kw_ASC_Comparer(); comparers["+erp_v_kw"] = new BakFmtvTerraGx1Data_erp_v_kw_ASC_Comparer();
      comparers["-erp_v_kw"] = new BakFmtvTerraGx1Data_erp_v_kw_DESC_Comparer(); comparers["erp_beam_tilt_dbw"] = new BakFmtvTerraGx1Data_erp_beam_tilt_dbw_ASC_Comparer();
      comparers["+erp_beam_tilt_dbw"] = new BakFmtvTerraGx1Data_erp_beam_tilt_dbw_ASC_Comparer(); comparers["-erp_beam_tilt_dbw"] = new BakFmtvTerraGx1Data_erp_beam_tilt_dbw_DESC_Comparer();
      comparers["beam_tilt_angle"] = new BakFmtvTerraGx1Data_beam_tilt_angle_ASC_Comparer(); comparers["+beam_tilt_angle"] = new BakFmtvTerraGx1Data_beam_tilt_angle_ASC_Comparer();
      comparers["-beam_tilt_angle"] = new BakFmtvTerraGx1Data_beam_tilt_angle_DESC_Comparer(); comparers["polar"] = new BakFmtvTerraGx1Data_polar_ASC_Comparer();
      comparers["+polar"] = new BakFmtvTerraGx1Data_polar_ASC_Comparer(); comparers["-polar"] = new BakFmtvTerraGx1Data_polar_DESC_Comparer();
      comparers["ant_dir"] = new BakFmtvTerraGx1Data_ant_dir_ASC_Comparer(); comparers["+ant_dir"] = new BakFmtvTerraGx1Data_ant_dir_ASC_Comparer();
      comparers["-ant_dir"] = new BakFmtvTerraGx1Data_ant_dir_DESC_Comparer(); comparers["site_name"] = new BakFmtvTerraGx1Data_site_name_ASC_Comparer();
      comparers["+site_name"] = new BakFmtvTerraGx1Data_site_name_ASC_Comparer(); comparers["-site_name"] = new BakFmtvTerraGx1Data_site_name_DESC_Comparer();
      comparers["long_deg"] = new BakFmtvTerraGx1Data_long_deg_ASC_Comparer(); comparers["+long_deg"] = new BakFmtvTerraGx1Data_long_deg_ASC_Comparer();
      comparers["-long_deg"] = new BakFmtvTerraGx1Data_long_deg_DESC_Comparer(); comparers["long_ew"] = new BakFmtvTerraGx1Data_long_ew_ASC_Comparer();
      comparers["+long_ew"] = new BakFmtvTerraGx1Data_long_ew_ASC_Comparer(); comparers["-long_ew"] = new BakFmtvTerraGx1Data_long_ew_DESC_Comparer();
      comparers["long_min"] = new BakFmtvTerraGx1Data_long_min_ASC_Comparer(); comparers["+long_min"] = new BakFmtvTerraGx1Data_long_min_ASC_Comparer();
      comparers["-long_min"] = new BakFmtvTerraGx1Data_long_min_DESC_Comparer(); comparers["long_sec"] = new BakFmtvTerraGx1Data_long_sec_ASC_Comparer();
      comparers["+long_sec"] = new BakFmtvTerraGx1Data_long_sec_ASC_Comparer(); comparers["-long_sec"] = new BakFmtvTerraGx1Data_long_sec_DESC_Comparer();
      comparers["lat_deg"] = new BakFmtvTerraGx1Data_lat_deg_ASC_Comparer(); comparers["+lat_deg"] = new BakFmtvTerraGx1Data_lat_deg_ASC_Comparer();
      comparers["-lat_deg"] = new BakFmtvTerraGx1Data_lat_deg_DESC_Comparer(); comparers["lat_ns"] = new BakFmtvTerraGx1Data_lat_ns_ASC_Comparer();
      comparers["+lat_ns"] = new BakFmtvTerraGx1Data_lat_ns_ASC_Comparer(); comparers["-lat_ns"] = new BakFmtvTerraGx1Data_lat_ns_DESC_Comparer();
      comparers["lat_min"] = new BakFmtvTerraGx1Data_lat_min_ASC_Comparer(); comparers["+lat_min"] = new BakFmtvTerraGx1Data_lat_min_ASC_Comparer();
      comparers["-lat_min"] = new BakFmtvTerraGx1Data_lat_min_DESC_Comparer(); comparers["lat_sec"] = new BakFmtvTerraGx1Data_lat_sec_ASC_Comparer();
      comparers["+lat_sec"] = new BakFmtvTerraGx1Data_lat_sec_ASC_Comparer(); comparers["-lat_sec"] = new BakFmtvTerraGx1Data_lat_sec_DESC_Comparer();
      comparers["long_dec"] = new BakFmtvTerraGx1Data_long_dec_ASC_Comparer(); comparers["+long_dec"] = new BakFmtvTerraGx1Data_long_dec_ASC_Comparer();
      comparers["-long_dec"] = new BakFmtvTerraGx1Data_long_dec_DESC_Comparer(); comparers["lat_dec"] = new BakFmtvTerraGx1Data_lat_dec_ASC_Comparer();
      comparers["+lat_dec"] = new BakFmtvTerraGx1Data_lat_dec_ASC_Comparer(); comparers["-lat_dec"] = new BakFmtvTerraGx1Data_lat_dec_DESC_Comparer();
      comparers["long_rdn"] = new BakFmtvTerraGx1Data_long_rdn_ASC_Comparer(); comparers["+long_rdn"] = new BakFmtvTerraGx1Data_long_rdn_ASC_Comparer();
      comparers["-long_rdn"] = new BakFmtvTerraGx1Data_long_rdn_DESC_Comparer(); comparers["lat_rdn"] = new BakFmtvTerraGx1Data_lat_rdn_ASC_Comparer();
      comparers["+lat_rdn"] = new BakFmtvTerraGx1Data_lat_rdn_ASC_Comparer(); comparers["-lat_rdn"] = new BakFmtvTerraGx1Data_lat_rdn_DESC_Comparer();
      comparers["site_alt"] = new BakFmtvTerraGx1Data_site_alt_ASC_Comparer(); comparers["+site_alt"] = new BakFmtvTerraGx1Data_site_alt_ASC_Comparer();
      comparers["-site_alt"] = new BakFmtvTerraGx1Data_site_alt_DESC_Comparer(); comparers["src_notice"] = new BakFmtvTerraGx1Data_src_notice_ASC_Comparer();
      comparers["+src_notice"] = new BakFmtvTerraGx1Data_src_notice_ASC_Comparer(); comparers["-src_notice"] = new BakFmtvTerraGx1Data_src_notice_DESC_Comparer();
      comparers["is_digital"] = new BakFmtvTerraGx1Data_is_digital_ASC_Comparer(); comparers["+is_digital"] = new BakFmtvTerraGx1Data_is_digital_ASC_Comparer();
      comparers["-is_digital"] = new BakFmtvTerraGx1Data_is_digital_DESC_Comparer(); comparers["freq_min"] = new BakFmtvTerraGx1Data_freq_min_ASC_Comparer();
      comparers["+freq_min"] = new BakFmtvTerraGx1Data_freq_min_ASC_Comparer(); comparers["-freq_min"] = new BakFmtvTerraGx1Data_freq_min_DESC_Comparer();
      comparers["freq_max"] = new BakFmtvTerraGx1Data_freq_max_ASC_Comparer(); comparers["+freq_max"] = new BakFmtvTerraGx1Data_freq_max_ASC_Comparer();
      comparers["-freq_max"] = new BakFmtvTerraGx1Data_freq_max_DESC_Comparer(); comparers["plan_entry"] = new BakFmtvTerraGx1Data_plan_entry_ASC_Comparer();
      comparers["+plan_entry"] = new BakFmtvTerraGx1Data_plan_entry_ASC_Comparer(); comparers["-plan_entry"] = new BakFmtvTerraGx1Data_plan_entry_DESC_Comparer();
      comparers["assgn_code"] = new BakFmtvTerraGx1Data_assgn_code_ASC_Comparer(); comparers["+assgn_code"] = new BakFmtvTerraGx1Data_assgn_code_ASC_Comparer();
      comparers["-assgn_code"] = new BakFmtvTerraGx1Data_assgn_code_DESC_Comparer(); comparers["rx_mode"] = new BakFmtvTerraGx1Data_rx_mode_ASC_Comparer();
      comparers["+rx_mode"] = new BakFmtvTerraGx1Data_rx_mode_ASC_Comparer(); comparers["-rx_mode"] = new BakFmtvTerraGx1Data_rx_mode_DESC_Comparer();
      comparers["ref_plan_cfg"] = new BakFmtvTerraGx1Data_ref_plan_cfg_ASC_Comparer(); comparers["+ref_plan_cfg"] = new BakFmtvTerraGx1Data_ref_plan_cfg_ASC_Comparer();
      comparers["-ref_plan_cfg"] = new BakFmtvTerraGx1Data_ref_plan_cfg_DESC_Comparer(); comparers["assoc_allot_id"] = new BakFmtvTerraGx1Data_assoc_allot_id_ASC_Comparer();
      comparers["+assoc_allot_id"] = new BakFmtvTerraGx1Data_assoc_allot_id_ASC_Comparer(); comparers["-assoc_allot_id"] = new BakFmtvTerraGx1Data_assoc_allot_id_DESC_Comparer();
      comparers["assoc_allot_sfn_id"] = new BakFmtvTerraGx1Data_assoc_allot_sfn_id_ASC_Comparer(); comparers["+assoc_allot_sfn_id"] = new BakFmtvTerraGx1Data_assoc_allot_sfn_id_ASC_Comparer();
      comparers["-assoc_allot_sfn_id"] = new BakFmtvTerraGx1Data_assoc_allot_sfn_id_DESC_Comparer(); comparers["spect_mask"] = new BakFmtvTerraGx1Data_spect_mask_ASC_Comparer();
      comparers["+spect_mask"] = new BakFmtvTerraGx1Data_spect_mask_ASC_Comparer(); comparers["-spect_mask"] = new BakFmtvTerraGx1Data_spect_mask_DESC_Comparer();
      comparers["freq_block"] = new BakFmtvTerraGx1Data_freq_block_ASC_Comparer(); comparers["+freq_block"] = new BakFmtvTerraGx1Data_freq_block_ASC_Comparer();
      // This is the last registration. Fields of this record that get no key here, such as the
      // ones assigned in the full constructor but not declared in this class, can be sorted only
      // through keys the parent table supplied.
      comparers["-freq_block"] = new BakFmtvTerraGx1Data_freq_block_DESC_Comparer();
    }
		
		/// <value>
		/// POJO de valor do campo fragment -- posição 21
		/// Tamanho: 100
		/// Precisão/Escala: 0
		/// Colunas no GX1: firstChannel, ctryFrag
		/// </value>
		protected string _fragment;
		
		/// <summary>
		/// POJO de valor do campo fragment -- posição 21
		/// Tamanho: 100
		/// Precisão/Escala: 0
		/// Colunas no GX1: firstChannel, ctryFrag
		/// </summary>
		public string fragment {
			// fragment is the first field in the constructor and in the comparer table, but its
			// column position in the comment is 21. Argument order follows neither the positions
			// nor the column names.
			set {
				this._fragment = value;
			}
			get {
				return this._fragment;
			}
		}

		/// <value>
		/// POJO de valor do campo adm -- posição 1
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: coordinatingadm
		/// </value>
		protected string _adm;
		
		/// <summary>
		/// POJO de valor do campo adm -- posição 1
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: coordinatingadm
		/// </summary>
		public string adm {
			set {
				this._adm = value;
			}
			get {
				return this._adm;
			}
		}

		/// <value>
		/// POJO de valor do campo ctry -- posição 2
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: country
		/// </value>
		protected string _ctry;
		
		/// <summary>
		/// POJO de valor do campo ctry -- posição 2
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: country
		/// </summary>
		public string ctry {
			set {
				this._ctry = value;
			}
			get {
				return this._ctry;
			}
		}

		/// <value>
		/// POJO de valor do campo d_adm_ntc -- posição 3
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: admRecvDt
		/// </value>
		protected string _d_adm_ntc_noNull;
		/// <value>
		/// POJO de valor do campo d_adm_ntc -- posição 3
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: admRecvDt
		/// </value>
		protected System.DateTime _d_adm_ntc;
		
		/// <summary>
		/// POJO de valor do campo d_adm_ntc -- posição 3
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: admRecvDt
		/// </summary>
		public string d_adm_ntc_noNull {
			// The _noNull string is the only record of whether the date was present. A DateTime
			// cannot be null, so an absent date still has some DateTime value.
			set {
				this._d_adm_ntc_noNull = value;
			}
			get {
				return this._d_adm_ntc_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo d_adm_ntc -- posição 3
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: admRecvDt
		/// </summary>
		public System.DateTime d_adm_ntc {
			// Setting d_adm_ntc leaves d_adm_ntc_noNull unchanged. Sorting uses the DateTime,
			// while the string may still show the old value.
			set {
				this._d_adm_ntc = value;
			}
			get {
				return this._d_adm_ntc;
			}
		}

		/// <value>
		/// POJO de valor do campo d_inuse -- posição 4
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: inUseDt
		/// </value>
		protected string _d_inuse_noNull;
		/// <value>
		/// POJO de valor do campo d_inuse -- posição 4
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: inUseDt
		/// </value>
		protected System.DateTime _d_inuse;
		
		/// <summary>
		/// POJO de valor do campo d_inuse -- posição 4
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: inUseDt
		/// </summary>
		public string d_inuse_noNull {
			set {
				this._d_inuse_noNull = value;
			}
			get {
				return this._d_inuse_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo d_inuse -- posição 4
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: inUseDt
		/// </summary>
		public System.DateTime d_inuse {
			set {
				this._d_inuse = value;
			}
			get {
				return this._d_inuse;
			}
		}

		/// <value>
		/// POJO de valor do campo d_expiry -- posição 5
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: expYrNot
		/// </value>
		protected string _d_expiry_noNull;
		/// <value>
		/// POJO de valor do campo d_expiry -- posição 5
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: expYrNot
		/// </value>
		protected System.DateTime _d_expiry;
		
		/// <summary>
		/// POJO de valor do campo d_expiry -- posição 5
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: expYrNot
		/// </summary>
		public string d_expiry_noNull {
			set {
				this._d_expiry_noNull = value;
			}
			get {
				return this._d_expiry_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo d_expiry -- posição 5
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: expYrNot
		/// </summary>
		public System.DateTime d_expiry {
			set {
				this._d_expiry = value;
			}
			get {
				return this._d_expiry;
			}
		}

		/// <value>
		/// POJO de valor do campo region -- posição 8
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: coverageType
		/// </value>
		protected string _region;
		
		/// <summary>
		/// POJO de valor do campo region -- posição 8
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: coverageType
		/// </summary>
		public string region {
			set {
				this._region = value;
			}
			get {
				return this._region;
			}
		}

		/// <value>
		/// POJO de valor do campo freq_assgn -- posição 9
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: frequency
		/// </value>
		protected double _freq_assgn;
		
		/// <summary>
		/// POJO de valor do campo freq_assgn -- posição 9
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: frequency
		/// </summary>
		public double freq_assgn {
			// freq_assgn is a double with no unit conversion or range check. The comparers
			// registered above order records by this raw value.
			set {
				this._freq_assgn = value;
			}
			get {
				return this._freq_assgn;
			}
		}

		/// <value>
		/// POJO de valor do campo tv_chan -- posição 10
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: plannedClass
		/// </value>
		protected string _tv_chan;
		
		/// <summary>
		/// POJO de valor do campo tv_chan -- posição 10
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: plannedClass
		/// </summary>
		public string tv_chan {
			set {
				this._tv_chan = value;
			}
			get {
				return this._tv_chan;
			}
		}

		/// <value>
		/// POJO de valor do campo offset_khz -- posição 11
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: offset
		/// </value>
		protected string _offset_khz_noNull;
		/// <value>
		/// POJO de valor do campo offset_khz -- posição 11
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: offset
		/// </value>
		protected double _offset_khz;
		
		/// <summary>
		/// POJO de valor do campo offset_khz -- posição 11
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: offset
		/// </summary>
		public string offset_khz_noNull {
			set {
				this._offset_khz_noNull = value;
			}
			get {
				return this._offset_khz_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo offset_khz -- posição 11
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: offset
		/// </summary>
		public double offset_khz {
			// offset_khz follows the same pattern. The setter does not update offset_khz_noNull,
			// and a 0 here cannot be told apart from a missing offset without the string.
			set {
				this._offset_khz = value;
			}
			get {
				return this._offset_khz;
			}
		}

		/// <value>
		/// POJO de valor do campo stn_cls -- posição 12
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: stationType
		/// </value>
		protected string _stn_cls;
		
		/// <summary>
		/// POJO de valor do campo stn_cls -- posição 12
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: stationType
		/// </summary>
		public string stn_cls {
			set {
				this._stn_cls = value;
			}
			get {
				return this._stn_cls;
			}
		}

		/// <value>
		/// POJO de valor do campo tran_sys -- posição 13
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: systemType
		/// </value>
		protected string _tran_sys;
		
		/// <summary>
		/// POJO de valor do campo tran_sys -- posição 13
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: systemType
		/// </summary>
		public string tran_sys {
			set {
				this._tran_sys = value;
			}
			get {
				return this._tran_sys;
			}
		}

		/// <value>
		/// POJO de valor do campo bdwdth -- posição 14
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: bandwidth
		/// </value>
		protected double _bdwdth;
		
		/// <summary>
		/// POJO de valor do campo bdwdth -- posição 14
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: bandwidth
		/// </summary>
		public double bdwdth {
			set {
				this._bdwdth = value;
			}
			get {
				return this._bdwdth;
			}
		}

		/// <value>
		/// POJO de valor do campo hgt_agl -- posição 15
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: antennaHgt
		/// </value>
		protected double _hgt_agl;
		
		/// <summary>
		/// POJO de valor do campo hgt_agl -- posição 15
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: antennaHgt
		/// </summary>
		public double hgt_agl {
			set {
				this._hgt_agl = value;
			}
			get {
				return this._hgt_agl;
			}
		}

		/// <value>
		/// POJO de valor do campo eff_hgtmax -- posição 16
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: effectiveHeight
		/// </value>
		protected int _eff_hgtmax;
		
		/// <summary>
		/// POJO de valor do campo eff_hgtmax -- posição 16
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: effectiveHeight
		/// </summary>
		public int eff_hgtmax {
			// eff_hgtmax is an int with no range check.
			set {
				this._eff_hgtmax = value;
			}
			get {
				return this._eff_hgtmax;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_dbw -- posição 17
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpDbw
		/// </value>
		protected double _erp_dbw;
		
		/// <summary>
		/// POJO de valor do campo erp_dbw -- posição 17
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpDbw
		/// </summary>
		public double erp_dbw {
			set {
				this._erp_dbw = value;
			}
			get {
				return this._erp_dbw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_kw -- posição 18
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpKw
		/// </value>
		protected double _erp_kw;
		
		/// <summary>
		/// POJO de valor do campo erp_kw -- posição 18
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpKw
		/// </summary>
		public double erp_kw {
			set {
				this._erp_kw = value;
			}
			get {
				return this._erp_kw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_h_dbw -- posição 19
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalDbw
		/// </value>
		protected string _erp_h_dbw_noNull;
		/// <value>
		/// POJO de valor do campo erp_h_dbw -- posição 19
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalDbw
		/// </value>
		protected double _erp_h_dbw = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo erp_h_dbw -- posição 19
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalDbw
		/// </summary>
		public string erp_h_dbw_noNull {
			set {
				this._erp_h_dbw_noNull = value;
			}
			get {
				return this._erp_h_dbw_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo erp_h_dbw -- posição 19
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalDbw
		/// </summary>
		public double erp_h_dbw {
			// The setter accepts any double, including NaN and infinities, and does not update
			// erp_h_dbw_noNull.
			set {
				this._erp_h_dbw = value;
			}
			get {
				return this._erp_h_dbw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_h_kw -- posição 20
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalKw
		/// </value>
		protected string _erp_h_kw_noNull;
		/// <value>
		/// POJO de valor do campo erp_h_kw -- posição 20
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalKw
		/// </value>
		protected double _erp_h_kw = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo erp_h_kw -- posição 20
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalKw
		/// </summary>
		public string erp_h_kw_noNull {
			set {
				this._erp_h_kw_noNull = value;
			}
			get {
				return this._erp_h_kw_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo erp_h_kw -- posição 20
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpHorizontalKw
		/// </summary>
		public double erp_h_kw {
			set {
				this._erp_h_kw = value;
			}
			get {
				return this._erp_h_kw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_v_dbw -- posição 21
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalDbw
		/// </value>
		protected string _erp_v_dbw_noNull;
		/// <value>
		/// POJO de valor do campo erp_v_dbw -- posição 21
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalDbw
		/// </value>
		protected double _erp_v_dbw = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo erp_v_dbw -- posição 21
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalDbw
		/// </summary>
		public string erp_v_dbw_noNull {
			set {
				this._erp_v_dbw_noNull = value;
			}
			get {
				return this._erp_v_dbw_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo erp_v_dbw -- posição 21
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalDbw
		/// </summary>
		public double erp_v_dbw {
			set {
				this._erp_v_dbw = value;
			}
			get {
				return this._erp_v_dbw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_v_kw -- posição 22
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalKw
		/// </value>
		protected string _erp_v_kw_noNull;
		/// <value>
		/// POJO de valor do campo erp_v_kw -- posição 22
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalKw
		/// </value>
		protected double _erp_v_kw = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo erp_v_kw -- posição 22
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalKw
		/// </summary>
		public string erp_v_kw_noNull {
			set {
				this._erp_v_kw_noNull = value;
			}
			get {
				return this._erp_v_kw_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo erp_v_kw -- posição 22
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpVerticalKw
		/// </summary>
		public double erp_v_kw {
			set {
				this._erp_v_kw = value;
			}
			get {
				return this._erp_v_kw;
			}
		}

		/// <value>
		/// POJO de valor do campo erp_beam_tilt_dbw -- posição 23
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpBeamTiltDbw
		/// </value>
		protected string _erp_beam_tilt_dbw_noNull;
		/// <value>
		/// POJO de valor do campo erp_beam_tilt_dbw -- posição 23
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpBeamTiltDbw
		/// </value>
		protected double _erp_beam_tilt_dbw = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo erp_beam_tilt_dbw -- posição 23
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpBeamTiltDbw
		/// </summary>
		public string erp_beam_tilt_dbw_noNull {
			set {
				this._erp_beam_tilt_dbw_noNull = value;
			}
			get {
				return this._erp_beam_tilt_dbw_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo erp_beam_tilt_dbw -- posição 23
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: erpBeamTiltDbw
		/// </summary>
		public double erp_beam_tilt_dbw {
			set {
				this._erp_beam_tilt_dbw = value;
			}
			get {
				return this._erp_beam_tilt_dbw;
			}
		}

		/// <value>
		/// POJO de valor do campo beam_tilt_angle -- posição 24
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: beamTiltAngle
		/// </value>
		protected string _beam_tilt_angle_noNull;
		/// <value>
		/// POJO de valor do campo beam_tilt_angle -- posição 24
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: beamTiltAngle
		/// </value>
		protected double _beam_tilt_angle = System.Double.NegativeInfinity;
		
		/// <summary>
		/// POJO de valor do campo beam_tilt_angle -- posição 24
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: beamTiltAngle
		/// </summary>
		public string beam_tilt_angle_noNull {
			// beam_tilt_angle_noNull is separate from beam_tilt_angle. The double starts at
			// NegativeInfinity, and this string starts as null.
			set {
				this._beam_tilt_angle_noNull = value;
			}
			get {
				return this._beam_tilt_angle_noNull;
			}
		}

		/// <summary>
		/// POJO de valor do campo beam_tilt_angle -- posição 24
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: beamTiltAngle
		/// </summary>
		public double beam_tilt_angle {
			set {
				this._beam_tilt_angle = value;
			}
			get {
				return this._beam_tilt_angle;
			}
		}

		/// <value>
		/// POJO de valor do campo polar -- posição 25
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: polarization
		/// </value>
		protected string _polar;
		
		/// <summary>
		/// POJO de valor do campo polar -- posição 25
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: polarization
		/// </summary>
		public string polar {
			set {
				this._polar = value;
			}
			get {
				return this._polar;
			}
		}

		/// <value>
		/// POJO de valor do campo ant_dir -- posição 26
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: azimuth
		/// </value>
		protected string _ant_dir;
		
		/// <summary>
		/// POJO de valor do campo ant_dir -- posição 26
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: azimuth
		/// </summary>
		public string ant_dir {
			set {
				this._ant_dir = value;
			}
			get {
				return this._ant_dir;
			}
		}

		/// <value>
		/// POJO de valor do campo site_name -- posição 27
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: stationName
		/// </value>
		protected string _site_name;
		
		/// <summary>
		/// POJO de valor do campo site_name -- posição 27
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: stationName
		/// </summary>
		public string site_name {
			set {
				this._site_name = value;
			}
			get {
				return this._site_name;
			}
		}

		/// <value>
		/// POJO de valor do campo long_deg -- posição 30
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonDeg
		/// </value>
		protected int _long_deg;
		
		/// <summary>
		/// POJO de valor do campo long_deg -- posição 30
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonDeg
		/// </summary>
		public int long_deg {
			// long_deg, long_min and long_sec are plain ints with no range checks. A minutes or
			// seconds value of 60 or more, or a negative one, is stored unchanged.
			set {
				this._long_deg = value;
			}
			get {
				return this._long_deg;
			}
		}

		/// <value>
		/// POJO de valor do campo long_ew -- posição 31
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonHemisphere
		/// </value>
		protected string _long_ew;
		
		/// <summary>
		/// POJO de valor do campo long_ew -- posição 31
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonHemisphere
		/// </summary>
		public string long_ew {
			set {
				this._long_ew = value;
			}
			get {
				return this._long_ew;
			}
		}

		/// <value>
		/// POJO de valor do campo long_min -- posição 32
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonMin
		/// </value>
		protected int _long_min;
		
		/// <summary>
		/// POJO de valor do campo long_min -- posição 32
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonMin
		/// </summary>
		public int long_min {
			// long_min is set independently of long_dec and long_rdn. Changing it does not
			// recompute them.
			set {
				this._long_min = value;
			}
			get {
				return this._long_min;
			}
		}

		/// <value>
		/// POJO de valor do campo long_sec -- posição 33
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonSec
		/// </value>
		protected int _long_sec;
		
		/// <summary>
		/// POJO de valor do campo long_sec -- posição 33
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: lonSec
		/// </summary>
		public int long_sec {
			set {
				this._long_sec = value;
			}
			get {
				return this._long_sec;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_deg -- posição 40
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latDeg
		/// </value>
		protected int _lat_deg;
		
		/// <summary>
		/// POJO de valor do campo lat_deg -- posição 40
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latDeg
		/// </summary>
		public int lat_deg {
			set {
				this._lat_deg = value;
			}
			get {
				return this._lat_deg;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_ns -- posição 41
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: latNS
		/// </value>
		protected string _lat_ns;
		
		/// <summary>
		/// POJO de valor do campo lat_ns -- posição 41
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: latNS
		/// </summary>
		public string lat_ns {
			set {
				this._lat_ns = value;
			}
			get {
				return this._lat_ns;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_min -- posição 42
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latMin
		/// </value>
		protected int _lat_min;
		
		/// <summary>
		/// POJO de valor do campo lat_min -- posição 42
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latMin
		/// </summary>
		public int lat_min {
			// lat_min is set independently of lat_dec and lat_rdn. Changing it does not recompute
			// them.
			set {
				this._lat_min = value;
			}
			get {
				return this._lat_min;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_sec -- posição 43
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latSec
		/// </value>
		protected int _lat_sec;
		
		/// <summary>
		/// POJO de valor do campo lat_sec -- posição 43
		/// Tamanho: 2
		/// Precisão/Escala: 0
		/// Colunas no GX1: latSec
		/// </summary>
		public int lat_sec {
			set {
				this._lat_sec = value;
			}
			get {
				return this._lat_sec;
			}
		}

		/// <value>
		/// POJO de valor do campo long_dec -- posição 46
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: longitude
		/// </value>
		protected double _long_dec;
		
		/// <summary>
		/// POJO de valor do campo long_dec -- posição 46
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: longitude
		/// </summary>
		public double long_dec {
			// long_dec is stored as given. Its sign is not checked against long_ew, so a west
			// longitude may appear as either a positive or a negative value depending on the
			// source.
			set {
				this._long_dec = value;
			}
			get {
				return this._long_dec;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_dec -- posição 47
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: latitude
		/// </value>
		protected double _lat_dec;
		
		/// <summary>
		/// POJO de valor do campo lat_dec -- posição 47
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: latitude
		/// </summary>
		public double lat_dec {
			// lat_dec is stored as given. Its sign is not checked against lat_ns.
			set {
				this._lat_dec = value;
			}
			get {
				return this._lat_dec;
			}
		}

		/// <value>
		/// POJO de valor do campo long_rdn -- posição 48
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: longitudeInRadians
		/// </value>
		protected double _long_rdn;
		
		/// <summary>
		/// POJO de valor do campo long_rdn -- posição 48
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: longitudeInRadians
		/// </summary>
		public double long_rdn {
			// long_rdn is independent of long_dec. Setting one does not update the other.
			set {
				this._long_rdn = value;
			}
			get {
				return this._long_rdn;
			}
		}

		/// <value>
		/// POJO de valor do campo lat_rdn -- posição 49
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: latitudeInRadians
		/// </value>
		protected double _lat_rdn;
		
		/// <summary>
		/// POJO de valor do campo lat_rdn -- posição 49
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: latitudeInRadians
		/// </summary>
		public double lat_rdn {
			// lat_rdn is independent of lat_dec. Setting one leaves the other stale.
			set {
				this._lat_rdn = value;
			}
			get {
				return this._lat_rdn;
			}
		}

		/// <value>
		/// POJO de valor do campo site_alt -- posição 50
		/// Tamanho: 4
		/// Precisão/Escala: 0
		/// Colunas no GX1: siteElevation
		/// </value>
		protected int _site_alt;
		
		/// <summary>
		/// POJO de valor do campo site_alt -- posição 50
		/// Tamanho: 4
		/// Precisão/Escala: 0
		/// Colunas no GX1: siteElevation
		/// </summary>
		public int site_alt {
			// site_alt is an int with no range check, so negative values are stored unchanged.
			set {
				this._site_alt = value;
			}
			get {
				return this._site_alt;
			}
		}

		/// <value>
		/// POJO de valor do campo src_notice -- posição 51
		/// Tamanho: 20
		/// Precisão/Escala: 0
		/// Colunas no GX1: sourceOfData
		/// </value>
		protected string _src_notice;
		
		/// <summary>
		/// POJO de valor do campo src_notice -- posição 51
		/// Tamanho: 20
		/// Precisão/Escala: 0
		/// Colunas no GX1: sourceOfData
		/// </summary>
		public string src_notice {
			set {
				this._src_notice = value;
			}
			get {
				return this._src_notice;
			}
		}

		/// <value>
		/// POJO de valor do campo is_digital -- posição 52
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: thdigital
		/// </value>
		protected string _is_digital;
		
		/// <summary>
		/// POJO de valor do campo is_digital -- posição 52
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: thdigital
		/// </summary>
		public string is_digital {
			// is_digital is a string rather than a bool, so any text is accepted.
			set {
				this._is_digital = value;
			}
			get {
				return this._is_digital;
			}
		}

		/// <value>
		/// POJO de valor do campo freq_min -- posição 53
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: freqLow
		/// </value>
		protected double _freq_min;
		
		/// <summary>
		/// POJO de valor do campo freq_min -- posição 53
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: freqLow
		/// </summary>
		public double freq_min {
			// freq_min is not checked against freq_max or freq_assgn when set.
			set {
				this._freq_min = value;
			}
			get {
				return this._freq_min;
			}
		}

		/// <value>
		/// POJO de valor do campo freq_max -- posição 54
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: freqHigh
		/// </value>
		protected double _freq_max;
		
		/// <summary>
		/// POJO de valor do campo freq_max -- posição 54
		/// Tamanho: 0
		/// Precisão/Escala: 0
		/// Colunas no GX1: freqHigh
		/// </summary>
		public double freq_max {
			// freq_max is not checked against freq_min or freq_assgn when set.
			set {
				this._freq_max = value;
			}
			get {
				return this._freq_max;
			}
		}

		/// <value>
		/// POJO de valor do campo plan_entry -- posição 63
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: planEntry
		/// </value>
		protected string _plan_entry;
		
		/// <summary>
		/// POJO de valor do campo plan_entry -- posição 63
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: planEntry
		/// </summary>
		public string plan_entry {
			set {
				this._plan_entry = value;
			}
			get {
				return this._plan_entry;
			}
		}

		/// <value>
		/// POJO de valor do campo assgn_code -- posição 64
		/// Tamanho: 20
		/// Precisão/Escala: 0
		/// Colunas no GX1: gx21id
		/// </value>
		protected string _assgn_code;
		
		/// <summary>
		/// POJO de valor do campo assgn_code -- posição 64
		/// Tamanho: 20
		/// Precisão/Escala: 0
		/// Colunas no GX1: gx21id
		/// </summary>
		public string assgn_code {
			// The setter stores the code as given, with no length limit. A string longer than the
			// column size noted above is accepted here.
			set {
				this._assgn_code = value;
			}
			get {
				return this._assgn_code;
			}
		}

		/// <value>
		/// POJO de valor do campo rx_mode -- posição 73
		/// Tamanho: 30
		/// Precisão/Escala: 0
		/// Colunas no GX1: transmitReceive
		/// </value>
		protected string _rx_mode;
		
		/// <summary>
		/// POJO de valor do campo rx_mode -- posição 73
		/// Tamanho: 30
		/// Precisão/Escala: 0
		/// Colunas no GX1: transmitReceive
		/// </summary>
		public string rx_mode {
			set {
				this._rx_mode = value;
			}
			get {
				return this._rx_mode;
			}
		}

		/// <value>
		/// POJO de valor do campo ref_plan_cfg -- posição 74
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// </value>
		protected string _ref_plan_cfg;
		
		/// <summary>
		/// POJO de valor do campo ref_plan_cfg -- posição 74
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// </summary>
		public string ref_plan_cfg {
			set {
				this._ref_plan_cfg = value;
			}
			get {
				return this._ref_plan_cfg;
			}
		}

		/// <value>
		/// POJO de valor do campo assoc_allot_id -- posição 91
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: assocAllotID
		/// </value>
		protected string _assoc_allot_id;
		
		/// <summary>
		/// POJO de valor do campo assoc_allot_id -- posição 91
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: assocAllotID
		/// </summary>
		public string assoc_allot_id {
			set {
				this._assoc_allot_id = value;
			}
			get {
				return this._assoc_allot_id;
			}
		}

		/// <value>
		/// POJO de valor do campo assoc_allot_sfn_id -- posição 92
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: assocAllotSfnID
		/// </value>
		protected string _assoc_allot_sfn_id;
		
		/// <summary>
		/// POJO de valor do campo assoc_allot_sfn_id -- posição 92
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: assocAllotSfnID
		/// </summary>
		public string assoc_allot_sfn_id {
			set {
				this._assoc_allot_sfn_id = value;
			}
			get {
				return this._assoc_allot_sfn_id;
			}
		}

		/// <value>
		/// POJO de valor do campo spect_mask -- posição 93
		/// Tamanho: 64
		/// Precisão/Escala: 0
		/// Colunas no GX1: mask
		/// </value>
		protected string _spect_mask;
		
		/// <summary>
		/// POJO de valor do campo spect_mask -- posição 93
		/// Tamanho: 64
		/// Precisão/Escala: 0
		/// Colunas no GX1: mask
		/// </summary>
		public string spect_mask {
			// spect_mask is stored as given. The 64-character column size in the comment above is
			// not enforced by this setter.
			set {
				this._spect_mask = value;
			}
			get {
				return this._spect_mask;
			}
		}

		/// <value>
		/// POJO de valor do campo freq_block -- posição 94
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: bandBlock
		/// </value>
		protected string _freq_block;
		
		/// <summary>
		/// POJO de valor do campo freq_block -- posição 94
		/// Tamanho: 255
		/// Precisão/Escala: 0
		/// Colunas no GX1: bandBlock
		/// </summary>
		public string freq_block {
			set {
				this._freq_block = value;
			}
			get {
				return this._freq_block;
			}
		}
	}
}
