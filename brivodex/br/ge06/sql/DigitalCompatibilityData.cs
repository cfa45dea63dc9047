/*
 * Holds one row of compatibility results as plain fields with get/set properties. When the type is
 * first initialized it registers a table of sort comparers under this type's full name in
 * GenericComparer.comparersByType. That table first copies any comparers registered for the direct
 * base type, then adds three keys per sortable property. The bare name and a plus-prefixed name
 * share one ascending comparer, and a minus-prefixed name maps to a descending one. Sorting code
 * can look up a key such as "-id" and get an IComparer that casts both arguments to
 * DigitalCompatibilityData and compares one property.
 */
using System;
using System.Collections;
using System.Resources;

using brivodex.br.ge06.data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Mutable record in which most stems appear twice, suffixed 1 and 2, beside single values such
	/// as assgn_id, site_name, incompat_typ and the power and distance figures.
	/// </summary>
	public class DigitalCompatibilityData : ISelectFlaggable
	{
		protected Boolean _sel_flag;
		protected int _id;
		protected int _terrakey1;
		protected int _terrakey2;
		protected String _adm1;
		protected String _adm2;
		protected String _fragment1;
		protected String _fragment2;
		protected String _ctry1;
		protected String _ctry2;
		protected String _adm_ref_id1;
		protected String _adm_ref_id2;
		protected String _assgn_id;
		protected String _notice_typ1;
		protected String _notice_typ2;
		protected String _site_or_allot_name1;
		protected String _site_name;
		protected String _site_or_allot_name2;
		protected String _sfn_id1;
		protected String _sfn_id2;
		protected String _ch_or_freq_block1;
		protected String _ch_or_freq_block2;
		protected String _assoc_allot_id1;
		protected String _assoc_allot_id2;
		protected String _incompat_typ;
		/// <summary>
		/// Each _noNull string sits beside a double with the same stem, and nothing in this class
		/// keeps the two in step. Whoever fills a row must set both, as the interferers consumer
		/// does for its own rows: a blank string for a missing value while the double holds a
		/// placeholder.
		/// </summary>
		protected String _erp_h_dbw_noNull;
		protected double _erp_h_dbw;
		protected String _erp_v_dbw_noNull;
		protected double _erp_v_dbw;
		/// <summary>
		/// pwr_dbw and freq_assgn have no _noNull companion string and are held only as doubles.
		/// </summary>
		protected double _pwr_dbw;
		protected String _dist_noNull;
		protected double _dist;
		protected String _nfs_noNull;
		protected double _nfs;
		protected String _margin_noNull;
		protected double _margin;
		protected String _overlap_mhz_noNull;
		protected double _overlap_mhz;
		protected double _freq_assgn;
		protected String _ch_dig;
		protected String _ch_dig2;
		protected String _tv_chan;

		/// <summary>
		/// Leaves every field at its default (false, 0, 0.0 or null); the static constructor uses
		/// this form to build a throwaway instance.
		/// </summary>
		public DigitalCompatibilityData()
		{
		}
		
		/// <summary>
		/// Copies each argument into the field with the same stem, with no checks or trimming. The
		/// argument order differs from the field order for the paired values: each double comes
		/// before its _noNull string (erp_h_dbw, then erp_h_dbw_noNull), while the fields declare
		/// the string first. Many adjacent parameters are strings, so a positional caller that
		/// swaps two of them still compiles and silently fills the wrong fields.
		/// </summary>
		public DigitalCompatibilityData(Boolean __sel_flag, int __id, int __terrakey1, int __terrakey2, String __adm1, String __adm2, String __fragment1, String __fragment2, String __ctry1, String __ctry2, String __adm_ref_id1, String __adm_ref_id2, String __assgn_id, String __notice_typ1, String __notice_typ2, String __site_or_allot_name1, String __site_name, String __site_or_allot_name2, String __sfn_id1, String __sfn_id2, String __ch_or_freq_block1, String __ch_or_freq_block2, String __assoc_allot_id1, String __assoc_allot_id2, String __incompat_typ, double __erp_h_dbw, String __erp_h_dbw_noNull, double __erp_v_dbw, String __erp_v_dbw_noNull, double __pwr_dbw, double __dist, String __dist_noNull, double __nfs, String __nfs_noNull, double __margin, String __margin_noNull, double __overlap_mhz, String __overlap_mhz_noNull, double __freq_assgn, String __ch_dig, String __ch_dig2, String __tv_chan)
		{
            
            _sel_flag = __sel_flag;
            _id = __id;
            _terrakey1 = __terrakey1;
            _terrakey2 = __terrakey2;
            _adm1 = __adm1;
            _adm2 = __adm2;
            _fragment1 = __fragment1;
            _fragment2 = __fragment2;
            _ctry1 = __ctry1;
            _ctry2 = __ctry2;
            _adm_ref_id1 = __adm_ref_id1;
            _adm_ref_id2 = __adm_ref_id2;
            _assgn_id = __assgn_id;
            _notice_typ1 = __notice_typ1;
            _notice_typ2 = __notice_typ2;
            _site_or_allot_name1 = __site_or_allot_name1;
            _site_name = __site_name;
            _site_or_allot_name2 = __site_or_allot_name2;
            _sfn_id1 = __sfn_id1;
            _sfn_id2 = __sfn_id2;
            _ch_or_freq_block1 = __ch_or_freq_block1;
            _ch_or_freq_block2 = __ch_or_freq_block2;
            _assoc_allot_id1 = __assoc_allot_id1;
            _assoc_allot_id2 = __assoc_allot_id2;
            _incompat_typ = __incompat_typ;
            _erp_h_dbw = __erp_h_dbw;
            _erp_h_dbw_noNull = __erp_h_dbw_noNull;
            _erp_v_dbw = __erp_v_dbw;
            _erp_v_dbw_noNull = __erp_v_dbw_noNull;
            _pwr_dbw = __pwr_dbw;
            _dist = __dist;
            _dist_noNull = __dist_noNull;
            _nfs = __nfs;
            _nfs_noNull = __nfs_noNull;
            _margin = __margin;
            _margin_noNull = __margin_noNull;
            _overlap_mhz = __overlap_mhz;
            _overlap_mhz_noNull = __overlap_mhz_noNull;
            _freq_assgn = __freq_assgn;
            _ch_dig = __ch_dig;
            _ch_dig2 = __ch_dig2;
            _tv_chan = __tv_chan;
		}
		
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and fills
        /// the comparer table that sorting code finds by this type's full name.
        /// </summary>
        static DigitalCompatibilityData()
        {
            Hashtable _comparers = new Hashtable();
            // The literal key must equal the type's FullName, so renaming the class or namespace
            // needs this string changed too. The table is stored in the shared registry before it
            // is filled, so the registry entry and the local variable are one Hashtable and every
            // insert below shows through the registry.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.DigitalCompatibilityData"] = _comparers;
			// Get inherited comparers by type.
			DigitalCompatibilityData row = new DigitalCompatibilityData();
			// The instance exists only to reach GetType(). BaseType.FullName names the direct base
			// type, and a null lookup means no table is registered for it, so nothing is
			// inherited.
			Hashtable inheritedComparers = (Hashtable)GenericComparer.comparersByType[row.GetType().BaseType.FullName];
            if (inheritedComparers != null)
            {
			    // Inherited entries are copied first, so any key redefined below, for example
			    // "id", replaces the base comparer instead of being replaced by it.
			    IDictionaryEnumerator de = inheritedComparers.GetEnumerator();
			    while (de.MoveNext())
			    {
				    _comparers[de.Key] = de.Value;
			    }
            }

			// Each property gets three keys: the bare name and "+name" share one ascending
			// instance, and "-name" gets its own descending instance. For example, "-id" orders a
			// row with id 9 before one with id 4.
			_comparers["sel_flag"] = new DigitalCompatibilityData_sel_flag_ASC_Comparer();
            // Because "+sel_flag" points at the same object as "sel_flag", later replacing one of
            // the two entries does not change the other.
            _comparers["+sel_flag"] = _comparers["sel_flag"];
            _comparers["-sel_flag"] = new DigitalCompatibilityData_sel_flag_DESC_Comparer();
			_comparers["id"] = new DigitalCompatibilityData_id_ASC_Comparer();
			_comparers["+id"] = _comparers["id"];
			_comparers["-id"] = new DigitalCompatibilityData_id_DESC_Comparer();
			_comparers["terrakey1"] = new DigitalCompatibilityData_terrakey1_ASC_Comparer();
			_comparers["+terrakey1"] = _comparers["terrakey1"];
			_comparers["-terrakey1"] = new DigitalCompatibilityData_terrakey1_DESC_Comparer();
			_comparers["terrakey2"] = new DigitalCompatibilityData_terrakey2_ASC_Comparer();
			_comparers["+terrakey2"] = _comparers["terrakey2"];
			_comparers["-terrakey2"] = new DigitalCompatibilityData_terrakey2_DESC_Comparer();
			_comparers["adm1"] = new DigitalCompatibilityData_adm1_ASC_Comparer();
			_comparers["+adm1"] = _comparers["adm1"];
			_comparers["-adm1"] = new DigitalCompatibilityData_adm1_DESC_Comparer();
			_comparers["adm2"] = new DigitalCompatibilityData_adm2_ASC_Comparer();
			_comparers["+adm2"] = _comparers["adm2"];
			_comparers["-adm2"] = new DigitalCompatibilityData_adm2_DESC_Comparer();
			_comparers["fragment1"] = new DigitalCompatibilityData_fragment1_ASC_Comparer();
			_comparers["+fragment1"] = _comparers["fragment1"];
			_comparers["-fragment1"] = new DigitalCompatibilityData_fragment1_DESC_Comparer();
			_comparers["fragment2"] = new DigitalCompatibilityData_fragment2_ASC_Comparer();
			_comparers["+fragment2"] = _comparers["fragment2"];
			_comparers["-fragment2"] = new DigitalCompatibilityData_fragment2_DESC_Comparer();
			_comparers["ctry1"] = new DigitalCompatibilityData_ctry1_ASC_Comparer();
			_comparers["+ctry1"] = _comparers["ctry1"];
			_comparers["-ctry1"] = new DigitalCompatibilityData_ctry1_DESC_Comparer();
			_comparers["ctry2"] = new DigitalCompatibilityData_ctry2_ASC_Comparer();
			_comparers["+ctry2"] = _comparers["ctry2"];
			_comparers["-ctry2"] = new DigitalCompatibilityData_ctry2_DESC_Comparer();
			_comparers["adm_ref_id1"] = new DigitalCompatibilityData_adm_ref_id1_ASC_Comparer();
			_comparers["+adm_ref_id1"] = _comparers["adm_ref_id1"];
			_comparers["-adm_ref_id1"] = new DigitalCompatibilityData_adm_ref_id1_DESC_Comparer();
			_comparers["adm_ref_id2"] = new DigitalCompatibilityData_adm_ref_id2_ASC_Comparer();
			_comparers["+adm_ref_id2"] = _comparers["adm_ref_id2"];
			_comparers["-adm_ref_id2"] = new DigitalCompatibilityData_adm_ref_id2_DESC_Comparer();
			_comparers["assgn_id"] = new DigitalCompatibilityData_assgn_id_ASC_Comparer();
			_comparers["+assgn_id"] = _comparers["assgn_id"];
			_comparers["-assgn_id"] = new DigitalCompatibilityData_assgn_id_DESC_Comparer();
			_comparers["notice_typ1"] = new DigitalCompatibilityData_notice_typ1_ASC_Comparer();
			_comparers["+notice_typ1"] = _comparers["notice_typ1"];
			_comparers["-notice_typ1"] = new DigitalCompatibilityData_notice_typ1_DESC_Comparer();
			_comparers["notice_typ2"] = new DigitalCompatibilityData_notice_typ2_ASC_Comparer();
			_comparers["+notice_typ2"] = _comparers["notice_typ2"];
			_comparers["-notice_typ2"] = new DigitalCompatibilityData_notice_typ2_DESC_Comparer();
			_comparers["site_or_allot_name1"] = new DigitalCompatibilityData_site_or_allot_name1_ASC_Comparer();
			_comparers["+site_or_allot_name1"] = _comparers["site_or_allot_name1"];
			_comparers["-site_or_allot_name1"] = new DigitalCompatibilityData_site_or_allot_name1_DESC_Comparer();
			_comparers["site_name"] = new DigitalCompatibilityData_site_name_ASC_Comparer();
			_comparers["+site_name"] = _comparers["site_name"];
			_comparers["-site_name"] = new DigitalCompatibilityData_site_name_DESC_Comparer();
			_comparers["site_or_allot_name2"] = new DigitalCompatibilityData_site_or_allot_name2_ASC_Comparer();
			_comparers["+site_or_allot_name2"] = _comparers["site_or_allot_name2"];
			_comparers["-site_or_allot_name2"] = new DigitalCompatibilityData_site_or_allot_name2_DESC_Comparer();
			_comparers["sfn_id1"] = new DigitalCompatibilityData_sfn_id1_ASC_Comparer();
			_comparers["+sfn_id1"] = _comparers["sfn_id1"];
			_comparers["-sfn_id1"] = new DigitalCompatibilityData_sfn_id1_DESC_Comparer();
			_comparers["sfn_id2"] = new DigitalCompatibilityData_sfn_id2_ASC_Comparer();
			_comparers["+sfn_id2"] = _comparers["sfn_id2"];
			_comparers["-sfn_id2"] = new DigitalCompatibilityData_sfn_id2_DESC_Comparer();
			_comparers["ch_or_freq_block1"] = new DigitalCompatibilityData_ch_or_freq_block1_ASC_Comparer();
			_comparers["+ch_or_freq_block1"] = _comparers["ch_or_freq_block1"];
			_comparers["-ch_or_freq_block1"] = new DigitalCompatibilityData_ch_or_freq_block1_DESC_Comparer();
			_comparers["ch_or_freq_block2"] = new DigitalCompatibilityData_ch_or_freq_block2_ASC_Comparer();
			_comparers["+ch_or_freq_block2"] = _comparers["ch_or_freq_block2"];
			_comparers["-ch_or_freq_block2"] = new DigitalCompatibilityData_ch_or_freq_block2_DESC_Comparer();
			_comparers["assoc_allot_id1"] = new DigitalCompatibilityData_assoc_allot_id1_ASC_Comparer();
			_comparers["+assoc_allot_id1"] = _comparers["assoc_allot_id1"];
			_comparers["-assoc_allot_id1"] = new DigitalCompatibilityData_assoc_allot_id1_DESC_Comparer();
			_comparers["assoc_allot_id2"] = new DigitalCompatibilityData_assoc_allot_id2_ASC_Comparer();
			_comparers["+assoc_allot_id2"] = _comparers["assoc_allot_id2"];
			_comparers["-assoc_allot_id2"] = new DigitalCompatibilityData_assoc_allot_id2_DESC_Comparer();
			_comparers["incompat_typ"] = new DigitalCompatibilityData_incompat_typ_ASC_Comparer();
			_comparers["+incompat_typ"] = _comparers["incompat_typ"];
			_comparers["-incompat_typ"] = new DigitalCompatibilityData_incompat_typ_DESC_Comparer();
			// The numeric stems are registered under their double names only; no _noNull string
			// gets a key of its own.
			_comparers["erp_h_dbw"] = new DigitalCompatibilityData_erp_h_dbw_ASC_Comparer();
			_comparers["+erp_h_dbw"] = _comparers["erp_h_dbw"];
			_comparers["-erp_h_dbw"] = new DigitalCompatibilityData_erp_h_dbw_DESC_Comparer();
			_comparers["erp_v_dbw"] = new DigitalCompatibilityData_erp_v_dbw_ASC_Comparer();
			_comparers["+erp_v_dbw"] = _comparers["erp_v_dbw"];
			_comparers["-erp_v_dbw"] = new DigitalCompatibilityData_erp_v_dbw_DESC_Comparer();
			_comparers["pwr_dbw"] = new DigitalCompatibilityData_pwr_dbw_ASC_Comparer();
			_comparers["+pwr_dbw"] = _comparers["pwr_dbw"];
			_comparers["-pwr_dbw"] = new DigitalCompatibilityData_pwr_dbw_DESC_Comparer();
			_comparers["dist"] = new DigitalCompatibilityData_dist_ASC_Comparer();
			_comparers["+dist"] = _comparers["dist"];
			_comparers["-dist"] = new DigitalCompatibilityData_dist_DESC_Comparer();
			_comparers["nfs"] = new DigitalCompatibilityData_nfs_ASC_Comparer();
			_comparers["+nfs"] = _comparers["nfs"];
			_comparers["-nfs"] = new DigitalCompatibilityData_nfs_DESC_Comparer();
			_comparers["margin"] = new DigitalCompatibilityData_margin_ASC_Comparer();
			_comparers["+margin"] = _comparers["margin"];
			_comparers["-margin"] = new DigitalCompatibilityData_margin_DESC_Comparer();
			_comparers["overlap_mhz"] = new DigitalCompatibilityData_overlap_mhz_ASC_Comparer();
			_comparers["+overlap_mhz"] = _comparers["overlap_mhz"];
			_comparers["-overlap_mhz"] = new DigitalCompatibilityData_overlap_mhz_DESC_Comparer();
			_comparers["freq_assgn"] = new DigitalCompatibilityData_freq_assgn_ASC_Comparer();
			_comparers["+freq_assgn"] = _comparers["freq_assgn"];
			_comparers["-freq_assgn"] = new DigitalCompatibilityData_freq_assgn_DESC_Comparer();
			_comparers["ch_dig"] = new DigitalCompatibilityData_ch_dig_ASC_Comparer();
			_comparers["+ch_dig"] = _comparers["ch_dig"];
			_comparers["-ch_dig"] = new DigitalCompatibilityData_ch_dig_DESC_Comparer();
			_comparers["ch_dig2"] = new DigitalCompatibilityData_ch_dig2_ASC_Comparer();
			_comparers["+ch_dig2"] = _comparers["ch_dig2"];
			_comparers["-ch_dig2"] = new DigitalCompatibilityData_ch_dig2_DESC_Comparer();
			_comparers["tv_chan"] = new DigitalCompatibilityData_tv_chan_ASC_Comparer();
			_comparers["+tv_chan"] = _comparers["tv_chan"];
			_comparers["-tv_chan"] = new DigitalCompatibilityData_tv_chan_DESC_Comparer();

        }
        
        /// <summary>
        /// Plain pass-through properties with no validation; the comparer keys use these property
        /// names, and the comparers read values through them.
        /// </summary>
        public Boolean sel_flag { get { return _sel_flag; } set { _sel_flag = value; } }
		public int id { get { return _id; } set { _id = value; } }
		public int terrakey1 { get { return _terrakey1; } set { _terrakey1 = value; } }
		public int terrakey2 { get { return _terrakey2; } set { _terrakey2 = value; } }
		public String adm1 { get { return _adm1; } set { _adm1 = value; } }
		public String adm2 { get { return _adm2; } set { _adm2 = value; } }
		public String fragment1 { get { return _fragment1; } set { _fragment1 = value; } }
		public String fragment2 { get { return _fragment2; } set { _fragment2 = value; } }
		public String ctry1 { get { return _ctry1; } set { _ctry1 = value; } }
		public String ctry2 { get { return _ctry2; } set { _ctry2 = value; } }
		public String adm_ref_id1 { get { return _adm_ref_id1; } set { _adm_ref_id1 = value; } }
		public String adm_ref_id2 { get { return _adm_ref_id2; } set { _adm_ref_id2 = value; } }
		public String assgn_id { get { return _assgn_id; } set { _assgn_id = value; } }
		public String notice_typ1 { get { return _notice_typ1; } set { _notice_typ1 = value; } }
		public String notice_typ2 { get { return _notice_typ2; } set { _notice_typ2 = value; } }
		public String site_or_allot_name1 { get { return _site_or_allot_name1; } set { _site_or_allot_name1 = value; } }
		public String site_name { get { return _site_name; } set { _site_name = value; } }
		public String site_or_allot_name2 { get { return _site_or_allot_name2; } set { _site_or_allot_name2 = value; } }
		public String sfn_id1 { get { return _sfn_id1; } set { _sfn_id1 = value; } }
		public String sfn_id2 { get { return _sfn_id2; } set { _sfn_id2 = value; } }
		public String ch_or_freq_block1 { get { return _ch_or_freq_block1; } set { _ch_or_freq_block1 = value; } }
		public String ch_or_freq_block2 { get { return _ch_or_freq_block2; } set { _ch_or_freq_block2 = value; } }
		public String assoc_allot_id1 { get { return _assoc_allot_id1; } set { _assoc_allot_id1 = value; } }
		public String assoc_allot_id2 { get { return _assoc_allot_id2; } set { _assoc_allot_id2 = value; } }
		public String incompat_typ { get { return _incompat_typ; } set { _incompat_typ = value; } }
		/// <summary>
		/// Setting a double property does not update its _noNull partner, and setting the string
		/// does not update the double.
		/// </summary>
		public String erp_h_dbw_noNull { get { return _erp_h_dbw_noNull; } set { _erp_h_dbw_noNull = value; } }
		public double erp_h_dbw { get { return _erp_h_dbw; } set { _erp_h_dbw = value; } }
		public String erp_v_dbw_noNull { get { return _erp_v_dbw_noNull; } set { _erp_v_dbw_noNull = value; } }
		public double erp_v_dbw { get { return _erp_v_dbw; } set { _erp_v_dbw = value; } }
		public double pwr_dbw { get { return _pwr_dbw; } set { _pwr_dbw = value; } }
		public String dist_noNull { get { return _dist_noNull; } set { _dist_noNull = value; } }
		public double dist { get { return _dist; } set { _dist = value; } }
		public String nfs_noNull { get { return _nfs_noNull; } set { _nfs_noNull = value; } }
		public double nfs { get { return _nfs; } set { _nfs = value; } }
		public String margin_noNull { get { return _margin_noNull; } set { _margin_noNull = value; } }
		public double margin { get { return _margin; } set { _margin = value; } }
		public String overlap_mhz_noNull { get { return _overlap_mhz_noNull; } set { _overlap_mhz_noNull = value; } }
		public double overlap_mhz { get { return _overlap_mhz; } set { _overlap_mhz = value; } }
		public double freq_assgn { get { return _freq_assgn; } set { _freq_assgn = value; } }
		public String ch_dig { get { return _ch_dig; } set { _ch_dig = value; } }
		public String ch_dig2 { get { return _ch_dig2; } set { _ch_dig2 = value; } }
		public String tv_chan { get { return _tv_chan; } set { _tv_chan = value; } }
	}

	#region OrderingComparer
	/// <summary>
	/// Orders false before true, as Boolean.CompareTo does. Both arguments must be
	/// DigitalCompatibilityData or the cast throws InvalidCastException, and a null argument throws
	/// NullReferenceException when its property is read.
	/// </summary>
	public class DigitalCompatibilityData_sel_flag_ASC_Comparer:  IComparer
	{

		public int Compare( Object x, Object y ) 
		{
			return ((DigitalCompatibilityData)  x).sel_flag.CompareTo(((DigitalCompatibilityData)  y).sel_flag);
		}

	}

	/// <summary>
	/// Negates the ascending result, so true sorts before false; equal flags give 0 in both
	/// directions.
	/// </summary>
	public class DigitalCompatibilityData_sel_flag_DESC_Comparer: IComparer
	{
		public int Compare( Object x, Object y ) 
		{
			return  -(((DigitalCompatibilityData)  x).sel_flag.CompareTo( ((DigitalCompatibilityData)  y).sel_flag));
		}
	}
	/// <summary>
	/// Compares the int ids directly: id 4 against id 9 gives a negative result, so 4 sorts first.
	/// </summary>
	public class DigitalCompatibilityData_id_ASC_Comparer:  IComparer
	{

		public int Compare( Object x, Object y ) 
		{
			return ((DigitalCompatibilityData)  x).id.CompareTo(((DigitalCompatibilityData)  y).id);
		}

	}

	/// <summary>
	/// With the same pair, negation turns the negative result positive, so id 9 sorts first.
	/// </summary>
	public class DigitalCompatibilityData_id_DESC_Comparer: IComparer
	{
		public int Compare( Object x, Object y ) 
		{
			return  -(((DigitalCompatibilityData)  x).id.CompareTo( ((DigitalCompatibilityData)  y).id));
		}
	}
	#endregion OrderingComparer
}
