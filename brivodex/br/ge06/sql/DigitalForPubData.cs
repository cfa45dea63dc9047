/*
 * Holds one row of digital publication data as plain get/set properties over protected fields,
 * filled by DigitalForPubConsumer or through the all-fields constructor. Each ERP and coordinate
 * number has a _noNull string twin, so a missing value can be carried as empty text while the
 * number keeps a sentinel. The static constructor registers comparers in
 * GenericComparer.comparersByType under this type's full name, one per sortable property. Each is
 * keyed by the property name, optionally prefixed with "+" for ascending or "-" for descending.
 * That registry is filled only when the runtime runs the static constructor, before the first
 * instance is created or a static member is used.
 */
using System;

namespace brivodex.br.ge06.sql 
{
	using brivodex.br.ge06.utils;

	/// <summary>
	/// A class representation of the table DIGITAL_FOR_PUB.
	/// </summary>
	public class DigitalForPubData : INoticeTypeable, ITerrakeyable, ISelectFlaggable
	{
		/// <summary>
		/// DigitalForPubConsumer never assigns this, so rows it builds carry false.
		/// </summary>
		protected bool _sel_flag;
		/// <summary>
		/// DigitalForPubConsumer never assigns this either, so rows it builds carry 0.
		/// </summary>
		protected int _id;
		protected int _terrakey;
		protected string _adm;
		protected string _ctry;
		protected string _assgn_id;
		protected string _intent;
		protected string _adm_ref_id;
		protected string _sfn_id;
		protected string _assoc_allot_id;
		protected string _notice_typ;
		/// <summary>
		/// Holds either the site name or the allotment name, whichever the consumer picked.
		/// </summary>
		protected string _site_or_allot_name;
		protected string _tv_chan;
		protected string _freq_block;
		protected string _fragment;
		protected double _freq_assgn;
		/// <summary>
		/// The ERP and coordinate numbers start at negative infinity, so an instance whose value is
		/// never assigned compares below any real one. DigitalForPubConsumer writes negative
		/// infinity for missing ERP and 0 for missing coordinates.
		/// </summary>
		protected double _erp_h_dbw = double.NegativeInfinity;
		/// <summary>
		/// Text twin of _erp_h_dbw: the number's ToString when present, an empty string when
		/// missing.
		/// </summary>
		protected string _erp_h_dbw_noNull;
		protected double _erp_v_dbw = double.NegativeInfinity;
		protected string _erp_v_dbw_noNull;
		protected double _longitude = double.NegativeInfinity;
		/// <summary>
		/// Text from cf.FormatCoordinate when present, empty when the degree column is null.
		/// </summary>
		protected string _longitude_noNull;
		protected double _latitude = double.NegativeInfinity;
		protected string _latitude_noNull;
		protected DateTime _d_rcv;

		/// <summary>
		/// The is the default constructor.
		/// </summary>
		public DigitalForPubData()
		{
		}

		/// <summary>
		/// Takes every field in declaration order, including the _noNull twins, and stores each as
		/// given. Each number and its text twin arrive as separate arguments and are kept
		/// independently.
		/// </summary>
		public DigitalForPubData(
			bool __sel_flag,
			int __id,
			int __terrakey,
			string __adm,
			string __ctry,
			string __assgn_id,
			string __intent,
			string __adm_ref_id,
			string __sfn_id,
			string __assoc_allot_id,
			string __notice_typ,
			string __site_or_allot_name,
			string __tv_chan,
			string __freq_block,
			string __fragment,
			double __freq_assgn,
			double __erp_h_dbw,
			string __erp_h_dbw_noNull,
			double __erp_v_dbw,
			string __erp_v_dbw_noNull,
			double __longitude,
			string __longitude_noNull,
			double __latitude,
			string __latitude_noNull,
			DateTime __d_rcv
		) {
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_ctry = __ctry;
			_assgn_id = __assgn_id;
			_intent = __intent;
			_adm_ref_id = __adm_ref_id;
			_sfn_id = __sfn_id;
			_assoc_allot_id = __assoc_allot_id;
			_notice_typ = __notice_typ;
			_site_or_allot_name = __site_or_allot_name;
			_tv_chan = __tv_chan;
			_freq_block = __freq_block;
			_fragment = __fragment;
			_freq_assgn = __freq_assgn;
			_erp_h_dbw = __erp_h_dbw;
			_erp_h_dbw_noNull = __erp_h_dbw_noNull;
			_erp_v_dbw = __erp_v_dbw;
			_erp_v_dbw_noNull = __erp_v_dbw_noNull;
			_longitude = __longitude;
			_longitude_noNull = __longitude_noNull;
			_latitude = __latitude;
			_latitude_noNull = __latitude_noNull;
			_d_rcv = __d_rcv;
		}

