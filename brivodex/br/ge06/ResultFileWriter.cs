/*
 * Writes result text files. WriteResultFile opens the target file, wraps it in a StreamWriter and
 * calls the virtual Write, which subclasses override to emit the content. TABLE holds two table
 * names, picked by isUHF (index 0 for VHF, 1 for UHF). The overload that takes a map of tables to
 * files uses that name to decide whether to append to an existing file or start a new one, and it
 * records the file it creates. The linked subclass writes one fixed-width line per linked
 * requirement, with separate UHF and VHF layouts.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

using brivodex.br.ge06;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
	public class ResultFileWriter
	{
		/// <summary>
		/// Null in the base class. A subclass must set it before the map overload runs with a
		/// non-null map.
		/// </summary>
		protected string[] TABLE;

		/// <summary>
		/// For UHF feature flag.
		/// </summary>
		protected bool isUHF;

		/// <summary>
		/// Leaves isUHF false, so TABLE index 0 (VHF) is used.
		/// </summary>
		public ResultFileWriter(){
		}

		// isUHF is obligatory (not optional ) for all new instances
		public ResultFileWriter(bool _isUHF)
		{
			isUHF = _isUHF;
		}

		public void WriteResultFile(string fileName)
		{
			FileStream fs = null;
			StreamWriter sw = null;

			try
			{
				// An existing file is removed, so this overload writes into a newly created file.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				if (File.Exists(fileName))
				{
					fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				}
				else
				{
					fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
				}
				// Encoding.Default makes the output bytes depend on the platform's default
				// encoding.
				sw = new StreamWriter(fs, Encoding.Default);

				Write(sw);
			}
			finally
			{
				// The writer is closed first so its buffered text is flushed into the stream
				// before the stream itself is closed.
				if (sw != null)
				{
					sw.Close();
				}
				if (fs != null)
				{
					fs.Close();
				}
			}
		}
		// This will be called by worker task b/c at that moment result file name is already known 
		public void WriteResultFile(string fileName, Hashtable tables2files)
		{
			FileStream fs = null;
			StreamWriter sw = null;

			try
			{
				if (File.Exists(fileName))
				{
					// Deletes the file when there is no map, or when the map has no entry for this
					// table yet. A later call for the same table appends instead. Example: the map
					// is empty and a UHF file is left over from earlier, so it is deleted,
					// recreated and registered under TABLE[1].
					if ((tables2files != null &&
						 tables2files[TABLE[isUHF ? 1 : 0]] == null) ||
						tables2files == null)      // this will be called from Utils
					{
						File.Delete(fileName);
					}
				}
				if (File.Exists(fileName))
				{
					fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				}
				else
				{
					fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
					if (tables2files != null)
					{
						// Hashtable.Add throws if the key is already present, for example when the
						// table is mapped but its file no longer exists.
						tables2files.Add(TABLE[isUHF ? 1 : 0], fileName);
					}
				}
				sw = new StreamWriter(fs, Encoding.Default);

				Write(sw);
			}
			finally
			{
				if (sw != null)
				{
					sw.Close();
				}
				if (fs != null)
				{
					fs.Close();
				}
			}
		}
		/// <summary>
		/// The base implementation writes nothing, so a plain ResultFileWriter leaves an empty
		/// file.
		/// </summary>
		protected virtual void Write(StreamWriter sw){}

		public static void MakeWriteable(string file)
		{
			// When the file is read-only, all of its attributes are replaced with Normal, not just
			// the read-only flag.
			FileAttributes fatt = File.GetAttributes(file);
			if ((fatt & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				File.SetAttributes(file, FileAttributes.Normal);
			}
		}
		public static void MakeReadOnly(string file)
		{
			// Sets ReadOnly as the only attribute, which also clears any others.
			FileAttributes fatt = File.GetAttributes(file);
			if ((fatt & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
			{
				File.SetAttributes(file, FileAttributes.ReadOnly);
			}
		}
	}
	/////////////////////////////////
	public class ResultFileWriter_chan_avail_linked : ResultFileWriter
	{
		// arrays needed for linked requirements
		private LinkedReq[] lqs = null;

		// This will be instantiated by worker thread b/c here arrays or requirements are still not prepared
		public ResultFileWriter_chan_avail_linked(LinkedReq[] _lqs, bool _isUHF) : base(_isUHF)
		{
			lqs = _lqs;

			TABLE = new string[2]{"rrc_result_avail_channels_linked_VHF",
								  "rrc_result_avail_channels_linked_UHF"};
		}

		protected override void Write(StreamWriter sw)
		{
			// Starts at index 1, so element 0 is never written.
			for (int i = 1; i < lqs.Length; i++)
			{
				// reqs is printed in a 4-character column. A larger count would break the layout,
				// so the write aborts, and lines already written stay in the file.
				if (lqs[i].reqs > 9999)
				{
					throw new Exception("Too many parts of linked set - will not fit in current text file format");
				}
				if (isUHF)
				{
					// Incompatibility totals and their parts both follow the index order 0, 1, 2,
					// 4, 3. In the format, positive widths right-align and negative widths
					// left-align. Widths are minimums, so longer values shift every later column.
					object[] ol_lqs = new object[31]
					{lqs[i].idx, 
						lqs[i].type, 
						 lqs[i].id, 
						 lqs[i].incompatsAll[0] + lqs[i].incompatsAll[1] + lqs[i].incompatsAll[2] + lqs[i].incompatsAll[4] + lqs[i].incompatsAll[3], 
						 lqs[i].incompatsAll[0], 
						 lqs[i].incompatsAll[1], 
						 lqs[i].incompatsAll[2], 
						 lqs[i].incompatsAll[4],
						 lqs[i].incompatsAll[3], 
						 lqs[i].incompats[0] + lqs[i].incompats[1] + lqs[i].incompats[2] + lqs[i].incompats[4] + lqs[i].incompats[3], 
						 lqs[i].incompats[0], 
						 lqs[i].incompats[1], 
						 lqs[i].incompats[2], 
						 lqs[i].incompats[4],
						 lqs[i].incompats[3], 

						 lqs[i].channel,
						 lqs[i].channelAv, 
						 "",														// extraNum
						 lqs[i].adm,
						 lqs[i].geo, 
						 lqs[i].reqs,
						 ChannelUtil.GetFirstChannelIdxFromCompressedBitmap(lqs[i].bitmapAcUHF, true),
						 ChannelUtil.GetFirstChannelIdxFromCompressedBitmap(lqs[i].bitmapAvailableUHF, true),
						 -1, 														// isDAB
						 0, 														// randomAssigned
						 0,															// adjacentCheck
						 ChannelUtilUHF.GetBitmapStringFromCompressed(lqs[i].bitmapAcUHF),
						 ChannelUtilUHF.GetBitmapStringFromCompressed(lqs[i].bitmapAvailableUHF), 
						 lqs[i].bitmapAcUHF == ChannelUtilUHF.ALL_CHANNELS_BITMAP_UHF_LONG ? 1 : 0,
						 lqs[i].bitmapAvailableUHF == ChannelUtilUHF.ALL_CHANNELS_BITMAP_UHF_LONG ? 1 : 0,
						 (lqs[i].bitmapAvailableUHF > 0 ? 1 : 0) 
					};

					// The UHF layout uses 49-character bitmap columns and ends with three flags:
					// whether the assigned bitmap covers all channels, whether the available
					// bitmap does, and whether any channel is available.
					sw.WriteLine(
						"{0,8}{1,1}{2,-33}{3,7}{4,7}{5,7}{6,7}{7,7}{8,7}{9,7}{10,7}{11,7}{12,7}{13,7}{14,7}{15,-200}{16,-200}{17,-3}{18,-3}{19,-3}{20,4}{21,2}{22,2}{23,2}{24,1}{25,1}{26,49}{27,49}{28,1}{29,1}{30,1}",
						ol_lqs);
				}
				else
				{
					ChannelUtilVHF_DP.IsBitArrayMultiChannel(lqs[i].bitmapAvailableVHF);
					// The VHF layout has 30 fields and 70-character bitmap columns. It ends with
					// the requirement's own DAB flag and a flag that is 1 when a first available
					// channel is found, meaning the index is above -1.
					object[] ol_lqs = new object[30]
					{lqs[i].idx, 
						lqs[i].type, 
						 lqs[i].id, 
						 lqs[i].incompatsAll[0] + lqs[i].incompatsAll[1] + lqs[i].incompatsAll[2] + lqs[i].incompatsAll[4] + lqs[i].incompatsAll[3], 
						 lqs[i].incompatsAll[0], 
						 lqs[i].incompatsAll[1], 
						 lqs[i].incompatsAll[2], 
						 lqs[i].incompatsAll[4],
						 lqs[i].incompatsAll[3], 
						 lqs[i].incompats[0] + lqs[i].incompats[1] + lqs[i].incompats[2] + lqs[i].incompats[4] + lqs[i].incompats[3], 
						 lqs[i].incompats[0], 
						 lqs[i].incompats[1], 
						 lqs[i].incompats[2], 
						 lqs[i].incompats[4],
						 lqs[i].incompats[3], 

						 lqs[i].channel,
						 lqs[i].channelAv, 
						 "",														// extraNum
						 lqs[i].adm,
						 lqs[i].geo, 
						 lqs[i].reqs,
						 ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAcVHF),
						 ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF),
						 -1, 														// isDAB
						 0, 														// randomAssigned
						 0,															// adjacentCheck
						 ChannelUtilVHF_DP.GetBitmapStr(lqs[i].bitmapAcVHF),
						 ChannelUtilVHF_DP.GetBitmapStr(lqs[i].bitmapAvailableVHF), 
						 lqs[i].isDAB ? 1 : 0,
						 (ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF) > -1 ? 1 : 0)
					};
					sw.WriteLine(
						"{0,8}{1,1}{2,-33}{3,7}{4,7}{5,7}{6,7}{7,7}{8,7}{9,7}{10,7}{11,7}{12,7}{13,7}{14,7}{15,-200}{16,-200}{17,-3}{18,-3}{19,-3}{20,4}{21,2}{22,2}{23,2}{24,1}{25,1}{26,70}{27,70}{28,1}{29,1}",
						ol_lqs);
				}
			}
		}
	}
}
