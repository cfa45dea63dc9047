/*
 * Holds one row's values as a read-only record: the constructor stores its five arguments, and
 * each property returns one of them unchanged. ShpDataUtil.GetShpDataAnalog builds it from a
 * DataTable row.
 */
namespace brivodex.br.ge06.utils
{
	public class ShpDataAnalog
  {
		private int _terrakey;
		private string _adm;
		private string _assgn_id;
		private string _site_name;
		private string _tv_chan;

		public ShpDataAnalog(
			int terrakey_,
			string adm_,
			string assgn_id_,
			string site_name_,
			string tv_chan_
			) {
			_terrakey = terrakey_;
			_adm = adm_;
			_assgn_id = assgn_id_;
			_site_name = site_name_;
			_tv_chan = tv_chan_;
		}

		public int terrakey {
			get {return _terrakey;}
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
		public string tv_chan {
			get {return _tv_chan;}
		}
  }
}