		/// <summary>
		/// Runs once per application domain, before the first use of the type.
		/// </summary>
		static DigitalForPubData()
		{
			// The table is stored in the registry before it is filled. Because Hashtable is a
			// reference type, every entry added below is visible through comparersByType.
			System.Collections.Hashtable __comparersForType = new System.Collections.Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.DigitalForPubData"] = __comparersForType;

			// An instance is created only to reach GetType().BaseType. Whatever is registered
			// under the base type's full name, if anything, is copied in first.
			DigitalForPubData tmp = new DigitalForPubData();
			System.Collections.Hashtable __superComparersForType = (System.Collections.Hashtable)GenericComparer.comparersByType[tmp.GetType().BaseType.FullName];
			if (__superComparersForType != null)
			{
				System.Collections.IDictionaryEnumerator de = __superComparersForType.GetEnumerator();
				while (de.MoveNext())
				{
					// Inherited entries are copied before the entries below, so any property key
					// added later with the same name replaces the inherited one.
					__comparersForType[de.Key] = de.Value;
				}
			}

			// Each sortable property gets three keys. The bare name and the "+" form both map to
			// an ascending comparer, and the "-" form maps to a descending one; for example,
			// "-d_rcv" selects the descending comparer on d_rcv. Each key gets its own comparer
			// instance.
			__comparersForType["sel_flag"] = new DigitalForPubData_sel_flag_ASC_Comparer();
			__comparersForType["+sel_flag"] = new DigitalForPubData_sel_flag_ASC_Comparer();
			__comparersForType["-sel_flag"] = new DigitalForPubData_sel_flag_DESC_Comparer();

			__comparersForType["id"] = new DigitalForPubData_id_ASC_Comparer();
			__comparersForType["+id"] = new DigitalForPubData_id_ASC_Comparer();
			__comparersForType["-id"] = new DigitalForPubData_id_DESC_Comparer();

			__comparersForType["terrakey"] = new DigitalForPubData_terrakey_ASC_Comparer();
			__comparersForType["+terrakey"] = new DigitalForPubData_terrakey_ASC_Comparer();
			__comparersForType["-terrakey"] = new DigitalForPubData_terrakey_DESC_Comparer();

			__comparersForType["adm"] = new DigitalForPubData_adm_ASC_Comparer();
			__comparersForType["+adm"] = new DigitalForPubData_adm_ASC_Comparer();
			__comparersForType["-adm"] = new DigitalForPubData_adm_DESC_Comparer();

			__comparersForType["ctry"] = new DigitalForPubData_ctry_ASC_Comparer();
			__comparersForType["+ctry"] = new DigitalForPubData_ctry_ASC_Comparer();
			__comparersForType["-ctry"] = new DigitalForPubData_ctry_DESC_Comparer();

			__comparersForType["assgn_id"] = new DigitalForPubData_assgn_id_ASC_Comparer();
			__comparersForType["+assgn_id"] = new DigitalForPubData_assgn_id_ASC_Comparer();
			__comparersForType["-assgn_id"] = new DigitalForPubData_assgn_id_DESC_Comparer();

			__comparersForType["intent"] = new DigitalForPubData_intent_ASC_Comparer();
			__comparersForType["+intent"] = new DigitalForPubData_intent_ASC_Comparer();
			__comparersForType["-intent"] = new DigitalForPubData_intent_DESC_Comparer();

			__comparersForType["adm_ref_id"] = new DigitalForPubData_adm_ref_id_ASC_Comparer();
			__comparersForType["+adm_ref_id"] = new DigitalForPubData_adm_ref_id_ASC_Comparer();
			__comparersForType["-adm_ref_id"] = new DigitalForPubData_adm_ref_id_DESC_Comparer();

			__comparersForType["sfn_id"] = new DigitalForPubData_sfn_id_ASC_Comparer();
			__comparersForType["+sfn_id"] = new DigitalForPubData_sfn_id_ASC_Comparer();
			__comparersForType["-sfn_id"] = new DigitalForPubData_sfn_id_DESC_Comparer();

			__comparersForType["assoc_allot_id"] = new DigitalForPubData_assoc_allot_id_ASC_Comparer();
			__comparersForType["+assoc_allot_id"] = new DigitalForPubData_assoc_allot_id_ASC_Comparer();
			__comparersForType["-assoc_allot_id"] = new DigitalForPubData_assoc_allot_id_DESC_Comparer();

			__comparersForType["notice_typ"] = new DigitalForPubData_notice_typ_ASC_Comparer();
			__comparersForType["+notice_typ"] = new DigitalForPubData_notice_typ_ASC_Comparer();
			__comparersForType["-notice_typ"] = new DigitalForPubData_notice_typ_DESC_Comparer();

			__comparersForType["site_or_allot_name"] = new DigitalForPubData_site_or_allot_name_ASC_Comparer();
			__comparersForType["+site_or_allot_name"] = new DigitalForPubData_site_or_allot_name_ASC_Comparer();
			__comparersForType["-site_or_allot_name"] = new DigitalForPubData_site_or_allot_name_DESC_Comparer();

			__comparersForType["tv_chan"] = new DigitalForPubData_tv_chan_ASC_Comparer();
			__comparersForType["+tv_chan"] = new DigitalForPubData_tv_chan_ASC_Comparer();
			__comparersForType["-tv_chan"] = new DigitalForPubData_tv_chan_DESC_Comparer();

			__comparersForType["freq_block"] = new DigitalForPubData_freq_block_ASC_Comparer();
			__comparersForType["+freq_block"] = new DigitalForPubData_freq_block_ASC_Comparer();
			__comparersForType["-freq_block"] = new DigitalForPubData_freq_block_DESC_Comparer();

			__comparersForType["fragment"] = new DigitalForPubData_fragment_ASC_Comparer();
			__comparersForType["+fragment"] = new DigitalForPubData_fragment_ASC_Comparer();
			__comparersForType["-fragment"] = new DigitalForPubData_fragment_DESC_Comparer();

			__comparersForType["freq_assgn"] = new DigitalForPubData_freq_assgn_ASC_Comparer();
			__comparersForType["+freq_assgn"] = new DigitalForPubData_freq_assgn_ASC_Comparer();
			__comparersForType["-freq_assgn"] = new DigitalForPubData_freq_assgn_DESC_Comparer();

			// Only the numeric ERP and coordinate properties are registered; the _noNull text
			// twins get no entries.
			__comparersForType["erp_h_dbw"] = new DigitalForPubData_erp_h_dbw_ASC_Comparer();
			__comparersForType["+erp_h_dbw"] = new DigitalForPubData_erp_h_dbw_ASC_Comparer();
			__comparersForType["-erp_h_dbw"] = new DigitalForPubData_erp_h_dbw_DESC_Comparer();

			__comparersForType["erp_v_dbw"] = new DigitalForPubData_erp_v_dbw_ASC_Comparer();
			__comparersForType["+erp_v_dbw"] = new DigitalForPubData_erp_v_dbw_ASC_Comparer();
			__comparersForType["-erp_v_dbw"] = new DigitalForPubData_erp_v_dbw_DESC_Comparer();

			__comparersForType["longitude"] = new DigitalForPubData_longitude_ASC_Comparer();
			__comparersForType["+longitude"] = new DigitalForPubData_longitude_ASC_Comparer();
			__comparersForType["-longitude"] = new DigitalForPubData_longitude_DESC_Comparer();

			__comparersForType["latitude"] = new DigitalForPubData_latitude_ASC_Comparer();
			__comparersForType["+latitude"] = new DigitalForPubData_latitude_ASC_Comparer();
			__comparersForType["-latitude"] = new DigitalForPubData_latitude_DESC_Comparer();

			// d_rcv is the last registration. A new property needs its own three entries here to
			// be found in this table by name.
			__comparersForType["d_rcv"] = new DigitalForPubData_d_rcv_ASC_Comparer();
			__comparersForType["+d_rcv"] = new DigitalForPubData_d_rcv_ASC_Comparer();
			__comparersForType["-d_rcv"] = new DigitalForPubData_d_rcv_DESC_Comparer();
		}

