/*
 * Holds one request: administration, a key, a fragment, a frequency range with an assigned
 * frequency, and two overlap bitmaps, one a BitArray and one packed into a 64-bit integer. The
 * abstract base stores these fields and OSReq adds an assignment identifier.
 */
using System;
using System.Collections;
using MSAccessLib;
using System.Windows.Forms;
using RunTimeSettings;

namespace brivodex.br.ge06.utils
{
	public abstract class Req
	{
		public int admIdx;
		public string adm;
		public double freqMin;
		public double freq_assgn;
		public double freqMax;
		public int terrakey;
		public string fragment;
		public UInt64 bitmapOverlapUHF;
		public BitArray bitmapOverlapVHF;
		public bool isUHF;

		public Req(int _terrakey, int _admIdx, string _adm, string _fragment, double _freqMin, double _freq_assgn, double _freqMax, BitArray _bitmapOverlapVHF, UInt64 _bitmapOverlapUHF)
		{
			terrakey = _terrakey;
			admIdx = _admIdx;
			adm = _adm;
			freqMin = _freqMin;
			freq_assgn = _freq_assgn;
			freqMax = _freqMax;
			fragment = _fragment;
			bitmapOverlapVHF = _bitmapOverlapVHF;
			bitmapOverlapUHF = _bitmapOverlapUHF;
			// Set from the upper bound alone, with a strict comparison: freqMax of exactly 300
			// gives false, 300.5 gives true.
			isUHF = _freqMax > 300;
		}
	}

	public class OSReq : Req
	{
		public string assignId;
		public string stn_cls;

		public OSReq(int _terrakey, string _assignId, int _admIdx, string _adm, string _fragment, double _freqMin, double _freq_assgn, double _freqMax, BitArray _bitmapOverlapVHF, UInt64 _bitmapOverlapUHF)
			: base(_terrakey, _admIdx, _adm, _fragment, _freqMin, _freq_assgn, _freqMax, _bitmapOverlapVHF, _bitmapOverlapUHF)
		{
			assignId = _assignId;
		}
	}
}
