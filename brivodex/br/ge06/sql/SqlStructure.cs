/*
 * Holds digital output rows and digital analysis rows as plain property bags. For each type it
 * also registers a table of IComparer objects that callers look up by property name to sort lists
 * of these rows. Each class's static constructor builds a Hashtable and stores it in
 * GenericComparer.comparersByType under the class's full name. It then copies in the entries
 * already stored for its base type and adds its own keys. The bare property name and "+name" map
 * to an ascending comparer, and "-name" maps to a descending one.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Collections;
	using Ingres.Client;
	using brivodex.br.ge06.utils;
	
	
	/// <summary>
	/// Base row type. Every property is a plain get/set over a protected field, with no validation
	/// or defaulting, so string properties stay null unless they are set.
	/// </summary>
	public class DigitalOutputData : INoticeTypeable, ITerrakeyable, ISelectFlaggable{
		
		/// <summary>
		/// DigitalAnalysisData's full constructor writes these protected fields directly instead of
		/// chaining to this class's full constructor, so a new field here must be added to both
		/// constructors.
		/// </summary>
		protected bool _sel_flag;
		protected int _id;
		protected int _terrakey;
		protected string _adm;
		protected string _ctry;
		protected string _adm_ref_id;
		protected string _sfn_id;
		protected string _assoc_allot_id;
		protected string _notice_typ;
		protected string _site_or_allot_name;
		protected string _ch_or_freq_block;
		protected string _avail_ch_or_freq_block;
		protected string _assigned_ch_or_freq_block;

		/// <summary>
		/// Leaves every string null, the ints at zero and sel_flag false. The static constructor
		/// uses it to create a throwaway instance.
		/// </summary>
		public DigitalOutputData()
		{}
		/// <summary>
		/// Copies each argument into its field one to one. No argument is checked, so nulls are
		/// stored as given.
		/// </summary>
		public DigitalOutputData(    
			bool	 __sel_flag
			,int	 __id
			,int	 __terrakey
			,string	 __adm
			,string	 __ctry
			,string	 __adm_ref_id
			,string	 __sfn_id
			,string	 __assoc_allot_id
			,string	 __notice_typ
			,string	 __site_or_allot_name
			,string	 __ch_or_freq_block
			,string	 __avail_ch_or_freq_block
			,string	 __assigned_ch_or_freq_block
			){
			
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_ctry = __ctry;
			_adm_ref_id = __adm_ref_id;
			_sfn_id = __sfn_id;
			_assoc_allot_id = __assoc_allot_id;
			_notice_typ = __notice_typ;
			_site_or_allot_name = __site_or_allot_name;
			_ch_or_freq_block = __ch_or_freq_block;
			_avail_ch_or_freq_block = __avail_ch_or_freq_block;
			_assigned_ch_or_freq_block = __assigned_ch_or_freq_block;
			}
		


		/// <summary>
		/// Runs once, before the first instance is created or a static member is used. Until this
		/// type has been touched, GenericComparer.comparersByType has no entry for it.
		/// </summary>
		static	DigitalOutputData()
		{
			// The table is registered before it is filled. The key is a hard-coded string, and it
			// must equal the class's full name for the BaseType.FullName lookup in a derived class
			// to find it.
			Hashtable dicComparers = new Hashtable();				GenericComparer.comparersByType["brivodex.br.ge06.sql.DigitalOutputData"] = dicComparers;
			// The instance exists only to reach GetType().BaseType. Creating it inside the static
			// constructor does not run the static constructor again.
			DigitalOutputData instance = new DigitalOutputData();

			// For this class the base type is System.Object, so the lookup is null unless
			// something has stored a table under that name. If one exists, its keys are copied
			// first and the assignments below can override them.
			Hashtable dicParentComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];		

						if(dicParentComparers != null)
			{
				IDictionaryEnumerator enumerator = dicParentComparers.GetEnumerator();
				while(enumerator.MoveNext())
				{
					// Copies references, so parent and child tables share the same comparer
					// objects. The child's own keys are assigned after this loop, so a child key
					// with an inherited name would replace the inherited entry.
					dicComparers[enumerator.Key] = enumerator.Value;
				}
			}

			// Each column gets three keys: the bare name and "+name" for ascending order, and
			// "-name" for descending. The two ascending keys hold separate instances of the same
			// comparer class.
			dicComparers["sel_flag"] = new DigitalOutputData_sel_flag_ASC_Comparer();
			dicComparers["+sel_flag"] = new DigitalOutputData_sel_flag_ASC_Comparer();
			dicComparers["-sel_flag"] = new DigitalOutputData_sel_flag_DESC_Comparer();
			dicComparers["id"] = new DigitalOutputData_id_ASC_Comparer();
			dicComparers["+id"] = new DigitalOutputData_id_ASC_Comparer();
			dicComparers["-id"] = new DigitalOutputData_id_DESC_Comparer();
			dicComparers["terrakey"] = new DigitalOutputData_terrakey_ASC_Comparer();
			dicComparers["+terrakey"] = new DigitalOutputData_terrakey_ASC_Comparer();
			dicComparers["-terrakey"] = new DigitalOutputData_terrakey_DESC_Comparer();
			dicComparers["adm"] = new DigitalOutputData_adm_ASC_Comparer();
			dicComparers["+adm"] = new DigitalOutputData_adm_ASC_Comparer();
			dicComparers["-adm"] = new DigitalOutputData_adm_DESC_Comparer();
			dicComparers["ctry"] = new DigitalOutputData_ctry_ASC_Comparer();
			dicComparers["+ctry"] = new DigitalOutputData_ctry_ASC_Comparer();
			dicComparers["-ctry"] = new DigitalOutputData_ctry_DESC_Comparer();
			dicComparers["adm_ref_id"] = new DigitalOutputData_adm_ref_id_ASC_Comparer();
			dicComparers["+adm_ref_id"] = new DigitalOutputData_adm_ref_id_ASC_Comparer();
			dicComparers["-adm_ref_id"] = new DigitalOutputData_adm_ref_id_DESC_Comparer();
			dicComparers["sfn_id"] = new DigitalOutputData_sfn_id_ASC_Comparer();
			dicComparers["+sfn_id"] = new DigitalOutputData_sfn_id_ASC_Comparer();
			dicComparers["-sfn_id"] = new DigitalOutputData_sfn_id_DESC_Comparer();
			dicComparers["assoc_allot_id"] = new DigitalOutputData_assoc_allot_id_ASC_Comparer();
			dicComparers["+assoc_allot_id"] = new DigitalOutputData_assoc_allot_id_ASC_Comparer();
			dicComparers["-assoc_allot_id"] = new DigitalOutputData_assoc_allot_id_DESC_Comparer();
			dicComparers["notice_typ"] = new DigitalOutputData_notice_typ_ASC_Comparer();
			dicComparers["+notice_typ"] = new DigitalOutputData_notice_typ_ASC_Comparer();
			dicComparers["-notice_typ"] = new DigitalOutputData_notice_typ_DESC_Comparer();
			dicComparers["site_or_allot_name"] = new DigitalOutputData_site_or_allot_name_ASC_Comparer();
			dicComparers["+site_or_allot_name"] = new DigitalOutputData_site_or_allot_name_ASC_Comparer();
			dicComparers["-site_or_allot_name"] = new DigitalOutputData_site_or_allot_name_DESC_Comparer();
			dicComparers["ch_or_freq_block"] = new DigitalOutputData_ch_or_freq_block_ASC_Comparer();
			dicComparers["+ch_or_freq_block"] = new DigitalOutputData_ch_or_freq_block_ASC_Comparer();
			dicComparers["-ch_or_freq_block"] = new DigitalOutputData_ch_or_freq_block_DESC_Comparer();
			dicComparers["avail_ch_or_freq_block"] = new DigitalOutputData_avail_ch_or_freq_block_ASC_Comparer();
			dicComparers["+avail_ch_or_freq_block"] = new DigitalOutputData_avail_ch_or_freq_block_ASC_Comparer();
			dicComparers["-avail_ch_or_freq_block"] = new DigitalOutputData_avail_ch_or_freq_block_DESC_Comparer();
			dicComparers["assigned_ch_or_freq_block"] = new DigitalOutputData_assigned_ch_or_freq_block_ASC_Comparer();
			dicComparers["+assigned_ch_or_freq_block"] = new DigitalOutputData_assigned_ch_or_freq_block_ASC_Comparer();
			dicComparers["-assigned_ch_or_freq_block"] = new DigitalOutputData_assigned_ch_or_freq_block_DESC_Comparer();
		}
					
		public bool sel_flag		{
			get
			{
				return _sel_flag; 
			}
			set
			{
				_sel_flag = value; 
			}
		}


		public int id		{
			get
			{
				return _id; 
			}
			set
			{
				_id = value; 
			}
		}


		public int terrakey		{
			get
			{
				return _terrakey; 
			}
			set
			{
				_terrakey = value; 
			}
		}


		public string adm		{
			get
			{
				return _adm; 
			}
			set
			{
				_adm = value; 
			}
		}


		public string ctry		{
			get
			{
				return _ctry; 
			}
			set
			{
				_ctry = value; 
			}
		}


		public string adm_ref_id		{
			get
			{
				return _adm_ref_id; 
			}
			set
			{
				_adm_ref_id = value; 
			}
		}


		public string sfn_id		{
			get
			{
				return _sfn_id; 
			}
			set
			{
				_sfn_id = value; 
			}
		}


		public string assoc_allot_id		{
			get
			{
				return _assoc_allot_id; 
			}
			set
			{
				_assoc_allot_id = value; 
			}
		}


		public string notice_typ		{
			get
			{
				return _notice_typ; 
			}
			set
			{
				_notice_typ = value; 
			}
		}


		public string site_or_allot_name		{
			get
			{
				return _site_or_allot_name; 
			}
			set
			{
				_site_or_allot_name = value; 
			}
		}


		public string ch_or_freq_block		{
			get
			{
				return _ch_or_freq_block; 
			}
			set
			{
				_ch_or_freq_block = value; 
			}
		}


		public string avail_ch_or_freq_block		{
			get
			{
				return _avail_ch_or_freq_block; 
			}
			set
			{
				_avail_ch_or_freq_block = value; 
			}
		}


		public string assigned_ch_or_freq_block		{
			get
			{
				return _assigned_ch_or_freq_block; 
			}
			set
			{
				_assigned_ch_or_freq_block = value; 
			}
		}

	}

	/// <summary>
	/// Analysis row that adds coordinate, channel, incompatibility and measurement columns to the
	/// base columns. Each double measurement has a string companion whose name ends in _noNull.
	/// </summary>
	public class DigitalAnalysisData : DigitalOutputData{
		
		protected string _coord_s;
		protected string _coord_g;
		protected string _ch_dig;
		protected string _ch_dig2;
		protected string _incompat_typ;
		/// <summary>
		/// Each double and its _noNull string are stored separately, and nothing in this class
		/// keeps them in step. The numeric comparers read only the double.
		/// </summary>
		protected string _dist_noNull;
		protected double _dist;
		protected string _overlap_mhz_noNull;
		protected double _overlap_mhz;
		protected string _nfs_noNull;
		protected double _nfs;
		protected string _wfs_noNull;
		protected double _wfs;
		protected string _erp_h_dbw_noNull;
		protected double _erp_h_dbw;
		protected string _erp_v_dbw_noNull;
		protected double _erp_v_dbw;
		protected string _margin_noNull;
		protected double _margin;

		/// <summary>
		/// Leaves the doubles at 0.0 and the strings null. Because it chains to DigitalOutputData's
		/// parameterless constructor, creating an instance forces the base static constructor to
		/// run first.
		/// </summary>
		public DigitalAnalysisData()
		{}
		/// <summary>
		/// Takes the analysis columns first, each double before its _noNull string, then the base
		/// columns in the base constructor's order. The implicit base() call runs first, then every
		/// field is overwritten here.
		/// </summary>
		public DigitalAnalysisData(    
			string	 __coord_s
			,string	 __coord_g
			,string	 __ch_dig
			,string	 __ch_dig2
			,string	 __incompat_typ
			,double	 __dist
			,string	 __dist_noNull
			,double	 __overlap_mhz
			,string	 __overlap_mhz_noNull
			,double	 __nfs
			,string	 __nfs_noNull
			,double	 __wfs
			,string	 __wfs_noNull
			,double	 __erp_h_dbw
			,string	 __erp_h_dbw_noNull
			,double	 __erp_v_dbw
			,string	 __erp_v_dbw_noNull
			,double	 __margin
			,string	 __margin_noNull
			,
			bool	 __sel_flag
			,int	 __id
			,int	 __terrakey
			,string	 __adm
			,string	 __ctry
			,string	 __adm_ref_id
			,string	 __sfn_id
			,string	 __assoc_allot_id
			,string	 __notice_typ
			,string	 __site_or_allot_name
			,string	 __ch_or_freq_block
			,string	 __avail_ch_or_freq_block
			,string	 __assigned_ch_or_freq_block
			){
			
			_coord_s = __coord_s;
			_coord_g = __coord_g;
			_ch_dig = __ch_dig;
			_ch_dig2 = __ch_dig2;
			_incompat_typ = __incompat_typ;
			_dist = __dist;
			_dist_noNull = __dist_noNull;
			_overlap_mhz = __overlap_mhz;
			_overlap_mhz_noNull = __overlap_mhz_noNull;
			_nfs = __nfs;
			_nfs_noNull = __nfs_noNull;
			_wfs = __wfs;
			_wfs_noNull = __wfs_noNull;
			_erp_h_dbw = __erp_h_dbw;
			_erp_h_dbw_noNull = __erp_h_dbw_noNull;
			_erp_v_dbw = __erp_v_dbw;
			_erp_v_dbw_noNull = __erp_v_dbw_noNull;
			_margin = __margin;
			_margin_noNull = __margin_noNull;
			// Base fields are assigned here directly rather than passed to the base constructor,
			// so this list must match the base class's fields.
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_ctry = __ctry;
			_adm_ref_id = __adm_ref_id;
			_sfn_id = __sfn_id;
			_assoc_allot_id = __assoc_allot_id;
			_notice_typ = __notice_typ;
			_site_or_allot_name = __site_or_allot_name;
			_ch_or_freq_block = __ch_or_freq_block;
			_avail_ch_or_freq_block = __avail_ch_or_freq_block;
			_assigned_ch_or_freq_block = __assigned_ch_or_freq_block;
			}
		


		/// <summary>
		/// Same registration pattern as the base class, but the parent lookup now finds
		/// DigitalOutputData's table.
		/// </summary>
		static	DigitalAnalysisData()
		{
			Hashtable dicComparers = new Hashtable();				GenericComparer.comparersByType["brivodex.br.ge06.sql.DigitalAnalysisData"] = dicComparers;
			// Constructing this instance chains to DigitalOutputData's constructor. That
			// guarantees the base static constructor has registered its table before the lookup
			// that follows.
			DigitalAnalysisData instance = new DigitalAnalysisData();

			// Copies the base sort keys, such as "adm" or "-terrakey", into this table. A caller
			// sorting DigitalAnalysisData rows by "adm" therefore gets the base class's comparer.
			Hashtable dicParentComparers = (Hashtable)GenericComparer.comparersByType[instance.GetType().BaseType.FullName];		

						if(dicParentComparers != null)
			{
				IDictionaryEnumerator enumerator = dicParentComparers.GetEnumerator();
				while(enumerator.MoveNext())
				{
					dicComparers[enumerator.Key] = enumerator.Value;
				}
			}

			// None of the keys added here clashes with an inherited key, so every base key
			// survives alongside this class's columns.
			dicComparers["coord_s"] = new DigitalAnalysisData_coord_s_ASC_Comparer();
			dicComparers["+coord_s"] = new DigitalAnalysisData_coord_s_ASC_Comparer();
			dicComparers["-coord_s"] = new DigitalAnalysisData_coord_s_DESC_Comparer();
			dicComparers["coord_g"] = new DigitalAnalysisData_coord_g_ASC_Comparer();
			dicComparers["+coord_g"] = new DigitalAnalysisData_coord_g_ASC_Comparer();
			dicComparers["-coord_g"] = new DigitalAnalysisData_coord_g_DESC_Comparer();
			dicComparers["ch_dig"] = new DigitalAnalysisData_ch_dig_ASC_Comparer();
			dicComparers["+ch_dig"] = new DigitalAnalysisData_ch_dig_ASC_Comparer();
			dicComparers["-ch_dig"] = new DigitalAnalysisData_ch_dig_DESC_Comparer();
			dicComparers["ch_dig2"] = new DigitalAnalysisData_ch_dig2_ASC_Comparer();
			dicComparers["+ch_dig2"] = new DigitalAnalysisData_ch_dig2_ASC_Comparer();
			dicComparers["-ch_dig2"] = new DigitalAnalysisData_ch_dig2_DESC_Comparer();
			dicComparers["incompat_typ"] = new DigitalAnalysisData_incompat_typ_ASC_Comparer();
			dicComparers["+incompat_typ"] = new DigitalAnalysisData_incompat_typ_ASC_Comparer();
			dicComparers["-incompat_typ"] = new DigitalAnalysisData_incompat_typ_DESC_Comparer();
			// Numeric columns are registered only under their double names. The _noNull strings
			// have no keys, so they cannot be chosen as sort columns through this table.
			dicComparers["dist"] = new DigitalAnalysisData_dist_ASC_Comparer();
			dicComparers["+dist"] = new DigitalAnalysisData_dist_ASC_Comparer();
			dicComparers["-dist"] = new DigitalAnalysisData_dist_DESC_Comparer();
			dicComparers["overlap_mhz"] = new DigitalAnalysisData_overlap_mhz_ASC_Comparer();
			dicComparers["+overlap_mhz"] = new DigitalAnalysisData_overlap_mhz_ASC_Comparer();
			dicComparers["-overlap_mhz"] = new DigitalAnalysisData_overlap_mhz_DESC_Comparer();
			dicComparers["nfs"] = new DigitalAnalysisData_nfs_ASC_Comparer();
			dicComparers["+nfs"] = new DigitalAnalysisData_nfs_ASC_Comparer();
			dicComparers["-nfs"] = new DigitalAnalysisData_nfs_DESC_Comparer();
			dicComparers["wfs"] = new DigitalAnalysisData_wfs_ASC_Comparer();
			dicComparers["+wfs"] = new DigitalAnalysisData_wfs_ASC_Comparer();
			dicComparers["-wfs"] = new DigitalAnalysisData_wfs_DESC_Comparer();
			dicComparers["erp_h_dbw"] = new DigitalAnalysisData_erp_h_dbw_ASC_Comparer();
			dicComparers["+erp_h_dbw"] = new DigitalAnalysisData_erp_h_dbw_ASC_Comparer();
			dicComparers["-erp_h_dbw"] = new DigitalAnalysisData_erp_h_dbw_DESC_Comparer();
			dicComparers["erp_v_dbw"] = new DigitalAnalysisData_erp_v_dbw_ASC_Comparer();
			dicComparers["+erp_v_dbw"] = new DigitalAnalysisData_erp_v_dbw_ASC_Comparer();
			dicComparers["-erp_v_dbw"] = new DigitalAnalysisData_erp_v_dbw_DESC_Comparer();
			dicComparers["margin"] = new DigitalAnalysisData_margin_ASC_Comparer();
			dicComparers["+margin"] = new DigitalAnalysisData_margin_ASC_Comparer();
			dicComparers["-margin"] = new DigitalAnalysisData_margin_DESC_Comparer();
		}
					
		public string coord_s		{
			get
			{
				return _coord_s; 
			}
			set
			{
				_coord_s = value; 
			}
		}


		public string coord_g		{
			get
			{
				return _coord_g; 
			}
			set
			{
				_coord_g = value; 
			}
		}


		public string ch_dig		{
			get
			{
				return _ch_dig; 
			}
			set
			{
				_ch_dig = value; 
			}
		}


		public string ch_dig2		{
			get
			{
				return _ch_dig2; 
			}
			set
			{
				_ch_dig2 = value; 
			}
		}


		public string incompat_typ		{
			get
			{
				return _incompat_typ; 
			}
			set
			{
				_incompat_typ = value; 
			}
		}


		public string dist_noNull		{
			get
			{
				return _dist_noNull; 
			}
			set
			{
				_dist_noNull = value; 
			}
		}

		public double dist		{
			get
			{
				return _dist; 
			}
			set
			{
				_dist = value; 
			}
		}


		public string overlap_mhz_noNull		{
			get
			{
				return _overlap_mhz_noNull; 
			}
			set
			{
				_overlap_mhz_noNull = value; 
			}
		}

		public double overlap_mhz		{
			get
			{
				return _overlap_mhz; 
			}
			set
			{
				_overlap_mhz = value; 
			}
		}


		public string nfs_noNull		{
			get
			{
				return _nfs_noNull; 
			}
			set
			{
				_nfs_noNull = value; 
			}
		}

		public double nfs		{
			get
			{
				return _nfs; 
			}
			set
			{
				_nfs = value; 
			}
		}


		public string wfs_noNull		{
			get
			{
				return _wfs_noNull; 
			}
			set
			{
				_wfs_noNull = value; 
			}
		}

		public double wfs		{
			get
			{
				return _wfs; 
			}
			set
			{
				_wfs = value; 
			}
		}


		public string erp_h_dbw_noNull		{
			get
			{
				return _erp_h_dbw_noNull; 
			}
			set
			{
				_erp_h_dbw_noNull = value; 
			}
		}

		public double erp_h_dbw		{
			get
			{
				return _erp_h_dbw; 
			}
			set
			{
				_erp_h_dbw = value; 
			}
		}


		public string erp_v_dbw_noNull		{
			get
			{
				return _erp_v_dbw_noNull; 
			}
			set
			{
				_erp_v_dbw_noNull = value; 
			}
		}

		public double erp_v_dbw		{
			get
			{
				return _erp_v_dbw; 
			}
			set
			{
				_erp_v_dbw = value; 
			}
		}


		public string margin_noNull		{
			get
			{
				return _margin_noNull; 
			}
			set
			{
				_margin_noNull = value; 
			}
		}

		public double margin		{
			get
			{
				return _margin; 
			}
			set
			{
				_margin = value; 
			}
		}

	}

	/// <summary>
	/// Ascending string order with nulls first. Both arguments must be non-null DigitalAnalysisData
	/// rows: another type throws InvalidCastException at the cast, and a null row throws
	/// NullReferenceException at the first property read. Example: "B", null, "A" sorts to null,
	/// "A", "B".
	/// </summary>
	public class DigitalAnalysisData_coord_s_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
			// Two null values return 0, so the sort algorithm alone decides their relative order.
			if( a.coord_s == null && b.coord_s == null){
				return 0;
				}else if(a.coord_s == null){
										return -1;
										}else if(b.coord_s == null){
										return 1;
										}else{
										// Non-null values use String.CompareTo, which is
										// culture-sensitive. The order of mixed-case or accented
										// values can therefore change with the current thread
										// culture.
										return a.coord_s.CompareTo(b.coord_s);
										}
	    }
	}

	/// <summary>
	/// Mirror of the ascending comparer: nulls go last and non-null values are in reverse order.
	/// Example: "B", null, "A" sorts to "B", "A", null.
	/// </summary>
	public class DigitalAnalysisData_coord_s_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
							if( a.coord_s == null && b.coord_s == null){
				return 0;
				}else if(a.coord_s == null){
										return 1;
										}else if(b.coord_s == null){
										return -1;
										}else{
										// Negating the CompareTo result reverses the order.
										// Callers of IComparer rely only on the sign.
										return -a.coord_s.CompareTo(b.coord_s);
										}
	    }
	}

	public class DigitalAnalysisData_coord_g_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
			if( a.coord_g == null && b.coord_g == null){
				return 0;
				}else if(a.coord_g == null){
										return -1;
										}else if(b.coord_g == null){
										return 1;
										}else{
										return a.coord_g.CompareTo(b.coord_g);
										}
	    }
	}

	public class DigitalAnalysisData_coord_g_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
							if( a.coord_g == null && b.coord_g == null){
				return 0;
				}else if(a.coord_g == null){
										return 1;
										}else if(b.coord_g == null){
										return -1;
										}else{
										return -a.coord_g.CompareTo(b.coord_g);
										}
	    }
	}

	/// <summary>
	/// Channel values are strings, so the order is textual, not numeric. For example, "12" sorts
	/// before "5" because '1' precedes '5'.
	/// </summary>
	public class DigitalAnalysisData_ch_dig_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
			if( a.ch_dig == null && b.ch_dig == null){
				return 0;
				}else if(a.ch_dig == null){
										return -1;
										}else if(b.ch_dig == null){
										return 1;
										}else{
										return a.ch_dig.CompareTo(b.ch_dig);
										}
	    }
	}

	public class DigitalAnalysisData_ch_dig_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
							if( a.ch_dig == null && b.ch_dig == null){
				return 0;
				}else if(a.ch_dig == null){
										return 1;
										}else if(b.ch_dig == null){
										return -1;
										}else{
										return -a.ch_dig.CompareTo(b.ch_dig);
										}
	    }
	}

	public class DigitalAnalysisData_ch_dig2_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
			if( a.ch_dig2 == null && b.ch_dig2 == null){
				return 0;
				}else if(a.ch_dig2 == null){
										return -1;
										}else if(b.ch_dig2 == null){
										return 1;
										}else{
										return a.ch_dig2.CompareTo(b.ch_dig2);
										}
	    }
	}

	public class DigitalAnalysisData_ch_dig2_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
							if( a.ch_dig2 == null && b.ch_dig2 == null){
				return 0;
				}else if(a.ch_dig2 == null){
										return 1;
										}else if(b.ch_dig2 == null){
										return -1;
										}else{
										return -a.ch_dig2.CompareTo(b.ch_dig2);
										}
	    }
	}

	public class DigitalAnalysisData_incompat_typ_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
			if( a.incompat_typ == null && b.incompat_typ == null){
				return 0;
				}else if(a.incompat_typ == null){
										return -1;
										}else if(b.incompat_typ == null){
										return 1;
										}else{
										return a.incompat_typ.CompareTo(b.incompat_typ);
										}
	    }
	}

	public class DigitalAnalysisData_incompat_typ_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
						DigitalAnalysisData a = (DigitalAnalysisData)x;
			DigitalAnalysisData b = (DigitalAnalysisData)y;		
							if( a.incompat_typ == null && b.incompat_typ == null){
				return 0;
				}else if(a.incompat_typ == null){
										return 1;
										}else if(b.incompat_typ == null){
										return -1;
										}else{
										return -a.incompat_typ.CompareTo(b.incompat_typ);
										}
	    }
	}

	/// <summary>
	/// Numeric comparers read the double directly and need no null branch, because a double cannot
	/// be null. Double.CompareTo places NaN below every other value, including negative infinity,
	/// and treats two NaNs as equal.
	/// </summary>
	public class DigitalAnalysisData_dist_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										// Example: dist values 12.5, NaN and 3.0 sort ascending to
										// NaN, 3.0, 12.5.
										return ((DigitalAnalysisData)x).dist.CompareTo(((DigitalAnalysisData)y).dist);
					    }
	}

	public class DigitalAnalysisData_dist_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										// Negation flips the result, so the same values sort to
										// 12.5, 3.0, NaN, with NaN rows last.
										return -((DigitalAnalysisData)x).dist.CompareTo(((DigitalAnalysisData)y).dist);
					    }
	}

	public class DigitalAnalysisData_overlap_mhz_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).overlap_mhz.CompareTo(((DigitalAnalysisData)y).overlap_mhz);
					    }
	}

	public class DigitalAnalysisData_overlap_mhz_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).overlap_mhz.CompareTo(((DigitalAnalysisData)y).overlap_mhz);
					    }
	}

	public class DigitalAnalysisData_nfs_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).nfs.CompareTo(((DigitalAnalysisData)y).nfs);
					    }
	}

	public class DigitalAnalysisData_nfs_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).nfs.CompareTo(((DigitalAnalysisData)y).nfs);
					    }
	}

	public class DigitalAnalysisData_wfs_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).wfs.CompareTo(((DigitalAnalysisData)y).wfs);
					    }
	}

	public class DigitalAnalysisData_wfs_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).wfs.CompareTo(((DigitalAnalysisData)y).wfs);
					    }
	}

	public class DigitalAnalysisData_erp_h_dbw_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).erp_h_dbw.CompareTo(((DigitalAnalysisData)y).erp_h_dbw);
					    }
	}

	public class DigitalAnalysisData_erp_h_dbw_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).erp_h_dbw.CompareTo(((DigitalAnalysisData)y).erp_h_dbw);
					    }
	}

	public class DigitalAnalysisData_erp_v_dbw_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).erp_v_dbw.CompareTo(((DigitalAnalysisData)y).erp_v_dbw);
					    }
	}

	public class DigitalAnalysisData_erp_v_dbw_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).erp_v_dbw.CompareTo(((DigitalAnalysisData)y).erp_v_dbw);
					    }
	}

	public class DigitalAnalysisData_margin_ASC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return ((DigitalAnalysisData)x).margin.CompareTo(((DigitalAnalysisData)y).margin);
					    }
	}

	/// <summary>
	/// Descending margin order: margins -2.0, 4.5 and 0.0 sort to 4.5, 0.0, -2.0. Like every
	/// comparer here, it holds no state, so the one instance stored in the table can serve every
	/// lookup.
	/// </summary>
	public class DigitalAnalysisData_margin_DESC_Comparer:IComparer {
	    public int Compare(object x, object y) {
										return -((DigitalAnalysisData)x).margin.CompareTo(((DigitalAnalysisData)y).margin);
					    }
	}

}
