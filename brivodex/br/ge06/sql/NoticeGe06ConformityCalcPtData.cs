/*
 * Holds the sixteen values read for one calculation point: a groupkey, azm, dist, lon_dec and
 * lat_dec, three impl_fs values, three envelope_fs values, rx_ant_hgt, system_type and three
 * delta_fs values. The static constructor registers a comparer table under this type's full name
 * in GenericComparer.comparersByType, with ascending and descending entries for every one of the
 * sixteen fields, so sorting code can choose one by name. A bare name or a "+" prefix means
 * ascending order, and a "-" prefix means descending order.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class NoticeGe06ConformityCalcPtData {

		protected int _groupkey;
		protected float _azm;
		protected float _dist;
		protected float _lon_dec;
		protected float _lat_dec;
		/// <summary>
		/// The nine impl_fs, envelope_fs and delta_fs fields start at Single.NegativeInfinity
		/// instead of zero. An object made with the empty constructor and never given these values
		/// therefore has the lowest ordinary float. Ascending comparers built on float.CompareTo
		/// put it before every finite value, and only NaN sorts lower.
		/// </summary>
		protected float _impl_fs = Single.NegativeInfinity;
		protected float _impl_fs_h = Single.NegativeInfinity;
		protected float _impl_fs_v = Single.NegativeInfinity;
		protected float _envelope_fs = Single.NegativeInfinity;
		protected float _envelope_fs_h = Single.NegativeInfinity;
		protected float _envelope_fs_v = Single.NegativeInfinity;
		/// <summary>
		/// rx_ant_hgt and the location fields keep the default of 0.
		/// </summary>
		protected float _rx_ant_hgt;
		/// <summary>
		/// system_type stays null until it is set, because neither constructor gives it a value
		/// unless one is passed.
		/// </summary>
		protected string _system_type;
		protected float _delta_fs = Single.NegativeInfinity;
		protected float _delta_fs_h = Single.NegativeInfinity;
		protected float _delta_fs_v = Single.NegativeInfinity;

		/// <summary>
		/// Leaves the fields at their initial values: 0 for groupkey, azm, dist, lon_dec, lat_dec
		/// and rx_ant_hgt, null for system_type, and negative infinity for the nine impl_fs,
		/// envelope_fs and delta_fs fields. This is the constructor the reader consumer uses before
		/// it assigns each property.
		/// </summary>
		public NoticeGe06ConformityCalcPtData () {
		}

		/// <summary>
		/// Assigns all sixteen fields directly from the arguments, in the same order as the columns
		/// the consumer reads. Any argument passed here overrides the negative-infinity defaults.
		/// </summary>
		public NoticeGe06ConformityCalcPtData (int __groupkey,float __azm,float __dist,float __lon_dec,float __lat_dec,float __impl_fs,float __impl_fs_h,float __impl_fs_v,float __envelope_fs,float __envelope_fs_h,float __envelope_fs_v,float __rx_ant_hgt,string __system_type,float __delta_fs,float __delta_fs_h,float __delta_fs_v) {
			_groupkey = __groupkey;
			_azm = __azm;
			_dist = __dist;
			_lon_dec = __lon_dec;
			_lat_dec = __lat_dec;
			_impl_fs = __impl_fs;
			_impl_fs_h = __impl_fs_h;
			_impl_fs_v = __impl_fs_v;
			_envelope_fs = __envelope_fs;
			_envelope_fs_h = __envelope_fs_h;
			_envelope_fs_v = __envelope_fs_v;
			_rx_ant_hgt = __rx_ant_hgt;
			_system_type = __system_type;
			_delta_fs = __delta_fs;
			_delta_fs_h = __delta_fs_h;
			_delta_fs_v = __delta_fs_v;
		}

		/// <summary>
		/// Runs once, before the type is first used. The table is put into comparersByType before
		/// it is filled. Because the registry stores a reference to this same Hashtable, the
		/// entries added below appear there as well.
		/// </summary>
		static NoticeGe06ConformityCalcPtData() {

			Hashtable comparers = new Hashtable();
			GenericComparer.comparersByType[
			  new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData().GetType().FullName] = comparers;

			NoticeGe06ConformityCalcPtData dummy = 
			  new NoticeGe06ConformityCalcPtData();
			// The class declares no base, so BaseType is System.Object, and a parent table is
			// copied only if one was registered under that name. The assignments below come after
			// the copy, so for matching keys this type's comparers replace the inherited ones.
			Hashtable parentComparers = (Hashtable)GenericComparer.comparersByType[
				dummy.GetType().BaseType.FullName];
			if (parentComparers != null) {
			  IDictionaryEnumerator ike = parentComparers.GetEnumerator();
			  while (ike.MoveNext()) {
	                    comparers[ike.Key] = ike.Value;
			  }
			}

		// Each field gets three keys, and every key gets its own comparer instance. For example,
		// "groupkey" and "+groupkey" both map to a new groupkey_ASC_Comparer, and "-groupkey" maps
		// to groupkey_DESC_Comparer.
		comparers["groupkey"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_groupkey_ASC_Comparer();
		comparers["+groupkey"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_groupkey_ASC_Comparer();
		comparers["-groupkey"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_groupkey_DESC_Comparer();
		comparers["azm"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_azm_ASC_Comparer();
		comparers["+azm"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_azm_ASC_Comparer();
		comparers["-azm"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_azm_DESC_Comparer();
		comparers["dist"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_dist_ASC_Comparer();
		comparers["+dist"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_dist_ASC_Comparer();
		comparers["-dist"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_dist_DESC_Comparer();
		comparers["lon_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lon_dec_ASC_Comparer();
		comparers["+lon_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lon_dec_ASC_Comparer();
		comparers["-lon_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lon_dec_DESC_Comparer();
		comparers["lat_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lat_dec_ASC_Comparer();
		comparers["+lat_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lat_dec_ASC_Comparer();
		comparers["-lat_dec"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_lat_dec_DESC_Comparer();
		// The impl_fs keys sort by the float value. Entries still at negative infinity come first
		// in ascending order and last in descending order.
		comparers["impl_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_ASC_Comparer();
		comparers["+impl_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_ASC_Comparer();
		comparers["-impl_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_DESC_Comparer();
		comparers["impl_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_h_ASC_Comparer();
		comparers["+impl_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_h_ASC_Comparer();
		comparers["-impl_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_h_DESC_Comparer();
		comparers["impl_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_v_ASC_Comparer();
		comparers["+impl_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_v_ASC_Comparer();
		comparers["-impl_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_impl_fs_v_DESC_Comparer();
		comparers["envelope_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_ASC_Comparer();
		comparers["+envelope_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_ASC_Comparer();
		comparers["-envelope_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_DESC_Comparer();
		comparers["envelope_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_h_ASC_Comparer();
		comparers["+envelope_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_h_ASC_Comparer();
		comparers["-envelope_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_h_DESC_Comparer();
		comparers["envelope_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_v_ASC_Comparer();
		comparers["+envelope_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_v_ASC_Comparer();
		comparers["-envelope_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_envelope_fs_v_DESC_Comparer();
		// rx_ant_hgt defaults to 0, so an unset height sorts among any real zero values.
		comparers["rx_ant_hgt"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_rx_ant_hgt_ASC_Comparer();
		comparers["+rx_ant_hgt"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_rx_ant_hgt_ASC_Comparer();
		comparers["-rx_ant_hgt"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_rx_ant_hgt_DESC_Comparer();
		// system_type is the only string key in this table.
		comparers["system_type"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_system_type_ASC_Comparer();
		comparers["+system_type"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_system_type_ASC_Comparer();
		comparers["-system_type"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_system_type_DESC_Comparer();
		// The delta_fs comparers sort entries whose value was never set at the negative-infinity
		// end, just like the impl_fs and envelope_fs fields.
		comparers["delta_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_ASC_Comparer();
		comparers["+delta_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_ASC_Comparer();
		comparers["-delta_fs"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_DESC_Comparer();
		comparers["delta_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_h_ASC_Comparer();
		comparers["+delta_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_h_ASC_Comparer();
		comparers["-delta_fs_h"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_h_DESC_Comparer();
		comparers["delta_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_v_ASC_Comparer();
		comparers["+delta_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_v_ASC_Comparer();
		comparers["-delta_fs_v"] = new brivodex.br.ge06.sql.NoticeGe06ConformityCalcPtData_delta_fs_v_DESC_Comparer();

		}

		public int groupkey { 
			get { return _groupkey; }
			set { _groupkey = value; }
		}

		public float azm { 
			get { return _azm; }
			set { _azm = value; }
		}

		public float dist { 
			get { return _dist; }
			set { _dist = value; }
		}

		public float lon_dec { 
			get { return _lon_dec; }
			set { _lon_dec = value; }
		}

		public float lat_dec { 
			get { return _lat_dec; }
			set { _lat_dec = value; }
		}

		/// <summary>
		/// Returns negative infinity until a value is assigned, as set by the field initializer.
		/// </summary>
		public float impl_fs { 
			get { return _impl_fs; }
			set { _impl_fs = value; }
		}

		public float impl_fs_h { 
			get { return _impl_fs_h; }
			set { _impl_fs_h = value; }
		}

		public float impl_fs_v { 
			get { return _impl_fs_v; }
			set { _impl_fs_v = value; }
		}

		public float envelope_fs { 
			get { return _envelope_fs; }
			set { _envelope_fs = value; }
		}

		public float envelope_fs_h { 
			get { return _envelope_fs_h; }
			set { _envelope_fs_h = value; }
		}

		public float envelope_fs_v { 
			get { return _envelope_fs_v; }
			set { _envelope_fs_v = value; }
		}

		public float rx_ant_hgt { 
			get { return _rx_ant_hgt; }
			set { _rx_ant_hgt = value; }
		}

		/// <summary>
		/// May be null when the object was made with the empty constructor and never assigned.
		/// Values read through the consumer are trimmed.
		/// </summary>
		public string system_type { 
			get { return _system_type; }
			set { _system_type = value; }
		}

		/// <summary>
		/// Like impl_fs and envelope_fs, returns negative infinity until it is assigned.
		/// </summary>
		public float delta_fs { 
			get { return _delta_fs; }
			set { _delta_fs = value; }
		}

		public float delta_fs_h { 
			get { return _delta_fs_h; }
			set { _delta_fs_h = value; }
		}

		public float delta_fs_v { 
			get { return _delta_fs_v; }
			set { _delta_fs_v = value; }
		}


	}

}
