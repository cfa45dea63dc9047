/*
 * Parses a fixed-width incompatibility result file line by line and resolves each line's two sides
 * through lookup tables keyed by admin reference id or assignment id. It filters pairs by admin,
 * footnote and channel overlap, and updates counters on requirements, linked requirements and
 * ImportStats. It then hands each kept line as an object row to Rewrite. Subclasses set direction,
 * which chooses the column layout, the type of the second side and the counter slot. Setting
 * GetRemarks before reading switches to a second pass that only fills conditional admin sets. Two
 * static helpers load auxiliary files into hashtables.
 */
namespace brivodex.br.ge06
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;


	using ChannelUtilUHF=brivodex.br.ge06.utils.ChannelUtilUHF;
	using SortedSet=Iesi.Collections.SortedSet;

	public abstract class ResultFileRewriter_x4 : ResultFileRewriter
	{
		/// <summary>
		/// Written as the first column of every rewritten row, and returned unchanged by
		/// ReadAndRewrite.
		/// </summary>
		protected   int 							id = 1;
		/// <summary>
		/// Starts at -1, which maps to the UT counter slot, until a subclass assigns one of the
		/// Field.INCOMPAT_* values.
		/// </summary>
		protected   int 							direction = -1;
		/// <summary>
		/// Keyed by the first side's terrakey; each value is a Hashtable whose keys are second-side
		/// admin indexes. A present key means a G flag is expected. When this is null, the G flag
		/// is taken from the file.
		/// </summary>
		private     Hashtable 						coordOther = null;
		/// <summary>
		/// Linked requirements indexed by linkedIdx; when null, all per-linked-requirement counting
		/// and channel reduction is skipped.
		/// </summary>
		private     utils.LinkedReq[]  				lqs = null;
		private		utils.ImportStats				iStats = null;
		protected   StreamWriter 					swIgnored = null;
		private 	Dictionary<string, utils.OSReq> analogOrOsLookup = null;
		private 	Dictionary<string, utils.DigitalReq> digLookupByAdmRefId = null;
		/// <summary>
		/// Parallel to osFootnoteAdms: entry i lists footnoted assignment ids, and
		/// osFootnoteAdms[i] lists the (adm, ctry) pairs those ids belong to.
		/// </summary>
		protected   Dictionary<string, int>[] 		osFootnoteAssignIdsTx = null;
		protected   Dictionary<string, int>[] 		osFootnoteAssignIdsRx = null;
		protected   Dictionary<AdmGeoPair, int>[]	osFootnoteAdms = null;
		/// <summary>
		/// Only consulted in the normal 74 pass, where lines with no common available channel are
		/// then dropped instead of counted.
		/// </summary>
		protected   bool							skipNoCommonAvCh = false;
		/// <summary>
		/// Terrakey to frequency, read for directions 64 and 84 to cross-check the frequency
		/// printed in the file.
		/// </summary>
		private 	Dictionary<int, double> 		freqLookup = null;
		private 	int 							VARIANT = 0;
		protected 	Hashtable 						poTerrakeys = null;
		/// <summary>
		/// When set, a second-side assignment id not found in the lookup drops the line instead of
		/// throwing.
		/// </summary>
		protected	bool							ignoreMissingTk = false;
		protected 	bool							getRemarks = false;
		public bool GetRemarks
		{
			set
			{
				getRemarks = value;
			}
		}
		
		/// <summary>
		/// Leaves the analog/OS lookup, coordOther and freqLookup null, so only the 74 direction,
		/// which reads none of them, can run with this instance.
		/// </summary>
		protected ResultFileRewriter_x4
										( utils.LinkedReq[] 		_lqs
										, Dictionary<string, utils.DigitalReq> _digLookupByAdmRefId
										, bool 						_isUHF
										, utils.ImportStats			_iStats
										, int 						_id
										, int 						_VARIANT
										, Hashtable 				_poTerrakeys
										, bool						_skipNoCommonAvCh
										)
			:base(_isUHF)
		{
			this.iStats 			= 	_iStats;
			this.lqs				=	_lqs;
			this.digLookupByAdmRefId = _digLookupByAdmRefId;
			
			id						=	_id;
			VARIANT 				= 	_VARIANT;	
			poTerrakeys				=	_poTerrakeys;	
			skipNoCommonAvCh		=	_skipNoCommonAvCh;
		}
		
		/// <summary>
		/// Sets no freqLookup, which directions 64 and 84 index, so it suits the 44, 54 and 74
		/// directions.
		/// </summary>
		protected ResultFileRewriter_x4
										( utils.LinkedReq[] 		_lqs
										, Dictionary<string, utils.OSReq> analogOrOs
										, Dictionary<string, utils.DigitalReq> _digLookupByAdmRefId
										, Hashtable					_coordOther
										, bool 						_isUHF
										, utils.ImportStats			_iStats
										, int 						_id
										, bool						_ignoreMissingTk
										)
			:base(_isUHF)
		{
			this.ignoreMissingTk	=	_ignoreMissingTk;
			this.id					=	_id;
			this.iStats 			= 	_iStats;
			this.lqs				=	_lqs;
			this.coordOther 		= 	_coordOther;
			analogOrOsLookup 		= 	analogOrOs;
			this.digLookupByAdmRefId = _digLookupByAdmRefId;
		}
		
		
		protected ResultFileRewriter_x4
										( utils.LinkedReq[] 		_lqs
										, Dictionary<string, utils.OSReq> analogOrOs
										, Dictionary<string, utils.DigitalReq> _digLookupByAdmRefId
										, Hashtable					_coordOther
										, Dictionary<int, double>	freq
										, bool 						_isUHF
										, utils.ImportStats			_iStats
										, int 						_id
										, bool						_ignoreMissingTk
										)
			:base(_isUHF)
		{						
			this.ignoreMissingTk	=	_ignoreMissingTk;
			this.id					=	_id;
			this.iStats 			= 	_iStats;
			this.lqs				=	_lqs;
			analogOrOsLookup 		= 	analogOrOs;
			coordOther 				= 	_coordOther;
			this.digLookupByAdmRefId = _digLookupByAdmRefId;
			freqLookup				=	freq;
		}
		
		/// <summary>
		/// Returns id. Throws on short data lines, unknown first-side ids, G-flag mismatches,
		/// frequency discrepancies and unknown incompatibility types. Any exception leaves rows
		/// already written in sw.
		/// </summary>
		protected override int ReadAndRewrite(StreamReader sr, StreamWriter sw)
		{
			// INCOMPAT_74 has no case here, so it and any unset direction use the UT slot.
			int dirIdx = 0;
			
			switch (direction)
			{
				case Field.INCOMPAT_64 						: dirIdx =  TX64;
					break;	
						
				case Field.INCOMPAT_84 						: dirIdx =  RX84;
					break;

				case Field.INCOMPAT_44 						: dirIdx =  TX44;
					break;

				case Field.INCOMPAT_54 						: dirIdx =  RX54;
					break;

				default										: dirIdx =  UT;
					break;
			}
			StringBuilder sb = new StringBuilder();
			
			string line = "";
			int lineNumber = 0;

			while ((line = sr.ReadLine()) != null)
			{
				lineNumber++;
				// Every data line (non-empty, not indented, and not a VHF/UHF band header in the
				// 64 direction) must reach column 177; a 150-character data line throws.
				if	
					(	line.Length > 0 
					&& !line.StartsWith(" ")
					&& !
						(
							direction == Field.INCOMPAT_64 
						&& (line.StartsWith("VHF") || line.StartsWith("UHF"))
						)
					&& line.Length < 177
					)
				{
					throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": Invalid line length with content: \n"
					                    + line + " at line " + lineNumber);
				}

			 	// Blank lines, indented lines and 64-direction band headers pass through producing
			 	// no output.
			 	if	(
			 			line.Length != 0 
			 		&&	!line.StartsWith(" ")
			 		&&	!
			 			(
				 			direction == Field.INCOMPAT_64 
				 		&& 	(
				 				line.StartsWith("VHF") 
				 			|| 	line.StartsWith("UHF")
				 			)
				 		)
					)
			 	{
			 		// The first side is taken from fixed columns: admin 0-2, frequency 37-41 and
			 		// reference 43-62. The key joins the admin with the trimmed reference, e.g.
			 		// "ABC" and "R12" give "ABCR12". An unknown key throws even when
			 		// ignoreMissingTk is set. In the remarks pass, requirements without an
			 		// assigned channel (chIdxAs < 0) are dropped.
			 		string adm1 		= line.Substring(0, 3);
			 		string freq1 		= line.Substring(37, 5).Trim();
			 		string admRefId1 	= null;
			 		string reference1 	= line.Substring(43, 20).Trim();
			 		admRefId1 = adm1 + reference1;
			 		utils.DigitalReq dr1 = null;
			 		if	(!digLookupByAdmRefId.TryGetValue(admRefId1, out dr1))
			 		{
			 			throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": Cannot find terrakey for adm_ref_id: " + admRefId1 + " at line " + lineNumber);
			 		}
			 		else if (getRemarks && dr1.chIdxAs < 0)
			 		{
			 			//skip
			 			continue;
			 		}
			 		
			 		// The second side sits 64 columns further right than the first.
			 		string adm2 		= line.Substring(64, 3);
			 		string freq2 		= line.Substring(101, 5).Trim();
			 		string reference2 	= line.Substring(107, 20).Trim();
			 		
			 		// For 44/54, a leading "A" is removed so the id matches the analog/OS lookup
			 		// keys. For 74, the admin is prefixed so the key has the same shape as
			 		// admRefId1.
			 		if (direction == Field.INCOMPAT_44 || direction == Field.INCOMPAT_54)
			 		{
			 			if (reference2.StartsWith("A"))
			 			{
			 				reference2 = reference2.Substring(1);
			 			}
			 		}
			 		else if (direction == Field.INCOMPAT_74)
			 		{
			 			reference2 = adm2 + reference2;
			 		}
			 		
			 		int terrakey2 = 0;
			 		int admIdx2 = 0;
			 		bool remarkRxOverlap = false;
			 		utils.DigitalReq dr2 = null;
			 		utils.OSReq os2 = null;
			 		// For every direction except 74, the second side is an analog or OS
			 		// assignment; otherwise it is another digital requirement.
			 		if (direction != Field.INCOMPAT_74)
			 		{
						//analog or os
				 		if (!analogOrOsLookup.ContainsKey(reference2))
				 		{
				 			if (ignoreMissingTk == true)
				 			{
				 				continue;
				 			}	
				 			throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": Cannot find terrakey for assgn_id: " + reference2 + " at line " + lineNumber);
				 		}
				 		os2 = analogOrOsLookup[reference2];
				 		terrakey2 = os2.terrakey;
				 		admIdx2 = os2.admIdx; 
				 		// In the remarks pass, pairs within one administration are dropped.
				 		if (getRemarks && dr1.admIdx == admIdx2)
				 		{
				 			//skip
				 			continue;
				 		}
				 		else if (direction == Field.INCOMPAT_64 && this.osFootnoteAssignIdsTx != null
				 		        ||
				            	 direction == Field.INCOMPAT_84 && this.osFootnoteAssignIdsRx != null
				            	 )
				 		{
				 			// Drops the line when the assignment appears in footnote group i and
				 			// the first side's (adm, ctry) is not among that group's admins. Only
				 			// 64 checks the Tx groups, and only 84 checks the Rx groups.
				 			bool found = false;
				 			Dictionary<string, int>[] osFootnoteAssignIds = direction == Field.INCOMPAT_64 ? this.osFootnoteAssignIdsTx
				 																							: this.osFootnoteAssignIdsRx;
				 			for (int i = 0; i < osFootnoteAssignIds.Length; i++)
				 			{
				 				if	( 
				 					osFootnoteAssignIds[i].ContainsKey(os2.assignId) 
				 				&&	!this.osFootnoteAdms[i].ContainsKey(new AdmGeoPair(dr1.adm, dr1.ctry))
				 					)
				 				{
				 					found = true;
				 					break;	
				 				}	
				 			}
				 			if (found == true)
				 			{
				 				//Skip OS assignments with footnote assigned to another administration
				 				continue;
				 			}
				 		}
				 		// remarkRxOverlap true means the line gets no remark output, since the
				 		// processing below requires it false in the remarks pass. For 84, it is
				 		// true when the first side's assigned channel is not set in the OS overlap
				 		// bitmap. Every other non-74 direction is marked true outright.
				 		if (getRemarks)
				 		{
					   		if (direction == Field.INCOMPAT_84)
					   		{
					   			if (this.isUHF == true)
					   			{
					   				remarkRxOverlap = (utils.ChannelUtil.POWERS_OF_2[dr1.chIdxAs] & os2.bitmapOverlapUHF) == 0;
					   			}
					   			else
					   			{
					   				remarkRxOverlap =	!os2.bitmapOverlapVHF.Get(dr1.chIdxAs);
					   			}
					   		}	
					   		else
					   		{
					   			remarkRxOverlap = true;
					   		}
				 		}
					}
			 		else
			 		{
			 			if (!digLookupByAdmRefId.TryGetValue(reference2, out dr2))
						{
			 				throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": Cannot find terrakey for adm_ref_id: " + reference2 + " at line " + lineNumber);
						}
				 		terrakey2 = dr2.terrakey;
				 		admIdx2 = dr2.admIdx;
				 		// In the remarks pass, digital pairs where the receiver has no assigned
				 		// channel or shares the admin are dropped.
				 		if	(getRemarks == true)
				 		{
				 			if (dr2.chIdxAs < 0 || dr1.admIdx == admIdx2)
				 			{
					 			//skip
					 			continue;
				 			}
				 		}
				 		
			 			// Two parts of the same linked requirement are never paired; outside the
			 			// remarks pass they are only counted in read74IgnoredLinkedParts.
			 			if (dr1.linkedIdx == dr2.linkedIdx)
				 		{
							if (getRemarks == false)
							{
				 				iStats.read74IgnoredLinkedParts++;
							}
				 			continue;
				 		}
				 		
				 		if (getRemarks == false)
				 		{
				 			// UHF compares the available-channel bitmaps with a bitwise AND; VHF
				 			// delegates to HasOverlap. A pair without a common channel is counted
				 			// and marked with remarkRxOverlap, which keeps it out of the
				 			// incompatibility counters below. It is dropped outright when
				 			// skipNoCommonAvCh is set.
				 			bool hasCommonAvCh = isUHF
				 				? (dr1.bitmapAvailableUHF & dr2.bitmapAvailableUHF) > 0
				 				: utils.ChannelUtilVHF_DP.HasOverlap(dr1.bitmapAvailableVHF, dr2.bitmapAvailableOverlapVHF);
				 			if (!hasCommonAvCh)
				 			{
				 				iStats.read74NoCommonAvailableChannels++;
				 				remarkRxOverlap = true;
				 				if (skipNoCommonAvCh)
				 				{
				 					continue;
				 				}
				 			}
				 		}
				 		else
				 		{
				 			// For UHF, overlap means both sides hold the same assigned channel
				 			// index. For VHF, it means the first side's assigned channel is set in
				 			// the second side's assigned-overlap bitmap.
				 			if (isUHF)
				 			{
								remarkRxOverlap = (dr1.chIdxAs != dr2.chIdxAs);								
				 			}
				 			else
				 			{
				 				remarkRxOverlap = !dr2.bitmapAssignedOverlapVHF.Get(dr1.chIdxAs);
				 			}
				 		}
					}
			 		
			 		// The normal pass processes every line that survives this far; the remarks
			 		// pass processes only overlapping pairs.
			 		if (getRemarks == false || remarkRxOverlap == false)
			 		{
				 		// The type text spans columns 129-151. A leading "E" sets the OBS62 flag,
				 		// which is written as 1/0 in 44/54 rows.
				 		string incTypeStr = line.Substring(129, 23).Trim();
				 		bool rxMarked_OBS62 = false;
				 		if (incTypeStr.StartsWith("E"))
				 		{
				 			rxMarked_OBS62 = true;
				 			incTypeStr = incTypeStr.Substring(1);
				 		}
				 		bool hasDecimalPart = false;
				 		
				 		double dbDelta = 0;
				 		double dbDeltaPSD = 0;
				 		double dbDeltaPSD_MA = 0;
				 		
				 		bool isStationErrorObs = false;
				 		bool isPlanFormatErrorObs = false;
				 		// The codes "O" and "T" carry no margins; such lines get three null margin
				 		// columns and a type chosen by GetIncompatibilityType.
				 		isStationErrorObs = incTypeStr.Equals("O");
				 		if (!isStationErrorObs)
				 		{
				 			isPlanFormatErrorObs = incTypeStr.Equals("T");
				 		}
				 		
				 		//hack
				 		if (direction == Field.INCOMPAT_74 && !isUHF)
				 		{
				 			if (incTypeStr.StartsWith("F"))
				 			{
				 				incTypeStr = incTypeStr.Substring(1);
				 			}
				 		}
				 		
						bool isAcceptableMargin = false;
						bool isIndirectIncompat = false;
						if (!isStationErrorObs && !isPlanFormatErrorObs)
						{
					 		// Margins are read from columns 132-138, 139-144 and 145-150 with
					 		// invariant culture. "Inf" in the last one becomes positive infinity.
					 		// Any other non-numeric text throws FormatException.
					 		string lb1Str = line.Substring(132, 7).Trim();
					 		string ub1Str = line.Substring(139, 6).Trim();
					 		string lb2Str = line.Substring(145, 6).Trim();
					 		
					 		dbDeltaPSD = Double.Parse(lb1Str, System.Globalization.CultureInfo.InvariantCulture);
					 		dbDeltaPSD_MA = Double.Parse(ub1Str, System.Globalization.CultureInfo.InvariantCulture);
					 		if (lb2Str.Equals("Inf"))
					 		{
					 			dbDelta = double.PositiveInfinity;
					 		}
					 		else
					 		{
					 			dbDelta = Double.Parse(lb2Str, System.Globalization.CultureInfo.InvariantCulture);
					 		}

					 		hasDecimalPart = true;
						}
				 		
				 		// Counts every incompatibility, before any G-flag filtering, in the normal
				 		// pass. For 74, both requirements are counted, and the pair is stored
				 		// once, under the smaller linkedIdx with the larger as key. For example,
				 		// (5,2) and (2,5) both increment lqs[2].incompatsAllHash[UT][5].
				 		if (!getRemarks)
				 		{
				 			if (remarkRxOverlap == false)
				 			{
				 				dr1.incompatsAll[dirIdx]++;
				 				if (direction == Field.INCOMPAT_74)
				 				{
				 					dr2.incompatsAll[dirIdx]++;
									
					                if (lqs != null)
					                {
					                	int linkedIdx1 = dr1.linkedIdx;
					                	int linkedIdx2 = dr2.linkedIdx;
					                	if (linkedIdx1 > linkedIdx2)
					                	{
					                		int temp = linkedIdx2;
					                		linkedIdx2 = linkedIdx1;
					                		linkedIdx1 = temp;
					                	}
					                	
					                	if (lqs[linkedIdx1].incompatsAllHash[UT] == null)
					                	{
					                		lqs[linkedIdx1].incompatsAllHash[UT] = new Hashtable();
					                		lqs[linkedIdx1].incompatsAllHash[UT].Add(linkedIdx2, 1);
					                	}
					                	else
					                	{
					                		object count = lqs[linkedIdx1].incompatsAllHash[UT][linkedIdx2];
					                		if (count == null)
					                		{
					                			lqs[linkedIdx1].incompatsAllHash[UT].Add(linkedIdx2, 1);
					                		}
					                		else
					                		{
					                			int icount = (int)count;
					                			icount++;
					                			lqs[linkedIdx1].incompatsAllHash[UT][linkedIdx2] = icount;
					                		}
					                	}
					                }
				 				}
				 				else
				 				{
									// Other directions key the count by the second side's terrakey
									// under the direction's slot.
									if (lqs != null)
					                {
					                    if (lqs[dr1.linkedIdx].incompatsAllHash[dirIdx] == null)
					                    {
					                    	lqs[dr1.linkedIdx].incompatsAllHash[dirIdx] = new Hashtable();
					                    	lqs[dr1.linkedIdx].incompatsAllHash[dirIdx].Add(terrakey2, 1);
					                    }
					                    else
					                    {
											object count = lqs[dr1.linkedIdx].incompatsAllHash[dirIdx][terrakey2];
					                    	if ( count == null )
					                    	{
					                    		lqs[dr1.linkedIdx].incompatsAllHash[dirIdx].Add(terrakey2, 1);
					                    	}
					                    	else
					                    	{
					                    		int icount = (int)count;
					                    		icount++;
					                    		lqs[dr1.linkedIdx].incompatsAllHash[dirIdx][terrakey2] = icount;
					                    	}
					                    }
					                }
				 				}
				 			}
				 		}
				 	
				 		// Within one administration the G flag is expected to be set. Across
				 		// administrations it is expected only when coordOther lists the second
				 		// admin for this terrakey.
				 		bool isCoordG = false;
				 		if (coordOther != null && direction != Field.INCOMPAT_74)
				 		{
				 			if (dr1.admIdx == admIdx2)
				 			{
				 				//D x A in same admin, coordG interpretation is the opposite
				 				isCoordG = true;
				 			}
				 			else
				 			{
				 				object o = coordOther[dr1.terrakey];
					 			if ( o != null )
					 			{
					 				isCoordG = ((Hashtable)o)[admIdx2] != null;
					 			}
				 			}
				 		}
				 		
				 		// Column 161 holds "G" or not. When the expectation can be computed, a
				 		// disagreement throws; otherwise the file's value is used as is.
				 		bool isCoordGFromFile = (line.Substring(161, 1).Equals("G"));
				 		if (coordOther != null && direction != Field.INCOMPAT_74)
				 		{
				 			if (isCoordGFromFile != isCoordG)
				 			{
				 				sb.Append(admRefId1 + "  " + reference2 + " has " + (isCoordGFromFile ? "G" : "''") + "\n");
				 				throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": G from file says: I am misunderstood @adm Ref id: " + admRefId1);
				 			}
				 		}
				 		else
				 		{
				 			isCoordG = isCoordGFromFile;
				 		}
				 		
				 		// The row starts with id and the first terrakey, then the direction
				 		// (omitted for 74), then the first frequency text, followed by
				 		// direction-specific columns.
				 		ArrayList l = new ArrayList();
				 		l.Add(id);
				 		l.Add(dr1.terrakey);
				 		if (direction != Field.INCOMPAT_74)
				 		{
				 			l.Add(direction);
				 		}
				 		l.Add(freq1);
				 		if	(
		 						direction == Field.INCOMPAT_64 
		 					|| 	direction == Field.INCOMPAT_84) 
				 		{
					 		// The lookup frequency must match columns 99-105 within 0.005. For
					 		// example, 474.0000 against 474.004 passes, but against 474.010 it
					 		// throws. The lookup value is written with four decimals, followed by
					 		// the code in columns 152-160.
					 		l.Add(terrakey2);
					 		double df1 = (Double) freqLookup[terrakey2];
					 		string freq = line.Substring(99, 7);
					 		double dfFile = Double.Parse(freq, System.Globalization.CultureInfo.InvariantCulture);
					 		
					 		if (System.Math.Abs(df1 - dfFile) > 0.005)
					 		{
					 			throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": freqency discrepancy at assgn_id: " + reference2);
					 		}
					 		
				 			l.Add(df1.ToString("f4", System.Globalization.CultureInfo.InvariantCulture)); 
				 			string fngCode = line.Substring(152,9).Trim();
				 			l.Add(fngCode);
				 		}
				 		else if (direction == Field.INCOMPAT_44 || direction == Field.INCOMPAT_54)
				 		{
				 			l.Add(terrakey2);
				 			l.Add(freq2);
				 			l.Add(rxMarked_OBS62 == true ? 1 : 0);
				 		}
				 		else
				 		{
					 		l.Add(dr2.terrakey);
				 			l.Add(freq2);
				 		}
				 		// A negative result marks an unknown type and aborts the whole file.
				 		int incompatConst = utils.ReqUtil.GetIncompatibilityType(
				 																	hasDecimalPart, 
				 																	isStationErrorObs, 
				 																	isPlanFormatErrorObs
				 																);
				 		if (incompatConst < 0)
				 		{
				 			throw new Exception("ResultFileRewriter_" + direction + (isUHF ? "_UHF" : "_VHF") + ": unknown incompatibility type at terrakey: " + reference2 + " at line " + lineNumber);
				 		}
				 		else
				 		{
				 			l.Add(incompatConst);
				 		}
				 		// In invariant culture, an "Inf" margin is written as "Infinity".
				 		if (hasDecimalPart == true)
				 		{
				 			l.Add(dbDeltaPSD.ToString("f1", System.Globalization.CultureInfo.InvariantCulture));
				 			l.Add(dbDeltaPSD_MA.ToString("f1", System.Globalization.CultureInfo.InvariantCulture));
				 			l.Add(dbDelta.ToString("f2", System.Globalization.CultureInfo.InvariantCulture));
				 		}
				 		else
				 		{
				 			l.Add(null);
				 			l.Add(null);
				 			l.Add(null);
				 		}
				 		// VHF 74 rows carry one extra column: the frequency offset from columns
				 		// 152-157, or null when there are no margins.
				 		if (direction == Field.INCOMPAT_74 && !isUHF)
				 		{
				 			if (hasDecimalPart == true)
				 			{
				 				string freqOffset = line.Substring(152,6).Trim();
				 				double dFreqOffset = Double.Parse(freqOffset, System.Globalization.CultureInfo.InvariantCulture);
				 				l.Add(dFreqOffset.ToString("f2", System.Globalization.CultureInfo.InvariantCulture));
				 			}
				 			else
				 			{
				 				l.Add(null);
				 			}
				 		}
				 		l.Add(isCoordG ? 1 : 0);//isCoordG
				 		bool isAdmDecla = false;
				 		byte[] rxMarkedConditional = new byte[1];
				 		byte[] terrakey2NotOnPE_Before = new byte[1];
        				l.Add(isAcceptableMargin == true ? 2 : isAdmDecla == true ? (rxMarkedConditional[0] > 0 ? 3 : 1) : 0);
				 		l.Add(dr1.linkedIdx);
						if (direction == Field.INCOMPAT_74)
						{
							l.Add(dr2.linkedIdx);
						}
						l.Add(rxMarkedConditional[0]);							
        			
						switch (direction)
						{
							case Field.INCOMPAT_64:
								break;
							
							case Field.INCOMPAT_74:
								
								// An ISR requirement whose ctry is XWB is recorded under XYZ in
								// the admin sets.
								string admTx = dr1.adm.Equals("ISR") && ((utils.AnalogReq)dr1).ctry.Equals("XWB") ? "XYZ" : dr1.adm;
								string admRx = dr2.adm.Equals("ISR") && ((utils.AnalogReq)dr2).ctry.Equals("XWB") ? "XYZ" : dr2.adm;
								
								if (!getRemarks)
								{
									// Hard admin sets are filled symmetrically: each linked
									// requirement receives the other side's admin.
									if (lqs != null && remarkRxOverlap == false && !isIndirectIncompat && !isAdmDecla)
									{						
										if (lqs[dr1.linkedIdx].incompatsDigitalAdmsHard == null)
					       				{
					       					lqs[dr1.linkedIdx].incompatsDigitalAdmsHard = new SortedSet();
						       			}
		       							((SortedSet)lqs[dr1.linkedIdx].incompatsDigitalAdmsHard).Add(admRx);
					       				
										if (lqs[dr2.linkedIdx].incompatsDigitalAdmsHard == null)
					       				{
					       					lqs[dr2.linkedIdx].incompatsDigitalAdmsHard = new SortedSet();
						       			}
		       							((SortedSet)lqs[dr2.linkedIdx].incompatsDigitalAdmsHard).Add(admTx);
									}
								}
								else if (getRemarks)
								{
									if (!admTx.Equals(admRx) && remarkRxOverlap == false)
							       	{
							       		if (isAdmDecla && rxMarkedConditional[0] > 0)
							       		{
											if (dr2.incompatsDigitalAdmsConditional == null)
											{
												dr2.incompatsDigitalAdmsConditional = new SortedSet();
							       			}
			       							((SortedSet)dr2.incompatsDigitalAdmsConditional).Add(admTx);
							       		}			
							       	}
								}
								break;
							
							case Field.INCOMPAT_84:
								
								if (!getRemarks)
								{
									// For 84, the OS assignment's admin from column 64 is added to
									// the first side's linked requirement.
									if (lqs != null && remarkRxOverlap == false && !isIndirectIncompat && !isAdmDecla)
									{						
										if (lqs[dr1.linkedIdx].incompatsOSAdmsHard == null)
					       				{
					       					lqs[dr1.linkedIdx].incompatsOSAdmsHard = new SortedSet();
						       			}
		       							((SortedSet)lqs[dr1.linkedIdx].incompatsOSAdmsHard).Add(adm2);
									}
								}
								else if (dr1.admIdx != os2.admIdx)
							    {
									if (isAdmDecla && rxMarkedConditional[0] > 0)
						       		{
										if (dr1.incompatsOSAdmsConditional == null)
										{
											dr1.incompatsOSAdmsConditional = new SortedSet();
						       			}
			       						((SortedSet)dr1.incompatsOSAdmsConditional).Add(os2.adm);
						       		}
								}
								break;
						}

						if (getRemarks == true)
				 		{
							if (isAdmDecla && sw != null && direction == Field.INCOMPAT_74)
							{
								sw.WriteLine("{0,8} {1,8} {2,1}{3,1}"
								                    , dr1.terrakey
								                    , terrakey2
								                    , (terrakey2NotOnPE_Before[0] > 0) ? "G" : "I"
								                    , (rxMarkedConditional[0] > 0) ? "C" : "U"
								                    );
							}
				 		}
				 		else
				 		{
					 		// In the normal pass every processed line is rewritten, even without
					 		// common channels; only ImportStats and the counters depend on the
					 		// overlap flag.
					 		object[] inObj = new object[l.Count];
					 		l.CopyTo(inObj);

					 		if (!remarkRxOverlap )
					 		{
						 		iStats.read[dirIdx]++;
								
						 		if (isCoordG == true)
						 		{
						 			iStats.readCoord[dirIdx]++;
						 		}
						 		
						 		if (isCoordG == false)
						 		{
				 					if (isAcceptableMargin == true)
				 					{
				 						iStats.read74AcceptableMargin++;
				 					}
		 						}
		 						
						 		if (isCoordG == false && isAcceptableMargin == false)
						 		{
						 			if (isAdmDecla == true)
						 			{
						 				iStats.readDecla[dirIdx]++;
						 			}
						 		}
						 		
		 						if (isCoordG == false && isAcceptableMargin == false)
						 		{
						 			if (isAdmDecla == true && rxMarkedConditional[0] > 0)
						 			{
							 			iStats.readDeclaConditional[dirIdx]++;
						 			}
						 		}
				 			}
				 			
							// Incompatibilities covered by a G flag are excluded from these
							// per-requirement counts and from channel reduction.
							if (lqs != null && !isCoordG && !isAdmDecla && !isAcceptableMargin && !isIndirectIncompat)
							{
								if (!remarkRxOverlap)
								{
									dr1.incompats[dirIdx]++;
								}

								if (direction != Field.INCOMPAT_74)
								{
				                    if (lqs[dr1.linkedIdx].incompatsHash[dirIdx] == null)
					                {
					                    lqs[dr1.linkedIdx].incompatsHash[dirIdx] = new Hashtable();
					                    lqs[dr1.linkedIdx].incompatsHash[dirIdx].Add(terrakey2, 1);
					                }
					                else
					                {
										object count = lqs[dr1.linkedIdx].incompatsHash[dirIdx][terrakey2];
			                    		if ( count == null )
			                    		{
			                    			lqs[dr1.linkedIdx].incompatsHash[dirIdx].Add(terrakey2, 1);
			                    		}
			                    		else
			                    		{
			                    			int icount = (int)count;
			                    			icount++;
			                    			lqs[dr1.linkedIdx].incompatsHash[dirIdx][terrakey2] = icount;
			                    		}
					    			}
					    			
					                // UHF channel numbers map to indexes by subtracting 21, e.g.
					                // "25" gives 4. VHF uses the requirement's system, or system
					                // 14 for DS1/DS2 notices. The linked requirement then loses
					                // that channel from its available set.
					                int chIdx = -1;
					                if (isUHF)
					                {
										chIdx = int.Parse(freq1) - 21; 
					                	ChannelUtilUHF.ReduceAvailableChannels(lqs[dr1.linkedIdx], chIdx);
					                }
					                else
					                {
					                	if ( !(dr1.notice_typ_code == utils.ReqUtil.NOTICE_TYPE_DS1 || dr1.notice_typ_code == utils.ReqUtil.NOTICE_TYPE_DS2))
					                	{
					                		chIdx = utils.ChannelUtilVHF_DP.GetChannelIndex(((utils.AnalogReq)dr1).sys, freq1);	
					                	}
					                	else
					                	{
					                		chIdx = utils.ChannelUtilVHF_DP.GetChannelIndex(14, freq1);
					                	}
					                	utils.ChannelUtilVHF_DP.ReduceAvailableChannels(lqs[dr1.linkedIdx], chIdx);
					                }       
			                    }	
			                    else
			                    {
				                	// For 74, only the receiving side's counter rises. The pair's
				                	// net score goes through StoreDiagonalIncompatibility.
				                	if (!remarkRxOverlap)
									{
			                    		dr2.incompats[dirIdx]++;
				                	}
			                        StoreDiagonalIncompatibility(lqs, dr1.linkedIdx, dr2.linkedIdx, remarkRxOverlap==false);
			                    }
							}
				 			Rewrite(sw, inObj);
				 		}
			 		}
		 		}
			}
			
			
			sb.ToString();
			return id;
		}
		
		
		/// <summary>
		/// Keeps one signed score per unordered pair of linked requirements, under the smaller
		/// index's UT slot: +1 for each call with a common channel and -1 for each without. For
		/// example, (7,3,true), (3,7,false) and (3,7,true) leave lqs[3].incompatsHash[UT][7] at 1.
		/// </summary>
		private void StoreDiagonalIncompatibility
												( utils.LinkedReq[] 	lqs
												, int 		_linkedIdx1
												, int 		_linkedIdx2
												, bool 		hasCommonAvCh
												)
		{
        	int linkedIdx1 = _linkedIdx1;
        	int linkedIdx2 = _linkedIdx2;
        	if (linkedIdx1 > linkedIdx2)
        	{
        		int temp = linkedIdx2;
        		linkedIdx2 = linkedIdx1;
        		linkedIdx1 = temp;
        	}
        	
        	if (lqs[linkedIdx1].incompatsHash[UT] == null)
        	{
        		lqs[linkedIdx1].incompatsHash[UT] = new Hashtable();
        		lqs[linkedIdx1].incompatsHash[UT].Add(linkedIdx2, hasCommonAvCh == true ? 1 : -1);
        	}
        	else
        	{
        		object count = lqs[linkedIdx1].incompatsHash[UT][linkedIdx2];
        		if (count == null)
        		{
        			lqs[linkedIdx1].incompatsHash[UT].Add(linkedIdx2, hasCommonAvCh == true ? 1 : -1);
        		}
        		else
        		{
        			int icount = (int)count;
        			if (hasCommonAvCh == true)
        			{
        				icount++;
        			}
        			else
        			{
        				icount--;
        			}
        			lqs[linkedIdx1].incompatsHash[UT][linkedIdx2] = icount;
        		}
        	}
		}
		
		/// <summary>
		/// Maps each 8-digit ref id to its admin and ranging index; returns null when no file
		/// matches. Lines shorter than 39 characters are ignored.
		/// </summary>
		public static Hashtable GetSynthAdditions(	string dir
												, string filter
												)
		{
			// Every file matching the filter in dir is read, in the order Directory.GetFiles
			// returns them.
			string[] fileNames = Directory.GetFiles(dir, filter);
			if (fileNames.Length < 1)
			{
				return null;
			}
					
			Hashtable ht = new Hashtable();
			
			FileStream fs = null;
			StreamReader sr = null;
			foreach(string fn in fileNames)
			{
				try
				{
					fs = new FileStream(fn, FileMode.Open, FileAccess.Read);
					sr = new StreamReader(fs, Encoding.Default);	
					while (sr.Peek() > -1)
					{
						string line = sr.ReadLine();
						if (line.Length >= 39)
						{
							// The first 8 characters must parse as an int and become the key; a
							// later line or file with the same key replaces the earlier entry.
							// Ranging values above 100 are shifted down by 121, e.g. 125 becomes
							// 4. The admin is everything from column 39, trimmed.
							string admRefId = line.Substring(0,8);
							string r = line.Substring(11, 3).Trim();
							int rangingIdx = int.Parse(r);
							if (rangingIdx > 100)
							{
								rangingIdx -= 121;
							}
							string adm = line.Substring(39).Trim();
							
						    ht[int.Parse(admRefId)] = new StringInt(adm, rangingIdx);
						}
					}
				}
				finally
				{
					// Each file's reader and stream are closed before the next file opens, even
					// when parsing throws.
					if (sr != null)
					{
						sr.Close();
					}
					if (fs != null)
					{
						fs.Close();
					}
					fs = null;
					sr = null;
				}
			}
			
			return ht;
		}
		
		/// <summary>
		/// Builds a set of terrakeys from all matching files: the text before the first ';' on each
		/// line must parse as an int and becomes a key with value 0. Lines without ';' are ignored.
		/// Returns null when no file matches.
		/// </summary>
		public static Hashtable GetDarkZone(	string dir
												, string filter
												)
		{
			string[] fileNames = Directory.GetFiles(dir, filter);
			if (fileNames.Length < 1)
			{
				return null;
			}
					
			Hashtable ht = new Hashtable();
			
			FileStream fs = null;
			StreamReader sr = null;
			foreach(string fn in fileNames)
			{
				try
				{
					fs = new FileStream(fn, FileMode.Open, FileAccess.Read);
					sr = new StreamReader(fs, Encoding.Default);	
					while (sr.Peek() > -1)
					{
						string line = sr.ReadLine();
						
						int idx = line.IndexOf(";");
						if (idx >= 0)
						{
							string terrakey = line.Substring(0, idx);
							ht[int.Parse(terrakey)] = 0;
						}
					}
				}
				finally
				{
					if (sr != null)
					{
						sr.Close();
					}
					if (fs != null)
					{
						fs.Close();
					}
					fs = null;
					sr = null;
				}
			}
			
			return ht;
		}
	}
}
