/*
 * Holds one record of text, date and numeric columns for a class that extends BakFmtvTerraGxData,
 * and registers named IComparer objects so lists of these records can be sorted by column name.
 * The static constructor builds a Hashtable that maps sort keys to comparers and stores it in
 * GenericComparer.comparersByType under this type's full name. It first copies every entry already
 * registered for the base type, then adds or replaces entries for this class's own columns. Each
 * column gets three keys: the bare name and "+name" select an ascending comparer, and "-name"
 * selects a descending one. The comparer classes read the public properties, so they see whatever
 * the setters last stored.
 */
using System;
using System.Collections;
using Ingres.Client;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
   /// <summary>
   /// Adds its own columns to the inherited ones. The full constructor also fills protected fields
   /// declared by BakFmtvTerraGxData, so each instance carries both sets of values. A record made
   /// with the parameterless constructor has null strings, zero doubles and DateTime.MinValue dates
   /// until its setters are called.
   /// </summary>
   public class BakFmtvTerraGx2Data : BakFmtvTerraGxData {

      /// <summary>
      /// Backing fields are protected, so subclasses can assign them directly; the comparers below
      /// only read them through the matching properties.
      /// </summary>
      protected System.String  _fragment;
      protected System.String  _adm;
      protected System.String  _ctry;
      /// <summary>
      /// String companion stored beside the DateTime _d_adm_ntc. The two are set independently and
      /// nothing here keeps them in step; the same holds for _d_expiry_noNull and
      /// _offset_khz_noNull. Only the DateTime or double side has a sort key.
      /// </summary>
      protected System.String  _d_adm_ntc_noNull;
      protected System.DateTime  _d_adm_ntc;
      protected System.String  _d_expiry_noNull;
      protected System.DateTime  _d_expiry;
      protected System.String  _region;
      /// <summary>
      /// Numeric columns are plain doubles and cannot be null. A default-constructed record holds
      /// 0.0 here, and the comparers sort that like any other value.
      /// </summary>
      protected System.Double  _freq_assgn;
      /// <summary>
      /// Stored as text, so its comparers order it as text: under String.CompareTo "10" comes
      /// before "9".
      /// </summary>
      protected System.String  _tv_chan;
      protected System.String  _offset_khz_noNull;
      protected System.Double  _offset_khz;
      protected System.Double  _bdwdth;
      protected System.Double  _erp_dbw;
      protected System.Double  _erp_kw;
      protected System.String  _polar;
      protected System.String  _src_notice;
      protected System.String  _is_digital;
      protected System.Double  _freq_min;
      protected System.Double  _freq_max;
      protected System.String  _plan_entry;
      protected System.String  _ref_plan_cfg;
      protected System.String  _spect_mask;
      protected System.String  _freq_block;

      /// <summary>
      /// Leaves every field at its default value; the static constructor uses this to get a
      /// template instance.
      /// </summary>
      public BakFmtvTerraGx2Data() : base() {
      }

    /// <summary>
    /// Takes this class's columns first, then the base-class values from __sel_flag onward. Each
    /// argument is stored as given, with no validation or conversion. The parameterless base
    /// constructor runs implicitly before this body, so base fields that are also assigned below
    /// end up holding the arguments' values.
    /// </summary>
    public BakFmtvTerraGx2Data(string __fragment, string __adm, string __ctry, System.DateTime __d_adm_ntc, string __d_adm_ntc_noNull, System.DateTime __d_expiry, string __d_expiry_noNull, string __region, double __freq_assgn, string __tv_chan, double __offset_khz, string __offset_khz_noNull, double __bdwdth, double __erp_dbw, double __erp_kw, string __polar, string __src_notice, string __is_digital, double __freq_min, double __freq_max, string __plan_entry, string __ref_plan_cfg, string __spect_mask, string __freq_block, bool __sel_flag, int __id, int __pub_no, string __notice_typ, string __intent, int __terrakey, string __assgn_id, string __adm_ref_id, System.DateTime __d_rcv, System.DateTime __d_recog, string __d_recog_noNull, System.DateTime __d_updated, string __d_updated_noNull, string __src_update, string __stage, string __mod_type, string __amend_type, string __is_notice, int __target, string __target_noNull, string __is_public, string __sfn_id, string __is_pub_req, System.DateTime __d_pub_req, string __d_pub_req_noNull, string __prov) {
      _fragment = __fragment;
      _adm = __adm;
      _ctry = __ctry;
      // Each DateTime argument comes paired with its _noNull string argument, and both are stored
      // unchanged.
      _d_adm_ntc = __d_adm_ntc;
      _d_adm_ntc_noNull = __d_adm_ntc_noNull;
      _d_expiry = __d_expiry;
      _d_expiry_noNull = __d_expiry_noNull;
      _region = __region;
      _freq_assgn = __freq_assgn;
      _tv_chan = __tv_chan;
      _offset_khz = __offset_khz;
      _offset_khz_noNull = __offset_khz_noNull;
      _bdwdth = __bdwdth;
      _erp_dbw = __erp_dbw;
      _erp_kw = __erp_kw;
      _polar = __polar;
      _src_notice = __src_notice;
      _is_digital = __is_digital;
      _freq_min = __freq_min;
      _freq_max = __freq_max;
      _plan_entry = __plan_entry;
      _ref_plan_cfg = __ref_plan_cfg;
      _spect_mask = __spect_mask;
      _freq_block = __freq_block;
      // From here on, the assignments target protected fields inherited from BakFmtvTerraGxData.
      _sel_flag = __sel_flag;
      _id = __id;
      _pub_no = __pub_no;
      _notice_typ = __notice_typ;
      _intent = __intent;
      _terrakey = __terrakey;
      _assgn_id = __assgn_id;
      _adm_ref_id = __adm_ref_id;
      _d_rcv = __d_rcv;
      _d_recog = __d_recog;
      _d_recog_noNull = __d_recog_noNull;
      _d_updated = __d_updated;
      _d_updated_noNull = __d_updated_noNull;
      _src_update = __src_update;
      _stage = __stage;
      _mod_type = __mod_type;
      _amend_type = __amend_type;
      _is_notice = __is_notice;
      _target = __target;
      _target_noNull = __target_noNull;
      _is_public = __is_public;
      _sfn_id = __sfn_id;
      _is_pub_req = __is_pub_req;
      _d_pub_req = __d_pub_req;
      _d_pub_req_noNull = __d_pub_req_noNull;
      _prov = __prov;
    }

      /// <summary>
      /// Type initializer: runs once, before the first instance is created or any static member is
      /// used, so this type's comparer table is in place by the time any instance exists.
      /// </summary>
      static BakFmtvTerraGx2Data() {
         // A new table for this type. Entries copied from the parent below copy only references,
         // so the comparer objects themselves are shared with the base type's table.
         Hashtable namedCoparers = new Hashtable();
         // Registered before it is filled, under a literal type name that must equal
         // GetType().FullName. A subclass that repeats the lookup below finds this table through
         // BaseType.FullName, so the literal must change if the class or namespace is renamed.
         GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvTerraGx2Data"] = namedCoparers;

         // Creating an instance runs the base class's constructor, and C# initializes a type
         // before its constructor runs. So the base type's static initialization is complete
         // before its table is looked up on the next line.
         BakFmtvTerraGx2Data classTemplate = new BakFmtvTerraGx2Data();
         // Hashtable's indexer returns null for a missing key, so a base type that registered
         // nothing contributes no entries. The cast throws if something other than a Hashtable was
         // stored under that name.
         Hashtable parentComparer = (Hashtable)GenericComparer.comparersByType[classTemplate.GetType().BaseType.FullName];
         if (parentComparer != null) {
            // Parent entries are copied first, so the assignments below win whenever a key exists
            // in both tables.
            IDictionaryEnumerator enumerator = parentComparer.GetEnumerator();
            while (enumerator.MoveNext()) {
               namedCoparers[enumerator.Key] = enumerator.Value;
            }
         }
         // Keys are case-sensitive strings matching the property names. "fragment" and "+fragment"
         // get separate ascending instances that behave identically.
         namedCoparers["fragment"] = new BakFmtvTerraGx2Data_fragment_ASC_Comparer();
         namedCoparers["+fragment"] = new BakFmtvTerraGx2Data_fragment_ASC_Comparer();
         // The "-" prefix selects the DESC comparer, which also moves null values from first to
         // last.
         namedCoparers["-fragment"] = new BakFmtvTerraGx2Data_fragment_DESC_Comparer();
         namedCoparers["adm"] = new BakFmtvTerraGx2Data_adm_ASC_Comparer();
         namedCoparers["+adm"] = new BakFmtvTerraGx2Data_adm_ASC_Comparer();
         namedCoparers["-adm"] = new BakFmtvTerraGx2Data_adm_DESC_Comparer();
         namedCoparers["ctry"] = new BakFmtvTerraGx2Data_ctry_ASC_Comparer();
         namedCoparers["+ctry"] = new BakFmtvTerraGx2Data_ctry_ASC_Comparer();
         namedCoparers["-ctry"] = new BakFmtvTerraGx2Data_ctry_DESC_Comparer();
         // Date columns sort on the DateTime only; the _noNull string companion has no key of its
         // own.
         namedCoparers["d_adm_ntc"] = new BakFmtvTerraGx2Data_d_adm_ntc_ASC_Comparer();
         namedCoparers["+d_adm_ntc"] = new BakFmtvTerraGx2Data_d_adm_ntc_ASC_Comparer();
         namedCoparers["-d_adm_ntc"] = new BakFmtvTerraGx2Data_d_adm_ntc_DESC_Comparer();
         namedCoparers["d_expiry"] = new BakFmtvTerraGx2Data_d_expiry_ASC_Comparer();
         namedCoparers["+d_expiry"] = new BakFmtvTerraGx2Data_d_expiry_ASC_Comparer();
         namedCoparers["-d_expiry"] = new BakFmtvTerraGx2Data_d_expiry_DESC_Comparer();
         namedCoparers["region"] = new BakFmtvTerraGx2Data_region_ASC_Comparer();
         namedCoparers["+region"] = new BakFmtvTerraGx2Data_region_ASC_Comparer();
         namedCoparers["-region"] = new BakFmtvTerraGx2Data_region_DESC_Comparer();
         // Numeric columns use Double.CompareTo. For example, comparing freq_assgn 470.0 with
         // 478.0 gives -1 under "freq_assgn" and 1 under "-freq_assgn".
         namedCoparers["freq_assgn"] = new BakFmtvTerraGx2Data_freq_assgn_ASC_Comparer();
         namedCoparers["+freq_assgn"] = new BakFmtvTerraGx2Data_freq_assgn_ASC_Comparer();
         namedCoparers["-freq_assgn"] = new BakFmtvTerraGx2Data_freq_assgn_DESC_Comparer();
         namedCoparers["tv_chan"] = new BakFmtvTerraGx2Data_tv_chan_ASC_Comparer();
         namedCoparers["+tv_chan"] = new BakFmtvTerraGx2Data_tv_chan_ASC_Comparer();
         namedCoparers["-tv_chan"] = new BakFmtvTerraGx2Data_tv_chan_DESC_Comparer();
         // Sorts on the double. A record whose value was never set sorts as 0.0, mixed in with
         // genuine zero offsets.
         namedCoparers["offset_khz"] = new BakFmtvTerraGx2Data_offset_khz_ASC_Comparer();
         namedCoparers["+offset_khz"] = new BakFmtvTerraGx2Data_offset_khz_ASC_Comparer();
         namedCoparers["-offset_khz"] = new BakFmtvTerraGx2Data_offset_khz_DESC_Comparer();
         namedCoparers["bdwdth"] = new BakFmtvTerraGx2Data_bdwdth_ASC_Comparer();
         namedCoparers["+bdwdth"] = new BakFmtvTerraGx2Data_bdwdth_ASC_Comparer();
         namedCoparers["-bdwdth"] = new BakFmtvTerraGx2Data_bdwdth_DESC_Comparer();
         namedCoparers["erp_dbw"] = new BakFmtvTerraGx2Data_erp_dbw_ASC_Comparer();
         namedCoparers["+erp_dbw"] = new BakFmtvTerraGx2Data_erp_dbw_ASC_Comparer();
         namedCoparers["-erp_dbw"] = new BakFmtvTerraGx2Data_erp_dbw_DESC_Comparer();
         namedCoparers["erp_kw"] = new BakFmtvTerraGx2Data_erp_kw_ASC_Comparer();
         namedCoparers["+erp_kw"] = new BakFmtvTerraGx2Data_erp_kw_ASC_Comparer();
         namedCoparers["-erp_kw"] = new BakFmtvTerraGx2Data_erp_kw_DESC_Comparer();
         namedCoparers["polar"] = new BakFmtvTerraGx2Data_polar_ASC_Comparer();
         namedCoparers["+polar"] = new BakFmtvTerraGx2Data_polar_ASC_Comparer();
         namedCoparers["-polar"] = new BakFmtvTerraGx2Data_polar_DESC_Comparer();
         namedCoparers["src_notice"] = new BakFmtvTerraGx2Data_src_notice_ASC_Comparer();
         namedCoparers["+src_notice"] = new BakFmtvTerraGx2Data_src_notice_ASC_Comparer();
         namedCoparers["-src_notice"] = new BakFmtvTerraGx2Data_src_notice_DESC_Comparer();
         namedCoparers["is_digital"] = new BakFmtvTerraGx2Data_is_digital_ASC_Comparer();
         namedCoparers["+is_digital"] = new BakFmtvTerraGx2Data_is_digital_ASC_Comparer();
         namedCoparers["-is_digital"] = new BakFmtvTerraGx2Data_is_digital_DESC_Comparer();
         namedCoparers["freq_min"] = new BakFmtvTerraGx2Data_freq_min_ASC_Comparer();
         namedCoparers["+freq_min"] = new BakFmtvTerraGx2Data_freq_min_ASC_Comparer();
         namedCoparers["-freq_min"] = new BakFmtvTerraGx2Data_freq_min_DESC_Comparer();
         namedCoparers["freq_max"] = new BakFmtvTerraGx2Data_freq_max_ASC_Comparer();
         namedCoparers["+freq_max"] = new BakFmtvTerraGx2Data_freq_max_ASC_Comparer();
         namedCoparers["-freq_max"] = new BakFmtvTerraGx2Data_freq_max_DESC_Comparer();
         namedCoparers["plan_entry"] = new BakFmtvTerraGx2Data_plan_entry_ASC_Comparer();
         namedCoparers["+plan_entry"] = new BakFmtvTerraGx2Data_plan_entry_ASC_Comparer();
         namedCoparers["-plan_entry"] = new BakFmtvTerraGx2Data_plan_entry_DESC_Comparer();
         namedCoparers["ref_plan_cfg"] = new BakFmtvTerraGx2Data_ref_plan_cfg_ASC_Comparer();
         namedCoparers["+ref_plan_cfg"] = new BakFmtvTerraGx2Data_ref_plan_cfg_ASC_Comparer();
         namedCoparers["-ref_plan_cfg"] = new BakFmtvTerraGx2Data_ref_plan_cfg_DESC_Comparer();
         namedCoparers["spect_mask"] = new BakFmtvTerraGx2Data_spect_mask_ASC_Comparer();
         namedCoparers["+spect_mask"] = new BakFmtvTerraGx2Data_spect_mask_ASC_Comparer();
         namedCoparers["-spect_mask"] = new BakFmtvTerraGx2Data_spect_mask_DESC_Comparer();
         // That makes 21 columns and 63 keys added here; none of the three _noNull strings is
         // among them.
         namedCoparers["freq_block"] = new BakFmtvTerraGx2Data_freq_block_ASC_Comparer();
         namedCoparers["+freq_block"] = new BakFmtvTerraGx2Data_freq_block_ASC_Comparer();
         namedCoparers["-freq_block"] = new BakFmtvTerraGx2Data_freq_block_DESC_Comparer();
      }
      
      /// <summary>
      /// Plain get/set pairs with no checks. String setters accept null, which the string comparers
      /// treat as the lowest value.
      /// </summary>
      public System.String fragment {
         get { return this._fragment; }
         set { this._fragment = value; }
      }
      
      public System.String adm {
         get { return this._adm; }
         set { this._adm = value; }
      }
      
      public System.String ctry {
         get { return this._ctry; }
         set { this._ctry = value; }
      }
      
      public System.String d_adm_ntc_noNull {
         get { return this._d_adm_ntc_noNull; }
         set { this._d_adm_ntc_noNull = value; }
      }
      
      /// <summary>
      /// DateTime cannot be null; an unset value is DateTime.MinValue, which sorts first in
      /// ascending order.
      /// </summary>
      public System.DateTime d_adm_ntc {
         get { return this._d_adm_ntc; }
         set { this._d_adm_ntc = value; }
      }
      
      public System.String d_expiry_noNull {
         get { return this._d_expiry_noNull; }
         set { this._d_expiry_noNull = value; }
      }
      
      public System.DateTime d_expiry {
         get { return this._d_expiry; }
         set { this._d_expiry = value; }
      }
      
      public System.String region {
         get { return this._region; }
         set { this._region = value; }
      }
      
      public System.Double freq_assgn {
         get { return this._freq_assgn; }
         set { this._freq_assgn = value; }
      }
      
      public System.String tv_chan {
         get { return this._tv_chan; }
         set { this._tv_chan = value; }
      }
      
      public System.String offset_khz_noNull {
         get { return this._offset_khz_noNull; }
         set { this._offset_khz_noNull = value; }
      }
      
      public System.Double offset_khz {
         get { return this._offset_khz; }
         set { this._offset_khz = value; }
      }
      
      public System.Double bdwdth {
         get { return this._bdwdth; }
         set { this._bdwdth = value; }
      }
      
      public System.Double erp_dbw {
         get { return this._erp_dbw; }
         set { this._erp_dbw = value; }
      }
      
      public System.Double erp_kw {
         get { return this._erp_kw; }
         set { this._erp_kw = value; }
      }
      
      public System.String polar {
         get { return this._polar; }
         set { this._polar = value; }
      }
      
      public System.String src_notice {
         get { return this._src_notice; }
         set { this._src_notice = value; }
      }
      
      public System.String is_digital {
         get { return this._is_digital; }
         set { this._is_digital = value; }
      }
      
      public System.Double freq_min {
         get { return this._freq_min; }
         set { this._freq_min = value; }
      }
      
      public System.Double freq_max {
         get { return this._freq_max; }
         set { this._freq_max = value; }
      }
      
      public System.String plan_entry {
         get { return this._plan_entry; }
         set { this._plan_entry = value; }
      }
      
      public System.String ref_plan_cfg {
         get { return this._ref_plan_cfg; }
         set { this._ref_plan_cfg = value; }
      }
      
      public System.String spect_mask {
         get { return this._spect_mask; }
         set { this._spect_mask = value; }
      }
      
      public System.String freq_block {
         get { return this._freq_block; }
         set { this._freq_block = value; }
      }
   }
   
   /// <summary>
   /// Orders records by fragment with nulls first: for values "B", null, "A" the sorted order is
   /// null, "A", "B". Both arguments are cast directly, so an element of another type throws
   /// InvalidCastException, and a null element throws NullReferenceException at the property read.
   /// </summary>
   public class BakFmtvTerraGx2Data_fragment_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         // Two nulls compare equal so the ordering stays consistent. Without this branch, null
         // against null would fall into the next case and return -1 whichever argument came first.
         if(px.fragment == null && py.fragment == null) {
            return 0;
         } else if(px.fragment == null) {
            return -1;
         } else if(py.fragment == null) {
            return 1;
         } else  {
            // String.CompareTo compares using the current culture and is case-sensitive, so the
            // order can differ between machines with different culture settings.
            return px.fragment.CompareTo(py.fragment);
         }
      }
   }
   
   /// <summary>
   /// Mirror of the ascending comparer: the same three values sort as "B", "A", null, with nulls
   /// last.
   /// </summary>
   public class BakFmtvTerraGx2Data_fragment_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.fragment == null && py.fragment == null) {
            return 0;
         } else if(px.fragment == null) {
            // The null branches are swapped by hand rather than by negating the ascending result.
            return 1;
         } else if(py.fragment == null) {
            return -1;
         } else  {
            // Negating the culture comparison reverses the order of non-null values.
            return -px.fragment.CompareTo(py.fragment);
         }
      }
   }
   
   /// <summary>
   /// Same null-first text ordering as the fragment pair, keyed on adm.
   /// </summary>
   public class BakFmtvTerraGx2Data_adm_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.adm == null && py.adm == null) {
            return 0;
         } else if(px.adm == null) {
            return -1;
         } else if(py.adm == null) {
            return 1;
         } else  {
            return px.adm.CompareTo(py.adm);
         }
      }
   }
   
   /// <summary>
   /// Descending adm: reverse text order, with null values last.
   /// </summary>
   public class BakFmtvTerraGx2Data_adm_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.adm == null && py.adm == null) {
            return 0;
         } else if(px.adm == null) {
            return 1;
         } else if(py.adm == null) {
            return -1;
         } else  {
            return -px.adm.CompareTo(py.adm);
         }
      }
   }

   /// <summary>
   /// Null-first text ordering on ctry.
   /// </summary>
   public class BakFmtvTerraGx2Data_ctry_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.ctry == null && py.ctry == null) {
            return 0;
         } else if(px.ctry == null) {
            return -1;
         } else if(py.ctry == null) {
            return 1;
         } else  {
            return px.ctry.CompareTo(py.ctry);
         }
      }
   }
   
   /// <summary>
   /// Descending ctry, with null values last.
   /// </summary>
   public class BakFmtvTerraGx2Data_ctry_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.ctry == null && py.ctry == null) {
            return 0;
         } else if(px.ctry == null) {
            return 1;
         } else if(py.ctry == null) {
            return -1;
         } else  {
            return -px.ctry.CompareTo(py.ctry);
         }
      }
   }

   /// <summary>
   /// No null handling is needed because DateTime is a value type. Dates are compared by ticks, so
   /// two dates equal to the tick compare as 0.
   /// </summary>
   public class BakFmtvTerraGx2Data_d_adm_ntc_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         // For example, a record left at DateTime.MinValue comes before any real date.
         return px.d_adm_ntc.CompareTo(py.d_adm_ntc);
      }
   }
   
   /// <summary>
   /// Reverses the ascending result, so the latest date comes first and records left at MinValue
   /// come last.
   /// </summary>
   public class BakFmtvTerraGx2Data_d_adm_ntc_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.d_adm_ntc.CompareTo(py.d_adm_ntc);
      }
   }

   /// <summary>
   /// Same ordering as d_adm_ntc but keyed on d_expiry; d_expiry_noNull plays no part.
   /// </summary>
   public class BakFmtvTerraGx2Data_d_expiry_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.d_expiry.CompareTo(py.d_expiry);
      }
   }
   
   public class BakFmtvTerraGx2Data_d_expiry_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.d_expiry.CompareTo(py.d_expiry);
      }
   }
   
   /// <summary>
   /// Null-first text ordering on region, like the fragment pair.
   /// </summary>
   public class BakFmtvTerraGx2Data_region_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.region == null && py.region == null) {
            return 0;
         } else if(px.region == null) {
            return -1;
         } else if(py.region == null) {
            return 1;
         } else  {
            return px.region.CompareTo(py.region);
         }
      }
   }
   
   /// <summary>
   /// Descending region, with null values last.
   /// </summary>
   public class BakFmtvTerraGx2Data_region_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.region == null && py.region == null) {
            return 0;
         } else if(px.region == null) {
            return 1;
         } else if(py.region == null) {
            return -1;
         } else  {
            return -px.region.CompareTo(py.region);
         }
      }
   }

   /// <summary>
   /// Double.CompareTo places NaN below every number and treats two NaNs as equal, so NaN values
   /// sort first here.
   /// </summary>
   public class BakFmtvTerraGx2Data_freq_assgn_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.freq_assgn.CompareTo(py.freq_assgn);
      }
   }
   
   /// <summary>
   /// Negating the result reverses the order, so the highest freq_assgn comes first and NaN values
   /// come last.
   /// </summary>
   public class BakFmtvTerraGx2Data_freq_assgn_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.freq_assgn.CompareTo(py.freq_assgn);
      }
   }
   
   /// <summary>
   /// Text ordering on tv_chan: the values "21", "5" and null sort as null, "21", "5", not by
   /// numeric value.
   /// </summary>
   public class BakFmtvTerraGx2Data_tv_chan_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.tv_chan == null && py.tv_chan == null) {
            return 0;
         } else if(px.tv_chan == null) {
            return -1;
         } else if(py.tv_chan == null) {
            return 1;
         } else  {
            return px.tv_chan.CompareTo(py.tv_chan);
         }
      }
   }
   
   /// <summary>
   /// Descending tv_chan, with nulls last: "5", "21", null.
   /// </summary>
   public class BakFmtvTerraGx2Data_tv_chan_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.tv_chan == null && py.tv_chan == null) {
            return 0;
         } else if(px.tv_chan == null) {
            return 1;
         } else if(py.tv_chan == null) {
            return -1;
         } else  {
            return -px.tv_chan.CompareTo(py.tv_chan);
         }
      }
   }

   /// <summary>
   /// Numeric order on offset_khz; offset_khz_noNull is never consulted.
   /// </summary>
   public class BakFmtvTerraGx2Data_offset_khz_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.offset_khz.CompareTo(py.offset_khz);
      }
   }
   
   /// <summary>
   /// Largest offset_khz first; NaN values go last.
   /// </summary>
   public class BakFmtvTerraGx2Data_offset_khz_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.offset_khz.CompareTo(py.offset_khz);
      }
   }

   /// <summary>
   /// Numeric order on bdwdth; a zero from an unset record sorts together with genuine zeros.
   /// </summary>
   public class BakFmtvTerraGx2Data_bdwdth_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.bdwdth.CompareTo(py.bdwdth);
      }
   }
   
   /// <summary>
   /// Widest bdwdth first.
   /// </summary>
   public class BakFmtvTerraGx2Data_bdwdth_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.bdwdth.CompareTo(py.bdwdth);
      }
   }

   /// <summary>
   /// erp_dbw and erp_kw have separate comparers, and nothing here checks that the two values
   /// agree, so sorting by one need not match sorting by the other.
   /// </summary>
   public class BakFmtvTerraGx2Data_erp_dbw_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.erp_dbw.CompareTo(py.erp_dbw);
      }
   }
   
   /// <summary>
   /// Highest erp_dbw first.
   /// </summary>
   public class BakFmtvTerraGx2Data_erp_dbw_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.erp_dbw.CompareTo(py.erp_dbw);
      }
   }

   /// <summary>
   /// Numeric order on erp_kw alone.
   /// </summary>
   public class BakFmtvTerraGx2Data_erp_kw_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.erp_kw.CompareTo(py.erp_kw);
      }
   }
   
   /// <summary>
   /// Highest erp_kw first; NaN values go last.
   /// </summary>
   public class BakFmtvTerraGx2Data_erp_kw_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.erp_kw.CompareTo(py.erp_kw);
      }
   }
   
   /// <summary>
   /// Null-first text ordering on polar.
   /// </summary>
   public class BakFmtvTerraGx2Data_polar_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.polar == null && py.polar == null) {
            return 0;
         } else if(px.polar == null) {
            return -1;
         } else if(py.polar == null) {
            return 1;
         } else  {
            return px.polar.CompareTo(py.polar);
         }
      }
   }
   
   /// <summary>
   /// Descending polar, with null values last.
   /// </summary>
   public class BakFmtvTerraGx2Data_polar_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.polar == null && py.polar == null) {
            return 0;
         } else if(px.polar == null) {
            return 1;
         } else if(py.polar == null) {
            return -1;
         } else  {
            return -px.polar.CompareTo(py.polar);
         }
      }
   }
   
   /// <summary>
   /// Null-first text ordering on src_notice.
   /// </summary>
   public class BakFmtvTerraGx2Data_src_notice_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.src_notice == null && py.src_notice == null) {
            return 0;
         } else if(px.src_notice == null) {
            return -1;
         } else if(py.src_notice == null) {
            return 1;
         } else  {
            return px.src_notice.CompareTo(py.src_notice);
         }
      }
   }
   
   /// <summary>
   /// Descending src_notice, with null values last.
   /// </summary>
   public class BakFmtvTerraGx2Data_src_notice_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.src_notice == null && py.src_notice == null) {
            return 0;
         } else if(px.src_notice == null) {
            return 1;
         } else if(py.src_notice == null) {
            return -1;
         } else  {
            return -px.src_notice.CompareTo(py.src_notice);
         }
      }
   }
   
   /// <summary>
   /// is_digital is a string, not a bool, so it sorts by its text under the current culture, with
   /// null before any text.
   /// </summary>
   public class BakFmtvTerraGx2Data_is_digital_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.is_digital == null && py.is_digital == null) {
            return 0;
         } else if(px.is_digital == null) {
            return -1;
         } else if(py.is_digital == null) {
            return 1;
         } else  {
            return px.is_digital.CompareTo(py.is_digital);
         }
      }
   }
   
   /// <summary>
   /// Descending is_digital: text in reverse order, with null last.
   /// </summary>
   public class BakFmtvTerraGx2Data_is_digital_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         if(px.is_digital == null && py.is_digital == null) {
            return 0;
         } else if(px.is_digital == null) {
            return 1;
         } else if(py.is_digital == null) {
            return -1;
         } else  {
            return -px.is_digital.CompareTo(py.is_digital);
         }
      }
   }

   /// <summary>
   /// Numeric order on freq_min. freq_max sorts independently, so nothing here relates a record's
   /// minimum to its maximum.
   /// </summary>
   public class BakFmtvTerraGx2Data_freq_min_ASC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return px.freq_min.CompareTo(py.freq_min);
      }
   }
   
   /// <summary>
   /// Highest freq_min first; a NaN value goes last.
   /// </summary>
   public class BakFmtvTerraGx2Data_freq_min_DESC_Comparer : IComparer {
      public int Compare(Object x, Object y) {
         BakFmtvTerraGx2Data px = (BakFmtvTerraGx2Data)x;
         BakFmtvTerraGx2Data py = (BakFmtvTerraGx2Data)y;
         return -px.freq_min.CompareTo(py.freq_min);
      }
   }
}
