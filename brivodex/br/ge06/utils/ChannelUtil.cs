using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Helper methods for channels, channel bitmaps and frequency ranges.
	/// </summary>
    public class ChannelUtil
    {		
		//use InitGeoToAdm() to initialize this
		private static Hashtable geoToAdm = null;

		/// <summary>
		/// Entry i holds 2 to the power i, covering bits 0 to 63 of a 64-bit channel bitmap.
		/// </summary>
		public static readonly UInt64[] POWERS_OF_2 = new UInt64[64];

		static ChannelUtil ()
		{
			POWERS_OF_2[0] = 1ul;
			for (int i = 1; i < POWERS_OF_2.Length; i++)
			{
				// Each entry doubles the one before; index 63 holds 9223372036854775808, which
				// still fits in UInt64.
				POWERS_OF_2[i] = 2ul*POWERS_OF_2[i-1];
			}
		}

		/// <summary>
		/// Codes not listed here map to themselves in GetAdministrationFromGeoArea.
		/// </summary>
		protected static void InitGeoToAdm()
		{
			geoToAdm = new Hashtable ();
			geoToAdm.Add("AOE","MRC");
			geoToAdm.Add("ASC","G");
			geoToAdm.Add("AZR","POR");
			geoToAdm.Add("CNR","E");
			geoToAdm.Add("FRO","DNK");
			geoToAdm.Add("GIB","G");
			geoToAdm.Add("MDR","POR");
			geoToAdm.Add("MYT","F");
			geoToAdm.Add("REU","F");
			geoToAdm.Add("SHN","G");
			geoToAdm.Add("TRC","G");
			geoToAdm.Add("XGZ","PSE"); //gaza
			geoToAdm.Add("XWB","PSE"); //west bank
		}

		/// <summary>
		/// Picks the range whose midpoint is nearest freq. For example, a range of 470 to 478 has a
		/// midpoint of 474. On a tie the earlier range wins, and an empty array gives null.
		/// </summary>
		public static FreqRange FindClosestFrequencyRange(FreqRange[] freqs, double freq)
		{						
			FreqRange closestFreqRange = null;
			double minDiff = double.MaxValue;
			foreach (FreqRange fr in freqs)			
			{
				double centralFreq = fr.FreqMin + ((fr.FreqMax - fr.FreqMin)/2.0);									
				double diff = Math.Abs(freq - centralFreq);
				if (diff < minDiff)
				{
					minDiff = diff;
					closestFreqRange = fr;
				}
			}				
			return closestFreqRange;
		}

		/// <summary>
		/// Builds the table the first time it is used.
		/// </summary>
		public static string GetAdministrationFromGeoArea (string geoAreaCodeStr)
		{
			if (geoToAdm == null)
				InitGeoToAdm();
			string admCodeStr = (string) geoToAdm[geoAreaCodeStr];
			if (admCodeStr != null)
				return admCodeStr;
			else
				return geoAreaCodeStr;
		}

		/// <summary>
		/// XWB is sent to XYZ here before the general table, which would give PSE.
		/// </summary>
		public static string GetAdministrationFromGeoArea2 (string geoAreaCodeStr)
		{
			// algumas areas estao no geo e nao estao no ref_ctry, XYZ eh a area da genebra (sem pais).
			// Palestina esta no ref_ctry mas nao esta mais entre as do HCM. Ficara em XYZ tambem.
			if (geoAreaCodeStr.Equals("XWB"))
				return "XYZ";
			else
				return GetAdministrationFromGeoArea(geoAreaCodeStr);
		}

		/// <summary>
		/// Verify if exists any channel range linking with other channel range 
		/// and join them.
		/// </summary>
		/// <param name="chIdxs">channel index sorted.</param>
		/// <param name="chIdxtoFreqRangesArray">range of freq for each channel index.</param>
		protected static FreqRange[] collapseConsecutiveFreqRangesFromChIdxs(int[] chIdxs, FreqRange[] chIdxtoFreqRangesArray)
		{
			ArrayList collapsedFreqRangeList = new ArrayList(chIdxs.Length);
			foreach (int chIdx in chIdxs)
			{
				if (collapsedFreqRangeList.Count == 0)
				{
					collapsedFreqRangeList.Add(chIdxtoFreqRangesArray[chIdx]);
				}
				else
				{
					// use the limits of last added freq range list...collapse it if necessary
					FreqRange currentFreqRange = (FreqRange) collapsedFreqRangeList[collapsedFreqRangeList.Count - 1];
					FreqRange freqRangeOfCurChIdx = chIdxtoFreqRangesArray[chIdx];
		
					if (freqRangeOfCurChIdx.FreqMin <= currentFreqRange.FreqMax)
					{
						// The new end is taken from the current channel without comparing it to
						// the old end, so the ranges must be ordered by end as well as by start.
						collapsedFreqRangeList[collapsedFreqRangeList.Count - 1] = 
							new FreqRange(currentFreqRange.FreqMin, freqRangeOfCurChIdx.FreqMax);
					}
					else
					{
						collapsedFreqRangeList.Add(freqRangeOfCurChIdx);
					}
				}
			}

			FreqRange[] collapsedFreqRangeArray = new FreqRange[collapsedFreqRangeList.Count];
			collapsedFreqRangeList.CopyTo(collapsedFreqRangeArray);
			return collapsedFreqRangeArray;
		}

		/// <summary>
		/// UHF reads only bits 0 to 48 (49 channels); VHF reads all 64. Higher bits are ignored for
		/// UHF.
		/// </summary>
		public static int[] getCompressedChannelIdxArray(ulong bitmap, bool isUHF)
		{
			//IMPORTANT: some pubs have canada channels (which occur in the end of query),
			//so we shan't check it
			int startIdx = 0;
			ArrayList chIdxsList = new ArrayList();
			for(int i = startIdx; i < (startIdx + (isUHF?49:64)); ++i)
			{
				if ((bitmap & POWERS_OF_2[i]) > 0)
				{
					chIdxsList.Add(i%64);
				}
			}

			int[] ret = new int[chIdxsList.Count];
			if (chIdxsList.Count > 0)
				chIdxsList.CopyTo(ret);
			return ret;
		}

		/// <summary>
		/// A channel string counts as UHF if, after optional spaces, it begins with 2 to 6 or U,
		/// followed by a digit or H.
		/// </summary>
		static Regex testUHF = new Regex(@"\s*[2-6U][0-9H]");

		static Hashtable isUhfFromChStrHash = new Hashtable();

		/// <summary>
		/// Results are cached per string, so each distinct channel string is matched by the regex
		/// only once.
		/// </summary>
		public static bool isUHF (string channelStr)
		{
			object o = isUhfFromChStrHash[channelStr];
			if (o != null)
				return (bool) o;
			bool u = testUHF.IsMatch(channelStr);
			isUhfFromChStrHash.Add(channelStr, u);		
			return u;
		}

		protected static ArrayList fillArrayList(int size)
		{
			ArrayList aL = new ArrayList(size);
			for (int i = 0; i < size; i++)
				aL.Add(-1);
			return aL;
		}

		/// <summary>
		/// Adding powers of two equals OR-ing bits only when the indexes are distinct; a repeated
		/// index carries into a higher bit. Each index must be between 0 and 63.
		/// </summary>
		protected static UInt64 GetCompressedBitmap(int[] chIdxs)
		{
			UInt64 bitmap = 0;
			for (int i = 0; i < chIdxs.Length; i++)
			{
				bitmap += POWERS_OF_2[chIdxs[i]];
			}
			return bitmap;
		}

		/// <summary>
		/// returns the first index of a channel considering
		/// preservation of the initial offset (uhf: 21<->T, vhf:T<->37).
		/// The return value is between 0-63 for vhf channels and 0-48 for uhf.
		/// Returns -1 if no channel is set in bitmap.
		/// </summary>
		public static int GetFirstChannelIdxFromCompressedBitmap (UInt64 bitmap, bool isUHF)
		{
			// Scans from bit 0 upward, so the lowest set channel index is returned.
			if (bitmap == 0)
				return -1;
			int ofs = (isUHF?49:64);
			for (int i = 0; i < ofs; i++)
			{
				if ((bitmap & POWERS_OF_2[i]) > 0)
				{
					return i;
				}
			}
			// no bit is set in bitmap(?)
			return -1;
		}

		/// <summary>
		/// chIdx must be between 0 and 63, or the table lookup throws.
		/// </summary>
		public static bool IsCompressedChIdxInBitmap (int chIdx, UInt64 bitmap)
		{
			return (bitmap & POWERS_OF_2[chIdx]) != 0;
		}

		/// <summary>
		/// True when any channel overlaps the range from freqMin to freqMax; channels that only
		/// touch an edge, such as one ending exactly at freqMin, do not count.
		/// </summary>
		public static bool checkIfRequirementMustBeStored (FreqRange[] channels, double freqMin, double freqMax)
		{
			bool flag = false;
			for(int i=0; i < channels.Length; i++)
			{
				if(
					(channels[i].FreqMax > freqMin && channels[i].FreqMax <= freqMax)
					||
					(channels[i].FreqMin >= freqMin && channels[i].FreqMin < freqMax)
					||
					(channels[i].FreqMin <= freqMin && channels[i].FreqMax >= freqMax)
					||
					(channels[i].FreqMin >= freqMin && channels[i].FreqMax <= freqMax)
					)
				{
					flag = true;
					break;
				}				
			}
			return flag;
		}

		/// <summary>
		/// The bounds are inclusive, so a frequency exactly on a channel edge counts as inside.
		/// </summary>
		public static bool checkIfRequirementMustBeStored (FreqRange[] channels, double freq)
		{
			bool flag = false;
			for(int i=0; i < channels.Length; i++)
			{				
				if(channels[i].FreqMax >= freq && channels[i].FreqMin <= freq)
				{
					flag = true;
					break;
				}
			}
			return flag;
		}

		/// <summary>
		/// Joins the indexes with underscores, for example 3, 5, 9 gives "3_5_9"; the list must
		/// hold at least one int.
		/// </summary>
		public static string GetStringRepresentationOfIdxArrayList(ArrayList l)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int start = (int)l[0];
			sb.Append(start); 
			for(int i=1; i<l.Count; i++)
			{
				sb.Append('_');
				sb.Append((int)l[i]);
			}
			return sb.ToString();			
		}

		public static FreqRange GetFreqRangeFromTextBoxes(TextBox txtFreqMin, TextBox txtFreqMax, FreqRange limits)
		{
			double freqMin = limits.FreqMin;
			double freqMax = limits.FreqMax;
			// Text that does not parse keeps the limit value; a parsed value is clamped into the
			// limits.
			try
			{
				freqMin = double.Parse(txtFreqMin.Text);
				freqMin = Math.Max(freqMin, limits.FreqMin);
				freqMin = Math.Min(freqMin, limits.FreqMax);
				
			}
			catch(Exception exception)
			{
				exception.ToString();
			}
			try
			{
				freqMax = double.Parse(txtFreqMax.Text);				
				freqMax = Math.Min(freqMax, limits.FreqMax);
				freqMax = Math.Max(freqMax, limits.FreqMin);
			}
			catch (Exception exception)
			{
				exception.ToString();
			}
			// Swaps the values so that the returned range always has min ≤ max, for example
			// entering 600 and 500 gives 500 to 600.
			if (freqMax < freqMin)
			{						
				double temp = freqMin;
				freqMin = freqMax;
				freqMax = temp;
			}
			// Writes the clamped values back, so the boxes show what was actually used.
			txtFreqMin.Text = ""+freqMin;
			txtFreqMax.Text = ""+freqMax;
			return new FreqRange(freqMin, freqMax);
		}
	}
}
