/*
 * Holds one output row as read by OSOutputConsumer, plus a selection flag and an id that the
 * reader does not fill, with every value behind a plain get/set property. Doubles that can be
 * absent come in pairs: the number, holding a sentinel when absent, and a _noNull string that is
 * empty when absent. The static constructor registers, under this type's full name in
 * GenericComparer.comparersByType, a table of IComparer objects keyed by property name, with a
 * plain or '+' key for ascending and '-' for descending; the comparer classes that follow each
 * compare two instances on one property.
 */
using brivodex.br.ge06.utils;
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class OSOutputData : ISelectFlaggable
	{
		
		/// <summary>
		/// Starts false; OSOutputConsumer never sets it, so it changes only through the setter or
		/// the full constructor.
		/// </summary>
		protected bool _sel_flag = false;
		public bool sel_flag
		{
			get 
			{
				return _sel_flag;
			}
			set 
			{
				_sel_flag = value;
			}
		}
  		
		/// <summary>
		/// Starts at 0 and is not read from the database; rows keep 0 until a caller assigns it, so
		/// fresh rows all compare equal under the id comparers.
		/// </summary>
		protected int _id = 0;
		public int id 
		{
			get 
			{
				return _id;
			}
			set 
			{
				_id = value;
			}
		}


		
		/// <summary>
		/// No initializer, so a row built with the parameterless constructor holds 0 here and in
		/// geo_key until set.
		/// </summary>
		protected int _terrakey_os;
		public int terrakey_os
		{
			get 
			{
				return _terrakey_os;
			}
			set 
			{
				_terrakey_os = value;
			}
		}

		protected int _geo_key;
		public int geo_key
		{
			get 
			{
				return _geo_key;
			}
			set 
			{
				_geo_key = value;
			}
		}

		/// <summary>
		/// String fields stay null unless assigned; OSOutputConsumer sets this one and adm, ctry,
		/// assgn_id and ch_dig for every row it reads, trimmed.
		/// </summary>
		protected string _notice_typ = null;
		public string notice_typ
		{
			get 
			{
				return _notice_typ;
			}
			set 
			{
				_notice_typ = value;
			}
		}

		protected string _adm = null;
		public string adm
		{
			get 
			{
				return _adm;
			}
			set 
			{
				_adm = value;
			}
		}

		protected string _ctry = null;
		public string ctry
		{
			get 
			{
				return _ctry;
			}
			set 
			{
				_ctry = value;
			}
		}

		/// <summary>
		/// May remain null: OSOutputConsumer assigns it, like site_name, only when the column is
		/// not null.
		/// </summary>
		protected string _adm_ref_id = null;
		public string adm_ref_id
		{
			get 
			{
				return _adm_ref_id;
			}
			set 
			{
				_adm_ref_id = value;
			}
		}

		protected string _assgn_id = null;
		public string assgn_id
		{
			get 
			{
				return _assgn_id;
			}
			set 
			{
				_assgn_id = value;
			}
		}

		/// <summary>
		/// Read without a null test as a double, like freq_min and freq_max, so a row from
		/// OSOutputConsumer holds the column's value here.
		/// </summary>
		protected double _freq_assgn;
		public double freq_assgn
		{
			get 
			{
				return _freq_assgn;
			}
			set 
			{
				_freq_assgn = value;
			}
		}

		protected string _site_name = null;
		public string site_name
		{
			get 
			{
				return _site_name;
			}
			set 
			{
				_site_name = value;
			}
		}

		/// <summary>
		/// Display companion of pwr_dbw: holds pwr_dbw.ToString() when the column had a value and
		/// an empty string when it did not, so it is the way to tell a missing power from the
		/// negative infinity stored in its place.
		/// </summary>
		protected string _pwr_dbw_noNull = null;
		public string pwr_dbw_noNull
		{
			get 
			{
				return _pwr_dbw_noNull;
			}
			set 
			{
				_pwr_dbw_noNull = value;
			}
		}
		/// <summary>
		/// Holds double.NegativeInfinity when the source column was null; any arithmetic that
		/// includes such a row yields infinity.
		/// </summary>
		protected double _pwr_dbw;
		public double pwr_dbw
		{
			get 
			{
				return _pwr_dbw;
			}
			set 
			{
				_pwr_dbw = value;
			}
		}

		/// <summary>
		/// Empty when the distance was null; dist then holds 0, so test this string, not dist, to
		/// detect a missing distance.
		/// </summary>
		protected string _dist_noNull = null;
		public string dist_noNull
		{
			get 
			{
				return _dist_noNull;
			}
			set 
			{
				_dist_noNull = value;
			}
		}
		protected double _dist;
		public double dist
		{
			get 
			{
				return _dist;
			}
			set 
			{
				_dist = value;
			}
		}

		/// <summary>
		/// Empty when nfs was null, in which case nfs holds positive infinity.
		/// </summary>
		protected string _nfs_noNull = null;
		public string nfs_noNull
		{
			get 
			{
				return _nfs_noNull;
			}
			set 
			{
				_nfs_noNull = value;
			}
		}
		protected double _nfs;
		public double nfs
		{
			get 
			{
				return _nfs;
			}
			set 
			{
				_nfs = value;
			}
		}

		/// <summary>
		/// Empty when margin was null; margin then holds positive infinity, so ascending numeric
		/// order puts such rows after every finite margin.
		/// </summary>
		protected string _margin_noNull = null;
		public string margin_noNull
		{
			get 
			{
				return _margin_noNull;
			}
			set 
			{
				_margin_noNull = value;
			}
		}
		protected double _margin;
		public double margin
		{
			get 
			{
				return _margin;
			}
			set 
			{
				_margin = value;
			}
		}

		/// <summary>
		/// Holds a text label, not the stored number: OSOutputConsumer maps the database value
		/// through INCOMPAT_TYP_STR.
		/// </summary>
		protected string _incompat_typ = null;
		public string incompat_typ
		{
			get 
			{
				return _incompat_typ;
			}
			set 
			{
				_incompat_typ = value;
			}
		}

		protected string _ch_dig = null;
		public string ch_dig
		{
			get 
			{
				return _ch_dig;
			}
			set 
			{
				_ch_dig = value;
			}
		}

		protected double _freq_min;
		public double freq_min
		{
			get 
			{
				return _freq_min;
			}
			set 
			{
				_freq_min = value;
			}
		}

		protected double _freq_max;
		public double freq_max
		{
			get 
			{
				return _freq_max;
			}
			set 
			{
				_freq_max = value;
			}
		}

		/// <summary>
		/// The ten byte-array fields hold raw column contents as returned by the reader; null means
		/// the column was null, and the static constructor registers no comparer for any of them.
		/// </summary>
		protected byte[] _common_tx_pts_obj = null;
		public byte[] common_tx_pts_obj
		{
			get 
			{
				return _common_tx_pts_obj;
			}
			set 
			{
				_common_tx_pts_obj = value;
			}
		}

		protected byte[] _common_tx_shps_obj = null;
		public byte[] common_tx_shps_obj
		{
			get 
			{
				return _common_tx_shps_obj;
			}
			set 
			{
				_common_tx_shps_obj = value;
			}
		}

		protected byte[] _calculated_tx_pts_obj = null;
		public byte[] calculated_tx_pts_obj
		{
			get 
			{
				return _calculated_tx_pts_obj;
			}
			set 
			{
				_calculated_tx_pts_obj = value;
			}
		}

		protected byte[] _calculated_tx_shps_obj = null;
		public byte[] calculated_tx_shps_obj
		{
			get 
			{
				return _calculated_tx_shps_obj;
			}
			set 
			{
				_calculated_tx_shps_obj = value;
			}
		}

		protected byte[] _notice_tx_shps_obj = null;
		public byte[] notice_tx_shps_obj
		{
			get 
			{
				return _notice_tx_shps_obj;
			}
			set 
			{
				_notice_tx_shps_obj = value;
			}
		}

		protected byte[] _common_rx_pts_obj = null;
		public byte[] common_rx_pts_obj
		{
			get 
			{
				return _common_rx_pts_obj;
			}
			set 
			{
				_common_rx_pts_obj = value;
			}
		}

		protected byte[] _common_rx_shps_obj = null;
		public byte[] common_rx_shps_obj
		{
			get 
			{
				return _common_rx_shps_obj;
			}
			set 
			{
				_common_rx_shps_obj = value;
			}
		}

		protected byte[] _calculated_rx_pts_obj = null;
		public byte[] calculated_rx_pts_obj
		{
			get 
			{
				return _calculated_rx_pts_obj;
			}
			set 
			{
				_calculated_rx_pts_obj = value;
			}
		}

		protected byte[] _calculated_rx_shps_obj = null;
		public byte[] calculated_rx_shps_obj
		{
			get 
			{
				return _calculated_rx_shps_obj;
			}
			set 
			{
				_calculated_rx_shps_obj = value;
			}
		}

		protected byte[] _notice_rx_shps_obj = null;
		public byte[] notice_rx_shps_obj
		{
			get 
			{
				return _notice_rx_shps_obj;
			}
			set 
			{
				_notice_rx_shps_obj = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default: 0 for numbers, false for sel_flag, null for strings
		/// and arrays; OSOutputConsumer uses this and fills fields one by one.
		/// </summary>
		public OSOutputData()
		{
			
		}
		/// <summary>
		/// Copies each argument as is, arrays by reference; it does not derive the _noNull strings,
		/// so pass ones that match the doubles, e.g. 12.5 with "12.5" and NegativeInfinity with "",
		/// to keep the pairing OSOutputConsumer produces.
		/// </summary>
		public OSOutputData(bool __sel_flag
							, int __id
							, int __terrakey_os
							, int __geo_key
							, string __notice_typ
							, string __adm
							, string __ctry
							, string __adm_ref_id
							, string __assgn_id
							, double __freq_assgn
							, string __site_name
							, double __pwr_dbw
							, string __pwr_dbw_noNull
							, double __dist
							, string __dist_noNull
							, double __nfs
							, string __nfs_noNull
							, double __margin
							, string __margin_noNull
							, string __incompat_typ
							, string __ch_dig
							, double __freq_min
							, double __freq_max
							, byte[] __common_tx_pts_obj
							, byte[] __common_tx_shps_obj
							, byte[] __calculated_tx_pts_obj
							, byte[] __calculated_tx_shps_obj
							, byte[] __notice_tx_shps_obj
							, byte[] __common_rx_pts_obj
							, byte[] __common_rx_shps_obj
							, byte[] __calculated_rx_pts_obj
							, byte[] __calculated_rx_shps_obj
							, byte[] __notice_rx_shps_obj
							)
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey_os = __terrakey_os;
			_geo_key = __geo_key;
			_notice_typ = __notice_typ;
			_adm = __adm;
			_ctry = __ctry;
			_adm_ref_id = __adm_ref_id;
			_assgn_id = __assgn_id;
			_freq_assgn = __freq_assgn;
			_site_name = __site_name;
			_pwr_dbw = __pwr_dbw;
			_pwr_dbw_noNull = __pwr_dbw_noNull;
			_dist = __dist;
			_dist_noNull = __dist_noNull;
			_nfs = __nfs;
			_nfs_noNull = __nfs_noNull;
			_margin = __margin;
			_margin_noNull = __margin_noNull;
			_incompat_typ = __incompat_typ;
			_ch_dig = __ch_dig;
			_freq_min = __freq_min;
			_freq_max = __freq_max;
			_common_tx_pts_obj = __common_tx_pts_obj;
			_common_tx_shps_obj = __common_tx_shps_obj;
			_calculated_tx_pts_obj = __calculated_tx_pts_obj;
			_calculated_tx_shps_obj = __calculated_tx_shps_obj;
			_notice_tx_shps_obj = __notice_tx_shps_obj;
			_common_rx_pts_obj = __common_rx_pts_obj;
			_common_rx_shps_obj = __common_rx_shps_obj;
			_calculated_rx_pts_obj = __calculated_rx_pts_obj;
			_calculated_rx_shps_obj = __calculated_rx_shps_obj;
			_notice_rx_shps_obj = __notice_rx_shps_obj;
		}
		/// <summary>
		/// Runs once, before the type is first used, so the comparers are registered only once
		/// something touches OSOutputData.
		/// </summary>
		static OSOutputData()
		{
			

			Hashtable byType = new Hashtable();
			// The key is written as a literal; renaming or moving the class without updating it
			// registers the table under a stale name.
			GenericComparer.comparersByType[
				"brivodex.br.ge06.sql.OSOutputData"] = byType;
			
			// The throwaway instance only supplies the base type's full name; for this class that
			// is System.Object, whose entry is copied only if something registered one.
			OSOutputData tmpObj = new OSOutputData();
			Hashtable baseCompByType = (Hashtable)GenericComparer.comparersByType[
				tmpObj.GetType().BaseType.FullName];
			if (baseCompByType != null)
			{
				// Base entries are copied first so the assignments below override any inherited
				// key with the same name.
				System.Collections.IDictionaryEnumerator en = baseCompByType.GetEnumerator();
				while (en.MoveNext())
				{
					byType[en.Key] = en.Value;
				}
			}

			// Each property gets three keys: the bare name and '+name' map to ascending comparers
			// and '-name' to descending, e.g. '-sel_flag' puts true before false.
			byType["sel_flag"] = new OSOutputData_sel_flag_ASC_Comparer();
			byType["+sel_flag"] = new OSOutputData_sel_flag_ASC_Comparer();
			byType["-sel_flag"] = new OSOutputData_sel_flag_DESC_Comparer();
			byType["id"] = new OSOutputData_id_ASC_Comparer();
			byType["+id"] = new OSOutputData_id_ASC_Comparer();
			byType["-id"] = new OSOutputData_id_DESC_Comparer();
			byType["terrakey_os"] = new OSOutputData_terrakey_os_ASC_Comparer();
			byType["+terrakey_os"] = new OSOutputData_terrakey_os_ASC_Comparer();
			byType["-terrakey_os"] = new OSOutputData_terrakey_os_DESC_Comparer();
			byType["geo_key"] = new OSOutputData_geo_key_ASC_Comparer();
			byType["+geo_key"] = new OSOutputData_geo_key_ASC_Comparer();
			byType["-geo_key"] = new OSOutputData_geo_key_DESC_Comparer();
			byType["notice_typ"] = new OSOutputData_notice_typ_ASC_Comparer();
			byType["+notice_typ"] = new OSOutputData_notice_typ_ASC_Comparer();
			byType["-notice_typ"] = new OSOutputData_notice_typ_DESC_Comparer();
			byType["adm"] = new OSOutputData_adm_ASC_Comparer();
			byType["+adm"] = new OSOutputData_adm_ASC_Comparer();
			byType["-adm"] = new OSOutputData_adm_DESC_Comparer();
			byType["ctry"] = new OSOutputData_ctry_ASC_Comparer();
			byType["+ctry"] = new OSOutputData_ctry_ASC_Comparer();
			byType["-ctry"] = new OSOutputData_ctry_DESC_Comparer();
			byType["adm_ref_id"] = new OSOutputData_adm_ref_id_ASC_Comparer();
			byType["+adm_ref_id"] = new OSOutputData_adm_ref_id_ASC_Comparer();
			byType["-adm_ref_id"] = new OSOutputData_adm_ref_id_DESC_Comparer();
			byType["assgn_id"] = new OSOutputData_assgn_id_ASC_Comparer();
			byType["+assgn_id"] = new OSOutputData_assgn_id_ASC_Comparer();
			byType["-assgn_id"] = new OSOutputData_assgn_id_DESC_Comparer();
			byType["freq_assgn"] = new OSOutputData_freq_assgn_ASC_Comparer();
			byType["+freq_assgn"] = new OSOutputData_freq_assgn_ASC_Comparer();
			byType["-freq_assgn"] = new OSOutputData_freq_assgn_DESC_Comparer();
			byType["site_name"] = new OSOutputData_site_name_ASC_Comparer();
			byType["+site_name"] = new OSOutputData_site_name_ASC_Comparer();
			byType["-site_name"] = new OSOutputData_site_name_DESC_Comparer();
			byType["pwr_dbw"] = new OSOutputData_pwr_dbw_ASC_Comparer();
			byType["+pwr_dbw"] = new OSOutputData_pwr_dbw_ASC_Comparer();
			byType["-pwr_dbw"] = new OSOutputData_pwr_dbw_DESC_Comparer();
			byType["dist"] = new OSOutputData_dist_ASC_Comparer();
			byType["+dist"] = new OSOutputData_dist_ASC_Comparer();
			byType["-dist"] = new OSOutputData_dist_DESC_Comparer();
			byType["nfs"] = new OSOutputData_nfs_ASC_Comparer();
			byType["+nfs"] = new OSOutputData_nfs_ASC_Comparer();
			byType["-nfs"] = new OSOutputData_nfs_DESC_Comparer();
			byType["margin"] = new OSOutputData_margin_ASC_Comparer();
			byType["+margin"] = new OSOutputData_margin_ASC_Comparer();
			byType["-margin"] = new OSOutputData_margin_DESC_Comparer();
			byType["incompat_typ"] = new OSOutputData_incompat_typ_ASC_Comparer();
			byType["+incompat_typ"] = new OSOutputData_incompat_typ_ASC_Comparer();
			byType["-incompat_typ"] = new OSOutputData_incompat_typ_DESC_Comparer();
			byType["ch_dig"] = new OSOutputData_ch_dig_ASC_Comparer();
			byType["+ch_dig"] = new OSOutputData_ch_dig_ASC_Comparer();
			byType["-ch_dig"] = new OSOutputData_ch_dig_DESC_Comparer();
			byType["freq_min"] = new OSOutputData_freq_min_ASC_Comparer();
			byType["+freq_min"] = new OSOutputData_freq_min_ASC_Comparer();
			byType["-freq_min"] = new OSOutputData_freq_min_DESC_Comparer();
			// Registration stops at freq_max; keys for the byte-array properties are absent, so
			// looking them up in the Hashtable returns null.
			byType["freq_max"] = new OSOutputData_freq_max_ASC_Comparer();
			byType["+freq_max"] = new OSOutputData_freq_max_ASC_Comparer();
			byType["-freq_max"] = new OSOutputData_freq_max_DESC_Comparer();
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			// bool.CompareTo orders false before true, so ascending puts unselected rows first.
			return ((OSOutputData)x).sel_flag.CompareTo(((OSOutputData)y).sel_flag);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Negating the result reverses the order, so rows with sel_flag true come first.
			return -((OSOutputData)x).sel_flag.CompareTo(((OSOutputData)y).sel_flag);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_id_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Casts both arguments; passing anything but an OSOutputData, including null, throws
			// rather than comparing.
			return ((OSOutputData)x).id.CompareTo(((OSOutputData)y).id);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_id_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			return -((OSOutputData)x).id.CompareTo(((OSOutputData)y).id);
		}
	}

	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_terrakey_os_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Compares the integer key directly; equal keys return 0, leaving their relative order
			// to the sorting routine.
			return ((OSOutputData)x).terrakey_os.CompareTo(((OSOutputData)y).terrakey_os);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class OSOutputData_terrakey_os_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Descending by terrakey_os: for keys 3 and 7 the ascending comparer returns a
			// negative value and this one a positive value, so 7 sorts first.
			return -((OSOutputData)x).terrakey_os.CompareTo(((OSOutputData)y).terrakey_os);
		}
	}
}
