/*
 * Reads fixed-width result text files whose records are keyed by AdmRefID, which is the
 * three-character country code joined to the trimmed assignment ID at column 35.
 * PrepareAcceptableChLookup collects each AdmRefID's acceptable-channel bitmap, and for VHF its
 * system, from every matching file. ValidateAcceptableCh checks these values against the requests
 * read from the database. PrepareTerrakeyToIdxLookup reads a single matching file, maps each
 * record's terrakey to the index at column 130, and records the terrakeys in file order.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Data.OleDb;
using System.Data.Common;
using brivodex.br.ge06.utils;
using System.Collections.Generic;

namespace brivodex.br.ge06 {
	public class ResultFileReader_x3 : ResultFileReader
	{
		/// <summary>
		/// Stops at the first AdmRefID from the files that is missing from the database or whose
		/// data differs; AdmRefIDs found only in the database are not checked. VHF also compares
		/// the system and compares BitArray bitmaps through IsEqual, while UHF compares the packed
		/// ulong directly.
		/// </summary>
		public static void ValidateAcceptableCh(Dictionary<string,DigitalReq> lookupFromDB, Hashtable lookupFromFile, bool isUHF) {
			foreach(string AdmRefID in lookupFromFile.Keys) {
				DigitalReq reqFromFile = (DigitalReq) lookupFromFile[AdmRefID];
				DigitalReq reqFromDB = null;
                if (!lookupFromDB.TryGetValue(AdmRefID, out reqFromDB))
                {
					throw new Exception("ResultFileReader_x3" + (isUHF ? "_UHF" : "_VHF") + ".ValidateAcceptableCh: Cannot find AdmRefID in database: " + AdmRefID);
				}
				if(!isUHF)
					if (((AnalogReq)reqFromFile).sys != ((AnalogReq)reqFromDB).sys) 
						throw new Exception("ResultFileReader_x3_VHF.ValidateAcceptableCh: System mismatch for AdmRefID: " + AdmRefID);

				if((isUHF 
						&& reqFromFile.bitmapAcceptableUHF != reqFromDB.bitmapAcceptableUHF)
						||
						(!isUHF 
						&& !ChannelUtilVHF_DP.IsEqual(reqFromFile.bitmapAcceptableVHF, reqFromDB.bitmapAcceptableVHF))) {
					throw new Exception("ResultFileReader_x3" + (isUHF ? "_UHF" : "_VHF") + ".ValidateAcceptableCh: Acceptable channels mismatch for AdmRefID: " + AdmRefID);
				}
			}
		}
		
		/// <summary>
		/// Reads to the end of the stream, skipping blank lines, lines starting with a space and
		/// the VHF or UHF heading lines. Only the first record per AdmRefID is kept, across files
		/// too, since the caller passes one table for all of them.
		/// </summary>
		private static void AppendToLookup(Hashtable digLookup, StreamReader sr, bool isUHF) {
			while(sr.Peek() > -1) {
				try {
					
					string line = sr.ReadLine();

                    if (line.Length < 1 || line.StartsWith(" ") || line.StartsWith("VHF") || line.StartsWith("UHF"))
                    {
                        continue;
                    }
                    
                    string countryCode = line.Substring(0, 3);
					string AssignmentID = line.Substring(35, 20).Trim();
					string AdmRefID = countryCode + AssignmentID;
					DigitalReq req = null;
					if(digLookup.ContainsKey(AdmRefID)) {
						//we already enlisted an assignment with this AdmRefID
						continue;
					} else {
						string strBitmapGen2 = "";
						// For UHF the bitmap is the 49 characters from index 79; for VHF it is the
						// 70 characters from index 59, with the system code at 56 and 57. A line
						// too short for these throws ArgumentOutOfRangeException.
						if(isUHF) {
							strBitmapGen2 = line.Substring(79, 49).Trim();
						} else {
							strBitmapGen2 = line.Substring(59, 70).Trim();
						}
						ulong bitmapAcceptableUHF = 0;
						BitArray bitmapAcceptableVHF = null;
						if(isUHF) {
						   bitmapAcceptableUHF = ChannelUtilUHF.GetCompressedBitmapFromBitmapStr(strBitmapGen2);
						} else {
						   bitmapAcceptableVHF = ChannelUtilVHF_DP.GetBitArrayFromBitmapStr(strBitmapGen2);
						}
						// UHF lines are not read for a system, so 20 is kept.
						int sys = 20;
						if(!isUHF) {
							string strsys = line.Substring(56, 2).Trim();
							sys = ChannelUtilVHF_DP.GetSys(strsys);
						}
						// Only sys and the acceptable-channel bitmaps carry file data; the other
						// arguments are fixed values.
						req = new DigitalReq(-1,
													"",				// string country, 
													-1,				// int serviceIdx,
													-1, 					// int gen,
													"",				// string AdmRefId,
													-1,					// int channelNr, 
													"",					// string service, 
													-1,					// int notice_typ_code, 
													sys,							// int system, 
													"",					// string footnotes,
													0d,				// double erp, 
													bitmapAcceptableVHF,			// BitArray bitmapAcceptableVHF, 
													bitmapAcceptableUHF,			// ulong bitmapAcceptableUHF, 
													ChannelUtilVHF_DP.EmptyBitArray(),			// BitArray assignedChVHF, 
													0,								// ulong assignedChUHF, 
													-1d,					// double rec_gain, 
													-1d,					// double rec_height, 
													0d,				// double Long_Del_dbl, 
													0d,				// double Lat_Del_dbl, 
													0,					// azi, 
													0,			// int bdwth_int, 
													null,					// string Nominal_Country, 
													null,					// string emission, 
													false);							// bool isPlanned
					
						digLookup.Add(AdmRefID, req);
					}
				} catch(Exception ex) {
					throw ex;
				}
			}
		}

		/// <summary>
		/// Files are read in the order Directory.GetFiles returns them, which decides which record
		/// is kept for a repeated AdmRefID. The reader and stream of each file are closed even when
		/// parsing throws.
		/// </summary>
		public static Hashtable PrepareAcceptableChLookup(string dir, string filter, bool isUHF) {
			string[] files = Directory.GetFiles(dir, filter);

			Hashtable lookup = new Hashtable();

			foreach(string filename in files) {
				FileStream fs = null;
				StreamReader sr = null;
				try {
					fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
					sr = new StreamReader(fs, Encoding.Default);
					AppendToLookup(lookup, sr, isUHF);
				} catch(Exception ex) {
					throw ex;
				} finally {
					if(sr != null) sr.Close();
					if(fs != null) fs.Close();
				}
			}
			return lookup;
		}

		/// <summary>
		/// Exactly one file must match filter, and none or several throw; terrakeysInOrder is
		/// filled as a side effect.
		/// </summary>
		public static Hashtable PrepareTerrakeyToIdxLookup(string dir, string filter, ArrayList terrakeysInOrder, Hashtable terrakeysByAdmRefId) {
			Hashtable terrakeyToIdxLookup = null;
			string[] files = Directory.GetFiles(dir, filter);
			if(files.Length == 1) {
				FileStream fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
				StreamReader sr = new StreamReader(fs, Encoding.Default);
				terrakeyToIdxLookup = PrepareTerrakeyToIdxLookup(sr, terrakeysInOrder, terrakeysByAdmRefId);
                sr.Close();
				fs.Close();
			} else if(files.Length > 1) {
				throw new Exception("More than one " + filter + " file in directory");
			} else {
				throw new Exception("Missing " + filter + " file in directory");
			}
			return terrakeyToIdxLookup;
		}

		private static Hashtable PrepareTerrakeyToIdxLookup(StreamReader sr, ArrayList terrakeysInOrder, Hashtable terrakeysByAdmRefId) {
			Hashtable terrakeyToIdxLookup = new Hashtable();
			while(sr.Peek() > -1) {
				string line = sr.ReadLine();
				
				// Shorter lines cannot hold the index at 130 to 135 and are skipped; for example,
				// an index field "    42" parses to 42.
				if(line.Length >= 136) {
					string countryCode = line.Substring(0, 3);
					string admRefIdString = null;
					string assignmentIdString = line.Substring(35, 20).Trim();
					admRefIdString = countryCode + assignmentIdString;

					// Every AdmRefID must be in terrakeysByAdmRefId; a missing one gives null and
					// the unboxing cast throws.
					object terrakeyObj = terrakeysByAdmRefId[admRefIdString];
					int terrakey = (int) terrakeyObj;
					string idxString = line.Substring(130, 6).Trim();
					int idx = int.Parse(idxString);

					// A terrakey repeated in the file makes Add throw ArgumentException.
					terrakeyToIdxLookup.Add(terrakey, idx);
					terrakeysInOrder.Add(terrakey);
				}
			}
			return terrakeyToIdxLookup;
		}
	}
}
