/*
 * Holds one flat record of many values in protected fields, each exposed by a plain get/set
 * property, and keeps a per-type table of named comparers in the shared
 * GenericComparer.comparersByType registry. Many values come in pairs: a typed field (double, int
 * or DateTime) and a string field of the same name with a _noNull suffix. The numeric member of
 * each pair starts at double.NegativeInfinity or int.MinValue rather than zero. The parameterless
 * constructor keeps those start values, while the full constructor overwrites every field from its
 * arguments. The static constructor fills the comparer table: it first copies whatever is stored
 * under the base type's name, then adds an ascending and a descending entry under prefixed keys
 * for each property that is not a _noNull string.
 */
namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Declares no base class, so its BaseType is System.Object, and the static constructor's
    /// inherited-comparer lookup depends on that. All state sits in protected fields, so a derived
    /// class can read and write them directly without going through the properties and their names.
    /// </summary>
    public class NoticeFmtvTerraData
    {
        /// <summary>
        /// A plain int with no _noNull partner and no initializer, so a record made with the
        /// parameterless constructor holds 0 here, not the int.MinValue that the paired int fields
        /// start with. A stored 0 therefore cannot be told apart from a key that was never
        /// assigned.
        /// </summary>
        protected int _terrakey;

        /// <summary>
        /// String fields have no initializer and start as null. No setter replaces null with an
        /// empty string, so code that formats, concatenates or compares this value must allow for
        /// null until the property or the full constructor sets it.
        /// </summary>
        protected string _intent;

        protected string _mod_type;

        protected string _fragment;

        /// <summary>
        /// Stored exactly as given, with no uniqueness or format check, so two records may hold the
        /// same value and nothing in this class notices.
        /// </summary>
        protected string _assgn_id;

        protected string _adm_ref_id;

        /// <summary>
        /// _adm_ref_id and _plan_adm_ref_id are independent strings. Nothing copies one into the
        /// other or checks that they agree, so each must be set on its own.
        /// </summary>
        protected string _plan_adm_ref_id;

        protected string _notice_typ;

        protected string _adm;

        protected string _ctry;

        /// <summary>
        /// Setters store text verbatim, with no trimming or case change, so " X1" and "X1" are
        /// different stored values, and so are "x1" and "X1".
        /// </summary>
        protected string _call_sign;

        protected string _stn_id;

        protected string _addr_code;

        protected string _op_agcy;

        /// <summary>
        /// The first of the _noNull string partners. Each one is declared just before the typed
        /// field it travels with. Nothing in this class reads, parses or fills it, so keeping it
        /// consistent with _d_adm_ntc is up to whoever writes the pair.
        /// </summary>
        protected string _d_adm_ntc_noNull;

        /// <summary>
        /// DateTime fields have no initializer, so an unset one holds default(DateTime), which
        /// equals DateTime.MinValue. Unlike the numeric pairs, the dates get no explicit sentinel,
        /// and MinValue is the only start value they have.
        /// </summary>
        protected System.DateTime _d_adm_ntc;

        /// <summary>
        /// Declared before its DateTime like every other pair, but the full constructor takes the
        /// DateTime first and this string second. Keep that swap in mind when matching fields to
        /// constructor arguments.
        /// </summary>
        protected string _d_inuse_noNull;

        /// <summary>
        /// Set only through its property or the full constructor. Writing the string partner above
        /// never changes this date, and writing this date never changes the string.
        /// </summary>
        protected System.DateTime _d_inuse;

        protected string _d_rcv_noNull;

        /// <summary>
        /// Starts at DateTime.MinValue, the smallest value the struct can hold. An unset _d_rcv
        /// therefore compares earlier than any real date, and `_d_rcv &lt; x` is true for every
        /// other DateTime x.
        /// </summary>
        protected System.DateTime _d_rcv;

        protected string _d_expiry_noNull;

        /// <summary>
        /// Because a never-set value is DateTime.MinValue, a test such as `_d_expiry &lt;
        /// DateTime.Now` is true for a record that has no expiry at all. Check for MinValue first
        /// wherever this field may be unset.
        /// </summary>
        protected System.DateTime _d_expiry;

        protected string _prov;

        /// <summary>
        /// _prov and _region are separate strings that start as null. No code relates them, so any
        /// combination, including one set and the other null, can be stored.
        /// </summary>
        protected string _region;

        /// <summary>
        /// A double with no _noNull partner and no initializer, so it starts at 0.0, not -Infinity.
        /// A stored 0.0 cannot be told apart from a value that was never set, unlike the paired
        /// doubles that follow.
        /// </summary>
        protected double _freq_assgn;

        /// <summary>
        /// Companion string for _freq_vcarr. The class keeps it as given and never derives it from
        /// the double, so the two can disagree; for example, the double may hold 0.0 while the
        /// string is still null.
        /// </summary>
        protected string _freq_vcarr_noNull;

        /// <summary>
        /// Paired doubles start at double.NegativeInfinity. Unlike NaN, this value equals itself,
        /// so `x == double.NegativeInfinity` or double.IsNegativeInfinity(x) detects an untouched
        /// field. Arithmetic keeps it, though: -Infinity + 5.0 is still -Infinity, and -Infinity
        /// minus -Infinity is NaN.
        /// </summary>
        protected double _freq_vcarr = double.NegativeInfinity;

        protected string _freq_scarr_noNull;

        /// <summary>
        /// Starts at -Infinity like _freq_vcarr. That value is below every finite double, so
        /// Math.Max(_freq_scarr, x) returns x for any finite x, and a minimum taken over a set that
        /// includes an unset record comes out as -Infinity.
        /// </summary>
        protected double _freq_scarr = double.NegativeInfinity;

        /// <summary>
        /// Held as a string, not a number, so "5" and "05" are different stored values, and text
        /// ordering would place "10" before "9".
        /// </summary>
        protected string _tv_chan;

        protected string _freq_stabl;

        /// <summary>
        /// String partner of the int declared next. Like every _noNull field it has no initializer
        /// and starts as null, not empty, whatever the int beside it holds.
        /// </summary>
        protected string _oset_v_12_noNull;

        /// <summary>
        /// The first paired int. It starts at int.MinValue, the smallest int (-2147483648). In
        /// unchecked arithmetic that value wraps: int.MinValue - 1 becomes int.MaxValue, and
        /// -int.MinValue stays int.MinValue. Test for the sentinel before using the field in a
        /// computation.
        /// </summary>
        protected int _oset_v_12 = int.MinValue;

        protected string _oset_v_khz_noNull;

        /// <summary>
        /// A double pair sitting next to an int pair. Neighbouring pairs use the sentinel of their
        /// own type, so a generic "unset" test must check int.MinValue for the int members and
        /// -Infinity for the double members.
        /// </summary>
        protected double _oset_v_khz = double.NegativeInfinity;

        protected string _oset_s_12_noNull;

        /// <summary>
        /// Starts at int.MinValue like _oset_v_12. Casting it to double gives -2147483648.0, not
        /// -Infinity, so code that widens ints to doubles before testing for the double sentinel
        /// will treat an unset int as a real value.
        /// </summary>
        protected int _oset_s_12 = int.MinValue;

        protected string _oset_s_khz_noNull;

        /// <summary>
        /// Another -Infinity start. Adding two unset values of this kind gives -Infinity, while
        /// subtracting one from the other gives NaN, which then fails every comparison, including
        /// with itself.
        /// </summary>
        protected double _oset_s_khz = double.NegativeInfinity;

        protected string _offset_khz_noNull;

        /// <summary>
        /// Starts at -Infinity. Multiplying it by 0 yields NaN rather than 0, so scaling an unset
        /// value by a zero factor does not give a neutral result.
        /// </summary>
        protected double _offset_khz = double.NegativeInfinity;

        protected string _stn_cls;

        /// <summary>
        /// Plain string with no partner. The setter accepts any text or null, and no list of
        /// allowed values is enforced here.
        /// </summary>
        protected string _tran_sys;

        protected string _color;

        protected string _emi_cls;

        /// <summary>
        /// Like _freq_assgn, a double with neither partner nor initializer, so it starts at 0.0.
        /// Dividing by it while unset gives an infinity, or NaN when the numerator is also 0.
        /// </summary>
        protected double _bdwdth;

        protected string _hgt_agl_noNull;

        /// <summary>
        /// Starts at -Infinity; any finite value assigned later replaces it. A negative finite
        /// number is stored as given, because nothing limits the range.
        /// </summary>
        protected double _hgt_agl = double.NegativeInfinity;

        protected string _eff_hgtmax_noNull;

        /// <summary>
        /// Paired int starting at int.MinValue. Summing several such fields in int arithmetic can
        /// wrap around silently when one of them is unset, for example int.MinValue + int.MinValue
        /// is 0 unchecked.
        /// </summary>
        protected int _eff_hgtmax = int.MinValue;

        protected string _erp_dbw_noNull;

        /// <summary>
        /// The erp fields come in several pairs, each with its own -Infinity start and its own
        /// string. Nothing here computes one from another, so setting _erp_dbw leaves _erp_kw at
        /// whatever it held before.
        /// </summary>
        protected double _erp_dbw = double.NegativeInfinity;

        protected string _erp_kw_noNull;

        /// <summary>
        /// Independent of _erp_dbw. A record can hold a finite value here and -Infinity there, or
        /// the reverse, and the class accepts both states.
        /// </summary>
        protected double _erp_kw = double.NegativeInfinity;

        protected string _erp_h_dbw_noNull;

        /// <summary>
        /// Separate pair with its own -Infinity start. Writing the erp_dbw or erp_kw properties
        /// does not touch it.
        /// </summary>
        protected double _erp_h_dbw = double.NegativeInfinity;

        protected string _erp_h_kw_noNull;

        protected double _erp_h_kw = double.NegativeInfinity;

        protected string _erp_v_dbw_noNull;

        /// <summary>
        /// Same pattern: a double that starts at -Infinity with a string partner declared just
        /// above it. Neither is filled from the other erp pairs.
        /// </summary>
        protected double _erp_v_dbw = double.NegativeInfinity;

        protected string _erp_v_kw_noNull;

        protected double _erp_v_kw = double.NegativeInfinity;

        protected string _erp_beam_tilt_dbw_noNull;

        /// <summary>
        /// Paired double, -Infinity at start. Like the other erp pairs, it is written only by its
        /// own setter or by the full constructor.
        /// </summary>
        protected double _erp_beam_tilt_dbw = double.NegativeInfinity;

        protected string _beam_tilt_angle_noNull;

        /// <summary>
        /// A double with no range limit, so values such as 720.0 or -Infinity are stored unchanged.
        /// Any normalisation has to happen before the value reaches the setter.
        /// </summary>
        protected double _beam_tilt_angle = double.NegativeInfinity;

        protected string _polar;

        /// <summary>
        /// Plain string with no partner. It starts as null and is not linked to the -Infinity
        /// defaults of the numeric pairs around it.
        /// </summary>
        protected string _ant_dir;

        protected string _azm_max_e_noNull;

        /// <summary>
        /// Paired double, -Infinity at start. Taking its sine or cosine while unset yields NaN,
        /// since trigonometric functions of an infinity are NaN.
        /// </summary>
        protected double _azm_max_e = double.NegativeInfinity;

        protected string _pwr_ratio_noNull;

        /// <summary>
        /// Starts at -Infinity. Dividing a finite number by it gives negative zero: 1.0 / -Infinity
        /// is -0.0, which compares equal to 0.0, so the result looks like a real zero.
        /// </summary>
        protected double _pwr_ratio = double.NegativeInfinity;

        /// <summary>
        /// Plain string, null until set. Stored as given with no trimming.
        /// </summary>
        protected string _site_name;

        protected string _long_deg_noNull;

        /// <summary>
        /// _long_deg, _long_min and _long_sec are three separate ints, each with its own string
        /// partner and its own int.MinValue start. One part can be set while the others stay at the
        /// sentinel, and no code here combines them into one value.
        /// </summary>
        protected int _long_deg = int.MinValue;

        /// <summary>
        /// A plain string between the degree and minute pairs. It has no partner, starts as null,
        /// and nothing checks it against the numeric parts.
        /// </summary>
        protected string _long_ew;

        protected string _long_min_noNull;

        protected int _long_min = int.MinValue;

        protected string _long_sec_noNull;

        /// <summary>
        /// Paired int, int.MinValue at start. No range is enforced, so any int, negative or large,
        /// is stored.
        /// </summary>
        protected int _long_sec = int.MinValue;

        protected string _lat_deg_noNull;

        /// <summary>
        /// Starts at int.MinValue, like the other int parts that follow. Each of the three parts
        /// must be checked on its own for the sentinel, because setting one does not set its
        /// neighbours.
        /// </summary>
        protected int _lat_deg = int.MinValue;

        /// <summary>
        /// Plain string with no partner, null until set. Its value is not checked against the sign
        /// of any numeric field.
        /// </summary>
        protected string _lat_ns;

        protected string _lat_min_noNull;

        protected int _lat_min = int.MinValue;

        protected string _lat_sec_noNull;

        protected int _lat_sec = int.MinValue;

        protected string _long_dec_noNull;

        /// <summary>
        /// A double kept apart from the int parts above. Setting it does not update them, and
        /// setting them does not update it.
        /// </summary>
        protected double _long_dec = double.NegativeInfinity;

        protected string _lat_dec_noNull;

        /// <summary>
        /// Paired double starting at -Infinity. It is independent of the int parts and of
        /// _long_dec.
        /// </summary>
        protected double _lat_dec = double.NegativeInfinity;

        protected string _long_rdn_noNull;

        /// <summary>
        /// Another double with its own sentinel. Nothing converts between this field and _long_dec,
        /// so each must be written separately, and the two can disagree.
        /// </summary>
        protected double _long_rdn = double.NegativeInfinity;

        protected string _lat_rdn_noNull;

        /// <summary>
        /// Paired double starting at -Infinity. Like _long_rdn, it is not derived from any other
        /// field.
        /// </summary>
        protected double _lat_rdn = double.NegativeInfinity;

        protected string _site_alt_noNull;

        /// <summary>
        /// Paired int starting at int.MinValue. A legitimate negative value is stored as is, and
        /// only the exact sentinel -2147483648 marks the default.
        /// </summary>
        protected int _site_alt = int.MinValue;

        protected string _eu_ref_noNull;

        protected double _eu_ref = double.NegativeInfinity;

        protected string _eu_noNull;

        /// <summary>
        /// _eu_ref and _eu are separate doubles, each starting at -Infinity with its own string
        /// partner. No code here relates one to the other.
        /// </summary>
        protected double _eu = double.NegativeInfinity;

        /// <summary>
        /// Plain string with no partner. Stored as given; no length or content rule applies.
        /// </summary>
        protected string _fdg_observ;

        protected string _d_recog_noNull;

        /// <summary>
        /// Starts at DateTime.MinValue. It pairs with the string declared just above and, like the
        /// other dates, has no explicit initializer.
        /// </summary>
        protected System.DateTime _d_recog;

        /// <summary>
        /// Plain string, null until set. Not linked to _d_recog even though they sit side by side.
        /// </summary>
        protected string _src_notice;

        protected string _d_updated_noNull;

        /// <summary>
        /// Nothing updates this date automatically. Changing another property does not stamp it; it
        /// changes only through its own setter or the full constructor.
        /// </summary>
        protected System.DateTime _d_updated;

        protected string _src_update;

        protected string _stage;

        /// <summary>
        /// _stage and _amend_type are free strings. No enumeration or allowed list restricts them,
        /// so any text or null is kept.
        /// </summary>
        protected string _amend_type;

        /// <summary>
        /// The is_, has_ and are_ fields are strings, not bools, so they can hold null or any text.
        /// Nothing here maps them to true or false, and their sort order is that of their
        /// comparers.
        /// </summary>
        protected string _is_notice;

        protected string _is_public;

        protected string _is_resub;

        protected string _is_digital;

        protected string _is_pub_req;

        protected string _d_pub_req_noNull;

        /// <summary>
        /// Starts at DateTime.MinValue, independent of _is_pub_req. A record may have a text value
        /// in the is_pub_req field while this date stays unset, or the reverse.
        /// </summary>
        protected System.DateTime _d_pub_req;

        protected string _target_noNull;

        /// <summary>
        /// Paired int starting at int.MinValue. Any int passed in is stored, including the sentinel
        /// itself, which then reads as unset.
        /// </summary>
        protected int _target = int.MinValue;

        protected string _plan_entry;

        protected string _assgn_code;

        protected string _are_rmk_conds_met;

        protected string _has_signed_commitment;

        /// <summary>
        /// Plain string with no partner. _sfn_id, _assoc_allot_id and _assoc_allot_sfn_id are not
        /// linked, so each must be set on its own.
        /// </summary>
        protected string _sfn_id;

        protected string _assoc_allot_id;

        protected string _assoc_allot_sfn_id;

        protected string _spect_mask;

        protected string _rx_mode;

        /// <summary>
        /// Plain string, null until set, with no partner.
        /// </summary>
        protected string _ref_plan_cfg;

        protected string _freq_block;

        protected string _pwr_dens_noNull;

        /// <summary>
        /// Paired double starting at -Infinity. Its string partner is _pwr_dens_noNull, declared
        /// just above.
        /// </summary>
        protected double _pwr_dens = double.NegativeInfinity;

        /// <summary>
        /// Shares the pwr_dens prefix but is a plain string, not a _noNull partner. It has no
        /// sentinel and starts as null.
        /// </summary>
        protected string _pwr_dens_reference;

        /// <summary>
        /// A double with no partner or initializer, so it starts at 0.0.
        /// </summary>
        protected double _freq_min;

        /// <summary>
        /// Also starts at 0.0. No code relates it to _freq_min, so nothing guarantees that
        /// _freq_min &lt;= _freq_max; a record may hold 5.0 and 3.0 respectively.
        /// </summary>
        protected double _freq_max;

        /// <summary>
        /// Leaves every field at its declared start: strings null, unpaired numbers 0, paired
        /// doubles -Infinity, paired ints int.MinValue and dates DateTime.MinValue. The static
        /// constructor uses this overload to get an instance for GetType().
        /// </summary>
        public NoticeFmtvTerraData()
        {
        }

        /// <summary>
        /// Copies each argument into its field with no check, conversion or default, so passing 0
        /// rather than double.NegativeInfinity for an absent value stores 0 and the sentinel is
        /// lost. Parameter order follows field order except inside each pair, where the typed value
        /// comes before its _noNull string. Many adjacent parameters are strings, so swapping two
        /// of them still compiles; positional callers must match this order exactly.
        /// </summary>
        public NoticeFmtvTerraData(int __terrakey, string __intent, string __mod_type, string __fragment, string __assgn_id, string __adm_ref_id, string __plan_adm_ref_id, string __notice_typ, string __adm, string __ctry, string __call_sign, string __stn_id, string __addr_code, string __op_agcy, System.DateTime __d_adm_ntc, string __d_adm_ntc_noNull, System.DateTime __d_inuse, string __d_inuse_noNull, System.DateTime __d_rcv, string __d_rcv_noNull, System.DateTime __d_expiry, string __d_expiry_noNull, string __prov, string __region, double __freq_assgn, double __freq_vcarr, string __freq_vcarr_noNull, double __freq_scarr, string __freq_scarr_noNull, string __tv_chan, string __freq_stabl, int __oset_v_12, string __oset_v_12_noNull, double __oset_v_khz, string __oset_v_khz_noNull, int __oset_s_12, string __oset_s_12_noNull, double __oset_s_khz, string __oset_s_khz_noNull, double __offset_khz, string __offset_khz_noNull, string __stn_cls, string __tran_sys, string __color, string __emi_cls, double __bdwdth, double __hgt_agl, string __hgt_agl_noNull, int __eff_hgtmax, string __eff_hgtmax_noNull, double __erp_dbw, string __erp_dbw_noNull, double __erp_kw, string __erp_kw_noNull, double __erp_h_dbw, string __erp_h_dbw_noNull, double __erp_h_kw, string __erp_h_kw_noNull, double __erp_v_dbw, string __erp_v_dbw_noNull, double __erp_v_kw, string __erp_v_kw_noNull, double __erp_beam_tilt_dbw, string __erp_beam_tilt_dbw_noNull, double __beam_tilt_angle, string __beam_tilt_angle_noNull, string __polar, string __ant_dir, double __azm_max_e, string __azm_max_e_noNull, double __pwr_ratio, string __pwr_ratio_noNull, string __site_name, int __long_deg, string __long_deg_noNull, string __long_ew, int __long_min, string __long_min_noNull, int __long_sec, string __long_sec_noNull, int __lat_deg, string __lat_deg_noNull, string __lat_ns, int __lat_min, string __lat_min_noNull, int __lat_sec, string __lat_sec_noNull, double __long_dec, string __long_dec_noNull, double __lat_dec, string __lat_dec_noNull, double __long_rdn, string __long_rdn_noNull, double __lat_rdn, string __lat_rdn_noNull, int __site_alt, string __site_alt_noNull, double __eu_ref, string __eu_ref_noNull, double __eu, string __eu_noNull, string __fdg_observ, System.DateTime __d_recog, string __d_recog_noNull, string __src_notice, System.DateTime __d_updated, string __d_updated_noNull, string __src_update, string __stage, string __amend_type, string __is_notice, string __is_public, string __is_resub, string __is_digital, string __is_pub_req, System.DateTime __d_pub_req, string __d_pub_req_noNull, int __target, string __target_noNull, string __plan_entry, string __assgn_code, string __are_rmk_conds_met, string __has_signed_commitment, string __sfn_id, string __assoc_allot_id, string __assoc_allot_sfn_id, string __spect_mask, string __rx_mode, string __ref_plan_cfg, string __freq_block, double __pwr_dens, string __pwr_dens_noNull, string __pwr_dens_reference, double __freq_min, double __freq_max)
        {
            // The assignments do not depend on one another, so their order has no effect on the
            // resulting record.
            this._terrakey = __terrakey;
            this._intent = __intent;
            this._mod_type = __mod_type;
            this._fragment = __fragment;
            this._assgn_id = __assgn_id;
            this._adm_ref_id = __adm_ref_id;
            this._plan_adm_ref_id = __plan_adm_ref_id;
            this._notice_typ = __notice_typ;
            this._adm = __adm;
            this._ctry = __ctry;
            this._call_sign = __call_sign;
            this._stn_id = __stn_id;
            this._addr_code = __addr_code;
            this._op_agcy = __op_agcy;
            // For each pair the typed field is assigned before its string, following the parameter
            // list. Both come straight from the caller, and no consistency between them is
            // checked.
            this._d_adm_ntc = __d_adm_ntc;
            this._d_adm_ntc_noNull = __d_adm_ntc_noNull;
            this._d_inuse = __d_inuse;
            this._d_inuse_noNull = __d_inuse_noNull;
            this._d_rcv = __d_rcv;
            this._d_rcv_noNull = __d_rcv_noNull;
            this._d_expiry = __d_expiry;
            this._d_expiry_noNull = __d_expiry_noNull;
            this._prov = __prov;
            this._region = __region;
            // Takes the argument as is. A caller that has no value must choose what to pass, since
            // this field has no sentinel.
            this._freq_assgn = __freq_assgn;
            this._freq_vcarr = __freq_vcarr;
            this._freq_vcarr_noNull = __freq_vcarr_noNull;
            this._freq_scarr = __freq_scarr;
            this._freq_scarr_noNull = __freq_scarr_noNull;
            this._tv_chan = __tv_chan;
            this._freq_stabl = __freq_stabl;
            // Int pairs are copied the same way as double pairs. If the caller passes
            // int.MinValue, the field reads afterward exactly as if it had never been set.
            this._oset_v_12 = __oset_v_12;
            this._oset_v_12_noNull = __oset_v_12_noNull;
            this._oset_v_khz = __oset_v_khz;
            this._oset_v_khz_noNull = __oset_v_khz_noNull;
            this._oset_s_12 = __oset_s_12;
            this._oset_s_12_noNull = __oset_s_12_noNull;
            this._oset_s_khz = __oset_s_khz;
            this._oset_s_khz_noNull = __oset_s_khz_noNull;
            this._offset_khz = __offset_khz;
            this._offset_khz_noNull = __offset_khz_noNull;
            this._stn_cls = __stn_cls;
            this._tran_sys = __tran_sys;
            this._color = __color;
            this._emi_cls = __emi_cls;
            // Unpaired double copied unchanged. Passing 0.0 here is indistinguishable from leaving
            // it at its start value.
            this._bdwdth = __bdwdth;
            this._hgt_agl = __hgt_agl;
            this._hgt_agl_noNull = __hgt_agl_noNull;
            this._eff_hgtmax = __eff_hgtmax;
            this._eff_hgtmax_noNull = __eff_hgtmax_noNull;
            this._erp_dbw = __erp_dbw;
            this._erp_dbw_noNull = __erp_dbw_noNull;
            this._erp_kw = __erp_kw;
            this._erp_kw_noNull = __erp_kw_noNull;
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
            this._azm_max_e = __azm_max_e;
            this._azm_max_e_noNull = __azm_max_e_noNull;
            this._pwr_ratio = __pwr_ratio;
            this._pwr_ratio_noNull = __pwr_ratio_noNull;
            this._site_name = __site_name;
            // The coordinate parts are copied one by one. Nothing checks that the values lie in
            // any range, so any int, including int.MinValue, is stored.
            this._long_deg = __long_deg;
            this._long_deg_noNull = __long_deg_noNull;
            this._long_ew = __long_ew;
            this._long_min = __long_min;
            this._long_min_noNull = __long_min_noNull;
            this._long_sec = __long_sec;
            this._long_sec_noNull = __long_sec_noNull;
            this._lat_deg = __lat_deg;
            this._lat_deg_noNull = __lat_deg_noNull;
            this._lat_ns = __lat_ns;
            this._lat_min = __lat_min;
            this._lat_min_noNull = __lat_min_noNull;
            this._lat_sec = __lat_sec;
            this._lat_sec_noNull = __lat_sec_noNull;
            // The decimal and other double forms are copied separately from the int parts. The
            // constructor does not derive one representation from another.
            this._long_dec = __long_dec;
            this._long_dec_noNull = __long_dec_noNull;
            this._lat_dec = __lat_dec;
            this._lat_dec_noNull = __lat_dec_noNull;
            this._long_rdn = __long_rdn;
            this._long_rdn_noNull = __long_rdn_noNull;
            this._lat_rdn = __lat_rdn;
            this._lat_rdn_noNull = __lat_rdn_noNull;
            this._site_alt = __site_alt;
            this._site_alt_noNull = __site_alt_noNull;
            this._eu_ref = __eu_ref;
            this._eu_ref_noNull = __eu_ref_noNull;
            this._eu = __eu;
            this._eu_noNull = __eu_noNull;
            this._fdg_observ = __fdg_observ;
            this._d_recog = __d_recog;
            this._d_recog_noNull = __d_recog_noNull;
            this._src_notice = __src_notice;
            this._d_updated = __d_updated;
            this._d_updated_noNull = __d_updated_noNull;
            this._src_update = __src_update;
            this._stage = __stage;
            this._amend_type = __amend_type;
            // The is_ strings are stored exactly as passed. Null stays null; nothing converts them
            // to a fixed set of values.
            this._is_notice = __is_notice;
            this._is_public = __is_public;
            this._is_resub = __is_resub;
            this._is_digital = __is_digital;
            this._is_pub_req = __is_pub_req;
            this._d_pub_req = __d_pub_req;
            this._d_pub_req_noNull = __d_pub_req_noNull;
            // The target int and its string are copied as a pair. As with every pair, the int
            // comes from the earlier parameter.
            this._target = __target;
            this._target_noNull = __target_noNull;
            this._plan_entry = __plan_entry;
            this._assgn_code = __assgn_code;
            this._are_rmk_conds_met = __are_rmk_conds_met;
            this._has_signed_commitment = __has_signed_commitment;
            this._sfn_id = __sfn_id;
            this._assoc_allot_id = __assoc_allot_id;
            this._assoc_allot_sfn_id = __assoc_allot_sfn_id;
            this._spect_mask = __spect_mask;
            this._rx_mode = __rx_mode;
            this._ref_plan_cfg = __ref_plan_cfg;
            this._freq_block = __freq_block;
            // The last pair in the list. Like the rest, the typed value is copied first and then
            // its string.
            this._pwr_dens = __pwr_dens;
            this._pwr_dens_noNull = __pwr_dens_noNull;
            this._pwr_dens_reference = __pwr_dens_reference;
            // The closing two doubles have no partners, so no string accompanies them in the
            // argument list.
            this._freq_min = __freq_min;
            this._freq_max = __freq_max;
        }

        /// <summary>
        /// Each property passes straight through to its protected field. The getter returns the
        /// field and the setter overwrites it, with no validation, change notice or effect on any
        /// other field. The property name is also the bare key of its ascending comparer.
        /// </summary>
        public int terrakey
        {
            // Returns the current field value. For a record built with the parameterless
            // constructor, this is 0.
            get
            {
                return this._terrakey;
            }
            // Overwrites the field with no range or uniqueness check. Writing a value does not
            // re-sort any list that already holds this record.
            set
            {
                this._terrakey = value;
            }
        }

        public string intent
        {
            get
            {
                return this._intent;
            }
            set
            {
                this._intent = value;
            }
        }

        public string mod_type
        {
            get
            {
                return this._mod_type;
            }
            set
            {
                this._mod_type = value;
            }
        }

        public string fragment
        {
            get
            {
                return this._fragment;
            }
            set
            {
                this._fragment = value;
            }
        }

        public string assgn_id
        {
            get
            {
                return this._assgn_id;
            }
            set
            {
                this._assgn_id = value;
            }
        }

        public string adm_ref_id
        {
            get
            {
                return this._adm_ref_id;
            }
            set
            {
                this._adm_ref_id = value;
            }
        }

        public string plan_adm_ref_id
        {
            get
            {
                return this._plan_adm_ref_id;
            }
            set
            {
                this._plan_adm_ref_id = value;
            }
        }

        public string notice_typ
        {
            get
            {
                return this._notice_typ;
            }
            set
            {
                this._notice_typ = value;
            }
        }

        public string adm
        {
            get
            {
                return this._adm;
            }
            set
            {
                this._adm = value;
            }
        }

        public string ctry
        {
            get
            {
                return this._ctry;
            }
            set
            {
                this._ctry = value;
            }
        }

        public string call_sign
        {
            get
            {
                return this._call_sign;
            }
            set
            {
                this._call_sign = value;
            }
        }

        public string stn_id
        {
            get
            {
                return this._stn_id;
            }
            set
            {
                this._stn_id = value;
            }
        }

        public string addr_code
        {
            get
            {
                return this._addr_code;
            }
            set
            {
                this._addr_code = value;
            }
        }

        public string op_agcy
        {
            get
            {
                return this._op_agcy;
            }
            set
            {
                this._op_agcy = value;
            }
        }

        /// <summary>
        /// The _noNull properties expose the string partners. None of them has a comparer key, so a
        /// list of these records cannot be ordered by them through the registry table.
        /// </summary>
        public string d_adm_ntc_noNull
        {
            get
            {
                return this._d_adm_ntc_noNull;
            }
            set
            {
                this._d_adm_ntc_noNull = value;
            }
        }

        /// <summary>
        /// Setting the date leaves d_adm_ntc_noNull untouched, and setting the string leaves the
        /// date untouched. Callers that use both must update both.
        /// </summary>
        public System.DateTime d_adm_ntc
        {
            get
            {
                return this._d_adm_ntc;
            }
            set
            {
                this._d_adm_ntc = value;
            }
        }

        public string d_inuse_noNull
        {
            get
            {
                return this._d_inuse_noNull;
            }
            set
            {
                this._d_inuse_noNull = value;
            }
        }

        public System.DateTime d_inuse
        {
            get
            {
                return this._d_inuse;
            }
            set
            {
                this._d_inuse = value;
            }
        }

        public string d_rcv_noNull
        {
            get
            {
                return this._d_rcv_noNull;
            }
            set
            {
                this._d_rcv_noNull = value;
            }
        }

        public System.DateTime d_rcv
        {
            get
            {
                return this._d_rcv;
            }
            set
            {
                this._d_rcv = value;
            }
        }

        public string d_expiry_noNull
        {
            get
            {
                return this._d_expiry_noNull;
            }
            set
            {
                this._d_expiry_noNull = value;
            }
        }

        public System.DateTime d_expiry
        {
            get
            {
                return this._d_expiry;
            }
            set
            {
                this._d_expiry = value;
            }
        }

        public string prov
        {
            get
            {
                return this._prov;
            }
            set
            {
                this._prov = value;
            }
        }

        public string region
        {
            get
            {
                return this._region;
            }
            set
            {
                this._region = value;
            }
        }

        /// <summary>
        /// Reads 0.0 on a fresh record, because this field has no sentinel initializer.
        /// </summary>
        public double freq_assgn
        {
            get
            {
                return this._freq_assgn;
            }
            set
            {
                this._freq_assgn = value;
            }
        }

        public string freq_vcarr_noNull
        {
            get
            {
                return this._freq_vcarr_noNull;
            }
            set
            {
                this._freq_vcarr_noNull = value;
            }
        }

        /// <summary>
        /// Reads -Infinity on a fresh record. Assigning -Infinity puts the field back into its
        /// start state.
        /// </summary>
        public double freq_vcarr
        {
            get
            {
                return this._freq_vcarr;
            }
            set
            {
                this._freq_vcarr = value;
            }
        }

        public string freq_scarr_noNull
        {
            get
            {
                return this._freq_scarr_noNull;
            }
            set
            {
                this._freq_scarr_noNull = value;
            }
        }

        public double freq_scarr
        {
            get
            {
                return this._freq_scarr;
            }
            set
            {
                this._freq_scarr = value;
            }
        }

        public string tv_chan
        {
            get
            {
                return this._tv_chan;
            }
            set
            {
                this._tv_chan = value;
            }
        }

        public string freq_stabl
        {
            get
            {
                return this._freq_stabl;
            }
            set
            {
                this._freq_stabl = value;
            }
        }

        public string oset_v_12_noNull
        {
            get
            {
                return this._oset_v_12_noNull;
            }
            set
            {
                this._oset_v_12_noNull = value;
            }
        }

        /// <summary>
        /// Reads int.MinValue on a fresh record. Assigning int.MinValue has the same effect as
        /// never setting it.
        /// </summary>
        public int oset_v_12
        {
            get
            {
                return this._oset_v_12;
            }
            set
            {
                this._oset_v_12 = value;
            }
        }

        public string oset_v_khz_noNull
        {
            get
            {
                return this._oset_v_khz_noNull;
            }
            set
            {
                this._oset_v_khz_noNull = value;
            }
        }

        public double oset_v_khz
        {
            get
            {
                return this._oset_v_khz;
            }
            set
            {
                this._oset_v_khz = value;
            }
        }

        public string oset_s_12_noNull
        {
            get
            {
                return this._oset_s_12_noNull;
            }
            set
            {
                this._oset_s_12_noNull = value;
            }
        }

        public int oset_s_12
        {
            get
            {
                return this._oset_s_12;
            }
            set
            {
                this._oset_s_12 = value;
            }
        }

        public string oset_s_khz_noNull
        {
            get
            {
                return this._oset_s_khz_noNull;
            }
            set
            {
                this._oset_s_khz_noNull = value;
            }
        }

        public double oset_s_khz
        {
            get
            {
                return this._oset_s_khz;
            }
            set
            {
                this._oset_s_khz = value;
            }
        }

        public string offset_khz_noNull
        {
            get
            {
                return this._offset_khz_noNull;
            }
            set
            {
                this._offset_khz_noNull = value;
            }
        }

        public double offset_khz
        {
            get
            {
                return this._offset_khz;
            }
            set
            {
                this._offset_khz = value;
            }
        }

        public string stn_cls
        {
            get
            {
                return this._stn_cls;
            }
            set
            {
                this._stn_cls = value;
            }
        }

        public string tran_sys
        {
            get
            {
                return this._tran_sys;
            }
            set
            {
                this._tran_sys = value;
            }
        }

        public string color
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value;
            }
        }

        public string emi_cls
        {
            get
            {
                return this._emi_cls;
            }
            set
            {
                this._emi_cls = value;
            }
        }

        public double bdwdth
        {
            get
            {
                return this._bdwdth;
            }
            set
            {
                this._bdwdth = value;
            }
        }

        public string hgt_agl_noNull
        {
            get
            {
                return this._hgt_agl_noNull;
            }
            set
            {
                this._hgt_agl_noNull = value;
            }
        }

        public double hgt_agl
        {
            get
            {
                return this._hgt_agl;
            }
            set
            {
                this._hgt_agl = value;
            }
        }

        public string eff_hgtmax_noNull
        {
            get
            {
                return this._eff_hgtmax_noNull;
            }
            set
            {
                this._eff_hgtmax_noNull = value;
            }
        }

        public int eff_hgtmax
        {
            get
            {
                return this._eff_hgtmax;
            }
            set
            {
                this._eff_hgtmax = value;
            }
        }

        public string erp_dbw_noNull
        {
            get
            {
                return this._erp_dbw_noNull;
            }
            set
            {
                this._erp_dbw_noNull = value;
            }
        }

        /// <summary>
        /// Writing erp_dbw does not change erp_kw or any other erp property. Each has its own
        /// backing field and string partner.
        /// </summary>
        public double erp_dbw
        {
            get
            {
                return this._erp_dbw;
            }
            set
            {
                this._erp_dbw = value;
            }
        }

        public string erp_kw_noNull
        {
            get
            {
                return this._erp_kw_noNull;
            }
            set
            {
                this._erp_kw_noNull = value;
            }
        }

        public double erp_kw
        {
            get
            {
                return this._erp_kw;
            }
            set
            {
                this._erp_kw = value;
            }
        }

        public string erp_h_dbw_noNull
        {
            get
            {
                return this._erp_h_dbw_noNull;
            }
            set
            {
                this._erp_h_dbw_noNull = value;
            }
        }

        public double erp_h_dbw
        {
            get
            {
                return this._erp_h_dbw;
            }
            set
            {
                this._erp_h_dbw = value;
            }
        }

        public string erp_h_kw_noNull
        {
            get
            {
                return this._erp_h_kw_noNull;
            }
            set
            {
                this._erp_h_kw_noNull = value;
            }
        }

        public double erp_h_kw
        {
            get
            {
                return this._erp_h_kw;
            }
            set
            {
                this._erp_h_kw = value;
            }
        }

        public string erp_v_dbw_noNull
        {
            get
            {
                return this._erp_v_dbw_noNull;
            }
            set
            {
                this._erp_v_dbw_noNull = value;
            }
        }

        public double erp_v_dbw
        {
            get
            {
                return this._erp_v_dbw;
            }
            set
            {
                this._erp_v_dbw = value;
            }
        }

        public string erp_v_kw_noNull
        {
            get
            {
                return this._erp_v_kw_noNull;
            }
            set
            {
                this._erp_v_kw_noNull = value;
            }
        }

        public double erp_v_kw
        {
            get
            {
                return this._erp_v_kw;
            }
            set
            {
                this._erp_v_kw = value;
            }
        }

        public string erp_beam_tilt_dbw_noNull
        {
            get
            {
                return this._erp_beam_tilt_dbw_noNull;
            }
            set
            {
                this._erp_beam_tilt_dbw_noNull = value;
            }
        }

        public double erp_beam_tilt_dbw
        {
            get
            {
                return this._erp_beam_tilt_dbw;
            }
            set
            {
                this._erp_beam_tilt_dbw = value;
            }
        }

        public string beam_tilt_angle_noNull
        {
            get
            {
                return this._beam_tilt_angle_noNull;
            }
            set
            {
                this._beam_tilt_angle_noNull = value;
            }
        }

        public double beam_tilt_angle
        {
            get
            {
                return this._beam_tilt_angle;
            }
            set
            {
                this._beam_tilt_angle = value;
            }
        }

        public string polar
        {
            get
            {
                return this._polar;
            }
            set
            {
                this._polar = value;
            }
        }

        public string ant_dir
        {
            get
            {
                return this._ant_dir;
            }
            set
            {
                this._ant_dir = value;
            }
        }

        public string azm_max_e_noNull
        {
            get
            {
                return this._azm_max_e_noNull;
            }
            set
            {
                this._azm_max_e_noNull = value;
            }
        }

        public double azm_max_e
        {
            get
            {
                return this._azm_max_e;
            }
            set
            {
                this._azm_max_e = value;
            }
        }

        public string pwr_ratio_noNull
        {
            get
            {
                return this._pwr_ratio_noNull;
            }
            set
            {
                this._pwr_ratio_noNull = value;
            }
        }

        public double pwr_ratio
        {
            get
            {
                return this._pwr_ratio;
            }
            set
            {
                this._pwr_ratio = value;
            }
        }

        public string site_name
        {
            get
            {
                return this._site_name;
            }
            set
            {
                this._site_name = value;
            }
        }

        public string long_deg_noNull
        {
            get
            {
                return this._long_deg_noNull;
            }
            set
            {
                this._long_deg_noNull = value;
            }
        }

        /// <summary>
        /// Returns one part of the coordinate only. The caller must read the minute and second
        /// parts and the long_ew string separately to get the whole value.
        /// </summary>
        public int long_deg
        {
            get
            {
                return this._long_deg;
            }
            set
            {
                this._long_deg = value;
            }
        }

        public string long_ew
        {
            get
            {
                return this._long_ew;
            }
            set
            {
                this._long_ew = value;
            }
        }

        public string long_min_noNull
        {
            get
            {
                return this._long_min_noNull;
            }
            set
            {
                this._long_min_noNull = value;
            }
        }

        public int long_min
        {
            get
            {
                return this._long_min;
            }
            set
            {
                this._long_min = value;
            }
        }

        public string long_sec_noNull
        {
            get
            {
                return this._long_sec_noNull;
            }
            set
            {
                this._long_sec_noNull = value;
            }
        }

        public int long_sec
        {
            get
            {
                return this._long_sec;
            }
            set
            {
                this._long_sec = value;
            }
        }

        public string lat_deg_noNull
        {
            get
            {
                return this._lat_deg_noNull;
            }
            set
            {
                this._lat_deg_noNull = value;
            }
        }

        public int lat_deg
        {
            get
            {
                return this._lat_deg;
            }
            set
            {
                this._lat_deg = value;
            }
        }

        public string lat_ns
        {
            get
            {
                return this._lat_ns;
            }
            set
            {
                this._lat_ns = value;
            }
        }

        public string lat_min_noNull
        {
            get
            {
                return this._lat_min_noNull;
            }
            set
            {
                this._lat_min_noNull = value;
            }
        }

        public int lat_min
        {
            get
            {
                return this._lat_min;
            }
            set
            {
                this._lat_min = value;
            }
        }

        public string lat_sec_noNull
        {
            get
            {
                return this._lat_sec_noNull;
            }
            set
            {
                this._lat_sec_noNull = value;
            }
        }

        public int lat_sec
        {
            get
            {
                return this._lat_sec;
            }
            set
            {
                this._lat_sec = value;
            }
        }

        public string long_dec_noNull
        {
            get
            {
                return this._long_dec_noNull;
            }
            set
            {
                this._long_dec_noNull = value;
            }
        }

        public double long_dec
        {
            get
            {
                return this._long_dec;
            }
            set
            {
                this._long_dec = value;
            }
        }

        public string lat_dec_noNull
        {
            get
            {
                return this._lat_dec_noNull;
            }
            set
            {
                this._lat_dec_noNull = value;
            }
        }

        public double lat_dec
        {
            get
            {
                return this._lat_dec;
            }
            set
            {
                this._lat_dec = value;
            }
        }

        public string long_rdn_noNull
        {
            get
            {
                return this._long_rdn_noNull;
            }
            set
            {
                this._long_rdn_noNull = value;
            }
        }

        public double long_rdn
        {
            get
            {
                return this._long_rdn;
            }
            set
            {
                this._long_rdn = value;
            }
        }

        public string lat_rdn_noNull
        {
            get
            {
                return this._lat_rdn_noNull;
            }
            set
            {
                this._lat_rdn_noNull = value;
            }
        }

        public double lat_rdn
        {
            get
            {
                return this._lat_rdn;
            }
            set
            {
                this._lat_rdn = value;
            }
        }

        public string site_alt_noNull
        {
            get
            {
                return this._site_alt_noNull;
            }
            set
            {
                this._site_alt_noNull = value;
            }
        }

        public int site_alt
        {
            get
            {
                return this._site_alt;
            }
            set
            {
                this._site_alt = value;
            }
        }

        public string eu_ref_noNull
        {
            get
            {
                return this._eu_ref_noNull;
            }
            set
            {
                this._eu_ref_noNull = value;
            }
        }

        public double eu_ref
        {
            get
            {
                return this._eu_ref;
            }
            set
            {
                this._eu_ref = value;
            }
        }

        public string eu_noNull
        {
            get
            {
                return this._eu_noNull;
            }
            set
            {
                this._eu_noNull = value;
            }
        }

        public double eu
        {
            get
            {
                return this._eu;
            }
            set
            {
                this._eu = value;
            }
        }

        public string fdg_observ
        {
            get
            {
                return this._fdg_observ;
            }
            set
            {
                this._fdg_observ = value;
            }
        }

        public string d_recog_noNull
        {
            get
            {
                return this._d_recog_noNull;
            }
            set
            {
                this._d_recog_noNull = value;
            }
        }

        public System.DateTime d_recog
        {
            get
            {
                return this._d_recog;
            }
            set
            {
                this._d_recog = value;
            }
        }

        public string src_notice
        {
            get
            {
                return this._src_notice;
            }
            set
            {
                this._src_notice = value;
            }
        }

        public string d_updated_noNull
        {
            get
            {
                return this._d_updated_noNull;
            }
            set
            {
                this._d_updated_noNull = value;
            }
        }

        public System.DateTime d_updated
        {
            get
            {
                return this._d_updated;
            }
            set
            {
                this._d_updated = value;
            }
        }

        public string src_update
        {
            get
            {
                return this._src_update;
            }
            set
            {
                this._src_update = value;
            }
        }

        public string stage
        {
            get
            {
                return this._stage;
            }
            set
            {
                this._stage = value;
            }
        }

        public string amend_type
        {
            get
            {
                return this._amend_type;
            }
            set
            {
                this._amend_type = value;
            }
        }

        /// <summary>
        /// Returns a string, so a caller testing it must compare text and handle null. There is no
        /// bool form.
        /// </summary>
        public string is_notice
        {
            get
            {
                return this._is_notice;
            }
            set
            {
                this._is_notice = value;
            }
        }

        public string is_public
        {
            get
            {
                return this._is_public;
            }
            set
            {
                this._is_public = value;
            }
        }

        public string is_resub
        {
            get
            {
                return this._is_resub;
            }
            set
            {
                this._is_resub = value;
            }
        }

        public string is_digital
        {
            get
            {
                return this._is_digital;
            }
            set
            {
                this._is_digital = value;
            }
        }

        public string is_pub_req
        {
            get
            {
                return this._is_pub_req;
            }
            set
            {
                this._is_pub_req = value;
            }
        }

        public string d_pub_req_noNull
        {
            get
            {
                return this._d_pub_req_noNull;
            }
            set
            {
                this._d_pub_req_noNull = value;
            }
        }

        public System.DateTime d_pub_req
        {
            get
            {
                return this._d_pub_req;
            }
            set
            {
                this._d_pub_req = value;
            }
        }

        public string target_noNull
        {
            get
            {
                return this._target_noNull;
            }
            set
            {
                this._target_noNull = value;
            }
        }

        /// <summary>
        /// A fresh record returns int.MinValue here. The paired target_noNull string is a separate
        /// property.
        /// </summary>
        public int target
        {
            get
            {
                return this._target;
            }
            set
            {
                this._target = value;
            }
        }

        public string plan_entry
        {
            get
            {
                return this._plan_entry;
            }
            set
            {
                this._plan_entry = value;
            }
        }

        public string assgn_code
        {
            get
            {
                return this._assgn_code;
            }
            set
            {
                this._assgn_code = value;
            }
        }

        public string are_rmk_conds_met
        {
            get
            {
                return this._are_rmk_conds_met;
            }
            set
            {
                this._are_rmk_conds_met = value;
            }
        }

        public string has_signed_commitment
        {
            get
            {
                return this._has_signed_commitment;
            }
            set
            {
                this._has_signed_commitment = value;
            }
        }

        public string sfn_id
        {
            get
            {
                return this._sfn_id;
            }
            set
            {
                this._sfn_id = value;
            }
        }

        public string assoc_allot_id
        {
            get
            {
                return this._assoc_allot_id;
            }
            set
            {
                this._assoc_allot_id = value;
            }
        }

        public string assoc_allot_sfn_id
        {
            get
            {
                return this._assoc_allot_sfn_id;
            }
            set
            {
                this._assoc_allot_sfn_id = value;
            }
        }

        public string spect_mask
        {
            get
            {
                return this._spect_mask;
            }
            set
            {
                this._spect_mask = value;
            }
        }

        public string rx_mode
        {
            get
            {
                return this._rx_mode;
            }
            set
            {
                this._rx_mode = value;
            }
        }

        public string ref_plan_cfg
        {
            get
            {
                return this._ref_plan_cfg;
            }
            set
            {
                this._ref_plan_cfg = value;
            }
        }

        public string freq_block
        {
            get
            {
                return this._freq_block;
            }
            set
            {
                this._freq_block = value;
            }
        }

        public string pwr_dens_noNull
        {
            get
            {
                return this._pwr_dens_noNull;
            }
            set
            {
                this._pwr_dens_noNull = value;
            }
        }

        /// <summary>
        /// A fresh record returns -Infinity. The unrelated pwr_dens_reference property just after
        /// it is a plain string.
        /// </summary>
        public double pwr_dens
        {
            get
            {
                return this._pwr_dens;
            }
            set
            {
                this._pwr_dens = value;
            }
        }

        /// <summary>
        /// Not a _noNull partner, so it has its own "pwr_dens_reference", "+pwr_dens_reference" and
        /// "-pwr_dens_reference" comparer keys.
        /// </summary>
        public string pwr_dens_reference
        {
            get
            {
                return this._pwr_dens_reference;
            }
            set
            {
                this._pwr_dens_reference = value;
            }
        }

        /// <summary>
        /// Returns 0.0 until set. No check ties it to freq_max.
        /// </summary>
        public double freq_min
        {
            get
            {
                return this._freq_min;
            }
            set
            {
                this._freq_min = value;
            }
        }

        /// <summary>
        /// The last property. Like freq_min, it starts at 0.0 and has comparer keys under its bare,
        /// "+" and "-" names.
        /// </summary>
        public double freq_max
        {
            get
            {
                return this._freq_max;
            }
            set
            {
                this._freq_max = value;
            }
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created. The class has no
        /// other static members to trigger it, so this type's comparer table is absent from the
        /// registry until something constructs a NoticeFmtvTerraData or otherwise forces its type
        /// initializer to run.
        /// </summary>
        static NoticeFmtvTerraData()
        {
            // A fresh table for this type. Its keys are sort names (a property name, optionally
            // prefixed with "+" or "-") and its values are comparer objects.
            System.Collections.Hashtable myClassComparers = new System.Collections.Hashtable();
            // The table is stored in the registry before any entries are added. Because the
            // registry holds the same object reference, entries added below appear there as they
            // are written. The literal key matches this class's namespace and name, so renaming or
            // moving the class without editing it leaves the table under the old key.
            brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeFmtvTerraData"] = myClassComparers;
            // Creating an instance inside the static constructor does not rerun it, because the
            // runtime treats the type as already initializing on this thread. The instance runs
            // the field initializers like any other and is used only to reach GetType().
            NoticeFmtvTerraData myInstance = new NoticeFmtvTerraData();
            // With no declared base class, BaseType is System.Object, so the lookup key is
            // "System.Object". The cast succeeds on null, so a missing entry yields null. A stored
            // value that is not a Hashtable would throw InvalidCastException and abort the type
            // initializer.
            System.Collections.Hashtable baseTypeComparers = (System.Collections.Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[myInstance.GetType().BaseType.FullName];
            // Inherited entries are copied only when a table exists under the base type's name.
            // Otherwise the table holds only this class's own keys.
            if (baseTypeComparers != null)
            {
                // Entries are copied one by one instead of sharing the base table, so later writes
                // here never change the base type's table. The comparer objects themselves are
                // shared by reference.
                System.Collections.IDictionaryEnumerator enumerator = baseTypeComparers.GetEnumerator();
                // Walks every key/value pair of the base table once. Hashtable enumeration order
                // is unspecified, but it does not matter here because each copy goes to its own
                // key.
                while (enumerator.MoveNext())
                {
                    // The indexer adds or replaces, so a repeated key cannot throw. Because the
                    // own entries are written afterward, any base entry with the same key is
                    // replaced below.
                    myClassComparers[enumerator.Key] = enumerator.Value;
                }
            }
            // Own entries are written after the copy, so an inherited key with the same name is
            // overwritten; if the base table had "terrakey", this class's comparer wins. Each
            // sortable property gets three keys: the bare name and "+name" map to an ASC comparer,
            // and "-name" maps to a DESC one.
            myClassComparers["terrakey"] = new NoticeFmtvTerraData_terrakey_ASC_Comparer();
            // "terrakey" and "+terrakey" hold two separate instances of the same ASC class rather
            // than one shared object, so reference equality between them is false.
            myClassComparers["+terrakey"] = new NoticeFmtvTerraData_terrakey_ASC_Comparer();
            // Worked lookup: "-terrakey" yields the DESC comparer, while "terrakey" and
            // "+terrakey" yield ASC comparers. Any other prefix, or a _noNull name, finds null in
            // this Hashtable unless the base table supplied that key.
            myClassComparers["-terrakey"] = new NoticeFmtvTerraData_terrakey_DESC_Comparer();
            myClassComparers["intent"] = new NoticeFmtvTerraData_intent_ASC_Comparer();
            myClassComparers["+intent"] = new NoticeFmtvTerraData_intent_ASC_Comparer();
            myClassComparers["-intent"] = new NoticeFmtvTerraData_intent_DESC_Comparer();
            myClassComparers["mod_type"] = new NoticeFmtvTerraData_mod_type_ASC_Comparer();
            myClassComparers["+mod_type"] = new NoticeFmtvTerraData_mod_type_ASC_Comparer();
            myClassComparers["-mod_type"] = new NoticeFmtvTerraData_mod_type_DESC_Comparer();
            myClassComparers["fragment"] = new NoticeFmtvTerraData_fragment_ASC_Comparer();
            myClassComparers["+fragment"] = new NoticeFmtvTerraData_fragment_ASC_Comparer();
            myClassComparers["-fragment"] = new NoticeFmtvTerraData_fragment_DESC_Comparer();
            myClassComparers["assgn_id"] = new NoticeFmtvTerraData_assgn_id_ASC_Comparer();
            myClassComparers["+assgn_id"] = new NoticeFmtvTerraData_assgn_id_ASC_Comparer();
            myClassComparers["-assgn_id"] = new NoticeFmtvTerraData_assgn_id_DESC_Comparer();
            myClassComparers["adm_ref_id"] = new NoticeFmtvTerraData_adm_ref_id_ASC_Comparer();
            myClassComparers["+adm_ref_id"] = new NoticeFmtvTerraData_adm_ref_id_ASC_Comparer();
            myClassComparers["-adm_ref_id"] = new NoticeFmtvTerraData_adm_ref_id_DESC_Comparer();
            myClassComparers["plan_adm_ref_id"] = new NoticeFmtvTerraData_plan_adm_ref_id_ASC_Comparer();
            myClassComparers["+plan_adm_ref_id"] = new NoticeFmtvTerraData_plan_adm_ref_id_ASC_Comparer();
            myClassComparers["-plan_adm_ref_id"] = new NoticeFmtvTerraData_plan_adm_ref_id_DESC_Comparer();
            myClassComparers["notice_typ"] = new NoticeFmtvTerraData_notice_typ_ASC_Comparer();
            myClassComparers["+notice_typ"] = new NoticeFmtvTerraData_notice_typ_ASC_Comparer();
            myClassComparers["-notice_typ"] = new NoticeFmtvTerraData_notice_typ_DESC_Comparer();
            myClassComparers["adm"] = new NoticeFmtvTerraData_adm_ASC_Comparer();
            myClassComparers["+adm"] = new NoticeFmtvTerraData_adm_ASC_Comparer();
            myClassComparers["-adm"] = new NoticeFmtvTerraData_adm_DESC_Comparer();
            myClassComparers["ctry"] = new NoticeFmtvTerraData_ctry_ASC_Comparer();
            myClassComparers["+ctry"] = new NoticeFmtvTerraData_ctry_ASC_Comparer();
            myClassComparers["-ctry"] = new NoticeFmtvTerraData_ctry_DESC_Comparer();
            myClassComparers["call_sign"] = new NoticeFmtvTerraData_call_sign_ASC_Comparer();
            myClassComparers["+call_sign"] = new NoticeFmtvTerraData_call_sign_ASC_Comparer();
            myClassComparers["-call_sign"] = new NoticeFmtvTerraData_call_sign_DESC_Comparer();
            myClassComparers["stn_id"] = new NoticeFmtvTerraData_stn_id_ASC_Comparer();
            myClassComparers["+stn_id"] = new NoticeFmtvTerraData_stn_id_ASC_Comparer();
            myClassComparers["-stn_id"] = new NoticeFmtvTerraData_stn_id_DESC_Comparer();
            myClassComparers["addr_code"] = new NoticeFmtvTerraData_addr_code_ASC_Comparer();
            myClassComparers["+addr_code"] = new NoticeFmtvTerraData_addr_code_ASC_Comparer();
            myClassComparers["-addr_code"] = new NoticeFmtvTerraData_addr_code_DESC_Comparer();
            myClassComparers["op_agcy"] = new NoticeFmtvTerraData_op_agcy_ASC_Comparer();
            myClassComparers["+op_agcy"] = new NoticeFmtvTerraData_op_agcy_ASC_Comparer();
            myClassComparers["-op_agcy"] = new NoticeFmtvTerraData_op_agcy_DESC_Comparer();
            // Dates sort through their own comparers, keyed by the DateTime property name. The
            // _noNull string that travels with each date has no key in this table.
            myClassComparers["d_adm_ntc"] = new NoticeFmtvTerraData_d_adm_ntc_ASC_Comparer();
            myClassComparers["+d_adm_ntc"] = new NoticeFmtvTerraData_d_adm_ntc_ASC_Comparer();
            myClassComparers["-d_adm_ntc"] = new NoticeFmtvTerraData_d_adm_ntc_DESC_Comparer();
            myClassComparers["d_inuse"] = new NoticeFmtvTerraData_d_inuse_ASC_Comparer();
            myClassComparers["+d_inuse"] = new NoticeFmtvTerraData_d_inuse_ASC_Comparer();
            myClassComparers["-d_inuse"] = new NoticeFmtvTerraData_d_inuse_DESC_Comparer();
            myClassComparers["d_rcv"] = new NoticeFmtvTerraData_d_rcv_ASC_Comparer();
            myClassComparers["+d_rcv"] = new NoticeFmtvTerraData_d_rcv_ASC_Comparer();
            myClassComparers["-d_rcv"] = new NoticeFmtvTerraData_d_rcv_DESC_Comparer();
            myClassComparers["d_expiry"] = new NoticeFmtvTerraData_d_expiry_ASC_Comparer();
            myClassComparers["+d_expiry"] = new NoticeFmtvTerraData_d_expiry_ASC_Comparer();
            myClassComparers["-d_expiry"] = new NoticeFmtvTerraData_d_expiry_DESC_Comparer();
            myClassComparers["prov"] = new NoticeFmtvTerraData_prov_ASC_Comparer();
            myClassComparers["+prov"] = new NoticeFmtvTerraData_prov_ASC_Comparer();
            myClassComparers["-prov"] = new NoticeFmtvTerraData_prov_DESC_Comparer();
            myClassComparers["region"] = new NoticeFmtvTerraData_region_ASC_Comparer();
            myClassComparers["+region"] = new NoticeFmtvTerraData_region_ASC_Comparer();
            myClassComparers["-region"] = new NoticeFmtvTerraData_region_DESC_Comparer();
            // freq_assgn, an unpaired double, gets the same three keys as the paired numbers. The
            // key names give no hint of which field type the comparer reads.
            myClassComparers["freq_assgn"] = new NoticeFmtvTerraData_freq_assgn_ASC_Comparer();
            myClassComparers["+freq_assgn"] = new NoticeFmtvTerraData_freq_assgn_ASC_Comparer();
            myClassComparers["-freq_assgn"] = new NoticeFmtvTerraData_freq_assgn_DESC_Comparer();
            // freq_vcarr has keys, but freq_vcarr_noNull does not. The same split holds for every
            // pair registered below.
            myClassComparers["freq_vcarr"] = new NoticeFmtvTerraData_freq_vcarr_ASC_Comparer();
            myClassComparers["+freq_vcarr"] = new NoticeFmtvTerraData_freq_vcarr_ASC_Comparer();
            myClassComparers["-freq_vcarr"] = new NoticeFmtvTerraData_freq_vcarr_DESC_Comparer();
            myClassComparers["freq_scarr"] = new NoticeFmtvTerraData_freq_scarr_ASC_Comparer();
            myClassComparers["+freq_scarr"] = new NoticeFmtvTerraData_freq_scarr_ASC_Comparer();
            myClassComparers["-freq_scarr"] = new NoticeFmtvTerraData_freq_scarr_DESC_Comparer();
            myClassComparers["tv_chan"] = new NoticeFmtvTerraData_tv_chan_ASC_Comparer();
            myClassComparers["+tv_chan"] = new NoticeFmtvTerraData_tv_chan_ASC_Comparer();
            myClassComparers["-tv_chan"] = new NoticeFmtvTerraData_tv_chan_DESC_Comparer();
            myClassComparers["freq_stabl"] = new NoticeFmtvTerraData_freq_stabl_ASC_Comparer();
            myClassComparers["+freq_stabl"] = new NoticeFmtvTerraData_freq_stabl_ASC_Comparer();
            myClassComparers["-freq_stabl"] = new NoticeFmtvTerraData_freq_stabl_DESC_Comparer();
            // The int pairs are registered in the same three-key form as the doubles, with one ASC
            // instance for each of the bare and "+" keys.
            myClassComparers["oset_v_12"] = new NoticeFmtvTerraData_oset_v_12_ASC_Comparer();
            myClassComparers["+oset_v_12"] = new NoticeFmtvTerraData_oset_v_12_ASC_Comparer();
            myClassComparers["-oset_v_12"] = new NoticeFmtvTerraData_oset_v_12_DESC_Comparer();
            myClassComparers["oset_v_khz"] = new NoticeFmtvTerraData_oset_v_khz_ASC_Comparer();
            myClassComparers["+oset_v_khz"] = new NoticeFmtvTerraData_oset_v_khz_ASC_Comparer();
            myClassComparers["-oset_v_khz"] = new NoticeFmtvTerraData_oset_v_khz_DESC_Comparer();
            myClassComparers["oset_s_12"] = new NoticeFmtvTerraData_oset_s_12_ASC_Comparer();
            myClassComparers["+oset_s_12"] = new NoticeFmtvTerraData_oset_s_12_ASC_Comparer();
            myClassComparers["-oset_s_12"] = new NoticeFmtvTerraData_oset_s_12_DESC_Comparer();
            myClassComparers["oset_s_khz"] = new NoticeFmtvTerraData_oset_s_khz_ASC_Comparer();
            myClassComparers["+oset_s_khz"] = new NoticeFmtvTerraData_oset_s_khz_ASC_Comparer();
            myClassComparers["-oset_s_khz"] = new NoticeFmtvTerraData_oset_s_khz_DESC_Comparer();
            myClassComparers["offset_khz"] = new NoticeFmtvTerraData_offset_khz_ASC_Comparer();
            myClassComparers["+offset_khz"] = new NoticeFmtvTerraData_offset_khz_ASC_Comparer();
            myClassComparers["-offset_khz"] = new NoticeFmtvTerraData_offset_khz_DESC_Comparer();
            myClassComparers["stn_cls"] = new NoticeFmtvTerraData_stn_cls_ASC_Comparer();
            myClassComparers["+stn_cls"] = new NoticeFmtvTerraData_stn_cls_ASC_Comparer();
            myClassComparers["-stn_cls"] = new NoticeFmtvTerraData_stn_cls_DESC_Comparer();
            myClassComparers["tran_sys"] = new NoticeFmtvTerraData_tran_sys_ASC_Comparer();
            myClassComparers["+tran_sys"] = new NoticeFmtvTerraData_tran_sys_ASC_Comparer();
            myClassComparers["-tran_sys"] = new NoticeFmtvTerraData_tran_sys_DESC_Comparer();
            myClassComparers["color"] = new NoticeFmtvTerraData_color_ASC_Comparer();
            myClassComparers["+color"] = new NoticeFmtvTerraData_color_ASC_Comparer();
            myClassComparers["-color"] = new NoticeFmtvTerraData_color_DESC_Comparer();
            myClassComparers["emi_cls"] = new NoticeFmtvTerraData_emi_cls_ASC_Comparer();
            myClassComparers["+emi_cls"] = new NoticeFmtvTerraData_emi_cls_ASC_Comparer();
            myClassComparers["-emi_cls"] = new NoticeFmtvTerraData_emi_cls_DESC_Comparer();
            // bdwdth, another unpaired double, is registered like any other property. A record
            // that was never given a value here still holds 0.0 when compared.
            myClassComparers["bdwdth"] = new NoticeFmtvTerraData_bdwdth_ASC_Comparer();
            myClassComparers["+bdwdth"] = new NoticeFmtvTerraData_bdwdth_ASC_Comparer();
            myClassComparers["-bdwdth"] = new NoticeFmtvTerraData_bdwdth_DESC_Comparer();
            myClassComparers["hgt_agl"] = new NoticeFmtvTerraData_hgt_agl_ASC_Comparer();
            myClassComparers["+hgt_agl"] = new NoticeFmtvTerraData_hgt_agl_ASC_Comparer();
            myClassComparers["-hgt_agl"] = new NoticeFmtvTerraData_hgt_agl_DESC_Comparer();
            myClassComparers["eff_hgtmax"] = new NoticeFmtvTerraData_eff_hgtmax_ASC_Comparer();
            myClassComparers["+eff_hgtmax"] = new NoticeFmtvTerraData_eff_hgtmax_ASC_Comparer();
            myClassComparers["-eff_hgtmax"] = new NoticeFmtvTerraData_eff_hgtmax_DESC_Comparer();
            myClassComparers["erp_dbw"] = new NoticeFmtvTerraData_erp_dbw_ASC_Comparer();
            myClassComparers["+erp_dbw"] = new NoticeFmtvTerraData_erp_dbw_ASC_Comparer();
            myClassComparers["-erp_dbw"] = new NoticeFmtvTerraData_erp_dbw_DESC_Comparer();
            myClassComparers["erp_kw"] = new NoticeFmtvTerraData_erp_kw_ASC_Comparer();
            myClassComparers["+erp_kw"] = new NoticeFmtvTerraData_erp_kw_ASC_Comparer();
            myClassComparers["-erp_kw"] = new NoticeFmtvTerraData_erp_kw_DESC_Comparer();
            myClassComparers["erp_h_dbw"] = new NoticeFmtvTerraData_erp_h_dbw_ASC_Comparer();
            myClassComparers["+erp_h_dbw"] = new NoticeFmtvTerraData_erp_h_dbw_ASC_Comparer();
            myClassComparers["-erp_h_dbw"] = new NoticeFmtvTerraData_erp_h_dbw_DESC_Comparer();
            myClassComparers["erp_h_kw"] = new NoticeFmtvTerraData_erp_h_kw_ASC_Comparer();
            myClassComparers["+erp_h_kw"] = new NoticeFmtvTerraData_erp_h_kw_ASC_Comparer();
            myClassComparers["-erp_h_kw"] = new NoticeFmtvTerraData_erp_h_kw_DESC_Comparer();
            myClassComparers["erp_v_dbw"] = new NoticeFmtvTerraData_erp_v_dbw_ASC_Comparer();
            myClassComparers["+erp_v_dbw"] = new NoticeFmtvTerraData_erp_v_dbw_ASC_Comparer();
            myClassComparers["-erp_v_dbw"] = new NoticeFmtvTerraData_erp_v_dbw_DESC_Comparer();
            myClassComparers["erp_v_kw"] = new NoticeFmtvTerraData_erp_v_kw_ASC_Comparer();
            myClassComparers["+erp_v_kw"] = new NoticeFmtvTerraData_erp_v_kw_ASC_Comparer();
            myClassComparers["-erp_v_kw"] = new NoticeFmtvTerraData_erp_v_kw_DESC_Comparer();
            myClassComparers["erp_beam_tilt_dbw"] = new NoticeFmtvTerraData_erp_beam_tilt_dbw_ASC_Comparer();
            myClassComparers["+erp_beam_tilt_dbw"] = new NoticeFmtvTerraData_erp_beam_tilt_dbw_ASC_Comparer();
            myClassComparers["-erp_beam_tilt_dbw"] = new NoticeFmtvTerraData_erp_beam_tilt_dbw_DESC_Comparer();
            myClassComparers["beam_tilt_angle"] = new NoticeFmtvTerraData_beam_tilt_angle_ASC_Comparer();
            myClassComparers["+beam_tilt_angle"] = new NoticeFmtvTerraData_beam_tilt_angle_ASC_Comparer();
            myClassComparers["-beam_tilt_angle"] = new NoticeFmtvTerraData_beam_tilt_angle_DESC_Comparer();
            myClassComparers["polar"] = new NoticeFmtvTerraData_polar_ASC_Comparer();
            myClassComparers["+polar"] = new NoticeFmtvTerraData_polar_ASC_Comparer();
            myClassComparers["-polar"] = new NoticeFmtvTerraData_polar_DESC_Comparer();
            myClassComparers["ant_dir"] = new NoticeFmtvTerraData_ant_dir_ASC_Comparer();
            myClassComparers["+ant_dir"] = new NoticeFmtvTerraData_ant_dir_ASC_Comparer();
            myClassComparers["-ant_dir"] = new NoticeFmtvTerraData_ant_dir_DESC_Comparer();
            myClassComparers["azm_max_e"] = new NoticeFmtvTerraData_azm_max_e_ASC_Comparer();
            myClassComparers["+azm_max_e"] = new NoticeFmtvTerraData_azm_max_e_ASC_Comparer();
            myClassComparers["-azm_max_e"] = new NoticeFmtvTerraData_azm_max_e_DESC_Comparer();
            myClassComparers["pwr_ratio"] = new NoticeFmtvTerraData_pwr_ratio_ASC_Comparer();
            myClassComparers["+pwr_ratio"] = new NoticeFmtvTerraData_pwr_ratio_ASC_Comparer();
            myClassComparers["-pwr_ratio"] = new NoticeFmtvTerraData_pwr_ratio_DESC_Comparer();
            // String properties such as site_name get keys too, so null is one of the values their
            // comparers may receive.
            myClassComparers["site_name"] = new NoticeFmtvTerraData_site_name_ASC_Comparer();
            myClassComparers["+site_name"] = new NoticeFmtvTerraData_site_name_ASC_Comparer();
            myClassComparers["-site_name"] = new NoticeFmtvTerraData_site_name_DESC_Comparer();
            // Each coordinate part has its own keys. Sorting by "long_deg" orders records by that
            // one field only; ties on it are left to the comparer.
            myClassComparers["long_deg"] = new NoticeFmtvTerraData_long_deg_ASC_Comparer();
            myClassComparers["+long_deg"] = new NoticeFmtvTerraData_long_deg_ASC_Comparer();
            myClassComparers["-long_deg"] = new NoticeFmtvTerraData_long_deg_DESC_Comparer();
            myClassComparers["long_ew"] = new NoticeFmtvTerraData_long_ew_ASC_Comparer();
            myClassComparers["+long_ew"] = new NoticeFmtvTerraData_long_ew_ASC_Comparer();
            myClassComparers["-long_ew"] = new NoticeFmtvTerraData_long_ew_DESC_Comparer();
            myClassComparers["long_min"] = new NoticeFmtvTerraData_long_min_ASC_Comparer();
            myClassComparers["+long_min"] = new NoticeFmtvTerraData_long_min_ASC_Comparer();
            myClassComparers["-long_min"] = new NoticeFmtvTerraData_long_min_DESC_Comparer();
            myClassComparers["long_sec"] = new NoticeFmtvTerraData_long_sec_ASC_Comparer();
            myClassComparers["+long_sec"] = new NoticeFmtvTerraData_long_sec_ASC_Comparer();
            myClassComparers["-long_sec"] = new NoticeFmtvTerraData_long_sec_DESC_Comparer();
            myClassComparers["lat_deg"] = new NoticeFmtvTerraData_lat_deg_ASC_Comparer();
            myClassComparers["+lat_deg"] = new NoticeFmtvTerraData_lat_deg_ASC_Comparer();
            myClassComparers["-lat_deg"] = new NoticeFmtvTerraData_lat_deg_DESC_Comparer();
            myClassComparers["lat_ns"] = new NoticeFmtvTerraData_lat_ns_ASC_Comparer();
            myClassComparers["+lat_ns"] = new NoticeFmtvTerraData_lat_ns_ASC_Comparer();
            myClassComparers["-lat_ns"] = new NoticeFmtvTerraData_lat_ns_DESC_Comparer();
            myClassComparers["lat_min"] = new NoticeFmtvTerraData_lat_min_ASC_Comparer();
            myClassComparers["+lat_min"] = new NoticeFmtvTerraData_lat_min_ASC_Comparer();
            myClassComparers["-lat_min"] = new NoticeFmtvTerraData_lat_min_DESC_Comparer();
            myClassComparers["lat_sec"] = new NoticeFmtvTerraData_lat_sec_ASC_Comparer();
            myClassComparers["+lat_sec"] = new NoticeFmtvTerraData_lat_sec_ASC_Comparer();
            myClassComparers["-lat_sec"] = new NoticeFmtvTerraData_lat_sec_DESC_Comparer();
            myClassComparers["long_dec"] = new NoticeFmtvTerraData_long_dec_ASC_Comparer();
            myClassComparers["+long_dec"] = new NoticeFmtvTerraData_long_dec_ASC_Comparer();
            myClassComparers["-long_dec"] = new NoticeFmtvTerraData_long_dec_DESC_Comparer();
            myClassComparers["lat_dec"] = new NoticeFmtvTerraData_lat_dec_ASC_Comparer();
            myClassComparers["+lat_dec"] = new NoticeFmtvTerraData_lat_dec_ASC_Comparer();
            myClassComparers["-lat_dec"] = new NoticeFmtvTerraData_lat_dec_DESC_Comparer();
            myClassComparers["long_rdn"] = new NoticeFmtvTerraData_long_rdn_ASC_Comparer();
            myClassComparers["+long_rdn"] = new NoticeFmtvTerraData_long_rdn_ASC_Comparer();
            myClassComparers["-long_rdn"] = new NoticeFmtvTerraData_long_rdn_DESC_Comparer();
            myClassComparers["lat_rdn"] = new NoticeFmtvTerraData_lat_rdn_ASC_Comparer();
            myClassComparers["+lat_rdn"] = new NoticeFmtvTerraData_lat_rdn_ASC_Comparer();
            myClassComparers["-lat_rdn"] = new NoticeFmtvTerraData_lat_rdn_DESC_Comparer();
            myClassComparers["site_alt"] = new NoticeFmtvTerraData_site_alt_ASC_Comparer();
            myClassComparers["+site_alt"] = new NoticeFmtvTerraData_site_alt_ASC_Comparer();
            myClassComparers["-site_alt"] = new NoticeFmtvTerraData_site_alt_DESC_Comparer();
            myClassComparers["eu_ref"] = new NoticeFmtvTerraData_eu_ref_ASC_Comparer();
            myClassComparers["+eu_ref"] = new NoticeFmtvTerraData_eu_ref_ASC_Comparer();
            myClassComparers["-eu_ref"] = new NoticeFmtvTerraData_eu_ref_DESC_Comparer();
            myClassComparers["eu"] = new NoticeFmtvTerraData_eu_ASC_Comparer();
            myClassComparers["+eu"] = new NoticeFmtvTerraData_eu_ASC_Comparer();
            myClassComparers["-eu"] = new NoticeFmtvTerraData_eu_DESC_Comparer();
            myClassComparers["fdg_observ"] = new NoticeFmtvTerraData_fdg_observ_ASC_Comparer();
            myClassComparers["+fdg_observ"] = new NoticeFmtvTerraData_fdg_observ_ASC_Comparer();
            myClassComparers["-fdg_observ"] = new NoticeFmtvTerraData_fdg_observ_DESC_Comparer();
            myClassComparers["d_recog"] = new NoticeFmtvTerraData_d_recog_ASC_Comparer();
            myClassComparers["+d_recog"] = new NoticeFmtvTerraData_d_recog_ASC_Comparer();
            myClassComparers["-d_recog"] = new NoticeFmtvTerraData_d_recog_DESC_Comparer();
            myClassComparers["src_notice"] = new NoticeFmtvTerraData_src_notice_ASC_Comparer();
            myClassComparers["+src_notice"] = new NoticeFmtvTerraData_src_notice_ASC_Comparer();
            myClassComparers["-src_notice"] = new NoticeFmtvTerraData_src_notice_DESC_Comparer();
            myClassComparers["d_updated"] = new NoticeFmtvTerraData_d_updated_ASC_Comparer();
            myClassComparers["+d_updated"] = new NoticeFmtvTerraData_d_updated_ASC_Comparer();
            myClassComparers["-d_updated"] = new NoticeFmtvTerraData_d_updated_DESC_Comparer();
            myClassComparers["src_update"] = new NoticeFmtvTerraData_src_update_ASC_Comparer();
            myClassComparers["+src_update"] = new NoticeFmtvTerraData_src_update_ASC_Comparer();
            myClassComparers["-src_update"] = new NoticeFmtvTerraData_src_update_DESC_Comparer();
            myClassComparers["stage"] = new NoticeFmtvTerraData_stage_ASC_Comparer();
            myClassComparers["+stage"] = new NoticeFmtvTerraData_stage_ASC_Comparer();
            myClassComparers["-stage"] = new NoticeFmtvTerraData_stage_DESC_Comparer();
            myClassComparers["amend_type"] = new NoticeFmtvTerraData_amend_type_ASC_Comparer();
            myClassComparers["+amend_type"] = new NoticeFmtvTerraData_amend_type_ASC_Comparer();
            myClassComparers["-amend_type"] = new NoticeFmtvTerraData_amend_type_DESC_Comparer();
            // The is_ string fields are sortable through their own keys, like any other string
            // property.
            myClassComparers["is_notice"] = new NoticeFmtvTerraData_is_notice_ASC_Comparer();
            myClassComparers["+is_notice"] = new NoticeFmtvTerraData_is_notice_ASC_Comparer();
            myClassComparers["-is_notice"] = new NoticeFmtvTerraData_is_notice_DESC_Comparer();
            myClassComparers["is_public"] = new NoticeFmtvTerraData_is_public_ASC_Comparer();
            myClassComparers["+is_public"] = new NoticeFmtvTerraData_is_public_ASC_Comparer();
            myClassComparers["-is_public"] = new NoticeFmtvTerraData_is_public_DESC_Comparer();
            myClassComparers["is_resub"] = new NoticeFmtvTerraData_is_resub_ASC_Comparer();
            myClassComparers["+is_resub"] = new NoticeFmtvTerraData_is_resub_ASC_Comparer();
            myClassComparers["-is_resub"] = new NoticeFmtvTerraData_is_resub_DESC_Comparer();
            myClassComparers["is_digital"] = new NoticeFmtvTerraData_is_digital_ASC_Comparer();
            myClassComparers["+is_digital"] = new NoticeFmtvTerraData_is_digital_ASC_Comparer();
            myClassComparers["-is_digital"] = new NoticeFmtvTerraData_is_digital_DESC_Comparer();
            myClassComparers["is_pub_req"] = new NoticeFmtvTerraData_is_pub_req_ASC_Comparer();
            myClassComparers["+is_pub_req"] = new NoticeFmtvTerraData_is_pub_req_ASC_Comparer();
            myClassComparers["-is_pub_req"] = new NoticeFmtvTerraData_is_pub_req_DESC_Comparer();
            myClassComparers["d_pub_req"] = new NoticeFmtvTerraData_d_pub_req_ASC_Comparer();
            myClassComparers["+d_pub_req"] = new NoticeFmtvTerraData_d_pub_req_ASC_Comparer();
            myClassComparers["-d_pub_req"] = new NoticeFmtvTerraData_d_pub_req_DESC_Comparer();
            // target, an int pair, gets the usual three keys. A record still at int.MinValue is
            // compared with that raw value unless its comparer handles it differently.
            myClassComparers["target"] = new NoticeFmtvTerraData_target_ASC_Comparer();
            myClassComparers["+target"] = new NoticeFmtvTerraData_target_ASC_Comparer();
            myClassComparers["-target"] = new NoticeFmtvTerraData_target_DESC_Comparer();
            myClassComparers["plan_entry"] = new NoticeFmtvTerraData_plan_entry_ASC_Comparer();
            myClassComparers["+plan_entry"] = new NoticeFmtvTerraData_plan_entry_ASC_Comparer();
            myClassComparers["-plan_entry"] = new NoticeFmtvTerraData_plan_entry_DESC_Comparer();
            myClassComparers["assgn_code"] = new NoticeFmtvTerraData_assgn_code_ASC_Comparer();
            myClassComparers["+assgn_code"] = new NoticeFmtvTerraData_assgn_code_ASC_Comparer();
            myClassComparers["-assgn_code"] = new NoticeFmtvTerraData_assgn_code_DESC_Comparer();
            myClassComparers["are_rmk_conds_met"] = new NoticeFmtvTerraData_are_rmk_conds_met_ASC_Comparer();
            myClassComparers["+are_rmk_conds_met"] = new NoticeFmtvTerraData_are_rmk_conds_met_ASC_Comparer();
            myClassComparers["-are_rmk_conds_met"] = new NoticeFmtvTerraData_are_rmk_conds_met_DESC_Comparer();
            myClassComparers["has_signed_commitment"] = new NoticeFmtvTerraData_has_signed_commitment_ASC_Comparer();
            myClassComparers["+has_signed_commitment"] = new NoticeFmtvTerraData_has_signed_commitment_ASC_Comparer();
            myClassComparers["-has_signed_commitment"] = new NoticeFmtvTerraData_has_signed_commitment_DESC_Comparer();
            myClassComparers["sfn_id"] = new NoticeFmtvTerraData_sfn_id_ASC_Comparer();
            myClassComparers["+sfn_id"] = new NoticeFmtvTerraData_sfn_id_ASC_Comparer();
            myClassComparers["-sfn_id"] = new NoticeFmtvTerraData_sfn_id_DESC_Comparer();
            myClassComparers["assoc_allot_id"] = new NoticeFmtvTerraData_assoc_allot_id_ASC_Comparer();
            myClassComparers["+assoc_allot_id"] = new NoticeFmtvTerraData_assoc_allot_id_ASC_Comparer();
            myClassComparers["-assoc_allot_id"] = new NoticeFmtvTerraData_assoc_allot_id_DESC_Comparer();
            myClassComparers["assoc_allot_sfn_id"] = new NoticeFmtvTerraData_assoc_allot_sfn_id_ASC_Comparer();
            myClassComparers["+assoc_allot_sfn_id"] = new NoticeFmtvTerraData_assoc_allot_sfn_id_ASC_Comparer();
            myClassComparers["-assoc_allot_sfn_id"] = new NoticeFmtvTerraData_assoc_allot_sfn_id_DESC_Comparer();
            myClassComparers["spect_mask"] = new NoticeFmtvTerraData_spect_mask_ASC_Comparer();
            myClassComparers["+spect_mask"] = new NoticeFmtvTerraData_spect_mask_ASC_Comparer();
            myClassComparers["-spect_mask"] = new NoticeFmtvTerraData_spect_mask_DESC_Comparer();
            myClassComparers["rx_mode"] = new NoticeFmtvTerraData_rx_mode_ASC_Comparer();
            myClassComparers["+rx_mode"] = new NoticeFmtvTerraData_rx_mode_ASC_Comparer();
            myClassComparers["-rx_mode"] = new NoticeFmtvTerraData_rx_mode_DESC_Comparer();
            myClassComparers["ref_plan_cfg"] = new NoticeFmtvTerraData_ref_plan_cfg_ASC_Comparer();
            myClassComparers["+ref_plan_cfg"] = new NoticeFmtvTerraData_ref_plan_cfg_ASC_Comparer();
            myClassComparers["-ref_plan_cfg"] = new NoticeFmtvTerraData_ref_plan_cfg_DESC_Comparer();
            myClassComparers["freq_block"] = new NoticeFmtvTerraData_freq_block_ASC_Comparer();
            myClassComparers["+freq_block"] = new NoticeFmtvTerraData_freq_block_ASC_Comparer();
            myClassComparers["-freq_block"] = new NoticeFmtvTerraData_freq_block_DESC_Comparer();
            // pwr_dens has keys, but pwr_dens_noNull does not. The plain string pwr_dens_reference
            // is registered separately just below.
            myClassComparers["pwr_dens"] = new NoticeFmtvTerraData_pwr_dens_ASC_Comparer();
            myClassComparers["+pwr_dens"] = new NoticeFmtvTerraData_pwr_dens_ASC_Comparer();
            myClassComparers["-pwr_dens"] = new NoticeFmtvTerraData_pwr_dens_DESC_Comparer();
            // Registered even though its name resembles a pair member, because it is an ordinary
            // string property and not a _noNull partner.
            myClassComparers["pwr_dens_reference"] = new NoticeFmtvTerraData_pwr_dens_reference_ASC_Comparer();
            myClassComparers["+pwr_dens_reference"] = new NoticeFmtvTerraData_pwr_dens_reference_ASC_Comparer();
            myClassComparers["-pwr_dens_reference"] = new NoticeFmtvTerraData_pwr_dens_reference_DESC_Comparer();
            // freq_min and freq_max are registered independently. Sorting by one does not consider
            // the other.
            myClassComparers["freq_min"] = new NoticeFmtvTerraData_freq_min_ASC_Comparer();
            myClassComparers["+freq_min"] = new NoticeFmtvTerraData_freq_min_ASC_Comparer();
            myClassComparers["-freq_min"] = new NoticeFmtvTerraData_freq_min_DESC_Comparer();
            // The last registration. After this statement the table, already visible in the
            // registry, holds every key for this type.
            myClassComparers["freq_max"] = new NoticeFmtvTerraData_freq_max_ASC_Comparer();
            myClassComparers["+freq_max"] = new NoticeFmtvTerraData_freq_max_ASC_Comparer();
            // "-freq_max" completes the descending set. No statement follows, so the table is
            // never cleared or rebuilt while the application domain lives.
            myClassComparers["-freq_max"] = new NoticeFmtvTerraData_freq_max_DESC_Comparer();
        }
    }
}
