/*
 * Holds one row's values as a read-only record: the constructor copies its seventeen arguments
 * into private fields, and each get-only property returns one of them unchanged.
 * ShpDataUtil.GetOSSummaryData builds instances from DataTable rows. It reads each byte array
 * column through a helper that turns a database null into a null reference, so any of the ten byte
 * array properties can return null, and it picks the column for terrakey by query type.
 */
namespace brivodex.br.ge06.utils
{
  public class ShpDataOS
  {
		private int _terrakey;
		/// <summary>
		/// Stored as given, with no check that freq_min is at most freq_max.
		/// </summary>
		private double _freq_min;
		private double _freq_max;
		private byte[] _common_tx_pts_obj;
		private byte[] _common_tx_shps_obj;
		private byte[] _calculated_tx_pts_obj;
		private byte[] _calculated_tx_shps_obj;
		private byte[] _notice_tx_shps_obj;
		private byte[] _common_rx_pts_obj;
		private byte[] _common_rx_shps_obj;
		private byte[] _calculated_rx_pts_obj;
		private byte[] _calculated_rx_shps_obj;
		private byte[] _notice_rx_shps_obj;
		private string _adm;
		private string _assgn_id;
		private string _site_name;
		private double _freq_assgn;

		/// <summary>
		/// Seventeen positional arguments, ten of them byte arrays with the five tx columns before
		/// the five rx columns; passing them in another order compiles but attaches data to the
		/// wrong properties.
		/// </summary>
		public ShpDataOS(int terrakey_,
									double freq_min_,
									double freq_max_,
									byte[] common_tx_pts_obj_,
									byte[] common_tx_shps_obj_,
									byte[] calculated_tx_pts_obj_,
									byte[] calculated_tx_shps_obj_,
									byte[] notice_tx_shps_obj_,
									byte[] common_rx_pts_obj_,
									byte[] common_rx_shps_obj_,
									byte[] calculated_rx_pts_obj_,
									byte[] calculated_rx_shps_obj_,
									byte[] notice_rx_shps_obj_,
									string adm_,
									string assgn_id_,
									string site_name_,
									double freq_assgn_) {
			_terrakey = terrakey_;
			_freq_min = freq_min_;
			_freq_max = freq_max_;
			_common_tx_pts_obj = common_tx_pts_obj_;
			_common_tx_shps_obj = common_tx_shps_obj_;
			_calculated_tx_pts_obj = calculated_tx_pts_obj_;
			_calculated_tx_shps_obj = calculated_tx_shps_obj_;
			_notice_tx_shps_obj = notice_tx_shps_obj_;
			_common_rx_pts_obj = common_rx_pts_obj_;
			_common_rx_shps_obj = common_rx_shps_obj_;
			_calculated_rx_pts_obj = calculated_rx_pts_obj_;
			_calculated_rx_shps_obj = calculated_rx_shps_obj_;
			_notice_rx_shps_obj = notice_rx_shps_obj_;
			_adm = adm_;
			_assgn_id = assgn_id_;
			_site_name = site_name_;
			_freq_assgn = freq_assgn_;
		}

		public int terrakey {
			get {return _terrakey;}
		}
		public double freq_min {
			get {return _freq_min;}
		}
		public double freq_max {
			get {return _freq_max;}
		}
		/// <summary>
		/// Returns the stored array itself, so edits to its elements are seen by every holder; it
		/// is null when the source column held a database null.
		/// </summary>
		public byte[] common_tx_pts_obj {
			get {return _common_tx_pts_obj;}
		}
		public byte[] common_tx_shps_obj {
			get {return _common_tx_shps_obj;}
		}
		public byte[] calculated_tx_pts_obj {
			get {return _calculated_tx_pts_obj;}
		}
		public byte[] calculated_tx_shps_obj {
			get {return _calculated_tx_shps_obj;}
		}
		public byte[] notice_tx_shps_obj {
			get {return _notice_tx_shps_obj;}
		}
		public byte[] common_rx_pts_obj {
			get {return _common_rx_pts_obj;}
		}
		public byte[] common_rx_shps_obj {
			get {return _common_rx_shps_obj;}
		}
		public byte[] calculated_rx_pts_obj {
			get {return _calculated_rx_pts_obj;}
		}
		public byte[] calculated_rx_shps_obj {
			get {return _calculated_rx_shps_obj;}
		}
		public byte[] notice_rx_shps_obj {
			get {return _notice_rx_shps_obj;}
		}
		public string adm {
			get {return _adm;}
		}
		public string assgn_id {
			get {return _assgn_id;}
		}
		public string site_name {
			get {return _site_name;}
		}
		public double freq_assgn {
			get {return _freq_assgn;}
		}
	}
}
