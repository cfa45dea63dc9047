/*
 * Holds one record of int, string, byte array and int array values. They are set once in the
 * constructor and exposed through get-only properties, so the fields cannot be reassigned
 * afterwards. The arrays are stored as passed, and the properties return those same array objects,
 * so a change to their elements through any reference is seen by every holder of the record. No
 * value is checked or converted, so null strings and arrays pass through as given.
 */
namespace brivodex.br.ge06.utils
{
	public class ShpDataDigital
  {
		private int _terrakey;
		private string _adm;
		private string _adm_ref_id;
		private string _assoc_allot_id;
		private int _notice_type;
		private string _site_name;
		private string _allot_name;
		private string _sfn_id;
		private string _ch_or_freq_block;
		private string _avail_ch_or_freq_block;
		private string _assigned_ch_or_freq_block;
		private int _linked_type;
		/// <summary>
		/// Raw bytes kept as given; nothing here parses them.
		/// </summary>
		private byte[] _tx_pt_obj;
		private byte[] _rx_shps_obj;
		private int _ch_idx_ac;
		private int _ch_idx_av;
		private int _ch_idx_as;
		private int _multi_ac;
		private int _multi_av;
		/// <summary>
		/// Stored as passed, with no length check; null is accepted.
		/// </summary>
		private int[] _multi_acs;
		private int[] _multi_avs;
		private int _is_multi_all_ac;
		private int _is_multi_all_av;

		/// <summary>
		/// Takes every value by position, and many neighbouring parameters share a type, so
		/// swapping two of them still compiles and shows up only as wrong data.
		/// </summary>
		public ShpDataDigital(
			int terrakey_,
			string adm_,
			string adm_ref_id_,
			string assoc_allot_id_,
			int notice_type_,
			string site_name_,
			string allot_name_,
			string sfn_id_,
			string ch_or_freq_block_,
			string avail_ch_or_freq_block_,
			string assigned_ch_or_freq_block_,
			int linked_type_,
			byte[] tx_pt_obj_,
			byte[] rx_shps_obj_,
			int ch_idx_ac_,
			int ch_idx_av_,
			int ch_idx_as_,
			int multi_ac_,
			int multi_av_,
			int[] multi_acs_,
			int[] multi_avs_,
			int is_multi_all_ac_,
			int is_multi_all_av_
			) {
			_terrakey = terrakey_;
			_adm = adm_;
			_adm_ref_id = adm_ref_id_;
			_assoc_allot_id = assoc_allot_id_;
			_notice_type = notice_type_;
			_site_name = site_name_;
			_allot_name = allot_name_;
			_sfn_id = sfn_id_;
			_ch_or_freq_block = ch_or_freq_block_;
			_avail_ch_or_freq_block = avail_ch_or_freq_block_;
			_assigned_ch_or_freq_block = assigned_ch_or_freq_block_;
			_linked_type = linked_type_;
			_tx_pt_obj = tx_pt_obj_;
			_rx_shps_obj = rx_shps_obj_;
			_ch_idx_ac = ch_idx_ac_;
			_ch_idx_av = ch_idx_av_;
			_ch_idx_as = ch_idx_as_;
			_multi_ac = multi_ac_;
			_multi_av = multi_av_;
			_multi_ac = multi_ac_;
			_multi_av = multi_av_;
			_is_multi_all_ac = is_multi_all_ac_;
			_is_multi_all_av = is_multi_all_av_;
			_multi_acs = multi_acs_;
			_multi_avs = multi_avs_;
		}

		public int terrakey {
			get {return _terrakey;}
		}
		public string adm {
			get {return _adm;}
		}
		public string adm_ref_id {
			get {return _adm_ref_id;}
		}
		public string assoc_allot_id {
			get {return _assoc_allot_id;}
		}
		public int notice_type {
			get {return _notice_type;}
		}
		public string site_name {
			get {return _site_name;}
		}
		public string allot_name {
			get {return _allot_name;}
		}
		public string sfn_id {
			get {return _sfn_id;}
		}
		public string ch_or_freq_block {
			get {return _ch_or_freq_block;}
		}
		public string avail_ch_or_freq_block {
			get {return _avail_ch_or_freq_block;}
		}
		public string assigned_ch_or_freq_block {
			get {return _assigned_ch_or_freq_block;}
		}
		public int linked_type {
			get {return _linked_type;}
		}
		public byte[] tx_pt_obj {
			get {return _tx_pt_obj;}
		}
		public byte[] rx_shps_obj {
			get {return _rx_shps_obj;}
		}
		public int ch_idx_ac {
			get {return _ch_idx_ac;}
		}
		public int ch_idx_av {
			get {return _ch_idx_av;}
		}
		public int ch_idx_as {
			get {return _ch_idx_as;}
		}
		public int multi_ac {
			get {return _multi_ac;}
		}
		public int multi_av {
			get {return _multi_av;}
		}
		/// <summary>
		/// Returns the stored array itself, not a copy.
		/// </summary>
		public int[] multi_acs {
			get {return _multi_acs;}
		}
		public int[] multi_avs {
			get {return _multi_avs;}
		}
		public int is_multi_all_ac {
			get {return _is_multi_all_ac;}
		}
		public int is_multi_all_av {
			get {return _is_multi_all_av;}
		}
  }
}
