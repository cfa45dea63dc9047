using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// The GE06 VHF (Band III) channels of the digital plan, in one index space shared by all
	/// systems so that a requirement's channels fit one BitArray:
	/// indexes 2 to 39 are the T-DAB blocks 5A to 13F (1.536 MHz, system SYS_T_DAB = 14),
	/// 40 to 47 the DVB-T 7 MHz channels 5 to 12 (174-230 MHz, centre 177.5 + 7(n-5),
	/// system SYS_DVB_T_7MHz = 7) and 48 to 54 the DVB-T 8 MHz channels 4 to 10
	/// (174-230 MHz, centre 178 + 8(n-4), system SYS_DVB_T_8MHz = 8). Indexes 0 and 1 are not
	/// channels (the result tables have per-channel columns multi_ac2 to multi_ac70 only).
	/// A bitmap string holds BITMAP_LENGTH (70, the width of the result files) characters,
	/// character j for index j + 1, '1' for a set channel; indexes past the table stay '0'.
	/// The DVB-T system of a geographic area is the 7 MHz raster for the areas of
	/// Table A.3.1-3 and the 8 MHz raster for the other GE06 areas (GetSysFromGeo).
	/// </summary>
	public class ChannelUtilVHF_DP : ChannelUtil
	{
		/// <summary>
		/// No VHF system: the geographic area is not a GE06 area.
		/// </summary>
		public const int SYS_NONE = 0;
		public const int SYS_DVB_T_7MHz = 7;
		public const int SYS_DVB_T_8MHz = 8;
		public const int SYS_T_DAB = 14;

		/// <summary>
		/// Characters of a VHF bitmap string (indexes 1 to 70).
		/// </summary>
		public const int BITMAP_LENGTH = 70;

		public const double T_DAB_BLOCK_WIDTH = 1.536d;

		private static readonly string[] T_DAB_BLOCKS = new string[] {
			"5A", "5B", "5C", "5D", "6A", "6B", "6C", "6D", "7A", "7B", "7C", "7D",
			"8A", "8B", "8C", "8D", "9A", "9B", "9C", "9D", "10A", "10B", "10C", "10D",
			"11A", "11B", "11C", "11D", "12A", "12B", "12C", "12D",
			"13A", "13B", "13C", "13D", "13E", "13F" };

		/// <summary>
		/// Centre frequencies (MHz) of T_DAB_BLOCKS, in the same order.
		/// </summary>
		private static readonly double[] T_DAB_CENTRES = new double[] {
			174.928, 176.640, 178.352, 180.064, 181.936, 183.648, 185.360, 187.072,
			188.928, 190.640, 192.352, 194.064, 195.936, 197.648, 199.360, 201.072,
			202.928, 204.640, 206.352, 208.064, 209.936, 211.648, 213.360, 215.072,
			216.928, 218.640, 220.352, 222.064, 223.936, 225.648, 227.360, 229.072,
			230.784, 232.496, 234.208, 235.776, 237.488, 239.200 };

		/// <summary>
		/// Geographic areas whose DVB-T channels in Band III use the 7 MHz raster
		/// (Table A.3.1-3); the other GE06 areas use the 8 MHz raster.
		/// </summary>
		private static readonly string[] TABLE_A_3_1__3 = new string[] {
			"ALB", "ALG", "AND", "ARS", "AUT", "AZR", "BEL", "BHR", "BIH", "CNR", "CVA", "CYP",
			"D", "DNK", "E", "EGY", "ERI", "ETH", "FIN", "FRO", "G", "GHA", "GIB", "GMB",
			"GRC", "HOL", "HRV", "I", "IRN", "IRQ", "ISL", "ISR", "JOR", "KEN", "KWT", "LBN",
			"LBR", "LBY", "LIE", "LUX", "MDR", "MKD", "MLT", "MNE", "MRC", "MWI", "NIG", "NOR",
			"OMA", "POR", "QAT", "S", "SDN", "SEY", "SMR", "SOM", "SRB", "SRL", "SUI", "SVN",
			"SYR", "TUN", "TUR", "TZA", "UAE", "UGA", "XGZ", "XWB", "YEM", "ZMB", "ZWE" };

		private static readonly Hashtable tableA_3_1__3 = new Hashtable();

		/// <summary>
		/// Known GE06 geographic areas; made on first use.
		/// </summary>
		private static AdmGeo admGeo = null;

		/// <summary>
		/// Per index: name, system, centre and width of the channel; indexes 0 and 1 stay empty.
		/// </summary>
		private static readonly string[] names = new string[BITMAP_LENGTH + 1];
		private static readonly int[] systems = new int[BITMAP_LENGTH + 1];
		private static readonly double[] centres = new double[BITMAP_LENGTH + 1];
		private static readonly FreqRange[] ranges = new FreqRange[BITMAP_LENGTH + 1];
		private static int lastIdx = 1;

		static ChannelUtilVHF_DP()
		{
			for (int i = 0; i < T_DAB_BLOCKS.Length; i++)
				AddChannel(T_DAB_BLOCKS[i], SYS_T_DAB, T_DAB_CENTRES[i], T_DAB_BLOCK_WIDTH);
			for (int n = 5; n <= 12; n++)
				AddChannel(n.ToString(), SYS_DVB_T_7MHz, 177.5d + 7d * (n - 5), 7d);
			for (int n = 4; n <= 10; n++)
				AddChannel(n.ToString(), SYS_DVB_T_8MHz, 178d + 8d * (n - 4), 8d);
			foreach (string geo in TABLE_A_3_1__3)
				tableA_3_1__3.Add(geo, true);
		}

		private static void AddChannel(string name, int sys, double centre, double width)
		{
			lastIdx++;
			names[lastIdx] = name;
			systems[lastIdx] = sys;
			centres[lastIdx] = centre;
			ranges[lastIdx] = new FreqRange(centre - width / 2d, centre + width / 2d);
		}

		/// <summary>
		/// The index of the channel (of system sys, or of any system when sys is SYS_NONE) whose
		/// centre is closest to freq.
		/// </summary>
		protected static int GetClosestChIdx(double freq, int sys)
		{
			int best = -1;
			for (int chIdx = 2; chIdx <= lastIdx; chIdx++)
			{
				if (sys != SYS_NONE && systems[chIdx] != sys)
					continue;
				if (best < 0 || Math.Abs(centres[chIdx] - freq) < Math.Abs(centres[best] - freq))
					best = chIdx;
			}
			return best;
		}

		/// <summary>
		/// A BitArray of all VHF indexes with none set.
		/// </summary>
		public static BitArray EmptyBitArray()
		{
			return new BitArray(BITMAP_LENGTH + 1);
		}

		/// <summary>
		/// The BitArray of the channel whose centre is closest to freq, when freq lies in that
		/// channel; empty otherwise.
		/// </summary>
		public static BitArray GetBitArray(double freq)
		{
			BitArray ba = EmptyBitArray();
			int chIdx = GetClosestChIdx(freq, SYS_NONE);
			if (ranges[chIdx].Contains(freq))
				ba.Set(chIdx, true);
			return ba;
		}

		/// <summary>
		/// Every index whose channel overlaps in frequency a channel set in ba (those included);
		/// channels that only touch at an edge do not overlap. E.g. DVB-T 7 MHz channel 5
		/// (174-181) gives itself, blocks 5A to 5D and 8 MHz channel 4 (174-182).
		/// </summary>
		public static BitArray GetOverlapBitArray(BitArray ba)
		{
			BitArray overlap = EmptyBitArray();
			for (int i = 2; i <= lastIdx && i < ba.Length; i++)
			{
				if (!ba[i])
					continue;
				for (int j = 2; j <= lastIdx; j++)
				{
					if (checkIfRequirementMustBeStored(new FreqRange[] { ranges[j] }, ranges[i].FreqMin, ranges[i].FreqMax))
						overlap.Set(j, true);
				}
			}
			return overlap;
		}

		/// <summary>
		/// True when some index is set in both (e.g. available channels against another
		/// requirement's overlap channels); false when either is null.
		/// </summary>
		public static bool HasOverlap(BitArray ba1, BitArray ba2)
		{
			if (ba1 == null || ba2 == null)
				return false;
			for (int i = 0; i < ba1.Length && i < ba2.Length; i++)
			{
				if (ba1[i] && ba2[i])
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same channels set in both; two nulls are equal.
		/// </summary>
		public static bool IsEqual(BitArray ba1, BitArray ba2)
		{
			if (ba1 == null || ba2 == null)
				return ba1 == ba2;
			for (int i = 0; i < Math.Max(ba1.Length, ba2.Length); i++)
			{
				bool b1 = i < ba1.Length && ba1[i];
				bool b2 = i < ba2.Length && ba2[i];
				if (b1 != b2)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The lowest set index, or -1 when none is set (or ba is null).
		/// </summary>
		public static int GetFirstChannelIdx(BitArray ba)
		{
			if (ba == null)
				return -1;
			for (int i = 0; i < ba.Length; i++)
			{
				if (ba[i])
					return i;
			}
			return -1;
		}

		/// <summary>
		/// True when more than one channel is set.
		/// </summary>
		public static bool IsBitArrayMultiChannel(BitArray ba)
		{
			int count = 0;
			for (int i = 0; ba != null && i < ba.Length; i++)
			{
				if (ba[i] && ++count > 1)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The 70-character bitmap string: character j is '1' when index j + 1 is set. A null
		/// BitArray gives all '0'.
		/// </summary>
		public static string GetBitmapStr(BitArray ba)
		{
			StringBuilder sb = new StringBuilder(BITMAP_LENGTH);
			for (int i = 1; i <= BITMAP_LENGTH; i++)
			{
				sb.Append(ba != null && i < ba.Length && ba[i] ? '1' : '0');
			}
			return sb.ToString();
		}

		/// <summary>
		/// The BitArray of a bitmap string as GetBitmapStr writes it; a string longer than 70
		/// characters throws.
		/// </summary>
		public static BitArray GetBitArrayFromBitmapStr(string bitmapStr)
		{
			if (bitmapStr.Length > BITMAP_LENGTH)
				throw new ApplicationException("VHF bitmap string longer than " + BITMAP_LENGTH + ": " + bitmapStr);
			BitArray ba = EmptyBitArray();
			for (int j = 0; j < bitmapStr.Length; j++)
			{
				if (bitmapStr[j] == '1')
					ba.Set(j + 1, true);
			}
			return ba;
		}

		/// <summary>
		/// The names of the channels of system sys set in a bitmap string, comma separated, e.g.
		/// "5A,12D" (channel names repeat across systems, so only the requirement's own system
		/// is listed); "" when none.
		/// </summary>
		public static string GetChannelsTextRepresentationFromBitmapStr(int sys, string bitmapStr)
		{
			BitArray ba = GetBitArrayFromBitmapStr(bitmapStr);
			StringBuilder sb = new StringBuilder();
			for (int chIdx = 2; chIdx <= lastIdx; chIdx++)
			{
				if (ba[chIdx] && systems[chIdx] == sys)
				{
					if (sb.Length > 0)
						sb.Append(',');
					sb.Append(names[chIdx]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The index of the channel called channelName in system sys, e.g. (14, "12D") gives 33;
		/// an unknown name throws.
		/// </summary>
		public static int GetChannelIndex(int sys, string channelName)
		{
			string name = channelName.Trim();
			for (int chIdx = 2; chIdx <= lastIdx; chIdx++)
			{
				if (systems[chIdx] == sys && names[chIdx] == name)
					return chIdx;
			}
			throw new ApplicationException("unknown VHF channel " + channelName + " for system " + sys);
		}

		/// <summary>
		/// Takes the channel with index chIdx out of the available channels.
		/// </summary>
		public static void ReduceAvailableChannels(AssignableReq req, int chIdx)
		{
			req.bitmapAvailableVHF.Set(chIdx, false);
		}

		/// <summary>
		/// The indexes (ints, ascending) of the channels in freqMin to freqMax, as
		/// ChannelUtilUHF.GetCompressedChIdxsList does for UHF: with onlyContained a channel must
		/// lie wholly inside the range, otherwise every overlapping channel counts.
		/// </summary>
		public static ArrayList GetChIdxsList(double freqMin, double freqMax, bool onlyContained)
		{
			ArrayList chIdxs = new ArrayList();
			for (int chIdx = 2; chIdx <= lastIdx; chIdx++)
			{
				FreqRange[] ch = new FreqRange[] { ranges[chIdx] };
				bool isIn;
				if (onlyContained)
					isIn = ch[0].FreqMin >= freqMin && ch[0].FreqMax <= freqMax;
				else if (freqMax > freqMin)
					isIn = checkIfRequirementMustBeStored(ch, freqMin, freqMax);
				else
					isIn = checkIfRequirementMustBeStored(ch, freqMin);
				if (isIn)
					chIdxs.Add(chIdx);
			}
			return chIdxs;
		}

		/// <summary>
		/// The frequency ranges of a DVB-T channel list ("5,6,9") in the raster of the
		/// geographic area, consecutive channels joined: in a 7 MHz area "5,6,9" gives 174-188
		/// and 202-209.
		/// </summary>
		public static FreqRange[] getFrequencyRanges(string channels, string geo)
		{
			return GetFrequencyRangesOfSystem(channels, GetSysFromGeo(geo));
		}

		/// <summary>
		/// The frequency ranges of a T-DAB block list ("5A,5B").
		/// </summary>
		public static FreqRange[] getFrequencyRangesDAB(string channels)
		{
			return GetFrequencyRangesOfSystem(channels, SYS_T_DAB);
		}

		private static FreqRange[] GetFrequencyRangesOfSystem(string channels, int sys)
		{
			ArrayList chIdxList = new ArrayList();
			foreach (string name in channels.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int chIdx = GetChannelIndex(sys, name);
				if (!chIdxList.Contains(chIdx))
					chIdxList.Add(chIdx);
			}
			chIdxList.Sort();
			return collapseConsecutiveFreqRangesFromChIdxs((int[])chIdxList.ToArray(typeof(int)), ranges);
		}

		/// <summary>
		/// The range of the VHF channel whose centre is closest to freq, e.g. 177.5 gives 174-181
		/// and 174.928 gives 174.16-175.696.
		/// </summary>
		public static FreqRange GetFreqRange(double freq)
		{
			FreqRange fr = ranges[GetClosestChIdx(freq, SYS_NONE)];
			return new FreqRange(fr.FreqMin, fr.FreqMax);
		}

		/// <summary>
		/// True when freq is the centre of a VHF channel or block (to a millionth of a MHz).
		/// </summary>
		public static bool IsKnownFreq(double freq)
		{
			return Math.Abs(freq - GetClosestKnownFreq(freq)) < 1e-6;
		}

		/// <summary>
		/// The centre of the VHF channel or block closest to freq.
		/// </summary>
		public static double GetClosestKnownFreq(double freq)
		{
			return centres[GetClosestChIdx(freq, SYS_NONE)];
		}

		/// <summary>
		/// The name of the T-DAB block closest to freq, e.g. 229.072 gives "12D".
		/// </summary>
		public static string GetChannelTextRepresentationForT_DAB(double freq)
		{
			return names[GetClosestChIdx(freq, SYS_T_DAB)];
		}

		/// <summary>
		/// The DVB-T channel closest to freq in the raster of the country's area (7 or 8 MHz),
		/// e.g. 226.5 gives "12" in a 7 MHz area; for an area with no system, the closest
		/// channel of either raster.
		/// </summary>
		public static string GetChannelTextRepresentationForDVB_T(double freq, string ctry)
		{
			int sys = GetSysFromGeo(ctry);
			if (sys == SYS_NONE)
			{
				int chIdx7 = GetClosestChIdx(freq, SYS_DVB_T_7MHz);
				int chIdx8 = GetClosestChIdx(freq, SYS_DVB_T_8MHz);
				return names[Math.Abs(centres[chIdx7] - freq) <= Math.Abs(centres[chIdx8] - freq) ? chIdx7 : chIdx8];
			}
			return names[GetClosestChIdx(freq, sys)];
		}

		/// <summary>
		/// True for the areas of Table A.3.1-3 (7 MHz DVB-T channels in Band III).
		/// </summary>
		public static bool IsGeoAreaInTableA_3_1__3(string geo)
		{
			return geo != null && tableA_3_1__3.ContainsKey(geo.Trim());
		}

		/// <summary>
		/// The DVB-T system of a geographic area: SYS_DVB_T_7MHz for the areas of
		/// Table A.3.1-3, SYS_DVB_T_8MHz for the other GE06 areas, SYS_NONE for a code that is
		/// not a GE06 area.
		/// </summary>
		public static int GetSysFromGeo(string geo)
		{
			if (IsGeoAreaInTableA_3_1__3(geo))
				return SYS_DVB_T_7MHz;
			if (admGeo == null)
				admGeo = new AdmGeo();
			if (geo != null && admGeo.IsCtry(geo))
				return SYS_DVB_T_8MHz;
			return SYS_NONE;
		}

		/// <summary>
		/// The system of a result file's two-character system field ("7", "14"); a field that is
		/// not a number throws.
		/// </summary>
		public static int GetSys(string sysStr)
		{
			int sys;
			if (!int.TryParse(sysStr.Trim(), out sys))
				throw new ApplicationException("unknown system: " + sysStr);
			return sys;
		}
	}
}
