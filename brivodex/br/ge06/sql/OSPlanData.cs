/*
 * Holds one plan record as a mutable object and lets collections of such records be sorted by a
 * column name given as text. The full constructor and the property setters fill a flat set of
 * protected fields. Many values come as a pair: a typed field and a companion string whose name
 * ends in _noNull. The static constructor runs once, before the type is first used, and publishes
 * a table of IComparer objects in GenericComparer.comparersByType under this type's full name,
 * keyed by property name with an optional '+' or '-' prefix. The comparer classes after the main
 * class read the public properties of two records and return an ascending or descending order.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    #region OSPlanData_Class

    /// <summary>
    /// Plain data holder: every property reads or writes exactly one field, with no validation and
    /// no change tracking in the code shown. The interfaces are satisfied by the public properties
    /// declared here. Sorting support lives outside the instances, in the static comparer table
    /// built below.
    /// </summary>
    public class OSPlanData : IModificationable, INoticeTypeable, ITerrakeyable, ISelectFlaggable
    {
        /// <summary>
        /// Fields are protected rather than private, so derived types can write them directly
        /// without going through the setters.
        /// </summary>
        protected bool _sel_flag;
        protected int _id;
        protected string _exam_system_type;
        protected float _exam_rx_ant_hgt;
        protected float _exam_tfs;
        protected int _terrakey;
        protected string _adm;
        protected string _fragment;
        protected string _adm_ref_id;
        protected string _assgn_id;
        protected string _stn_cls;
        protected string _stn_type;
        protected string _notice_typ;
        protected double _freq_assgn;
        protected string _designation_of_emission;
        /// <summary>
        /// The _noNull string and the DateTime below it are independent fields. No code here keeps
        /// them in step, so a caller that sets one must set the other if both are read later.
        /// </summary>
        protected string _d_recog_noNull;
        /// <summary>
        /// DateTime fields have no initializer, so after the parameterless constructor they hold
        /// default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        protected DateTime _d_recog;
        protected string _op_hh_fr;
        protected string _op_hh_to;
        protected string _intent;
        protected string _d_rcv_noNull;
        protected DateTime _d_rcv;
        protected bool _is_notice;
        protected string _target_noNull;
        /// <summary>
        /// int.MinValue is the starting value only when the parameterless constructor is used,
        /// because the full constructor overwrites it. Under Int32.CompareTo it ranks below every
        /// other int. For example, new OSPlanData().target is -2147483648.
        /// </summary>
        protected int _target = int.MinValue;
        protected string _freq_min_noNull;
        /// <summary>
        /// Double.NegativeInfinity ranks below every finite double under Double.CompareTo, and only
        /// NaN ranks lower. The full constructor replaces this value with whatever the caller
        /// passes.
        /// </summary>
        protected double _freq_min = double.NegativeInfinity;
        protected string _freq_max_noNull;
        protected double _freq_max = double.NegativeInfinity;
        protected string _geo_key_noNull;
        protected int _geo_key = int.MinValue;
        protected string _geo_type;
        protected string _ctry;
        protected string _site_name;
        protected string _zone_id;
        protected string _radius_noNull;
        protected double _radius = double.NegativeInfinity;
        protected string _longitude_noNull;
        protected double _longitude = double.NegativeInfinity;
        protected string _latitude_noNull;
        protected double _latitude = double.NegativeInfinity;
        protected string _site_alt_noNull;
        protected int _site_alt = int.MinValue;
        protected string _prov;
        protected string _addr_code;
        protected string _freq_carr_noNull;
        protected double _freq_carr = double.NegativeInfinity;
        protected string _bdwdth_cde;
        protected string _emi_cls;
        protected string _d_adm_ntc_noNull;
        protected DateTime _d_adm_ntc;
        protected string _d_inuse_noNull;
        protected DateTime _d_inuse;
        protected string _d_expiry_noNull;
        protected DateTime _d_expiry;
        protected string _mod_type;
        protected string _bdwdth_noNull;
        protected double _bdwdth = double.NegativeInfinity;
        protected bool _is_pub_req;
        protected string _d_pub_req_noNull;
        protected DateTime _d_pub_req;
        /// <summary>
        /// Leaves every field at its initializer or language default: strings null, bools false,
        /// floats and the plain ints 0, the initialized numerics at their sentinel values, and
        /// DateTimes at default(DateTime). The static constructor also uses this overload.
        /// </summary>
        public OSPlanData() {}
        /// <summary>
        /// Copies each argument into its field with no checks or conversions. For each paired
        /// member the typed value comes before its _noNull string, the reverse of the field
        /// declaration order. Several neighbouring parameters share a type, such as __op_hh_fr and
        /// __op_hh_to or __adm and __fragment, so swapped positional arguments still compile and
        /// silently land in the wrong field.
        /// </summary>
        public OSPlanData(
            bool __sel_flag,
            int __id,
            string __exam_system_type,
            float __exam_rx_ant_hgt,
            float __exam_tfs,
            int __terrakey,
            string __adm,
            string __fragment,
            string __adm_ref_id,
            string __assgn_id,
            string __stn_cls,
            string __stn_type,
            string __notice_typ,
            double __freq_assgn,
            string __designation_of_emission,
            DateTime __d_recog,
            string __d_recog_noNull,
            string __op_hh_fr,
            string __op_hh_to,
            string __intent,
            DateTime __d_rcv,
            string __d_rcv_noNull,
            bool __is_notice,
            int __target, 
            string __target_noNull,
            double __freq_min,
            string __freq_min_noNull,
            double __freq_max,
            string __freq_max_noNull,
            int __geo_key,
            string __geo_key_noNull,
            string __geo_type,
            string __ctry,
            string __site_name,
            string __zone_id,
            double __radius,
            string __radius_noNull,
            double __longitude,
            string __longitude_noNull,
            double __latitude,
            string __latitude_noNull,
            int __site_alt,
            string __site_alt_noNull,
            string __prov,
            string __addr_code,
            double __freq_carr,
            string __freq_carr_noNull,
            string __bdwdth_cde,
            string __emi_cls,
            DateTime __d_adm_ntc,
            string __d_adm_ntc_noNull,
            DateTime __d_inuse,
            string __d_inuse_noNull,
            DateTime __d_expiry,
            string __d_expiry_noNull,
            string __mod_type,
            double __bdwdth,
            string __bdwdth_noNull,
            bool __is_pub_req,
            DateTime __d_pub_req,
            string __d_pub_req_noNull) 
        {
            // Every field is assigned here, including those with sentinel initializers, so a
            // sentinel survives only if the caller passes it back in.
            _sel_flag = __sel_flag;
            _id = __id;
            _exam_system_type = __exam_system_type;
            _exam_rx_ant_hgt = __exam_rx_ant_hgt;
            _exam_tfs = __exam_tfs;
            _terrakey = __terrakey;
            _adm = __adm;
            _fragment = __fragment;
            _adm_ref_id = __adm_ref_id;
            _assgn_id = __assgn_id;
            _stn_cls = __stn_cls;
            _stn_type = __stn_type;
            _notice_typ = __notice_typ;
            _freq_assgn = __freq_assgn;
            _designation_of_emission = __designation_of_emission;
            _d_recog = __d_recog;
            _d_recog_noNull = __d_recog_noNull;
            _op_hh_fr = __op_hh_fr;
            _op_hh_to = __op_hh_to;
            _intent = __intent;
            _d_rcv = __d_rcv;
            _d_rcv_noNull = __d_rcv_noNull;
            _is_notice = __is_notice;
            // _target receives whatever int the caller supplies. Passing int.MinValue reproduces
            // the state the parameterless constructor leaves behind.
            _target = __target;
            _target_noNull = __target_noNull;
            _freq_min = __freq_min;
            _freq_min_noNull = __freq_min_noNull;
            _freq_max = __freq_max;
            _freq_max_noNull = __freq_max_noNull;
            _geo_key = __geo_key;
            _geo_key_noNull = __geo_key_noNull;
            _geo_type = __geo_type;
            _ctry = __ctry;
            _site_name = __site_name;
            _zone_id = __zone_id;
            _radius = __radius;
            _radius_noNull = __radius_noNull;
            _longitude = __longitude;
            _longitude_noNull = __longitude_noNull;
            _latitude = __latitude;
            _latitude_noNull = __latitude_noNull;
            _site_alt = __site_alt;
            _site_alt_noNull = __site_alt_noNull;
            _prov = __prov;
            _addr_code = __addr_code;
            _freq_carr = __freq_carr;
            _freq_carr_noNull = __freq_carr_noNull;
            _bdwdth_cde = __bdwdth_cde;
            _emi_cls = __emi_cls;
            _d_adm_ntc = __d_adm_ntc;
            _d_adm_ntc_noNull = __d_adm_ntc_noNull;
            _d_inuse = __d_inuse;
            _d_inuse_noNull = __d_inuse_noNull;
            _d_expiry = __d_expiry;
            _d_expiry_noNull = __d_expiry_noNull;
            _mod_type = __mod_type;
            _bdwdth = __bdwdth;
            _bdwdth_noNull = __bdwdth_noNull;
            _is_pub_req = __is_pub_req;
            _d_pub_req = __d_pub_req;
            _d_pub_req_noNull = __d_pub_req_noNull;
        } 
        /// <summary>
        /// Builds the sort-key table for this type once per application domain. The table is stored
        /// by reference before it is filled, so lookups through comparersByType see the same
        /// Hashtable object that the lines below populate.
        /// </summary>
        static OSPlanData() 
        {
            // Non-generic Hashtable mapping a key string such as "-id" to an IComparer instance.
            Hashtable __ht = new Hashtable();
            // The key string is written out by hand and matches this class's namespace plus name.
            // Renaming or moving the class without changing this literal would register the table
            // under a name that GetType().FullName no longer returns.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.OSPlanData"] = __ht;
            // Created only to reach GetType(). Constructing an instance inside the static
            // constructor does not run the static constructor again.
            OSPlanData __inst = new OSPlanData();
            // OSPlanData declares no base class, so BaseType is System.Object and the lookup key
            // is "System.Object". The cast yields null when nothing is registered under that key.
            Hashtable __baseHt = (Hashtable)GenericComparer.comparersByType[__inst.GetType().BaseType.FullName];
            // With no table for the base type, the loop is skipped and the table holds only the
            // entries added below.
            if (__baseHt != null)
            {
                // Copies every inherited key and comparer first. The assignments that follow then
                // replace any inherited entry that has the same key, so this type's own comparers
                // win.
                IDictionaryEnumerator __baseHtEnum = __baseHt.GetEnumerator();
                while (__baseHtEnum.MoveNext())
                {
                    __ht[__baseHtEnum.Key] = __baseHtEnum.Value;
                }
            }
            // Key scheme: the bare property name and the "+" form each map to an ascending
            // comparer, and the "-" form maps to the descending one. For example, "-id" yields
            // OSPlanData_id_DESC_Comparer. The bare and "+" entries are separate instances of the
            // same class.
            __ht["sel_flag"] = new OSPlanData_sel_flag_ASC_Comparer();
            __ht["+sel_flag"] = new OSPlanData_sel_flag_ASC_Comparer();
            __ht["-sel_flag"] = new OSPlanData_sel_flag_DESC_Comparer();
            __ht["id"] = new OSPlanData_id_ASC_Comparer();
            __ht["+id"] = new OSPlanData_id_ASC_Comparer();
            __ht["-id"] = new OSPlanData_id_DESC_Comparer();
            __ht["exam_system_type"] = new OSPlanData_exam_system_type_ASC_Comparer();
            __ht["+exam_system_type"] = new OSPlanData_exam_system_type_ASC_Comparer();
            __ht["-exam_system_type"] = new OSPlanData_exam_system_type_DESC_Comparer();
            __ht["exam_rx_ant_hgt"] = new OSPlanData_exam_rx_ant_hgt_ASC_Comparer();
            __ht["+exam_rx_ant_hgt"] = new OSPlanData_exam_rx_ant_hgt_ASC_Comparer();
            __ht["-exam_rx_ant_hgt"] = new OSPlanData_exam_rx_ant_hgt_DESC_Comparer();
            __ht["exam_tfs"] = new OSPlanData_exam_tfs_ASC_Comparer();
            __ht["+exam_tfs"] = new OSPlanData_exam_tfs_ASC_Comparer();
            __ht["-exam_tfs"] = new OSPlanData_exam_tfs_DESC_Comparer();
            __ht["terrakey"] = new OSPlanData_terrakey_ASC_Comparer();
            __ht["+terrakey"] = new OSPlanData_terrakey_ASC_Comparer();
            __ht["-terrakey"] = new OSPlanData_terrakey_DESC_Comparer();
            __ht["adm"] = new OSPlanData_adm_ASC_Comparer();
            __ht["+adm"] = new OSPlanData_adm_ASC_Comparer();
            __ht["-adm"] = new OSPlanData_adm_DESC_Comparer();
            __ht["fragment"] = new OSPlanData_fragment_ASC_Comparer();
            __ht["+fragment"] = new OSPlanData_fragment_ASC_Comparer();
            __ht["-fragment"] = new OSPlanData_fragment_DESC_Comparer();
            __ht["adm_ref_id"] = new OSPlanData_adm_ref_id_ASC_Comparer();
            __ht["+adm_ref_id"] = new OSPlanData_adm_ref_id_ASC_Comparer();
            __ht["-adm_ref_id"] = new OSPlanData_adm_ref_id_DESC_Comparer();
            __ht["assgn_id"] = new OSPlanData_assgn_id_ASC_Comparer();
            __ht["+assgn_id"] = new OSPlanData_assgn_id_ASC_Comparer();
            __ht["-assgn_id"] = new OSPlanData_assgn_id_DESC_Comparer();
            __ht["stn_cls"] = new OSPlanData_stn_cls_ASC_Comparer();
            __ht["+stn_cls"] = new OSPlanData_stn_cls_ASC_Comparer();
            __ht["-stn_cls"] = new OSPlanData_stn_cls_DESC_Comparer();
            __ht["stn_type"] = new OSPlanData_stn_type_ASC_Comparer();
            __ht["+stn_type"] = new OSPlanData_stn_type_ASC_Comparer();
            __ht["-stn_type"] = new OSPlanData_stn_type_DESC_Comparer();
            __ht["notice_typ"] = new OSPlanData_notice_typ_ASC_Comparer();
            __ht["+notice_typ"] = new OSPlanData_notice_typ_ASC_Comparer();
            __ht["-notice_typ"] = new OSPlanData_notice_typ_DESC_Comparer();
            __ht["freq_assgn"] = new OSPlanData_freq_assgn_ASC_Comparer();
            __ht["+freq_assgn"] = new OSPlanData_freq_assgn_ASC_Comparer();
            __ht["-freq_assgn"] = new OSPlanData_freq_assgn_DESC_Comparer();
            __ht["designation_of_emission"] = new OSPlanData_designation_of_emission_ASC_Comparer();
            __ht["+designation_of_emission"] = new OSPlanData_designation_of_emission_ASC_Comparer();
            __ht["-designation_of_emission"] = new OSPlanData_designation_of_emission_DESC_Comparer();
            // DateTime members are keyed by the value name ("d_recog"), and their _noNull strings
            // get no keys of their own, so sorting by a _noNull string is not possible through
            // this table.
            __ht["d_recog"] = new OSPlanData_d_recog_ASC_Comparer();
            __ht["+d_recog"] = new OSPlanData_d_recog_ASC_Comparer();
            __ht["-d_recog"] = new OSPlanData_d_recog_DESC_Comparer();
            __ht["op_hh_fr"] = new OSPlanData_op_hh_fr_ASC_Comparer();
            __ht["+op_hh_fr"] = new OSPlanData_op_hh_fr_ASC_Comparer();
            __ht["-op_hh_fr"] = new OSPlanData_op_hh_fr_DESC_Comparer();
            __ht["op_hh_to"] = new OSPlanData_op_hh_to_ASC_Comparer();
            __ht["+op_hh_to"] = new OSPlanData_op_hh_to_ASC_Comparer();
            __ht["-op_hh_to"] = new OSPlanData_op_hh_to_DESC_Comparer();
            __ht["intent"] = new OSPlanData_intent_ASC_Comparer();
            __ht["+intent"] = new OSPlanData_intent_ASC_Comparer();
            __ht["-intent"] = new OSPlanData_intent_DESC_Comparer();
            __ht["d_rcv"] = new OSPlanData_d_rcv_ASC_Comparer();
            __ht["+d_rcv"] = new OSPlanData_d_rcv_ASC_Comparer();
            __ht["-d_rcv"] = new OSPlanData_d_rcv_DESC_Comparer();
            __ht["is_notice"] = new OSPlanData_is_notice_ASC_Comparer();
            __ht["+is_notice"] = new OSPlanData_is_notice_ASC_Comparer();
            __ht["-is_notice"] = new OSPlanData_is_notice_DESC_Comparer();
            // Keys for members whose fields start at a sentinel follow the same three-entry
            // pattern as every other member.
            __ht["target"] = new OSPlanData_target_ASC_Comparer();
            __ht["+target"] = new OSPlanData_target_ASC_Comparer();
            __ht["-target"] = new OSPlanData_target_DESC_Comparer();
            __ht["freq_min"] = new OSPlanData_freq_min_ASC_Comparer();
            __ht["+freq_min"] = new OSPlanData_freq_min_ASC_Comparer();
            __ht["-freq_min"] = new OSPlanData_freq_min_DESC_Comparer();
            __ht["freq_max"] = new OSPlanData_freq_max_ASC_Comparer();
            __ht["+freq_max"] = new OSPlanData_freq_max_ASC_Comparer();
            __ht["-freq_max"] = new OSPlanData_freq_max_DESC_Comparer();
            __ht["geo_key"] = new OSPlanData_geo_key_ASC_Comparer();
            __ht["+geo_key"] = new OSPlanData_geo_key_ASC_Comparer();
            __ht["-geo_key"] = new OSPlanData_geo_key_DESC_Comparer();
            __ht["geo_type"] = new OSPlanData_geo_type_ASC_Comparer();
            __ht["+geo_type"] = new OSPlanData_geo_type_ASC_Comparer();
            __ht["-geo_type"] = new OSPlanData_geo_type_DESC_Comparer();
            __ht["ctry"] = new OSPlanData_ctry_ASC_Comparer();
            __ht["+ctry"] = new OSPlanData_ctry_ASC_Comparer();
            __ht["-ctry"] = new OSPlanData_ctry_DESC_Comparer();
            __ht["site_name"] = new OSPlanData_site_name_ASC_Comparer();
            __ht["+site_name"] = new OSPlanData_site_name_ASC_Comparer();
            __ht["-site_name"] = new OSPlanData_site_name_DESC_Comparer();
            __ht["zone_id"] = new OSPlanData_zone_id_ASC_Comparer();
            __ht["+zone_id"] = new OSPlanData_zone_id_ASC_Comparer();
            __ht["-zone_id"] = new OSPlanData_zone_id_DESC_Comparer();
            __ht["radius"] = new OSPlanData_radius_ASC_Comparer();
            __ht["+radius"] = new OSPlanData_radius_ASC_Comparer();
            __ht["-radius"] = new OSPlanData_radius_DESC_Comparer();
            __ht["longitude"] = new OSPlanData_longitude_ASC_Comparer();
            __ht["+longitude"] = new OSPlanData_longitude_ASC_Comparer();
            __ht["-longitude"] = new OSPlanData_longitude_DESC_Comparer();
            __ht["latitude"] = new OSPlanData_latitude_ASC_Comparer();
            __ht["+latitude"] = new OSPlanData_latitude_ASC_Comparer();
            __ht["-latitude"] = new OSPlanData_latitude_DESC_Comparer();
            __ht["site_alt"] = new OSPlanData_site_alt_ASC_Comparer();
            __ht["+site_alt"] = new OSPlanData_site_alt_ASC_Comparer();
            __ht["-site_alt"] = new OSPlanData_site_alt_DESC_Comparer();
            __ht["prov"] = new OSPlanData_prov_ASC_Comparer();
            __ht["+prov"] = new OSPlanData_prov_ASC_Comparer();
            __ht["-prov"] = new OSPlanData_prov_DESC_Comparer();
            __ht["addr_code"] = new OSPlanData_addr_code_ASC_Comparer();
            __ht["+addr_code"] = new OSPlanData_addr_code_ASC_Comparer();
            __ht["-addr_code"] = new OSPlanData_addr_code_DESC_Comparer();
            __ht["freq_carr"] = new OSPlanData_freq_carr_ASC_Comparer();
            __ht["+freq_carr"] = new OSPlanData_freq_carr_ASC_Comparer();
            __ht["-freq_carr"] = new OSPlanData_freq_carr_DESC_Comparer();
            __ht["bdwdth_cde"] = new OSPlanData_bdwdth_cde_ASC_Comparer();
            __ht["+bdwdth_cde"] = new OSPlanData_bdwdth_cde_ASC_Comparer();
            __ht["-bdwdth_cde"] = new OSPlanData_bdwdth_cde_DESC_Comparer();
            __ht["emi_cls"] = new OSPlanData_emi_cls_ASC_Comparer();
            __ht["+emi_cls"] = new OSPlanData_emi_cls_ASC_Comparer();
            __ht["-emi_cls"] = new OSPlanData_emi_cls_DESC_Comparer();
            __ht["d_adm_ntc"] = new OSPlanData_d_adm_ntc_ASC_Comparer();
            __ht["+d_adm_ntc"] = new OSPlanData_d_adm_ntc_ASC_Comparer();
            __ht["-d_adm_ntc"] = new OSPlanData_d_adm_ntc_DESC_Comparer();
            __ht["d_inuse"] = new OSPlanData_d_inuse_ASC_Comparer();
            __ht["+d_inuse"] = new OSPlanData_d_inuse_ASC_Comparer();
            __ht["-d_inuse"] = new OSPlanData_d_inuse_DESC_Comparer();
            __ht["d_expiry"] = new OSPlanData_d_expiry_ASC_Comparer();
            __ht["+d_expiry"] = new OSPlanData_d_expiry_ASC_Comparer();
            __ht["-d_expiry"] = new OSPlanData_d_expiry_DESC_Comparer();
            __ht["mod_type"] = new OSPlanData_mod_type_ASC_Comparer();
            __ht["+mod_type"] = new OSPlanData_mod_type_ASC_Comparer();
            __ht["-mod_type"] = new OSPlanData_mod_type_DESC_Comparer();
            __ht["bdwdth"] = new OSPlanData_bdwdth_ASC_Comparer();
            __ht["+bdwdth"] = new OSPlanData_bdwdth_ASC_Comparer();
            __ht["-bdwdth"] = new OSPlanData_bdwdth_DESC_Comparer();
            __ht["is_pub_req"] = new OSPlanData_is_pub_req_ASC_Comparer();
            __ht["+is_pub_req"] = new OSPlanData_is_pub_req_ASC_Comparer();
            __ht["-is_pub_req"] = new OSPlanData_is_pub_req_DESC_Comparer();
            // Last registrations. After this line the table holds three keys per property, plus
            // any inherited keys that no property here overrode.
            __ht["d_pub_req"] = new OSPlanData_d_pub_req_ASC_Comparer();
            __ht["+d_pub_req"] = new OSPlanData_d_pub_req_ASC_Comparer();
            __ht["-d_pub_req"] = new OSPlanData_d_pub_req_DESC_Comparer();
        }
        /// <summary>
        /// Comparers read records through these properties rather than the fields, so any logic
        /// added to a getter also changes sort order.
        /// </summary>
        public bool sel_flag
        {
            get
            {
                return this._sel_flag;
            }
            set
            {
                this._sel_flag = value;
            }
        }
        /// <summary>
        /// The property setters and the full constructor are the only paths in this class that
        /// change a value after construction.
        /// </summary>
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string exam_system_type
        {
            get
            {
                return this._exam_system_type;
            }
            set
            {
                this._exam_system_type = value;
            }
        }
        public float exam_rx_ant_hgt
        {
            get
            {
                return this._exam_rx_ant_hgt;
            }
            set
            {
                this._exam_rx_ant_hgt = value;
            }
        }
        public float exam_tfs
        {
            get
            {
                return this._exam_tfs;
            }
            set
            {
                this._exam_tfs = value;
            }
        }
        public int terrakey
        {
            get
            {
                return this._terrakey;
            }
            set
            {
                this._terrakey = value;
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
        public string stn_type
        {
            get
            {
                return this._stn_type;
            }
            set
            {
                this._stn_type = value;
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
        public string designation_of_emission
        {
            get
            {
                return this._designation_of_emission;
            }
            set
            {
                this._designation_of_emission = value;
            }
        }
        /// <summary>
        /// Returns only the stored string and never derives it from d_recog. The two can disagree
        /// if only one of them is set.
        /// </summary>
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
        /// <summary>
        /// Returns default(DateTime) when the record was built with the parameterless constructor
        /// and this setter was never called.
        /// </summary>
        public DateTime d_recog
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
        public string op_hh_fr
        {
            get
            {
                return this._op_hh_fr;
            }
            set
            {
                this._op_hh_fr = value;
            }
        }
        public string op_hh_to
        {
            get
            {
                return this._op_hh_to;
            }
            set
            {
                this._op_hh_to = value;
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
        public DateTime d_rcv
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
        public bool is_notice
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
        /// Returns int.MinValue for a record created with the parameterless constructor whose
        /// target was never set.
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
        public string freq_min_noNull
        {
            get
            {
                return this._freq_min_noNull;
            }
            set
            {
                this._freq_min_noNull = value;
            }
        }
        /// <summary>
        /// Returns Double.NegativeInfinity unless set. The setter accepts any double, including
        /// NaN, without checks.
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
        public string freq_max_noNull
        {
            get
            {
                return this._freq_max_noNull;
            }
            set
            {
                this._freq_max_noNull = value;
            }
        }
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
        public string geo_key_noNull
        {
            get
            {
                return this._geo_key_noNull;
            }
            set
            {
                this._geo_key_noNull = value;
            }
        }
        public int geo_key
        {
            get
            {
                return this._geo_key;
            }
            set
            {
                this._geo_key = value;
            }
        }
        public string geo_type
        {
            get
            {
                return this._geo_type;
            }
            set
            {
                this._geo_type = value;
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
        public string zone_id
        {
            get
            {
                return this._zone_id;
            }
            set
            {
                this._zone_id = value;
            }
        }
        public string radius_noNull
        {
            get
            {
                return this._radius_noNull;
            }
            set
            {
                this._radius_noNull = value;
            }
        }
        public double radius
        {
            get
            {
                return this._radius;
            }
            set
            {
                this._radius = value;
            }
        }
        public string longitude_noNull
        {
            get
            {
                return this._longitude_noNull;
            }
            set
            {
                this._longitude_noNull = value;
            }
        }
        /// <summary>
        /// No range check is applied. Any double, including the NegativeInfinity starting value, is
        /// stored and returned unchanged.
        /// </summary>
        public double longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }
        public string latitude_noNull
        {
            get
            {
                return this._latitude_noNull;
            }
            set
            {
                this._latitude_noNull = value;
            }
        }
        public double latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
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
        public string freq_carr_noNull
        {
            get
            {
                return this._freq_carr_noNull;
            }
            set
            {
                this._freq_carr_noNull = value;
            }
        }
        public double freq_carr
        {
            get
            {
                return this._freq_carr;
            }
            set
            {
                this._freq_carr = value;
            }
        }
        public string bdwdth_cde
        {
            get
            {
                return this._bdwdth_cde;
            }
            set
            {
                this._bdwdth_cde = value;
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
        public DateTime d_adm_ntc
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
        public DateTime d_inuse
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
        public DateTime d_expiry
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
        public string bdwdth_noNull
        {
            get
            {
                return this._bdwdth_noNull;
            }
            set
            {
                this._bdwdth_noNull = value;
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
        public bool is_pub_req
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
        /// <summary>
        /// Last property. As with the other DateTime members, its _noNull companion is stored and
        /// read separately.
        /// </summary>
        public DateTime d_pub_req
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
    }

    /// <summary>
    /// Ascending order on sel_flag. Boolean.CompareTo ranks false before true, so unselected
    /// records come first.
    /// </summary>
    public class OSPlanData_sel_flag_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Both arguments must be OSPlanData. Any other type throws InvalidCastException, and a
        /// null element throws NullReferenceException when its property is read.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Example: x.sel_flag false and y.sel_flag true gives a negative result, so x sorts
            // ahead of y. Equal flags give 0.
            return (((OSPlanData)x).sel_flag.CompareTo(((OSPlanData)y).sel_flag));
        }
    }

    /// <summary>
    /// Descending order on sel_flag, so records with sel_flag true come first.
    /// </summary>
    public class OSPlanData_sel_flag_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Negates the ascending result. Example: x false and y true gives a negative value
            // from CompareTo, which becomes positive, so y sorts ahead of x.
            return ((-1) * ((OSPlanData)x).sel_flag.CompareTo(((OSPlanData)y).sel_flag));
        }
    }

    /// <summary>
    /// Ascending integer order on id. It is registered under both "id" and "+id".
    /// </summary>
    public class OSPlanData_id_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Example: ids 3 and 7 give a negative result, so 3 comes first. Equal ids give 0, and
            // the sort then decides their relative order.
            return (((OSPlanData)x).id.CompareTo(((OSPlanData)y).id));
        }
    }

    /// <summary>
    /// Descending integer order on id, reached through the "-id" key.
    /// </summary>
    public class OSPlanData_id_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Example: ids 3 and 7 give a negative value from CompareTo, which the factor of -1
            // turns positive, so 7 sorts ahead of 3.
            return ((-1) * ((OSPlanData)x).id.CompareTo(((OSPlanData)y).id));
        }
    }

    /// <summary>
    /// Ascending string order on exam_system_type, with null values placed before every non-null
    /// string.
    /// </summary>
    public class OSPlanData_exam_system_type_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Casting first lets the null checks below test the property values without repeating
            // the casts.
            OSPlanData __x = (OSPlanData)x;
            OSPlanData __y = (OSPlanData)y;
            // Two nulls count as equal, so the comparison stays consistent when both sides are
            // missing.
            if (__x.exam_system_type == null && __y.exam_system_type == null) 
            {
                return 0;
            }
            // A null on the left only sorts before any string, including the empty string.
            if (__x.exam_system_type == null) 
            {
                return -1;
            }
            // A null on the right only means x sorts after y, which mirrors the previous check.
            if (__y.exam_system_type == null) 
            {
                return 1;
            }
            // String.CompareTo uses the current culture, so order can change with the thread's
            // culture. Example: "A" against "B" gives a negative result.
            return __x.exam_system_type.CompareTo(__y.exam_system_type);
        }
    }

    /// <summary>
    /// Descending string order on exam_system_type, with nulls placed after every non-null string,
    /// the exact reverse of the ascending comparer.
    /// </summary>
    public class OSPlanData_exam_system_type_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // The same casts as the ascending comparer, with the same exceptions for a null record
            // or a foreign type.
            OSPlanData __x = (OSPlanData)x;
            OSPlanData __y = (OSPlanData)y;
            // Two nulls still compare equal. Negating 0 would change nothing, so this case matches
            // the ascending comparer.
            if (__x.exam_system_type == null && __y.exam_system_type == null) 
            {
                return 0;
            }
            // Unlike the ascending comparer, a null x returns 1 here, which pushes nulls to the
            // end of a descending sort.
            if (__x.exam_system_type == null) 
            {
                return 1;
            }
            // A null y returns -1, so a present value on the left sorts ahead of a missing one.
            if (__y.exam_system_type == null) 
            {
                return -1;
            }
            // Negates the culture-aware comparison. Example: "A" against "B" gives a negative
            // value from CompareTo, which becomes positive, so "B" sorts first.
            return (-1) * __x.exam_system_type.CompareTo(__y.exam_system_type);
        }
    }

    /// <summary>
    /// Ascending float order on exam_rx_ant_hgt. Single.CompareTo treats NaN as equal to NaN and
    /// below every other value, so NaN heights sort first.
    /// </summary>
    public class OSPlanData_exam_rx_ant_hgt_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // No null check is needed on the property because it is a value type, but a null
            // record still throws when the property is read.
            return (((OSPlanData)x).exam_rx_ant_hgt.CompareTo(((OSPlanData)y).exam_rx_ant_hgt));
        }
    }

    /// <summary>
    /// Descending float order on exam_rx_ant_hgt. Reversing the ascending result moves NaN values
    /// to the end.
    /// </summary>
    public class OSPlanData_exam_rx_ant_hgt_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Example: heights 10 and 25 give a negative value from CompareTo, which becomes
            // positive, so 25 sorts ahead of 10.
            return ((-1) * ((OSPlanData)x).exam_rx_ant_hgt.CompareTo(((OSPlanData)y).exam_rx_ant_hgt));
        }
    }

    /// <summary>
    /// Ascending float order on exam_tfs, with the same NaN placement as the height comparer.
    /// </summary>
    public class OSPlanData_exam_tfs_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Example: 1.5 against 1.5 gives 0, so the sort decides their relative order.
            return (((OSPlanData)x).exam_tfs.CompareTo(((OSPlanData)y).exam_tfs));
        }
    }

    /// <summary>
    /// Descending float order on exam_tfs. It is registered only under the "-exam_tfs" key.
    /// </summary>
    public class OSPlanData_exam_tfs_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Negating Single.CompareTo reverses every case, including NaN, which moves from first
            // to last.
            return ((-1) * ((OSPlanData)x).exam_tfs.CompareTo(((OSPlanData)y).exam_tfs));
        }
    }

    /// <summary>
    /// Ascending integer order on terrakey, registered under both "terrakey" and "+terrakey".
    /// </summary>
    public class OSPlanData_terrakey_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Example: terrakey 42 against 7 gives a positive result, so 7 sorts ahead of 42.
            return (((OSPlanData)x).terrakey.CompareTo(((OSPlanData)y).terrakey));
        }
    }
    #endregion
}
