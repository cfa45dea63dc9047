using System;
using System.Collections;
using System.Text;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// The GE06 UHF raster (Bands IV/V): channels 21 to 69 of 8 MHz, channel n from
	/// 470 + 8(n-21) to 478 + 8(n-21) MHz with its centre at 474 + 8(n-21) MHz.
	/// The compressed channel index is n - 21 (0 to 48), one bit of a 64-bit bitmap per
	/// channel (see ChannelUtil.POWERS_OF_2). A bitmap string holds one character per index,
	/// '1' for a set channel and '0' otherwise, index 0 (channel 21) first.
	/// </summary>
	public class ChannelUtilUHF : ChannelUtil
	{
		public const int FIRST_CHANNEL = 21;
		public const int LAST_CHANNEL = 69;
		/// <summary>
		/// 49 channels, so 49 characters in a bitmap string.
		/// </summary>
		public const int CHANNELS_COUNT = LAST_CHANNEL - FIRST_CHANNEL + 1;
		public const double BAND_FREQ_MIN = 470d;
		public const double CHANNEL_WIDTH = 8d;

		/// <summary>
		/// Every UHF channel set: bits 0 to 48.
		/// </summary>
		public const ulong ALL_CHANNELS_BITMAP_UHF_LONG = (1UL << CHANNELS_COUNT) - 1UL;

		/// <summary>
		/// Lower edge of the channel with compressed index chIdx.
		/// </summary>
		protected static double GetChannelFreqMin(int chIdx)
		{
			return BAND_FREQ_MIN + CHANNEL_WIDTH * chIdx;
		}

		/// <summary>
		/// Centre frequency of the channel with compressed index chIdx, e.g. 0 gives 474.
		/// </summary>
		public static double GetCentreFreq(int chIdx)
		{
			return GetChannelFreqMin(chIdx) + CHANNEL_WIDTH / 2d;
		}

		/// <summary>
		/// Compressed index of the channel whose centre is closest to freq; frequencies below or
		/// above the band give the first or the last channel.
		/// </summary>
		protected static int GetClosestChIdx(double freq)
		{
			int chIdx = (int)Math.Round((freq - GetCentreFreq(0)) / CHANNEL_WIDTH);
			return Math.Max(0, Math.Min(CHANNELS_COUNT - 1, chIdx));
		}

		/// <summary>
		/// Compressed index of the channel holding freq (lower edge inclusive), or -1 outside
		/// 470 to 862 MHz.
		/// </summary>
		public static int GetCompressedChIdx(double freq)
		{
			if (freq < BAND_FREQ_MIN || freq >= GetChannelFreqMin(CHANNELS_COUNT))
				return -1;
			return (int)Math.Floor((freq - BAND_FREQ_MIN) / CHANNEL_WIDTH);
		}

		/// <summary>
		/// The 8 MHz range of the channel closest to freq, e.g. 474 gives 470 to 478.
		/// </summary>
		public static FreqRange GetFreqRange(double freq)
		{
			int chIdx = GetClosestChIdx(freq);
			return new FreqRange(GetChannelFreqMin(chIdx), GetChannelFreqMin(chIdx) + CHANNEL_WIDTH);
		}

		/// <summary>
		/// True when freq is the centre of a UHF channel (to a millionth of a MHz).
		/// </summary>
		public static bool IsKnownFreq(double freq)
		{
			return Math.Abs(freq - GetClosestKnownFreq(freq)) < 1e-6;
		}

		/// <summary>
		/// Centre of the channel closest to freq, e.g. 475.5 gives 474.
		/// </summary>
		public static double GetClosestKnownFreq(double freq)
		{
			return GetCentreFreq(GetClosestChIdx(freq));
		}

		/// <summary>
		/// Channel number of the channel closest to freq, e.g. 482 gives "22".
		/// </summary>
		public static string GetChannelTextRepresentation(double freq)
		{
			return (FIRST_CHANNEL + GetClosestChIdx(freq)).ToString();
		}

		/// <summary>
		/// Bitmap with the bit of the channel holding freq; 0 (no channel) outside the band.
		/// </summary>
		public static ulong GetCompressedBitmapFromFreq(double freq)
		{
			int chIdx = GetCompressedChIdx(freq);
			if (chIdx < 0)
				return 0UL;
			return POWERS_OF_2[chIdx];
		}

		/// <summary>
		/// Compressed indexes (ints, ascending) of the channels in freqMin to freqMax. With
		/// onlyContained a channel must lie wholly inside the range; otherwise every channel that
		/// overlaps it counts (one that only touches an edge does not, see
		/// ChannelUtil.checkIfRequirementMustBeStored). A range of one frequency gives the
		/// channels holding it.
		/// </summary>
		public static ArrayList GetCompressedChIdxsList(double freqMin, double freqMax, bool onlyContained)
		{
			ArrayList chIdxs = new ArrayList();
			for (int chIdx = 0; chIdx < CHANNELS_COUNT; chIdx++)
			{
				FreqRange[] ch = new FreqRange[] { new FreqRange(GetChannelFreqMin(chIdx), GetChannelFreqMin(chIdx) + CHANNEL_WIDTH) };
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
		/// The 49-character bitmap string of a compressed bitmap, e.g. channels 21 and 23 give
		/// "101" followed by 46 zeros.
		/// </summary>
		public static string GetBitmapStringFromCompressed(ulong bitmap)
		{
			StringBuilder sb = new StringBuilder(CHANNELS_COUNT);
			for (int chIdx = 0; chIdx < CHANNELS_COUNT; chIdx++)
			{
				sb.Append(IsCompressedChIdxInBitmap(chIdx, bitmap) ? '1' : '0');
			}
			return sb.ToString();
		}

		/// <summary>
		/// The compressed bitmap of a bitmap string ('1' sets the channel); a string longer than
		/// 49 characters throws.
		/// </summary>
		public static ulong GetCompressedBitmapFromBitmapStr(string bitmapStr)
		{
			if (bitmapStr.Length > CHANNELS_COUNT)
				throw new ApplicationException("UHF bitmap string longer than " + CHANNELS_COUNT + ": " + bitmapStr);
			ulong bitmap = 0UL;
			for (int chIdx = 0; chIdx < bitmapStr.Length; chIdx++)
			{
				if (bitmapStr[chIdx] == '1')
					bitmap |= POWERS_OF_2[chIdx];
			}
			return bitmap;
		}

		/// <summary>
		/// The channel numbers set in a bitmap string, comma separated, e.g. "21,23"; "" when
		/// none is set.
		/// </summary>
		public static string GetChannelsTextRepresentationFromBitmap(string bitmapStr)
		{
			StringBuilder sb = new StringBuilder();
			for (int chIdx = 0; chIdx < bitmapStr.Length && chIdx < CHANNELS_COUNT; chIdx++)
			{
				if (bitmapStr[chIdx] == '1')
				{
					if (sb.Length > 0)
						sb.Append(',');
					sb.Append(FIRST_CHANNEL + chIdx);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The frequency ranges of a channel list as GetChannelsTextRepresentationFromBitmap
		/// writes it ("21,22,25"), consecutive channels joined into one range: "21,22,25" gives
		/// 470-486 and 502-510. An empty list gives no range; a name that is not a UHF channel
		/// throws.
		/// </summary>
		public static FreqRange[] getFrequencyRanges(string channels)
		{
			ArrayList chIdxList = new ArrayList();
			foreach (string name in channels.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int ch;
				if (!int.TryParse(name.Trim(), out ch) || ch < FIRST_CHANNEL || ch > LAST_CHANNEL)
					throw new ApplicationException("not a UHF channel: " + name);
				if (!chIdxList.Contains(ch - FIRST_CHANNEL))
					chIdxList.Add(ch - FIRST_CHANNEL);
			}
			chIdxList.Sort();
			int[] chIdxs = (int[])chIdxList.ToArray(typeof(int));
			FreqRange[] chIdxToFreqRanges = new FreqRange[CHANNELS_COUNT];
			for (int chIdx = 0; chIdx < CHANNELS_COUNT; chIdx++)
				chIdxToFreqRanges[chIdx] = new FreqRange(GetChannelFreqMin(chIdx), GetChannelFreqMin(chIdx) + CHANNEL_WIDTH);
			return collapseConsecutiveFreqRangesFromChIdxs(chIdxs, chIdxToFreqRanges);
		}

		/// <summary>
		/// True when more than one channel is set.
		/// </summary>
		public static bool IsCompressedBitmapMultiChannel(ulong bitmap)
		{
			// clearing the lowest set bit leaves something only when a second bit is set
			return (bitmap & (bitmap - 1UL)) != 0UL;
		}

		/// <summary>
		/// Takes the channel with compressed index chIdx out of the available channels.
		/// </summary>
		public static void ReduceAvailableChannels(AssignableReq req, int chIdx)
		{
			req.bitmapAvailableUHF &= ~POWERS_OF_2[chIdx];
		}
	}
}
