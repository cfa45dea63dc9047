/*
 * Row objects for digital contour query results: one abstract base holding every column as a
 * get/set property over a private field, and six subclasses that add nothing but their own type.
 * That type matters because consumers key their field lists on the row class's full name, and each
 * consumer instantiates its own subclass.
 */
namespace brivodex.br.ge06.sql
{
	public abstract class DigitalContourData
	{
		private int _terrakey;
		private int _notice_type;
		private int _linked_type;
		/// <summary>
		/// Geometry and multi-value columns are raw byte arrays; the properties store and return
		/// the same array reference, not a copy.
		/// </summary>
		private byte[] _tx_pt_obj;
		private byte[] _rx_shps_obj;
		private int _ch_idx_ac;
		private int _ch_idx_av;
		private int _ch_idx_as;

		private int _multi_ac;
		private int _multi_av;
		private byte[] _multi_acs;
		private byte[] _multi_avs;

		private int _is_multi_all_ac;
		private int _is_multi_all_av;

		/// <summary>
		/// Protected, so only the subclasses are instantiated; their inherited public properties
		/// are what reflection-based code such as GenericComparer finds.
		/// </summary>
		protected DigitalContourData() { }

		public int terrakey
		{
			set { _terrakey = value; }
			get { return _terrakey; }
		}
		public int notice_type
		{
			set { _notice_type = value; }
			get { return _notice_type; }
		}
		public int linked_type
		{
			set { _linked_type = value; }
			get { return _linked_type; }
		}
		public byte[] tx_pt_obj
		{
			set { _tx_pt_obj = value; }
			get { return _tx_pt_obj; }
		}
		public byte[] rx_shps_obj
		{
			set { _rx_shps_obj = value; }
			get { return _rx_shps_obj; }
		}
		public int ch_idx_ac
		{
			set { _ch_idx_ac = value; }
			get { return _ch_idx_ac; }
		}
		public int ch_idx_av
		{
			set { _ch_idx_av = value; }
			get { return _ch_idx_av; }
		}
		public int ch_idx_as
		{
			set { _ch_idx_as = value; }
			get { return _ch_idx_as; }
		}
		public int multi_ac
		{
			set { _multi_ac = value; }
			get { return _multi_ac; }
		}
		public int multi_av
		{
			set { _multi_av = value; }
			get { return _multi_av; }
		}
		public byte[] multi_acs
		{
			set { _multi_acs = value; }
			get { return _multi_acs; }
		}
		public byte[] multi_avs
		{
			set { _multi_avs = value; }
			get { return _multi_avs; }
		}
		public int is_multi_all_ac
		{
			set { _is_multi_all_ac = value; }
			get { return _is_multi_all_ac; }
		}
		public int is_multi_all_av
		{
			set { _is_multi_all_av = value; }
			get { return _is_multi_all_av; }
		}
	}

	public class DigitalContourVHFData : DigitalContourData
	{
		public DigitalContourVHFData() {}
	}

	public class DigitalContourUHFData : DigitalContourData
	{
		public DigitalContourUHFData() {}
	}

	public class DigitalAffectedContourVHFData : DigitalContourData
	{
		public DigitalAffectedContourVHFData() {}
	}

	public class DigitalAffectedContourUHFData : DigitalContourData
	{
		public DigitalAffectedContourUHFData() {}
	}

	public class DigitalInterferersContourVHFData : DigitalContourData
	{
		public DigitalInterferersContourVHFData() {}
	}

	public class DigitalInterferersContourUHFData : DigitalContourData
	{
		public DigitalInterferersContourUHFData() {}
	}
}