		/// <summary>
		/// Plain accessor over _sel_flag; no property in this class validates or transforms its
		/// value.
		/// </summary>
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
		/// Registered for sorting, although DigitalForPubConsumer never assigns it.
		/// </summary>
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

		public int terrakey
		{
			get
			{
				return _terrakey;
			}
			set
			{
				_terrakey = value;
			}
		}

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

		public string intent
		{
			get
			{
				return _intent;
			}
			set
			{
				_intent = value;
			}
		}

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

		public string sfn_id
		{
			get
			{
				return _sfn_id;
			}
			set
			{
				_sfn_id = value;
			}
		}

		public string assoc_allot_id
		{
			get
			{
				return _assoc_allot_id;
			}
			set
			{
				_assoc_allot_id = value;
			}
		}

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

		/// <summary>
		/// DigitalForPubConsumer never stores an empty string here; a row with both names blank
		/// leaves this null.
		/// </summary>
		public string site_or_allot_name
		{
			get
			{
				return _site_or_allot_name;
			}
			set
			{
				_site_or_allot_name = value;
			}
		}

		public string tv_chan
		{
			get
			{
				return _tv_chan;
			}
			set
			{
				_tv_chan = value;
			}
		}

		public string freq_block
		{
			get
			{
				return _freq_block;
			}
			set
			{
				_freq_block = value;
			}
		}

		public string fragment
		{
			get
			{
				return _fragment;
			}
			set
			{
				_fragment = value;
			}
		}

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

		/// <summary>
		/// The _noNull properties have separate setters. Assigning erp_h_dbw does not update
		/// erp_h_dbw_noNull, so both are set together, as DigitalForPubConsumer does.
		/// </summary>
		public string erp_h_dbw_noNull
		{
			get
			{
				return _erp_h_dbw_noNull;
			}
			set
			{
				_erp_h_dbw_noNull = value;
			}
		}

		public double erp_h_dbw
		{
			get
			{
				return _erp_h_dbw;
			}
			set
			{
				_erp_h_dbw = value;
			}
		}

		public string erp_v_dbw_noNull
		{
			get
			{
				return _erp_v_dbw_noNull;
			}
			set
			{
				_erp_v_dbw_noNull = value;
			}
		}

		public double erp_v_dbw
		{
			get
			{
				return _erp_v_dbw;
			}
			set
			{
				_erp_v_dbw = value;
			}
		}

		/// <summary>
		/// Holds formatted coordinate text, not the ToString of longitude.
		/// </summary>
		public string longitude_noNull
		{
			get
			{
				return _longitude_noNull;
			}
			set
			{
				_longitude_noNull = value;
			}
		}

		public double longitude
		{
			get
			{
				return _longitude;
			}
			set
			{
				_longitude = value;
			}
		}

		public string latitude_noNull
		{
			get
			{
				return _latitude_noNull;
			}
			set
			{
				_latitude_noNull = value;
			}
		}

		/// <summary>
		/// Returns negative infinity for an instance never filled, but 0 for one built by
		/// DigitalForPubConsumer from a row with no lat_deg.
		/// </summary>
		public double latitude
		{
			get
			{
				return _latitude;
			}
			set
			{
				_latitude = value;
			}
		}

		/// <summary>
		/// DateTime is a value type, so an instance never filled holds DateTime.MinValue rather
		/// than null.
		/// </summary>
		public DateTime d_rcv
		{
			get
			{
				return _d_rcv;
			}
			set
			{
				_d_rcv = value;
			}
		}
	}
}
