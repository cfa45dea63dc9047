/*
 * Imports planning-software result files into a Jet (.mdb) database, and compares or synchronises
 * database tables through fixed-width text dumps. The import path loads the digital and
 * other-service requirements of each band and groups them into linked sets (SFNs and allotments).
 * It passes these lookups to rewriter and writer classes, registers their output files in a shared
 * map, and ImportResults loads those files into the database at the end. The diff path dumps each
 * table's key and common columns, merges two sorted inputs into .diffAdd, .diffModify and
 * .diffDelete files, adds headers and an RTF view, and can replay those files against the second
 * database as inserts, updates and deletes. Most members are static; the two instance methods hand
 * the subclass's AppendToDataSet to the shared file-opening helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using Iesi.Collections.Generic;
using brivodex.br.ge06.data;
using brivodex.br.ge06.utils;
using brivodex.br.rrc06;
using brivodex.br.sts;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace brivodex.br.ge06 {
    /// <summary>
    /// The abstract base supplies virtual hooks that subclasses override to parse one result file
    /// format. Nearly every other member is a static helper that needs no instance. Only
    /// ReadAndImportResultFile and ReadResultFile need one, because they pass `this` to
    /// AppendToDataSetFromFile so that the subclass's AppendToDataSet does the parsing.
    /// </summary>
    public abstract class ResultFileReader {
        /// <summary>
        /// Band index used throughout the import. The loop runs bandSetUHF from 0 to 1, and
        /// per-band arrays (the fileNamesIn/fileNamesNew columns and the flag arrays built in
        /// ImportResults) use 0 for VHF and 1 for UHF. Comparing against this constant therefore
        /// selects the UHF path.
        /// </summary>
        public const int UHF = 1;
        /// <summary>
        /// Opening text of the generated .diffModify.rtf files. It starts the RTF document and
        /// declares Courier New so the fixed-width columns stay aligned. It defines one
        /// colour-table entry, which \highlight1 refers to, and sets the font size in half-points.
        /// It leaves two groups open, the document and the font-size group, and InsertRTFFileHeader
        /// closes both with the final "}}".
        /// </summary>
        public const string RTF_FIRST_LINE = "{\\rtf1\\ansi{\\fonttbl\\f0\\fmodern Courier New;}{\\colortbl;\\red238\\green238\\blue238;}\\f0\\pard{\\fs18 ";

        /// <summary>
        /// The default returns an empty table, so callers of the base get no entries; a subclass
        /// that builds several DataSets from one stream overrides it.
        /// </summary>
        public virtual IDictionary getDataSets(StreamReader sr) {
            return new Hashtable();
        }
        /// <summary>
        /// The default reports false, meaning nothing more to read. ReadAndImportResultFile uses
        /// the return value as its loop condition, so a subclass that does not override this ends
        /// the import after one pass. Overrides may be called with a null reader (no filter) and
        /// with a null DataSet (from ReadResultFile).
        /// </summary>
        public virtual bool AppendToDataSet(DataSet ds, StreamReader sr) {
            return false;
        }
        /// <summary>
        /// No-op hook for readers that split one stream into two DataSets.
        /// </summary>
        public virtual void AppendToDataSets(DataSet ds1, DataSet ds2, StreamReader sr) {
        }
        /// <summary>
        /// No-op hook for writing a DataSet back out so it can be compared with its source.
        /// </summary>
        public virtual void TestRoundTrip(DataSet ds, StreamWriter sw) {
        }
        /// <summary>
        /// Opens the named file with the system default code page and lets rdr append its contents
        /// to ds, returning rdr's "has more" answer. A null fileName is accepted, and rdr then
        /// receives a null StreamReader, so the subclass must handle that. A name that does not
        /// exist on disk throws before anything is opened. The reader and the stream are closed in
        /// the finally block whether parsing succeeds or fails.
        /// </summary>
        public static bool AppendToDataSetFromFile(string fileName, 
            ResultFileReader rdr, DataSet ds) {
            bool ret = false;
	    // A null name passes this test, so the branch below opens nothing and rdr is called with
	    // sr still null.
	    if ((fileName == null) || (File.Exists(fileName))) {
                FileStream fs = null;
                StreamReader sr = null;
                try {
                    if (fileName != null) {
                        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        sr = new StreamReader(fs, System.Text.Encoding.Default);
                    }
                    ret = rdr.AppendToDataSet(ds, sr);

		} catch (Exception ex) {
                    throw ex;
                } finally {
                    // The reader is closed before its underlying stream. Closing the StreamReader
                    // already closes fs, and a second Close on a closed FileStream does nothing.
                    if (sr != null) sr.Close();
                    if (fs != null) fs.Close();
                }
            } else {
                throw new Exception("file doesn't exist: " + fileName);
            }
            return ret;
        }

	/// <summary>
	/// Repeats a fill-append-update cycle against one table. Each pass fills a fresh DataSet with
	/// the rows of sql under the name table, lets this reader append rows from the single file
	/// matched by filter, pushes the changes back through a command builder and closes the
	/// connection. The loop continues while AppendToDataSet returns true. AppendToDataSetFromFile
	/// reopens the file from its start on every pass, so any position within the file must be
	/// remembered by the subclass. isMSDE selects the SqlClient classes, otherwise OleDb, and conn
	/// must be of the matching type or the cast throws.
	/// </summary>
	public void ReadAndImportResultFile(IDbConnection conn, string sql, 
            string table, string dir, string filter, bool isMSDE) {
            string[] files = null;
            // With a null filter no directory search is made and files stays null, which below
            // means the reader is called with no file at all.
            if (filter != null) {
                files = Directory.GetFiles(dir, filter);
            }
	    // The accepted cases are "no filter" and "exactly one match". Several matches, or none,
	    // fall through to the exceptions below.
	    if (files == null || files.Length == 1) {
		bool hasMore = true;
		while (hasMore) {
		    DataSet ds = new DataSet();
		    // Constraints are switched off so that rows appended by the reader are not checked
		    // against the keys loaded by the fill before the adapter sends them to the database.
		    ds.EnforceConstraints = false;
                    SqlDataAdapter sqlDa = null;
                    OleDbDataAdapter oleDbDa = null;
                    if (isMSDE) {
                        sqlDa = new SqlDataAdapter();
                        sqlDa.SelectCommand = new SqlCommand(sql, (SqlConnection)conn);
                        // The connection is opened on every pass and closed at the end of it, so
                        // it must be closed when this method is called; opening an already open
                        // connection throws.
                        conn.Open();
                        sqlDa.Fill(ds, table);
                    } else {
                        oleDbDa = new OleDbDataAdapter();
                        oleDbDa.SelectCommand = new OleDbCommand(sql, (OleDbConnection)conn);
                        conn.Open();
                        oleDbDa.Fill(ds, table);
                    }

		    if (ds != null && ds.Tables.Count > 0) {
			// BeginLoadData suspends notifications, index maintenance and constraint checks while
			// the reader adds rows. EndLoadData restores them and may throw if the appended rows
			// break a constraint.
			ds.Tables[0].BeginLoadData();
                        hasMore = AppendToDataSetFromFile(files == null ? null : files[0], this, ds);
			ds.Tables[0].EndLoadData();
                        if (isMSDE) {
                            // The builder is never read, but constructing it attaches it to the
                            // adapter, which is what gives Update its INSERT, UPDATE and DELETE
                            // commands. Without this line Update fails as soon as there are added
                            // or modified rows.
                            SqlCommandBuilder cb = new SqlCommandBuilder(sqlDa);
                            sqlDa.Update(ds, table);
                        } else {
                            OleDbCommandBuilder cb = new OleDbCommandBuilder(oleDbDa);
                            oleDbDa.Update(ds, table);
                        }
			// Marks all rows unchanged after the update. The DataSet is replaced on the next pass
			// anyway.
			ds.AcceptChanges();
		    }
	            conn.Close();
		}
            } else if (files.Length > 1) {
		throw new Exception("More than one " + filter + " file in directory");
            } else {
		throw new Exception("Missing " + filter + " file in directory");
	    }
	    // Forces a garbage collection after the passes, since each pass leaves a filled DataSet
	    // behind.
	    GC.Collect();
	}


        /// <summary>
        /// Runs the subclass parser once over the single file matched by filter, without any
        /// DataSet. AppendToDataSet receives ds as null and consumes the stream for its own
        /// purposes, and its return value is ignored. A null filter calls the parser with no file;
        /// no match or several matches throw.
        /// </summary>
        public void ReadResultFile(string dir, string filter) {
	    string[] files = null;
            if (filter != null) {
                files = Directory.GetFiles(dir, filter);
            }
	    if (files == null || files.Length == 1) {
               	AppendToDataSetFromFile(files == null ? null : files[0], this, null);
	    } else if (files.Length > 1) {
                throw new Exception("More than one " + filter + " file in directory");
            } else {
                throw new Exception("Misssing " + filter + " file in directory");
            }
        }


        /// <summary>
        /// Loads every digital requirement of one band from fmtv_terra joined to tks_for_planning
        /// and turns each row into a DigitalReq. Each DigitalReq goes into the caller's
        /// digLookupByAdmRefId and into a new dictionary keyed by terrakey, which is returned. When
        /// terrakeysInOrder arrives empty, it is filled with the terrakeys in reader order and
        /// tkToIdxLookup gets each one's 1-based position; otherwise both are left unchanged. The
        /// connection is opened here and closed in the finally block, so it must be closed on
        /// entry.
        /// </summary>
        public static Dictionary<int, DigitalReq> PopulateDigitalLookups(IDbConnection m_Connection, 
		Dictionary<string, DigitalReq> digLookupByAdmRefId, 
		bool isUHF,
		ArrayList terrakeysInOrder, Dictionary<int, int> tkToIdxLookup, bool isMSDE) {
            // Turns administration and geographic codes into the integer indexes stored on each
            // DigitalReq.
            AdmGeoBase m_AdmGeo = new AdmGeo();
            Dictionary<int, DigitalReq> digLookupByTerrakey = 
	      new Dictionary<int, DigitalReq>();

            int terrakey = 0;
	    // True when the caller already supplied an order. Only an empty list is filled in below,
	    // so a list from an earlier call is kept.
	    bool noOrderToPreserve = terrakeysInOrder.Count > 0;
            // The GetValue(n) calls below depend on these column positions: 0 adm_ref_id, 1
            // terrakey, 2 notice_typ, 3 ctry, 4 freq_assgn, 6 adm, 7/8 horizontal and vertical
            // ERP, 9 typ_ref_netwk, 10 ref_plan_cfg, 11 sfn_id, 12 assoc_allot_id, 13/14 radians,
            // 22–29 degree/minute/second parts, 31 rx_mode, 32 freq_block, 33 tv_chan. The literal
            // zeros only keep the positions fixed. The band test is a strict comparison with 300,
            // so exactly 300 falls into neither band. The left join leaves typ_ref_netwk null
            // where no rrc_allotment row exists.
            string sql = "SELECT t.adm_ref_id, t.terrakey, t.notice_typ, t.ctry, t.freq_assgn,0, "
                   + "t.adm,  t.erp_h_dbw, t.erp_v_dbw, a.typ_ref_netwk, t.ref_plan_cfg, t.sfn_id, t.assoc_allot_id, "
                   + " t.long_rdn, t.lat_rdn, 0,0,0,0, "
                   + " 0,0,0, t.long_deg, t.long_min, t.long_sec, t.long_ew, " 
                   + " t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns, 0, t.rx_mode, "
                   + " t.freq_block, t.tv_chan " 
                   + " FROM (fmtv_terra t INNER JOIN tks_for_planning p ON t.terrakey = p.terrakey) LEFT JOIN rrc_allotment a ON t.terrakey = a.terrakey " 
                   + " WHERE t.freq_assgn " + (isUHF ? ">" : "<") + " 300 ";
            IDbCommand cmd2;
            // The connection's concrete type must match isMSDE, since the cast below throws
            // otherwise.
            if (!isMSDE) {
                cmd2 = new OleDbCommand(sql, (OleDbConnection)m_Connection);
            } else {
                cmd2 = new SqlCommand(sql, (SqlConnection)m_Connection);
            }

            m_Connection.Open();
            try {
                IDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read()) {
                    terrakey = (int)dr2.GetValue(1);
                    // refPlanCfg comes from freq_block (column 32), falling back to tv_chan
                    // (column 33) when freq_block is null, empty or blank; ref_plan_cfg itself is
                    // parsed later into refPlanCode. The casts assume string columns, so a DBNull
                    // tv_chan together with a blank freq_block throws InvalidCastException.
                    string refPlanCfg = GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(32))
                                      ? ((string)dr2.GetValue(33)).Trim()
                                      : ((string)dr2.GetValue(32)).Trim();
		    string ntc = ((string)dr2.GetValue(2)).Trim();
                    // sys stays 20 unless changed. Notice types containing "S" get 14, and other
                    // VHF notice types derive it from the country code through ChannelUtilVHF_DP.
                    // UHF rows without "S" keep 20.
                    int sys = 20;
		    if (ntc.IndexOf("S") < 0) {
                       if (!isUHF) {
	       	               sys = ChannelUtilVHF_DP.GetSysFromGeo(((string)dr2.GetValue(3)).Trim());
                       }
		    } else {
                       sys = 14;
		    } 
                    double freq = (double)dr2.GetValue(4);
		    // The position is recorded as Count after the Add, so the first terrakey maps to 1,
		    // the second to 2, and so on. BuildTerrakeyToLinkedIdxLookup later assigns the same
		    // 1-based numbers as dq.idx by walking this list.
		    if (!noOrderToPreserve) {
		        terrakeysInOrder.Add(terrakey);
		        tkToIdxLookup [terrakey] = terrakeysInOrder.Count;
	            }
                    StringBuilder relaxedAdmRefId; 
		    string adm;
                    int admIdx;
                    string geo;
                    int geoIdx;
                    adm = ((string)dr2.GetValue(6)).Trim();
	            admIdx = m_AdmGeo.GetAdmIdx(adm);
                    geo = ((string)dr2.GetValue(3)).Trim();
                    geoIdx = m_AdmGeo.GetGeoIdx(geo);
                    // The administration code is right-padded with spaces to three characters
                    // before the reference id is appended, so adm "F" and ref id "X1" give "F
                    // X1". PopulateAllotIdLookup pads the same way, and the linked SFN and
                    // allotment ids below reuse this prefix, so these keys compare equal whenever
                    // they denote the same id.
                    relaxedAdmRefId = new StringBuilder(adm); while (relaxedAdmRefId.Length < 3) {relaxedAdmRefId.Append(" ");}
                    string admRefId = relaxedAdmRefId.ToString() + ((string)dr2.GetValue(0)).Trim();
                    
                    string linkedAdmRefId = null;
                    string linkedAdmAllotId = null;
                    // An empty or blank sfn_id or assoc_allot_id leaves the linked id null.
                    // PopulateLinkedIdxAndDetermineWhetherToIncrement reads that as "not in an
                    // SFN" or "no associated allotment".
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(11))) {
                        linkedAdmRefId = relaxedAdmRefId.ToString() + ((string)dr2.GetValue(11)).Trim();
                    }
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(12))) {
                        linkedAdmAllotId = relaxedAdmRefId.ToString() + ((string)dr2.GetValue(12)).Trim();
                    }
                    
                    // -1 stands for "no ERP in the database" for either polarisation; a value that
                    // is present replaces it.
                    double erpH = -1;
                    double erpV = -1;
                    if (!GenericDataUtils.IsNull(dr2.GetValue(7))) {
                        erpH = (double)dr2.GetValue(7);
                    }
                    if (!GenericDataUtils.IsNull(dr2.GetValue(8))) {
                        erpV = (double)dr2.GetValue(8);
                    }
                    
                    int refNetCode = 0;
                    int refPlanCode = 0;
                    // Leading characters of each code are dropped before parsing: Substring(2) for
                    // the network type and Substring(3) for the plan configuration. A value "xx7"
                    // gives 7 and "xxx5" gives 5. A remainder that is not an integer throws
                    // FormatException, and a value shorter than the prefix throws
                    // ArgumentOutOfRangeException. Both codes stay 0 when the column is null or
                    // blank.
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(9))) {
                        string refNet = ((string)dr2.GetValue(9)).Trim();
                        refNetCode = int.Parse(refNet.Substring(2));
                    }
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(10))) {
                        string refPlan = ((string)dr2.GetValue(10)).Trim();
                        refPlanCode = int.Parse(refPlan.Substring(3));
                    }
                    
                    double longDbl = 0;
                    double latDbl = 0;
                    // Coordinates are computed only when the notice type has a "1" after its first
                    // character; other rows keep 0,0. The radian column wins when present and is
                    // converted with ×180/π, so π/4 gives 45 degrees. When the radian value is
                    // null, the degree, minute, second and hemisphere columns are combined by
                    // UtilsGIS.GetDegreesDecimal instead.
                    if (ntc.IndexOf("1") > 0) {
                        if (GenericDataUtils.IsNull(dr2.GetValue(13))) {
                            longDbl = UtilsGIS.GetDegreesDecimal(
                                    (int)dr2.GetValue(22),
                                    ((string)dr2.GetValue(25)).Trim(),
                                    dr2.GetValue(23), dr2.GetValue(24));
                        } else {
                            // convert coordinates from rad to deg
                            longDbl = (double)dr2.GetValue(13) * 180 / Math.PI;
                        }
                        if (GenericDataUtils.IsNull(dr2.GetValue(14))) {
                            latDbl = UtilsGIS.GetDegreesDecimal(
                                    (int)dr2.GetValue(26),
                                    ((string)dr2.GetValue(29)).Trim(),
                                    dr2.GetValue(27), dr2.GetValue(28));
                        } else {
                            // convert coordinates from rad to deg
                            latDbl = (double)dr2.GetValue(14) * 180 / Math.PI;
                        }
		    }

                    DigitalReq dq;
                    ulong compressedBitmap = 0;
                    ulong compressedOverlappingBitmap = 0;
		    BitArray bitmapVHF = null; BitArray bitmapOverlappingVHF = null;
                    // UHF channels fit in a 64-bit mask, so the compressed bitmap is used and also
                    // serves as its own overlap mask. VHF uses a BitArray from ChannelUtilVHF_DP
                    // plus a separately computed overlap array. Only the current band's
                    // representation is filled; the other stays 0 or null.
                    if (isUHF) {
                        compressedBitmap = ChannelUtilUHF.GetCompressedBitmapFromFreq(freq);
                        compressedOverlappingBitmap = compressedBitmap;
                    } else {
                        bitmapVHF = ChannelUtilVHF_DP.GetBitArray(freq);
                        bitmapOverlappingVHF = ChannelUtilVHF_DP.GetOverlapBitArray(bitmapVHF); 
                    }
		    bool isOutdoor = false;
		    // Indoor/outdoor reception is decided only for notice types without "S"; those with
		    // "S" keep false. An rx_mode value decides first. Without it, a reference plan code
		    // other than RPC_NONE decides. With neither, the whole load aborts with an exception
		    // naming the requirement, which also makes IsLinkedRequirementsConsistent return
		    // false.
		    if (ntc.IndexOf("S") < 0) {

			bool rxModeExists = false;
                        if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr2.GetValue(31))) {
                            string rxMode = ((string)dr2.GetValue(31)).Trim();
                            if (rxMode.Length > 0) {
                                isOutdoor = ReqUtil.IsOutdoorRxMode(rxMode);
				rxModeExists = true;
                            }
			} 
			if (!rxModeExists) {
                            if (refPlanCode != ReqUtil.RPC_NONE) {
                                isOutdoor = ReqUtil.IsOutdoorRPC(refPlanCode);
			    } else {
				throw new Exception("Cannot determine indoor/outdoor for adm ref id: " + admRefId);
			    }
			}
                    }

                    dq = new DigitalReq(terrakey,
                            admRefId, 0, admIdx, adm, geoIdx, geo,
                            ReqUtil.GetNoticeType(ntc), sys,
                            refPlanCfg, freq,
                            bitmapVHF, compressedBitmap,
                            bitmapOverlappingVHF, compressedOverlappingBitmap,
                            erpH, erpV,
                            longDbl, latDbl,
                            refNetCode, refPlanCode,
                            linkedAdmRefId, linkedAdmAllotId,
                            isOutdoor);
		    // VHF requirements start with an empty available-channel array. ImportResults later
		    // overwrites it with a clone of the linked set's array.
		    if (!isUHF) dq.bitmapAvailableVHF = ChannelUtilVHF_DP.EmptyBitArray();
                    // Both Adds throw ArgumentException on a repeated key, so two rows with the
                    // same padded adm + ref id, or the same terrakey, abort the load; the finally
                    // block still closes the connection.
                    digLookupByAdmRefId.Add(admRefId, dq); 
                    digLookupByTerrakey.Add(terrakey, dq);
                }
                dr2.Close();
            } finally {
                m_Connection.Close();
            }
            return digLookupByTerrakey;
        }

        /// <summary>
        /// Numbers the requirements in the order of terrakeysInOrder and groups them into linked
        /// sets. Each requirement gets idx equal to its 1-based position, and
        /// PopulateLinkedIdxAndDetermineWhetherToIncrement gives it a linked index, reusing an
        /// existing one for an SFN or allotment already seen. The counter advances only when a new
        /// group was opened. Example: for A, B, C where B shares A's sfn id, A gets idx 1/linked 1,
        /// B idx 2/linked 1, and C idx 3/linked 2. Every listed terrakey must be in
        /// digLookupByTerrakey or the indexer throws.
        /// </summary>
        public static void BuildTerrakeyToLinkedIdxLookup(
            Dictionary<int, DigitalReq> digLookupByTerrakey,
	    ArrayList terrakeysInOrder,
	    Hashtable sfnLookup,
	    Hashtable linkedAllotmentLookup,
	    Hashtable allotIdLookupAll,
	    Dictionary<int, int> terrakeyToLinkedIdxLookup
	    ) {
	    int linkedIdx = 1;
	    int idx = 1;
	    DigitalReq dq;
	    foreach (int tk in terrakeysInOrder) {
                dq = digLookupByTerrakey[tk];
		dq.idx = idx++;
		if (PopulateLinkedIdxAndDetermineWhetherToIncrement(dq, 
		    sfnLookup, linkedAllotmentLookup, terrakeyToLinkedIdxLookup, linkedIdx, allotIdLookupAll)) linkedIdx++;
	    }
	}
	/// <summary>
	/// Inverts the grouping: slot n of the result holds the set of idx values (dictionary keys,
	/// values always 0) whose linkedIdx is n. The array has Count+1 slots because linked indexes
	/// start at 1 and cannot exceed the number of requirements; slot 0 and unused slots stay null.
	/// Requirements whose idx is still 0, never numbered by BuildTerrakeyToLinkedIdxLookup, are
	/// left out. For the A/B/C example above the result is [null, {1,2}, {3}, null].
	/// </summary>
	public static Dictionary<int, int>[] BuildLinkedIdxToIdxLookup(Dictionary<int, DigitalReq> digLookupByTerrakey) {
	    Dictionary<int, int>[] linkedIdxToIdxLookup = new Dictionary<int, int>[digLookupByTerrakey.Count+1];
	    DigitalReq dq;
	    foreach (int tk in digLookupByTerrakey.Keys) {
		dq = digLookupByTerrakey[tk];
		if (dq.idx != 0) {
		    Dictionary<int, int> idxs = linkedIdxToIdxLookup[dq.linkedIdx];
		    if (idxs == null) {
			idxs = new Dictionary<int, int>();
			linkedIdxToIdxLookup[dq.linkedIdx] = idxs;
		    }
		    idxs.Add(dq.idx, 0);
		}
	    }
	    return linkedIdxToIdxLookup;
	}
	
	/// <summary>
	/// For every idx in every group, writes the group's linked index into idxToLinkedIdxLookup,
	/// starting from slot 1 of the group array. For example, [null,{1,2},{3}] sets entries 1 and 2
	/// to 1 and entry 3 to 2. The target array must be longer than the highest idx or the
	/// assignment throws.
	/// </summary>
	public static void PopulateIdxToLinkedIdxLookup(
	    Dictionary<int, int>[] linkedIdxToIdxLookup, int[] idxToLinkedIdxLookup) {
	    for (int i=1; i < linkedIdxToIdxLookup.Length; i++) {
		if (linkedIdxToIdxLookup[i] != null) {
		    foreach (int idx in linkedIdxToIdxLookup[i].Keys) {
			idxToLinkedIdxLookup[idx] = i;
		    }
		}
	    }
	}

        /// <summary>
        /// Loads the other-service (fxm_terra) assignments of one band into two caller-supplied
        /// lookups, keyed by terrakey and by trimmed assignment id. Rows with intent SUPPRESS or
        /// WITHDRAW are skipped. When any row names a target, rows that are themselves the target
        /// of another row are skipped too. Each row's frequency range becomes the set of channels
        /// it touches, stored as a 64-bit mask for UHF or a BitArray for VHF. The count query
        /// always goes through DataProviderForAccess with an OleDbConnection cast, so the
        /// connection must be an OleDbConnection even though the main query follows isMSDE.
        /// </summary>
        public static void PopulateOSLookups(IDbConnection m_Connection, Dictionary<int, OSReq> osLookupByTerrakey, Dictionary<string, OSReq> osLookupByAssignId, bool isUHF, bool isMSDE) {
	    AdmGeoBase m_AdmGeo = new AdmGeo();
	    bool isSM1413 = false;
            DataProviderForAccess ddp = new DataProviderForAccess((OleDbConnection)m_Connection);
	    int count = ddp.GetScalarNoException("select count(*) from fxm_terra where target is not null");
	    // GetScalarNoException yields a negative count when the query fails, and that is turned
	    // into an exception here. Zero means no targets, and the NOT IN filter is then left out of
	    // the query.
	    if (count > 0) {
	        isSM1413 = true;
	    } else if (count < 0) {
	        throw new ApplicationException("cannot establish whether there are targets in fxm_terra");
	    }
            // Column positions: 0 terrakey, 1 adm, 2 freq_min, 3 freq_max, 4 literal zero, 5
            // assgn_id, 6 fragment, 7 freq_assgn. As for digital requirements, a freq_assgn of
            // exactly 300 falls into neither band.
            string sql = "SELECT t.terrakey, t.adm, t.freq_min, t.freq_max, 0, "
                   + "t.assgn_id, t.fragment, t.freq_assgn "
                   + " FROM fxm_terra t WHERE t.intent <> 'SUPPRESS' "
                   + " AND t.intent <> 'WITHDRAW' "
                   + (isSM1413 ? " AND t.terrakey NOT IN " +
                   "(select target from fxm_terra where target is not null) "
                        : "")
                   + " AND t.freq_assgn " + (isUHF ? ">" : "<") + " 300 ";
            IDbCommand cmd2;
            if (!isMSDE) {
		cmd2 = new OleDbCommand(sql, (OleDbConnection)m_Connection);
            } else {
                cmd2 = new SqlCommand(sql, (SqlConnection)m_Connection);
            }
            m_Connection.Open();
            int ct = 0;
	    int terrakey = 0;
            try {
                IDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read()) {
                    double freqMin = (double)dr2.GetValue(2);
                    double freqMax = (double)dr2.GetValue(3);
		    string adm = (string)dr2.GetValue(1);
		    string admn = adm.Trim();
                    int admIdx = m_AdmGeo.GetAdmIdx(admn);
                    terrakey = (int)dr2.GetValue(0);
                    string assignId = ((string)dr2.GetValue(5)).Trim();
                    string fragment = ((string)dr2.GetValue(6)).Trim();
                    double freqAssgn = (double)dr2.GetValue(7);
                    ulong compressedBitmap = 0;
                    BitArray bitmapVHF = ChannelUtilVHF_DP.EmptyBitArray();
		    // The channel-index lists come from the band's channel utility with the third argument
		    // false, and every index returned is set as one bit. For UHF, indexes 2 and 5 give
		    // POWERS_OF_2[2] | POWERS_OF_2[5]. The VHF array is created even for UHF rows and then
		    // stays empty.
		    ArrayList chls = isUHF
                            ? ChannelUtilUHF.GetCompressedChIdxsList(freqMin, freqMax, false)
                            : ChannelUtilVHF_DP.GetChIdxsList(freqMin, freqMax, false);
                    foreach (int chl in chls) {
                        if (isUHF) {
                            compressedBitmap |= ChannelUtil.POWERS_OF_2[chl];
                        } else {
                            bitmapVHF.Set(chl, true);
                        }
                    }
                    OSReq oq = new OSReq(terrakey, assignId,
                            admIdx, admn, fragment, freqMin, freqAssgn, freqMax,
                            bitmapVHF, compressedBitmap);
                    // Dictionary.Add throws on a repeated terrakey or assignment id, so duplicate
                    // trimmed assignment ids within the band abort the load.
                    osLookupByTerrakey.Add(terrakey, oq);
                    osLookupByAssignId.Add(assignId, oq);
                    ct++;
                }
                dr2.Close();
            } finally {
                m_Connection.Close();
            }
        }

        /// <summary>
        /// Compares two text files line by line. It throws on the first difference, reporting its
        /// 1-based line number, or when one file still has lines after the other ends. Each filter
        /// must match exactly one file in dir for the comparison to run. ImportResults uses it in
        /// validate mode to check that its own sorted output equals the rewritten planning-software
        /// input.
        /// </summary>
        public static void Diff(string dir, string filter1, string filter2) {
            string[] files1 = Directory.GetFiles(dir, filter1);
            string[] files2 = Directory.GetFiles(dir, filter2);
            int lineNum = 0;
            if (files1.Length == 1 && files2.Length == 1) {
                FileStream fs1 = null;
                StreamReader sr1 = null;
                FileStream fs2 = null; 
                StreamReader sr2 = null;
                try {
                    fs1 = new FileStream(files1[0], FileMode.Open, FileAccess.Read);
                    fs2 = new FileStream(files2[0], FileMode.Open, FileAccess.Read);
                    sr1 = 
            new StreamReader(fs1, System.Text.Encoding.Default);
                    sr2 = 
            new StreamReader(fs2, System.Text.Encoding.Default);
                    // Peek returns -1 at the end of the stream, so the loop stops as soon as
                    // either file runs out; the check below then catches unequal lengths.
                    while ((sr1.Peek() > -1) && (sr2.Peek() > -1))
                    {
		        string line1 = sr1.ReadLine();
                        string line2 = sr2.ReadLine();
                        lineNum++;
			if (!line1.Equals(line2))
			{
			    throw new Exception("ResultFileReader.Diff: " + 
			    "difference found at line: " + lineNum + 
			    " in files: " + files1[0] + ", " + files2[0]);  
			}
		    }
		    if ((sr1.Peek() > -1) || (sr2.Peek() > -1)) {
			 throw new Exception("ResultFileReader.Diff: " + 
			    "files are of different length: " + 
                            files1[0] + ", " + files2[0]);  
		    }
                } finally {
                    if (sr1 != null) sr1.Close();
                    if (sr2 != null) sr2.Close();
                    if (fs1 != null) fs1.Close();
                    if (fs2 != null) fs2.Close();
                }
            } else {
                string msg = "";
		if (files1.Length > 1) {
                    msg += "More than one " + filter1 + " file in directory\n";
		} else if (files1.Length == 0) {
		    msg += "Misssing " + filter1 + " file in directory" + "\n";
		}
		if (files2.Length > 1) {
                        msg += "More than one " + filter2 + " file in directory\n";
		} else if (files2.Length == 0) {
                        msg += "Misssing " + filter2 + " file in directory" + "\n";
		}
            } 
        }

	/// <summary>
	/// Compares two channel-index arrays position by position. It returns three lists, the
	/// differing positions plus the a1 and a2 values at those positions, or null when nothing
	/// differs. Only a1's length is walked, so extra elements in a2 are ignored and a shorter a2
	/// throws IndexOutOfRangeException. Example: a1 {3,5,7} and a2 {3,6,7} give [[1],[5],[6]].
	/// </summary>
	public static ArrayList[] DiffChIdxArrays(int[] a1, int[] a2) {
	    ArrayList inA1 = new ArrayList();
	    ArrayList valuesA1 = new ArrayList();
	    ArrayList valuesA2 = new ArrayList();
	    int idx = 0;
	    foreach (int i1 in a1) {
		int i2 = a2[idx];
		if (i1 != i2) { 
		    inA1.Add(idx);
		    valuesA1.Add(i1);
		    valuesA2.Add(i2);
		}
		idx++;
	    }
	    if (inA1.Count > 0) {
                ArrayList[] ret = new ArrayList[3];
                ret[0] = inA1; ret[1] = valuesA1; ret[2] = valuesA2;
                return ret;
	    }
	    return null;
	}

        /// <summary>
        /// Decides which linked group dq belongs to, records it on dq and in
        /// terrakeyToLinkedIdxLookup, and returns true when linkedIdx was used for a new group so
        /// the caller advances its counter. An SFN id takes precedence and groups through
        /// sfnLookup. Otherwise DT2/DS2 allotments listed in allotIdLookupAll, and other
        /// requirements with an associated allotment id, both group through linkedAllotmentLookup.
        /// An allotment and an assignment whose admAllotId equals its admRefId therefore share a
        /// group, whichever comes first. Everything else forms its own group.
        /// </summary>
        protected static bool PopulateLinkedIdxAndDetermineWhetherToIncrement(DigitalReq dq,
            Hashtable sfnLookup, Hashtable linkedAllotmentLookup,
            Dictionary<int, int> terrakeyToLinkedIdxLookup, int linkedIdx, Hashtable allotIdLookupAll) {
            bool isExisting = false;
            // Starting type and id for a stand-alone requirement. DT1/DS1 count as unlinked
            // assignments and every other notice type as an unlinked allotment; the id is the
            // requirement's own padded adm ref id. The branches below overwrite both when a link
            // is found.
            dq.linkedType = (dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DT1 || dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1) ? ReqUtil.LINKED_NOT_LINKED_ASSIGNMENT : ReqUtil.LINKED_NOT_LINKED_ALLOTMENT;
            dq.linkedId = dq.admRefId;
            if (dq.sfnId != null) {
                object existing = sfnLookup[dq.sfnId];
                if (existing != null) {
                    int existingIdx = (int)existing;
                    terrakeyToLinkedIdxLookup.Add(dq.terrakey, existingIdx);
                    dq.linkedIdx = existingIdx;
                    isExisting = true;
                } else {
                    sfnLookup.Add(dq.sfnId, linkedIdx);
                    terrakeyToLinkedIdxLookup.Add(dq.terrakey, linkedIdx);
                }
                // An SFN member of type DT1/DS1 without an associated allotment is marked
                // LINKED_SFN_NO_ALLOTMENT. PopulateLinkedReqs then lets the first such member
                // represent the group, whereas a LINKED_SFN group is represented only by its
                // DT2/DS2 member.
                if ((dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DT1 || dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1) && dq.admAllotId == null) {
                    dq.linkedType = ReqUtil.LINKED_SFN_NO_ALLOTMENT;
                } else {
                    dq.linkedType = ReqUtil.LINKED_SFN;
                }
                dq.linkedId = dq.sfnId;
            } else if (dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DT2 || dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2) {
                // An allotment that no assignment refers to is not in allotIdLookupAll, so it gets
                // a fresh group and keeps its default type; only referenced allotments become
                // LINKED_NON_SFN. In this branch Add throws for a repeated terrakey, while the
                // associated-allotment branch below overwrites instead.
                if (allotIdLookupAll[dq.admRefId] != null) {
                    object existing = linkedAllotmentLookup[dq.admRefId];
                    if (existing != null) {
                        int existingIdx = (int)existing;
                        dq.linkedIdx = existingIdx;
                        terrakeyToLinkedIdxLookup.Add(dq.terrakey, existingIdx);
                        isExisting = true;
                    } else {
                        linkedAllotmentLookup.Add(dq.admRefId, linkedIdx);
                        terrakeyToLinkedIdxLookup.Add(dq.terrakey, linkedIdx);
                    }
                    dq.linkedType = ReqUtil.LINKED_NON_SFN;
                } else {
                    terrakeyToLinkedIdxLookup.Add(dq.terrakey, linkedIdx);
                }
            } else if (dq.admAllotId != null) {
                object existing = linkedAllotmentLookup[dq.admAllotId];
                if (existing != null) {
                    int existingIdx = (int)existing;
                    dq.linkedIdx = existingIdx;
                    terrakeyToLinkedIdxLookup[dq.terrakey] = existingIdx;
                    isExisting = true;
                } else {
                    linkedAllotmentLookup.Add(dq.admAllotId, linkedIdx);
                    terrakeyToLinkedIdxLookup.Add(dq.terrakey, linkedIdx);
                }
                dq.linkedType = ReqUtil.LINKED_NON_SFN;
                dq.linkedId = dq.admAllotId;
            } else {
                terrakeyToLinkedIdxLookup.Add(dq.terrakey, linkedIdx);
            }
            // A requirement that joined an existing group already had linkedIdx set above; only a
            // new group takes the caller's counter value.
            if (!isExisting) {
                dq.linkedIdx = linkedIdx;
            }
            return !isExisting;
        }

        /// <summary>
        /// Builds the set of associated allotment ids referenced by non-suppressed fmtv_terra rows,
        /// as padded adm + allotment id keys with value 0. The keys match those built in
        /// PopulateDigitalLookups. There is no band or tks_for_planning filter, so the set covers
        /// both bands. GROUP BY makes the pairs distinct in the database, but two rows that differ
        /// only in surrounding spaces become the same key after trimming, and Add then throws.
        /// </summary>
        public static Hashtable PopulateAllotIdLookup(IDbConnection m_Connection, bool isMSDE) {
            string sql = "SELECT t.adm, t.assoc_allot_id FROM fmtv_terra t WHERE t.assoc_allot_id IS NOT NULL AND t.intent <> 'SUPPRESS' GROUP BY t.adm, t.assoc_allot_id";
            IDbCommand cmd2;
            if (!isMSDE) {
                cmd2 = new OleDbCommand(sql, (OleDbConnection)m_Connection);
            } else {
                cmd2 = new SqlCommand(sql, (SqlConnection)m_Connection);
            }
            m_Connection.Open();
            Hashtable ret = new Hashtable();
            try {
                IDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read()) {
                    string adm = ((string)dr2.GetValue(0)).Trim();
                    while (adm.Length < 3) {adm += " ";}
                    string allotId = ((string)dr2.GetValue(1)).Trim();
                    ret.Add(adm + allotId, 0);
                }
                dr2.Close();
            } finally {
                m_Connection.Close();
            }
            return ret;
        }

        /// <summary>
        /// Returns the largest element. An empty array throws IndexOutOfRangeException because
        /// values[0] is read first.
        /// </summary>
        public static int Max(int[] values) {
            int max = values[0];
            for (int i = 1; i < values.Length; i++) {
                max = Math.Max(max, values[i]);
            }
            return max;
        }

        /// <summary>
        /// Returns the largest value in the dictionary, or 0 when it is empty. ImportResults uses
        /// it to size the linked-requirement array as the maximum linked index + 1.
        /// </summary>
        public static int MaxIntValue(Dictionary<int, int> lookup) {
            int max = 0;
            bool isFirst = true;
            foreach (int val in lookup.Values) {
                if (isFirst) {
                    max = val;
                    isFirst = false;
                } else {
                    max = Math.Max(max, val);
                }
            }
            return max;
        }

        /// <summary>
        /// Copies rows 1 to maxIdx of one sparse matrix of Hashtables into another. Slot 0 is never
        /// touched, and a null row in mx1 leaves the matching mx2 slot as it was. Each copied row
        /// is a new Hashtable with the same entries, so adding or removing keys in mx2 does not
        /// affect mx1, while the values themselves are shared. mx2 needs at least maxIdx+1 slots.
        /// </summary>
        public static void CopyIncompatMatrix(
            Hashtable[] mx1, Hashtable[] mx2, int maxIdx) {
            for (int idx = 1; idx <= maxIdx; idx++) {
                if (mx1[idx] != null) {
                    mx2[idx] = new Hashtable(mx1[idx]);
                }
            }
        }

        /// <summary>
        /// Imports planning-software result files from dirName into the database fileName. After
        /// checking the required files, it processes VHF then UHF. For each band it loads the
        /// digital requirements and their linked groups, reconciles linked indexes with the
        /// planning files, and imports coverage and other-service incompatibilities. It then
        /// computes available channels, imports digital incompatibilities and computes statistics.
        /// It writes the result text files and registers them for Txt2db.ImportFiles, which runs
        /// when writeToDB is set. A missing directory or files, or a broadcasting-system mismatch,
        /// returns false with a message in sb; other exceptions propagate.
        /// </summary>
        public static bool ImportResults(String dirName, 
            string fileName,
            bool is44v,
            bool is54v,
            bool is64v,
            bool is74v,
            bool is84v,
            bool is44u,
            bool is54u,
            bool is64u,
            bool is74u,
            bool is84u,
            bool synthVHF,
            bool synthUHF,
            bool validate,
	    bool tatukDigitalV, bool tatukDigitalU, bool tatukAnalogV, bool tatukAnalogU, bool hasRefSitMDB_A, bool tatukOSV, bool tatukOSU, bool hasRefSitMDB_O,
            AbstractStringBuilder sb,
 	    ResultFileDefs.OptionsAD _optionAD,
	    bool writeToDB,
	    string fileCntbndsForOS,
	    bool useAccess,
	    bool deleteTextFiles,
	    int VARIANT,
	    bool skipNoCommonAvCh,
	    bool showAccess,
	    bool ignoreMissingTk,
	    bool validateCompl) {

	    // Fixed to false, so every connection built here is an OleDb (Jet) connection and the
	    // SqlClient branches of the helpers are never taken.
	    bool isMSDE = false;
	    ResultFileDefs.OptionsAD optionAD = _optionAD;
	    // Per-band flag pairs, index 0 VHF and 1 UHF. isReqs is set by either requirement flag (44
	    // or 54) and isOS by either other-service flag (64 or 84); is54u alone gives isReqs =
	    // {false, true}.
	    bool[] isReqs = new bool[] {is44v || is54v, is44u || is54u};
	    bool[] isOS = new bool[] {is64v || is84v, is64u || is84u};
            bool[] isRead74 = new bool[] {is74v, is74u};
	    bool[] synth = new bool[] {synthVHF, synthUHF};
            bool[] tatDig = new bool[] {tatukDigitalV, tatukDigitalU};
            bool[] tatAna = new bool[] {tatukAnalogV, tatukAnalogU};
            bool[] tatOS = new bool[] {tatukOSV, tatukOSU};
	    // True when results are written to the database and at least one coverage import was
	    // requested for either band. It makes the coverage readers prepare their tables even for
	    // bands whose coverage is not imported, so the final database step finds those tables.
	    bool writeToDBWarning = writeToDB && (tatukDigitalV || tatukDigitalU || tatukAnalogV || tatukAnalogU || tatukOSV  || tatukOSU);
	    int maxIdx = 0;
	    IDbConnection m_Connection = null;
	    string str = "";
            bool retVal = true;
	    // Passed to ReqUtil.PrepareStats for both bands; its contents are not read anywhere else
	    // in this method.
	    Hashtable zeroToNonZeroIdxLookup = new Hashtable();
	    // Collects every result text file written below so that Txt2db.ImportFiles can load them
	    // into the database at the end.
	    Hashtable fileNamesMapForLater = new Hashtable();
	    bool isLinked = false;
	    ArrayList createdOrUpdatedTables = new ArrayList();
            try {
                log(sb, "Importing results into file: " + fileName);
	        // This connection string is also passed to GetDigitalReqInfo and GetOSInfo, which
	        // build their own connections from it. The constructor only stores the string and does
	        // not open the file; the finally block closes the object in any case.
	        str = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + fileName;
                m_Connection = new OleDbConnection(str);
	    } catch (OleDbException OleEx) {
		OleEx.ToString();
                sb.Append("Cannot open database file or file corrupted: " + 
					fileName + Environment.NewLine);
		return false;
            } finally {
		if (m_Connection != null) m_Connection.Close();
	    }
            DataProviderForAccess ddp = new DataProviderForAccess((OleDbConnection)m_Connection);

            if (Directory.Exists(dirName)) {
		bool allFilesThere = true;
                // All requested inputs for both bands are checked before returning, so sb lists
                // every missing or ambiguous file in one go instead of only the first.
                for (int i = 0; i < 2; i++) {
                    if (synth[i]
                        && CheckFile(dirName, ResultFileDefs.fileNamesIn[15][i], sb) == null)
                        allFilesThere = false;
                    if (tatDig[i] && !CheckFiles(dirName + 
                       ResultFileDefs.dirNamesTatuk[0][i], 
                       ResultFileDefs.fileNamesInAux[1][i], sb))
                        allFilesThere = false;

                    if (tatAna[i] && !CheckFiles(dirName + 
                       ResultFileDefs.dirNamesTatuk[1][i], 
                       ResultFileDefs.fileNamesInAux[2][i], sb))
                        allFilesThere = false;

                    if (tatOS[i] && !CheckFiles(dirName + 
                       ResultFileDefs.dirNamesTatuk[2][i], 
                       ResultFileDefs.fileNamesInAux[3][i], sb))
                        allFilesThere = false;
                }
                if (!allFilesThere) return false;
					 
                // isLinked is never set to true in this method. So whenever optionAD is anything
                // but NoAction, the file in fileNamesIn[17][0] must be present exactly once.
                if (optionAD != ResultFileDefs.OptionsAD.NoAction && !isLinked
		    && CheckFile(dirName, ResultFileDefs.fileNamesIn[17][0], sb) == null) {
                    return false;
                }

                // An empty placeholder is created in the result folder when the file is missing.
                if ((!isLinked) && (!(File.Exists(dirName +
                     "\\" + ResultFileDefs.fileNamesIn[17][0])))) {
                    StreamWriter sw = 
			File.CreateText(dirName + "\\" + ResultFileDefs.fileNamesIn[17][0]);
		    sw.Close();
                }

		DigitalReqInfo digitalReqInfo = null;
		LinkedReq[] linkedReqsLookup = null;
		string synth_index_filename = null;
		ResultFileRewriter rf;
		Hashtable allotmentParent44LookupForExplodedRecords = null;
		ResultFileWriter wrt;

                Dictionary<string, int>[] assignedIdLookups = null;
                Dictionary<string, int>[] availableIdLookups = null;
		// When other services are imported in either band, six footnote lookups are built, each
		// pairing OSFootnoteQuery[i] with OSFootnoteAdms[i]. The isRx=true result goes to
		// assignedIdLookups and the false result to availableIdLookups. Both properties rebuild
		// their contents on every access.
		if (isOS[0] || isOS[1])
                {
                    assignedIdLookups = new Dictionary<string, int>[6];
                    availableIdLookups = new Dictionary<string, int>[6];
                    for (int i = 0; i < assignedIdLookups.Length; i++)
                    {
                        assignedIdLookups[i] = GetAssignIdsForFootnote(ddp, OSFootnoteQuery[i], OSFootnoteAdms[i], true);
                        availableIdLookups[i] = GetAssignIdsForFootnote(ddp, OSFootnoteQuery[i], OSFootnoteAdms[i], false);
                    }
                }

                Hashtable chosenParent44 = null;
                // Only VARIANT 0 is supported; any other value stops the import before any band is
                // processed.
                if (VARIANT != 0) 
                {
                    throw new System.NotImplementedException("VARIANT is not VARIANT_NORMAL");
                }

                try {
		   // The tables the database already holds: the final write replaces them.
		   createdOrUpdatedTables.AddRange(ddp.GetTableNames());

		   // Bands are handled one after the other, and the per-band objects (requirements, linked
		   // groups, other-service data) are rebuilt for each. Only the file map,
		   // createdOrUpdatedTables and zeroToNonZeroIdxLookup carry over from VHF to UHF.
		   for (int bandSetUHF=0; bandSetUHF <= 1; bandSetUHF++) { 
		    if (synth[bandSetUHF] || isRead74[bandSetUHF] || isReqs[bandSetUHF] || isOS[bandSetUHF]) {
		    log(sb, "Processing band " + (bandSetUHF == UHF ? "UHF" : "VHF")); 
                    ImportStats importStats = new ImportStats();
                    // Loads the band's digital requirements over a separate connection and derives
                    // the sizes used below: maxLinkedIdx sizes the linked-requirement array, and
                    // maxIdx is the highest 1-based requirement number.
                    digitalReqInfo = GetDigitalReqInfo(str, isMSDE, bandSetUHF == UHF);
                    int maxLinkedIdx = MaxIntValue(digitalReqInfo.terrakeyToLinkedIdxLookup);
                    maxIdx = MaxIntValue(digitalReqInfo.terrakeyToIdxLookup);
		    // One LinkedReq is built per linked index, and each then gets its member count from
		    // linkedIdxToIdx. SolidifyReqsCount needs a LinkedReq for every group in
		    // linkedIdxToIdx, or it throws NullReferenceException.
		    linkedReqsLookup = PopulateLinkedReqs(digitalReqInfo, maxLinkedIdx, bandSetUHF == UHF);
	            SolidifyReqsCount(linkedReqsLookup, digitalReqInfo.linkedIdxToIdx);

		    // When the linked-idx file disagrees, the linked indexes (and the terrakey lookup) are
		    // adjusted to that file. A message appears only in validate mode.
		    if (ResultFileReader_synth_index1.FixLinkedIdxs(linkedReqsLookup, digitalReqInfo.digLookupByTerrakey, dirName, ResultFileDefs.fileNamesIn[0][bandSetUHF])) {
			// The keys are copied into a list first, because assigning through the indexer while
			// enumerating the dictionary's own key collection makes the enumerator throw
			// InvalidOperationException.
			foreach (int tk in new List<int>(digitalReqInfo.terrakeyToLinkedIdxLookup.Keys)) {
			    digitalReqInfo.terrakeyToLinkedIdxLookup[tk] = digitalReqInfo.digLookupByTerrakey[tk].linkedIdx;
			}
			if (validate) {
			    MessageBox.Show((bandSetUHF == UHF
				? "UHF" : "VHF")  + " - Disagreement about linked idxs - using Alex's order");
			}
		    }
		    // Writes the band's terrakey-to-linked-index file. It comes after the reconciliation
		    // above so that it reflects the adjusted indexes.
		    wrt = new ResultFileWriter_linked_lookup(digitalReqInfo.terrakeyToLinkedIdxLookup, bandSetUHF == UHF);
		    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[0][bandSetUHF];
		    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);
                    // Reads the band's acceptable-channel input and checks the requirements
                    // against it. ValidateAcceptableCh runs in every import, not only in validate
                    // mode.
                    Hashtable refParLookupRef = ResultFileReader_x3.PrepareAcceptableChLookup(dirName,
                        ResultFileDefs.fileNamesInAux[0][bandSetUHF], bandSetUHF == UHF);
        	    ResultFileReader_x3.ValidateAcceptableCh(
                        digitalReqInfo.digLookupByAdmRefId, refParLookupRef, bandSetUHF == UHF);
		    // Digital service areas and linked coverage are both read from the same set of files
		    // in the band's digital coverage folder. Without a digital coverage import but with
		    // writeToDBWarning set, the two readers only prepare their tables, using a null
		    // connection.
		    if (tatDig[bandSetUHF]) {
                        log(sb, "Importing digital service areas");
                        ResultFileReader_CoverageDigital r2 = new ResultFileReader_CoverageDigital(fileName,
                            isMSDE,
                            bandSetUHF == UHF, m_Connection,
                            digitalReqInfo.digLookupByTerrakey);
			r2.Txt2db(Directory.GetFiles(dirName +
                            ResultFileDefs.dirNamesTatuk[0][bandSetUHF], ResultFileDefs.fileNamesInAux[1][bandSetUHF]));
			ResultFileReader_CoverageLinked r3 = new
                             ResultFileReader_CoverageLinked(fileName,
                            isMSDE,
                            bandSetUHF == UHF, m_Connection,
                            digitalReqInfo.digLookupByTerrakey);
			r3.Txt2db(Directory.GetFiles(dirName +
                            ResultFileDefs.dirNamesTatuk[0][bandSetUHF], ResultFileDefs.fileNamesInAux[1][bandSetUHF]));
		    } else if (writeToDBWarning) {
			    ResultFileReader_CoverageDigital r2 = new ResultFileReader_CoverageDigital(fileName,
				isMSDE,
				bandSetUHF == UHF, null,
				digitalReqInfo.digLookupByTerrakey);
			    r2.PrepareDatabase();
			    ResultFileReader_CoverageLinked r3 = new
				ResultFileReader_CoverageLinked(fileName,
				isMSDE,
				bandSetUHF == UHF, null,
				digitalReqInfo.digLookupByTerrakey);
			    r3.PrepareDatabase();
		    }
		    OSInfo osInfo = null;
		    // Other-service data is needed both for the incompatibility files and for preparing or
		    // importing contour tables. bsmodOffset starts at 1 and is replaced by the value
		    // read64 returns, so read84 continues numbering where read64 stopped.
		    if (isOS[bandSetUHF] || (writeToDBWarning)) {
		        int bsmodOffset = 1;
			
			if (osInfo == null) osInfo = GetOSInfo(str, isMSDE, bandSetUHF == UHF);
		        if (writeToDBWarning) {
		            if (tatOS[bandSetUHF]) {
                                ResultFileReader_CoverageOS01 r2 = new 
                                   ResultFileReader_CoverageOS01(fileName,
                                   isMSDE,
			           bandSetUHF == UHF,
			           m_Connection, fileCntbndsForOS, osInfo.freqLookup);
                                log(sb, "Importing other services contours");

			        r2.Txt2db(Directory.GetFiles(dirName +
                                    ResultFileDefs.dirNamesTatuk[2][bandSetUHF],
						    ResultFileDefs.fileNamesInAux[3][bandSetUHF]));
                            } else if (!hasRefSitMDB_O) {
			        ResultFileReader_CoverageOS01 r2 = new 
                                   ResultFileReader_CoverageOS01(fileName,
                                   isMSDE,
			           bandSetUHF == UHF,
			           null, null, osInfo.freqLookup);
			        // Only tables not already in the database are prepared. createdOrUpdatedTables
			        // was filled with all existing table names before the band loop.
			        if (!createdOrUpdatedTables.Contains(r2.LAYER[bandSetUHF])) 
			            r2.PrepareDatabase();
			    }
			}
		        // CheckFile with a null builder is silent, so a missing or ambiguous read64 file
		        // simply skips this step.
		        if (CheckFile(dirName, ResultFileDefs.fileNamesIn[8][bandSetUHF], null) != null) {
			   log(sb, "Importing read64"); 
			   rf = 
			   (bandSetUHF != UHF
			    ? 
                            (ResultFileRewriter)new ResultFileRewriter_64_VHF(linkedReqsLookup,
				osInfo.osLookupByAssignId,
				digitalReqInfo.digLookupByAdmRefId,
				allotmentParent44LookupForExplodedRecords,
				osInfo.freqLookup, importStats, bsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups,
                                OSFootnoteAdms)
			  : 
			    (ResultFileRewriter)new ResultFileRewriter_64_UHF(linkedReqsLookup,
				osInfo.osLookupByAssignId,
				digitalReqInfo.digLookupByAdmRefId,
				allotmentParent44LookupForExplodedRecords,
				osInfo.freqLookup, importStats, bsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups, 
                                OSFootnoteAdms)
                            );
			    // read64 and read84 are both rewritten to the name in fileNamesNew[3] for the
			    // band.
			    synth_index_filename = dirName + "\\" + 
			        ResultFileDefs.fileNamesNew[3][bandSetUHF];
			    bsmodOffset = rf.ReadAndRewriteResultFile(
			        dirName, 
				ResultFileDefs.fileNamesIn[8][bandSetUHF], 
				synth_index_filename, fileNamesMapForLater);
			    // Index 2 of the statistics arrays is filled by the read64 rewriter, index 3 by
			    // read84 and index 4 by read74.
			    log(sb, "Imported incompatibilities: " + importStats.read[2]);
			    log(sb, "Coordination applied to: " + importStats.readCoord[2]);
			}
		        if (CheckFile(dirName, ResultFileDefs.fileNamesIn[10][bandSetUHF], null) != null) {
			    log(sb, "Importing read84"); 
            	            rf = (bandSetUHF != UHF
			    ? 
                            (ResultFileRewriter)new ResultFileRewriter_84_VHF(linkedReqsLookup,
				osInfo.osLookupByAssignId,
				digitalReqInfo.digLookupByAdmRefId,
				allotmentParent44LookupForExplodedRecords,
				osInfo.freqLookup, importStats, bsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups, 
                                OSFootnoteAdms)
			  : 
			    (ResultFileRewriter)new ResultFileRewriter_84_UHF(linkedReqsLookup,
				osInfo.osLookupByAssignId,
				digitalReqInfo.digLookupByAdmRefId,
				allotmentParent44LookupForExplodedRecords,
				osInfo.freqLookup, importStats, bsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups, 
                                OSFootnoteAdms)
                            );
			    synth_index_filename = dirName + "\\" + 
			        ResultFileDefs.fileNamesNew[3][bandSetUHF];
			    bsmodOffset = rf.ReadAndRewriteResultFile(
		                dirName, 
				ResultFileDefs.fileNamesIn[10][bandSetUHF], 
			        synth_index_filename, fileNamesMapForLater);
			    log(sb, "Imported incompatibilities: " + importStats.read[3]);
			    log(sb, "Coordination applied to: " + importStats.readCoord[3]);
			}
		    }
                    if (isReqs[bandSetUHF] || isOS[bandSetUHF]) {
			log(sb, "Calculating available channels");
			// In validate mode, the rewritten planning input for available channels is compared
			// with this program's own sorted output. Diff throws on the first mismatch and so
			// aborts the import. Both text files are deleted afterwards only when deleteTextFiles
			// is set.
			if (validate && importStats.readNon74MultiChannelHasCoord > 0) {
			    log(sb, "Multiple-acceptable-channel digital requirements having coordination data: " + importStats.readNon74MultiChannelHasCoord);
			}
			if (validate && CheckFile(dirName, ResultFileDefs.fileNamesIn[14][bandSetUHF], null) != null) {
			    rf = new ResultFileRewriter_synth_input1(maxLinkedIdx, bandSetUHF == UHF);
			    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[8][bandSetUHF];
			    rf.ReadAndRewriteResultFile(dirName, ResultFileDefs.fileNamesIn[14][bandSetUHF], synth_index_filename, null);
                            wrt = new ResultFileWriter_synth_input1(linkedReqsLookup, bandSetUHF == UHF);
			    String avail_txt_new_sorted = dirName + "\\" + ResultFileDefs.fileNamesNew[9][bandSetUHF];
                            wrt.WriteResultFile(avail_txt_new_sorted, null);
			    Diff(dirName, ResultFileDefs.fileNamesNew[9][bandSetUHF],
					ResultFileDefs.fileNamesNew[8][bandSetUHF]);
			    if (deleteTextFiles) {
				File.Delete(synth_index_filename);
				File.Delete(avail_txt_new_sorted);	
			    }
			}
		    }
		    // Every slot from 1 to the maximum linked index must hold a LinkedReq here; otherwise
		    // the call throws NullReferenceException.
		    for (int i = 1; i < linkedReqsLookup.Length; i++) {
			linkedReqsLookup[i].SolidifyAvailableChannels();
		    }
		    // Each requirement takes its group's available channels. The UHF mask is a value type
		    // and is simply copied. The VHF BitArray is cloned so that later changes on one
		    // requirement do not alter the group's array or its other members.
		    foreach (int terrakey in digitalReqInfo.digLookupByTerrakey.Keys) {
			DigitalReq dr = digitalReqInfo.digLookupByTerrakey[terrakey];
                        if (bandSetUHF == UHF) {
		            dr.bitmapAvailableUHF = linkedReqsLookup[dr.linkedIdx].bitmapAvailableUHF;
		        } else {
                            dr.bitmapAvailableVHF = (BitArray)linkedReqsLookup[dr.linkedIdx].bitmapAvailableVHF.Clone();
                        }
			dr.channelAv = linkedReqsLookup[dr.linkedIdx].channelAv;
		    }
		    // Digital incompatibilities are imported only after the available channels are fixed,
		    // because with skipNoCommonAvCh the rewriter can drop pairs that share no available
		    // channel.
		    if (isRead74[bandSetUHF]) { 
			log(sb, "Importing read74");
			rf = new ResultFileRewriter_dig_incompat(linkedReqsLookup,
                            digitalReqInfo.digLookupByAdmRefId,
                            bandSetUHF == UHF, importStats, dirName + "\\" + ResultFileDefs.fileNamesNew[12][bandSetUHF],
                            VARIANT, chosenParent44, skipNoCommonAvCh);
			synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[4][bandSetUHF];
			rf.ReadAndRewriteResultFile(dirName, ResultFileDefs.fileNamesIn[9][bandSetUHF], synth_index_filename, fileNamesMapForLater);
			if (validate && CheckFile(dirName, ResultFileDefs.fileNamesIn[16][bandSetUHF], null) != null) {
			    rf = new ResultFileRewriter_synth_input2(maxLinkedIdx, bandSetUHF == UHF);
			    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[5][bandSetUHF];
			    rf.ReadAndRewriteResultFile(dirName, ResultFileDefs.fileNamesIn[16][bandSetUHF], synth_index_filename, null);
                            wrt = new ResultFileWriter_synth_input2(linkedReqsLookup, bandSetUHF == UHF);
			    String incompat_txt_new_sorted = dirName + "\\" + ResultFileDefs.fileNamesNew[7][bandSetUHF];
                            wrt.WriteResultFile(incompat_txt_new_sorted, null);
			    Diff(dirName, ResultFileDefs.fileNamesNew[7][bandSetUHF],
					ResultFileDefs.fileNamesNew[5][bandSetUHF]);
			    if (deleteTextFiles) {
				File.Delete(synth_index_filename);
				File.Delete(incompat_txt_new_sorted);	
			    }
			}
		    }
		    // Group incompatibility counts are settled across all groups first and then copied to
		    // every member, five categories per requirement.
		    for (int i = 1; i < linkedReqsLookup.Length; i++) { 
			linkedReqsLookup[i].SolidifyIncompatsCount(linkedReqsLookup);
		    }
		    foreach (int terrakey in digitalReqInfo.digLookupByTerrakey.Keys) {
			DigitalReq dr = digitalReqInfo.digLookupByTerrakey[terrakey];
		        for (int i = 0; i < 5; i++) {
			    dr.incompatsFromLinked[i] = linkedReqsLookup[dr.linkedIdx].incompats[i];
			}
		    }
                    if (isRead74[bandSetUHF]) {
                        log(sb, "Imported incompatibilities: " + importStats.read[4]);
                        log(sb, "Acceptance Margin Declarations applied to: " + importStats.read74AcceptableMargin);
                        log(sb, "Ignored incompatibilities among linked requirements: " + importStats.read74IgnoredLinkedParts);
			if (skipNoCommonAvCh) {
                            log(sb, "Ignored incompatibilities (no common available channel): " + importStats.read74NoCommonAvailableChannels);
			}
		    }
                    log(sb, "Calculating channel allocation statistics");
		    ReqUtil.PrepareStats(zeroToNonZeroIdxLookup, linkedReqsLookup,
			digitalReqInfo.digLookupByTerrakey,
			bandSetUHF == UHF
			);
                    log(sb, "Prepare available channels/assigned channel data");
                    // Six result files are written from the finished band data: available and
                    // assigned channels per linked group and per requirement, plus the auxiliary
                    // frequency files for groups and for requirements. Each file is registered in
                    // fileNamesMapForLater for the database step.
                    wrt = new ResultFileWriter_chan_avail_linked(linkedReqsLookup, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[10][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);
                    
                    wrt = new ResultFileWriter_chan_avail(digitalReqInfo.digLookupByTerrakey, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[1][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);

                    wrt = new ResultFileWriter_aux_freq_linked_av(linkedReqsLookup, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[13][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);

                    wrt = new ResultFileWriter_aux_freq_linked_as(linkedReqsLookup, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[14][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);

                    wrt = new ResultFileWriter_aux_freq_av(digitalReqInfo.digLookupByTerrakey, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[15][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);

                    wrt = new ResultFileWriter_aux_freq_as(digitalReqInfo.digLookupByTerrakey, bandSetUHF == UHF);
                    synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[16][bandSetUHF];
                    wrt.WriteResultFile(synth_index_filename, fileNamesMapForLater);

                    // The read84 file is scanned again with GetRemarks set, using a fresh rewriter
                    // whose offset restarts at 1. osInfo is reloaded only if the section above did
                    // not load it.
                    if (isOS[bandSetUHF]) {
                        int rescanBsmodOffset = 1;
                        if (osInfo == null) osInfo = GetOSInfo(str, isMSDE, bandSetUHF == UHF);
                        if (CheckFile(dirName, ResultFileDefs.fileNamesIn[10][bandSetUHF], null) != null) {
                            log(sb, "Rescanning read84");
                            rf = (bandSetUHF != UHF
                            ?
                            (ResultFileRewriter)new ResultFileRewriter_84_VHF(linkedReqsLookup,
                                osInfo.osLookupByAssignId,
                                digitalReqInfo.digLookupByAdmRefId,
                                allotmentParent44LookupForExplodedRecords,
                                osInfo.freqLookup, importStats, rescanBsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups,
                                OSFootnoteAdms)
                          :
                            (ResultFileRewriter)new ResultFileRewriter_84_UHF(linkedReqsLookup,
                                osInfo.osLookupByAssignId,
                                digitalReqInfo.digLookupByAdmRefId,
                                allotmentParent44LookupForExplodedRecords,
                                osInfo.freqLookup, importStats, rescanBsmodOffset, ignoreMissingTk, availableIdLookups, assignedIdLookups,
                                OSFootnoteAdms)
                            );
                            ((ResultFileRewriter_x4)rf).GetRemarks = true;
                            rf.RescanResultFile(dirName, ResultFileDefs.fileNamesIn[10][bandSetUHF]);
                        }
                    }
                    // read74 is rewritten again with GetRemarks set, this time to the name in
                    // fileNamesNew[23] and without registering the output for the database step.
                    if (isRead74[bandSetUHF]) {
                        log(sb, "Rescanning read74");
                        rf = new ResultFileRewriter_dig_incompat(linkedReqsLookup,
                            digitalReqInfo.digLookupByAdmRefId,
                            bandSetUHF == UHF, importStats, dirName + "\\" + ResultFileDefs.fileNamesNew[12][bandSetUHF],
                            VARIANT, chosenParent44, skipNoCommonAvCh);
                        ((ResultFileRewriter_x4)rf).GetRemarks = true;
                        synth_index_filename = dirName + "\\" + ResultFileDefs.fileNamesNew[4][bandSetUHF];
                        rf.ReadAndRewriteResultFile(dirName, ResultFileDefs.fileNamesIn[9][bandSetUHF],
                            dirName + "\\" + ResultFileDefs.fileNamesNew[23][bandSetUHF], null);
                    }
		}
		}

 		    // The final import receives the list of tables that existed before the run together
 		    // with all registered files.
 		    if (writeToDB) {
                        log(sb, "Finalizing database...");
			Txt2db.ImportFiles(fileName, str, fileNamesMapForLater, new Hashtable(), useAccess, deleteTextFiles, sb, new Hashtable(), createdOrUpdatedTables, showAccess);
		    }
		    // synth_index_filename holds only the path most recently assigned in the band loop, so
		    // only that file is deleted here. The fileNamesNew[12] files for both bands are
		    // removed separately below.
		    if (deleteTextFiles) {
			if (File.Exists(synth_index_filename)) {
                            File.Delete(synth_index_filename);
			}
		    }
		    for (int i=0; i < 2; i++) { 
		        if (deleteTextFiles) {
		            if (File.Exists(dirName + "\\" + ResultFileDefs.fileNamesNew[12][i])) {
		                File.Delete(dirName + "\\" + ResultFileDefs.fileNamesNew[12][i]);
			    }
		        }
	            }
		} catch (BroadcastingSystemMismatchException bsme) {
		    bsme.ToString();
                    // This exception becomes a false return with an explanatory message; any other
                    // exception passes through after the connection is closed.
                    sb.Append("ERROR: Broadcasting System Mismatch - the input data corresponds to broadcasting systems notifed prior to October 31, 2005 - Affected administrations are: " + "BUL, EST, F, I, IRL, LTU, UKR");
		    retVal = false;
                } finally {
                    if (m_Connection != null) m_Connection.Close();
                }
            } else {
                sb.Append("Directory does not exist: " +
                    dirName + Environment.NewLine);
                return false;
            }
            if (retVal) {
                log(sb, "SUCCESS - Import Results Completed"); 
            } else {
                log(sb, "FAILURE - Import Results Failed");
            }
            return retVal; 		 
	}

	/// <summary>
	/// Appends one line "HH:mm:ss - text", for example "14:03:27 - Processing band VHF". The
	/// invariant format keeps the time as digits and colons whatever the culture.
	/// </summary>
	private static void log(AbstractStringBuilder sb, 
			string txt) {
             System.DateTime time = System.DateTime.Now;
             string timeTxt = time.ToString("HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
             sb.Append(timeTxt + " - " + txt + System.Environment.NewLine);
	}

	/// <summary>
	/// Returns the full path of the single file in dir matching fileFilter, or null when the
	/// directory is missing, nothing matches or several files match. Each failure is described in
	/// missing unless it is null; passing null makes the check silent, which ImportResults uses for
	/// optional files. With two matches a.txt and b.txt, it appends "Ambiguous files present:
	/// a.txt, b.txt".
	/// </summary>
	public static string CheckFile(string dir, string fileFilter,
                AbstractStringBuilder missing) {
            if (!Directory.Exists(dir)) {
                if (missing != null) missing.Append(dir + " is missing or is not a directory" + Environment.NewLine);
                return null;
            }
            string[] files = Directory.GetFiles(dir, fileFilter);
            if (files.Length < 1) {
                if (missing != null) missing.Append("Missing planning software result file: ");
                if (missing != null) missing.Append(fileFilter + Environment.NewLine);
                return null;
            } 
	    if (files.Length > 1) {
                if (missing != null) missing.Append("Ambiguous files present: ");
		bool isFirst = true;
		foreach (string s in files) {
		    if (isFirst) {
                        isFirst = false;
		    } else {
                        if (missing != null) missing.Append(", "); 
		    }
                    if (missing != null) missing.Append(s);
		}
                if (missing != null) missing.Append(Environment.NewLine);
		return null;
	    }
	    return files[0];
        }
	
	/// <summary>
	/// Like CheckFile, but accepts one or more matches and returns true or false instead of a path.
	/// It is used for folders that hold many coverage files.
	/// </summary>
	public static bool CheckFiles(string dir, string fileFilter, AbstractStringBuilder missing) {
            if (!Directory.Exists(dir)) {
                if (missing != null) missing.Append(dir + " is missing or is not a directory" + Environment.NewLine);
                return false;
            }
            string[] files = Directory.GetFiles(dir, fileFilter);
            if (files.Length < 1) {
                if (missing != null) missing.Append("Missing planning software result files: ");
                if (missing != null) missing.Append(Path.Combine(dir, fileFilter) + Environment.NewLine);
                return false;
            }
            return true;
	}

	/// <summary>
	/// Merges the first table of ds into newRows, keyed by the string in column 0. The first time a
	/// key appears, a row is created from dt's schema; the int in column 1 is then written into
	/// colName. The created rows are kept only in newRows and are not added to dt here. A key
	/// repeated within ds overwrites the same cell.
	/// </summary>
	private static void CreateOrAppendToNewRows(DataTable dt, Hashtable newRows, DataSet ds, string colName) {
		foreach (DataRow dr in ds.Tables[0].Rows) {
		    string hashKey = (string)dr.ItemArray[0];
		    DataRow dr2 = (DataRow)newRows[hashKey];
		    if (dr2 == null) {
		        dr2 = dt.NewRow();
		        newRows.Add(hashKey, dr2);
		    }
		    dr2[colName] = (int)dr.ItemArray[1];
		}
	}

        /// <summary>
        /// Returns the whole content of the file: "" for an empty file and "" when fileName is
        /// null. The loop body returns on its first pass, so the Peek test only separates out the
        /// empty-file case.
        /// </summary>
        public static string FileToString(string fileName) {
            FileStream fs = null;
            StreamReader sr = null;
	    new StringBuilder();
            try {
                if (fileName != null) {
                    fs = 
            new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    sr = 
            new StreamReader(fs, System.Text.Encoding.Default);
                    while (sr.Peek() > -1) {
			return sr.ReadToEnd();
                    }
                }
                return "";
            } catch (Exception ex) {
                throw ex;
            } finally {
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
            }
	}

        /// <summary>
        /// Assembles everything known about one band's digital requirements. A value that is not a
        /// full connection string (not MSDE and not starting with "Provider") is treated as an .mdb
        /// path and wrapped in a Jet connection string. The call order matters:
        /// PopulateDigitalLookups fills terrakeysInOrder, and the allotment set must exist before
        /// groups are built. linkedIdxToIdx comes last because it reads the idx and linkedIdx
        /// values that BuildTerrakeyToLinkedIdxLookup has just assigned.
        /// </summary>
        public static DigitalReqInfo GetDigitalReqInfo(
            string dbFileNameOrConnStr,
            bool isMSDE,
            bool isUHF
            ) {
            IDbConnection m_Connection = null;
            string connectionString = 
		(isMSDE || dbFileNameOrConnStr.StartsWith("Provider")) ? dbFileNameOrConnStr :
		"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbFileNameOrConnStr +
                    ";User Id=admin;Password=;";
            DigitalReqInfo ret = new DigitalReqInfo();
	    new StringBuilder();
            try {
                m_Connection = (isMSDE) ? new SqlConnection(connectionString)
                    : (IDbConnection)new OleDbConnection(connectionString);

                ret.digLookupByAdmRefId = new Dictionary<string, DigitalReq>();
                ret.sfnLookup = new Hashtable();
                ret.linkedAllotmentLookup = new Hashtable();
		ret.isUHF = isUHF;
                ret.terrakeysInOrder = new ArrayList();
                ret.terrakeyToIdxLookup = new Dictionary<int, int>();
                ret.digLookupByTerrakey = PopulateDigitalLookups(m_Connection,
                    ret.digLookupByAdmRefId, isUHF, ret.terrakeysInOrder,
		    ret.terrakeyToIdxLookup, isMSDE);

                 ret.allotIdLookupAll = PopulateAllotIdLookup(m_Connection, isMSDE);

                ret.terrakeyToLinkedIdxLookup = new Dictionary<int, int>();
                BuildTerrakeyToLinkedIdxLookup(ret.digLookupByTerrakey, ret.terrakeysInOrder, ret.sfnLookup,
                    ret.linkedAllotmentLookup, ret.allotIdLookupAll, ret.terrakeyToLinkedIdxLookup);
                ret.linkedIdxToIdx = BuildLinkedIdxToIdxLookup(ret.digLookupByTerrakey);
            } finally {
                if (m_Connection != null)
                    m_Connection.Close();
            }
            return ret;
	}

        /// <summary>
        /// Assembles the band's other-service lookups plus a terrakey-to-frequency map. The
        /// frequency map covers every fxm_terra row with no band or intent filter, unlike the two
        /// assignment lookups. It is filled through DataProviderForAccess with an OleDbConnection
        /// cast, so isMSDE must be false here.
        /// </summary>
        public static OSInfo GetOSInfo(
            string dbFileNameOrConnStr,
	    bool isMSDE,
            bool isUHF
            ) {
            IDbConnection m_Connection = null;
            string connectionString = 
		(isMSDE || dbFileNameOrConnStr.StartsWith("Provider")) ? dbFileNameOrConnStr :
		"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + dbFileNameOrConnStr +
                    ";User Id=admin;Password=;";
            OSInfo ret = new OSInfo();
	    new StringBuilder();
            try {
                m_Connection = (isMSDE) ? new SqlConnection(connectionString)
                    : (IDbConnection)new OleDbConnection(connectionString);
                ret.osLookupByTerrakey = new Dictionary<int, OSReq>();
                ret.osLookupByAssignId = new Dictionary<string, OSReq>();
                PopulateOSLookups(m_Connection, ret.osLookupByTerrakey, ret.osLookupByAssignId, isUHF, isMSDE);
                ret.freqLookup = new Dictionary<int, double>();
                DataProviderForAccess ddp = new DataProviderForAccess((OleDbConnection)m_Connection);
                ddp.PopulateDictionary<int, double>(
                    "SELECT terrakey, freq_assgn FROM fxm_terra",
                    ret.freqLookup);
                ret.isUHF = isUHF;
            } catch (OleDbException ae) {
		throw ae;
            } catch (Exception ex) {
		throw ex;
            } finally { 
                if (m_Connection != null)
                    m_Connection.Close();
            }
            return ret;
	}
	       
	/// <summary>
	/// Extends a set of terrakeys, held as Hashtable keys, with every member of each linked group
	/// it touches. The keys are copied first because the table is modified inside the loop. Group
	/// members are stored as 1-based idx values, hence idx-1 when indexing terrakeysInOrder: a
	/// group {2,5} adds terrakeysInOrder[1] and [4].
	/// </summary>
	public static void AddAllPartsOfLinkedSets(
	  DigitalReqInfo rqi, Hashtable myTks) {
	    ArrayList justOriginalSetTerrakeys = new ArrayList(myTks.Keys);
	    foreach (int terrakey in justOriginalSetTerrakeys) {
	        DigitalReq dr = rqi.digLookupByTerrakey[terrakey];
		int linkedIdx = dr.linkedIdx;
		Dictionary<int, int> allIdxsByLinkedReqIdx = rqi.linkedIdxToIdx[linkedIdx];
		foreach (int idx in allIdxsByLinkedReqIdx.Keys) {
                    myTks[rqi.terrakeysInOrder[idx-1]] = 0;
	        }
	    }
	}
        /// <summary>
        /// Creates one LinkedReq per linked index and chooses which member describes the group.
        /// LINKED_NON_SFN and LINKED_SFN groups are built only from their DT2/DS2 member, and an
        /// SFN group's id becomes the sfn id. In a LINKED_SFN_NO_ALLOTMENT group the first member
        /// met wins, and unlinked requirements always build their own. Slot 0, and any group
        /// without a qualifying member, stays null. VHF groups get a clone of the member's
        /// acceptable-channel array, and their boolean argument is true for DS1/DS2 notice types.
        /// </summary>
        public static LinkedReq[] PopulateLinkedReqs(DigitalReqInfo dqi, int maxLinkedIdx, bool isUHF) {
	    LinkedReq[] lqs = new LinkedReq[maxLinkedIdx+1];
            string admRefId;
            foreach (DigitalReq dq in dqi.digLookupByTerrakey.Values) {
                admRefId = dq.admRefId;
                switch (dq.linkedType) {
                    case ReqUtil.LINKED_NON_SFN:
                        if ((dq.notice_typ_code != ReqUtil.NOTICE_TYPE_DS2) && (dq.notice_typ_code != ReqUtil.NOTICE_TYPE_DT2)) {
                            continue;
                        }
                        break;
                    case ReqUtil.LINKED_SFN:
                        if ((dq.notice_typ_code != ReqUtil.NOTICE_TYPE_DS2) && (dq.notice_typ_code != ReqUtil.NOTICE_TYPE_DT2)) {
                            continue;
                        }
                        admRefId = dq.sfnId;
                        break;
                    case ReqUtil.LINKED_SFN_NO_ALLOTMENT:
                        if (lqs[dq.linkedIdx] != null) continue;
                        admRefId = dq.sfnId;
                        break;
                    default:
                        break;
                }
		if (isUHF) {
                lqs[dq.linkedIdx] = new LinkedReq(dq.linkedIdx, dq.adm, dq.admIdx, dq.ctry,
                    admRefId, dq.linkedType, dq.channel, dq.freq_assgn, dq.bitmapAcceptableUHF);
		} else {
                lqs[dq.linkedIdx] = new LinkedReq(dq.linkedIdx, dq.adm, dq.admIdx, dq.ctry,
                    admRefId, dq.linkedType, dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2 || dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1, 
		    dq.channel, dq.freq_assgn, 
		    (BitArray)dq.bitmapAcceptableVHF.Clone(), dq.sys);
		}
            } 
	    return lqs;
	}

        /// <summary>
        /// Sets each group's member count from the sets built by BuildLinkedIdxToIdxLookup; a group
        /// {1,2} gets reqs = 2.
        /// </summary>
        public static void SolidifyReqsCount(LinkedReq[] lqs, Dictionary<int, int>[] linkedIdxToIdx) {
	    for (int i=1; i < linkedIdxToIdx.Length; i++) {
		if (linkedIdxToIdx[i] != null) {
		    lqs[i].reqs = linkedIdxToIdx[i].Count;
		}
	    }
	}

    /// <summary>
    /// Returns the assignment ids, mapped to their terrakeys, of GE06L other-service records that
    /// match filter and whose (adm, country) pair is in acceptableAdmGeo. isRx selects one of two
    /// notice-type groups. The first query reads each record's own geography and carries its
    /// assignment id. The second reads geographies attached through fxm_rx or fxm_tx and has no id.
    /// Its rows must belong to terrakeys already registered by the first query and must give the
    /// same pair; an unregistered terrakey throws KeyNotFoundException and a different pair throws.
    /// </summary>
    public static Dictionary<string, int> GetAssignIdsForFootnote(IGenericDataProvider dp, string filter, Dictionary<AdmGeoPair,int> acceptableAdmGeo, bool isRx)
    {
        Dictionary<string, int> ret = new Dictionary<string, int>();
        Dictionary<string, AdmGeoPair> ctrys = new Dictionary<string, AdmGeoPair>();
        Dictionary<int, string> terrakeyToAssignIdMap = new Dictionary<int, string>();
        string[] selectStr = new string[2];
        string ntcFilterForRx = isRx ? " ( fxm_terra.notice_typ = 'G13' OR "
                        + " fxm_terra.notice_typ = 'T14' OR "
                        + "fxm_terra.notice_typ = 'T13' OR "
                        + "fxm_terra.notice_typ = '1C1')" :
                          "(fxm_terra.notice_typ = 'G12' OR fxm_terra.notice_typ = 'G11' OR " +
                          "fxm_terra.notice_typ = 'T12' OR fxm_terra.notice_typ = 'T11' OR " +
                          "fxm_terra.notice_typ = '1A1')" ;
        // Both queries return the same column order: 0 terrakey, 1 assgn_id (empty in the second),
        // 2 ant_key, 3 geo_key, 4 geo_type, 5 ctry, 6 zone_id, 7 site_name, 8 radius, 9 geo_pt, 10
        // long_rdn, 11 lat_rdn, 12 adm.
        selectStr[0] = "SELECT fxm_terra.terrakey, fxm_terra.assgn_id, 0 as ant_key, "
            + "fxm_terra.geo_key, fxm_geo.geo_type, "
            + " fxm_geo.ctry, fxm_geo.zone_id, fxm_geo.site_name, fxm_geo.radius, fxm_geo_pt.geo_pt, " 
            + " fxm_geo_pt.long_rdn, fxm_geo_pt.lat_rdn, fxm_terra.adm "
            + " FROM (fxm_terra INNER JOIN fxm_geo ON fxm_terra.geo_key = fxm_geo.geo_key) " 
            + " LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key = fxm_geo_pt.geo_key " 
            + " WHERE " + filter + " AND " + ntcFilterForRx + " AND fxm_terra.fragment = 'GE06L'";
        selectStr[1] = string.Format(
            "SELECT {0}.terrakey, '' as assgn_id, {0}.ant_key, " + 
            "{0}.geo_key, fxm_geo.geo_type, " +
            " fxm_geo.ctry, fxm_geo.zone_id, fxm_geo.site_name, fxm_geo.radius, fxm_geo_pt.geo_pt, " + 
            " fxm_geo_pt.long_rdn, fxm_geo_pt.lat_rdn, fxm_terra.adm " + 
            " FROM fxm_terra INNER JOIN ((fxm_geo LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key = fxm_geo_pt.geo_key) " + 
            " INNER JOIN {0} ON fxm_geo.geo_key = {0}.geo_key) ON fxm_terra.terrakey = {0}.terrakey " + 
            " WHERE " + filter + " AND " + ntcFilterForRx + " AND fxm_terra.fragment = 'GE06L'",
            isRx ? "fxm_rx" : "fxm_tx");

        for (int i = 0; i < 2; i++)
        {
            DataTable dt = dp.GetDataTable(selectStr[i]);
            foreach (DataRow dr in dt.Rows)
            {
                int terrakey = (int)dr[0];
                string assignId = ((string)dr[1]).Trim();
                string geoType = ((string)dr[4]).Trim();
                // The country is resolved per geography type. A point uses its ctry column and
                // falls back to the coordinates only when it is blank. Multipoints and circles
                // always use the coordinates of the joined point. A zone uses ctry, then zone_id,
                // and otherwise throws. Unknown geography types throw as well.
                int geoTypeInt = ReqUtil.GetGeoType(geoType);
                double longUsed = -200;
                double latUsed = -200;
                string adm = ((string)dr[12]).Trim();
                if (geoTypeInt == ReqUtil.GEO_UNKNOWN)
                {
                    throw new System.Exception("Unknown geo_type: " + geoType);
                }
                string ctry = null;
                switch (geoTypeInt)
                {
                    case ReqUtil.GEO_POINT:
                        if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr[5]))
                        {
                            ctry = ((string)dr[5]).Trim();
                        } else
                        {
                            // Coordinates come in as long then lat (radians) from columns 10 and 11,
                            // and a point that maps to no country stops the import.
                            longUsed = (double)dr[10];
                            latUsed = (double)dr[11];
                            ctry = Idwm.GEOPLC(longUsed, latUsed);
                            if (ctry.Trim() == "")
                            {
                                throw new ApplicationException("pt is in sea");
                            }
                        }
                        break;
                    case ReqUtil.GEO_MULTIPOINT:
                    case ReqUtil.GEO_CIRCLE:
                        longUsed = (double)dr[10];
                        latUsed = (double)dr[11];
                        ctry = Idwm.GEOPLC(longUsed, latUsed);
                        if (ctry.Trim() == "")
                        {
                            throw new ApplicationException("pt is in sea");
                        }
                        break;
                    case ReqUtil.GEO_ZONE:
                        if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr[5]))
                        {
                            ctry = ((string)dr[5]).Trim();
                        }
                        else if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr[6]))
                        {
                            string zone_id = ((string)dr[6]).Trim();
                            ctry = zone_id;
                        }
                        else
                        {
                            throw new Exception("Unknown ctry");
                        }
                        break;
                    default:
                        throw new ApplicationException();
                }
                // The first row for a terrakey registers it. ctrys is keyed by assignment id, so a
                // second terrakey with the same assignment id makes Add throw. Only pairs found in
                // acceptableAdmGeo reach the result.
                if (assignId != "")
                {
                    if (!terrakeyToAssignIdMap.ContainsKey(terrakey))
                    {
                        terrakeyToAssignIdMap.Add(terrakey, assignId);
                        ctrys.Add(assignId, new AdmGeoPair(adm, ctry));
                        if (acceptableAdmGeo.ContainsKey(ctrys[assignId])) ret.Add(assignId, terrakey);
                    }
                    else
                    {
                        AdmGeoPair pair = new AdmGeoPair(adm, ctry);
                        if (!pair.Equals(ctrys[terrakeyToAssignIdMap[terrakey]]))
                        {
                            throw new ApplicationException("inconsistent adm/ctry");
                        }
                    }
                }
                else
                {
                    AdmGeoPair pair = new AdmGeoPair(adm, ctry);
                    if (!pair.Equals(ctrys[terrakeyToAssignIdMap[terrakey]]))
                    {
                        throw new ApplicationException("inconsistent adm/ctry");
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Builds six sets of acceptable (administration, geography) pairs, one per footnote, in the
    /// same order as the OSFootnoteQuery strings. Most entries are added through
    /// AdmGeoPair.AddToLookup for a whole administration code. The sixth set also adds two explicit
    /// pairs for administration "F" with specific geographic areas. The getter builds new
    /// dictionaries on every access, so each read returns a separate copy.
    /// </summary>
    public static Dictionary<AdmGeoPair, int>[] OSFootnoteAdms
    {
        get {
            Dictionary<AdmGeoPair, int>[] acceptableAdmGeo = new Dictionary<AdmGeoPair, int>[6];
            Dictionary<AdmGeoPair, int> fn1 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("D", fn1);
            AdmGeoPair.AddToLookup("AUT", fn1);
            AdmGeoPair.AddToLookup("BEL", fn1);
            AdmGeoPair.AddToLookup("DNK", fn1);
            AdmGeoPair.AddToLookup("E", fn1);
            AdmGeoPair.AddToLookup("FIN", fn1);
            AdmGeoPair.AddToLookup("F", fn1);
            AdmGeoPair.AddToLookup("ISR", fn1);
            AdmGeoPair.AddToLookup("I", fn1);
            AdmGeoPair.AddToLookup("LIE", fn1);
            AdmGeoPair.AddToLookup("MLT", fn1);
            AdmGeoPair.AddToLookup("MCO", fn1);
            AdmGeoPair.AddToLookup("NOR", fn1);
            AdmGeoPair.AddToLookup("HOL", fn1);
            AdmGeoPair.AddToLookup("G", fn1);
            AdmGeoPair.AddToLookup("S", fn1);
            AdmGeoPair.AddToLookup("SUI", fn1);
            acceptableAdmGeo[0] = fn1;
            Dictionary<AdmGeoPair, int> fn2 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("D", fn2);
            AdmGeoPair.AddToLookup("ARS", fn2);
            AdmGeoPair.AddToLookup("BIH", fn2);
            AdmGeoPair.AddToLookup("BFA", fn2);
            AdmGeoPair.AddToLookup("CME", fn2);
            AdmGeoPair.AddToLookup("CTI", fn2);
            AdmGeoPair.AddToLookup("HRV", fn2);
            AdmGeoPair.AddToLookup("DNK", fn2);
            AdmGeoPair.AddToLookup("EGY", fn2);
            AdmGeoPair.AddToLookup("FIN", fn2);
            AdmGeoPair.AddToLookup("GRC", fn2);
            AdmGeoPair.AddToLookup("ISR", fn2);
            AdmGeoPair.AddToLookup("LBY", fn2);
            AdmGeoPair.AddToLookup("JOR", fn2);
            AdmGeoPair.AddToLookup("KEN", fn2);
            AdmGeoPair.AddToLookup("MKD", fn2);
            AdmGeoPair.AddToLookup("LIE", fn2);
            AdmGeoPair.AddToLookup("MLI", fn2);
            AdmGeoPair.AddToLookup("MCO", fn2);
            AdmGeoPair.AddToLookup("MNE", fn2);
            AdmGeoPair.AddToLookup("NOR", fn2);
            AdmGeoPair.AddToLookup("HOL", fn2);
            AdmGeoPair.AddToLookup("POR", fn2);
            AdmGeoPair.AddToLookup("G", fn2);
            AdmGeoPair.AddToLookup("SYR", fn2);
            AdmGeoPair.AddToLookup("SRB", fn2);
            AdmGeoPair.AddToLookup("S", fn2);
            AdmGeoPair.AddToLookup("SUI", fn2);
            acceptableAdmGeo[1] = fn2;
            Dictionary<AdmGeoPair, int> fn3 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("D", fn3);
            AdmGeoPair.AddToLookup("ARS", fn3);
            AdmGeoPair.AddToLookup("BIH", fn3);
            AdmGeoPair.AddToLookup("BFA", fn3);
            AdmGeoPair.AddToLookup("CME", fn3);
            AdmGeoPair.AddToLookup("CTI", fn3);
            AdmGeoPair.AddToLookup("HRV", fn3);
            AdmGeoPair.AddToLookup("DNK", fn3);
            AdmGeoPair.AddToLookup("EGY", fn3);
            AdmGeoPair.AddToLookup("FIN", fn3);
            AdmGeoPair.AddToLookup("GRC", fn3);
            AdmGeoPair.AddToLookup("ISR", fn3);
            AdmGeoPair.AddToLookup("LBY", fn3);
            AdmGeoPair.AddToLookup("JOR", fn3);
            AdmGeoPair.AddToLookup("KEN", fn3);
            AdmGeoPair.AddToLookup("MKD", fn3);
            AdmGeoPair.AddToLookup("LIE", fn3);
            AdmGeoPair.AddToLookup("MLI", fn3);
            AdmGeoPair.AddToLookup("MCO", fn3);
            AdmGeoPair.AddToLookup("MNE", fn3);
            AdmGeoPair.AddToLookup("NOR", fn3);
            AdmGeoPair.AddToLookup("HOL", fn3);
            AdmGeoPair.AddToLookup("POR", fn3);
            AdmGeoPair.AddToLookup("G", fn3);
            AdmGeoPair.AddToLookup("SYR", fn3);
            AdmGeoPair.AddToLookup("SRB", fn3);
            AdmGeoPair.AddToLookup("S", fn3);
            AdmGeoPair.AddToLookup("SUI", fn3);
            AdmGeoPair.AddToLookup("E", fn3);
            AdmGeoPair.AddToLookup("F", fn3);
            AdmGeoPair.AddToLookup("GAB", fn3);
            AdmGeoPair.AddToLookup("MLT", fn3);
            acceptableAdmGeo[2] = fn3;
            Dictionary<AdmGeoPair, int> fn4 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("AGL", fn4);
            AdmGeoPair.AddToLookup("BHR", fn4);
            AdmGeoPair.AddToLookup("BEN", fn4);
            AdmGeoPair.AddToLookup("BOT", fn4);
            AdmGeoPair.AddToLookup("COG", fn4);
            AdmGeoPair.AddToLookup("GMB", fn4);
            AdmGeoPair.AddToLookup("GHA", fn4);
            AdmGeoPair.AddToLookup("GUI", fn4);
            AdmGeoPair.AddToLookup("KWT", fn4);
            AdmGeoPair.AddToLookup("LSO", fn4);
            AdmGeoPair.AddToLookup("LBN", fn4);
            AdmGeoPair.AddToLookup("MWI", fn4);
            AdmGeoPair.AddToLookup("MRC", fn4);
            AdmGeoPair.AddToLookup("MTN", fn4);
            AdmGeoPair.AddToLookup("MOZ", fn4);
            AdmGeoPair.AddToLookup("NMB", fn4);
            AdmGeoPair.AddToLookup("NGR", fn4);
            AdmGeoPair.AddToLookup("OMA", fn4);
            AdmGeoPair.AddToLookup("UGA", fn4);
            AdmGeoPair.AddToLookup("POL", fn4);
            AdmGeoPair.AddToLookup("QAT", fn4);
            AdmGeoPair.AddToLookup("RRW", fn4);
            AdmGeoPair.AddToLookup("SEN", fn4);
            AdmGeoPair.AddToLookup("SDN", fn4);
            AdmGeoPair.AddToLookup("AFS", fn4);
            AdmGeoPair.AddToLookup("SWZ", fn4);
            AdmGeoPair.AddToLookup("TZA", fn4);
            AdmGeoPair.AddToLookup("TCD", fn4);
            AdmGeoPair.AddToLookup("TGO", fn4);
            AdmGeoPair.AddToLookup("YEM", fn4);
            AdmGeoPair.AddToLookup("ZMB", fn4);
            AdmGeoPair.AddToLookup("ZWE", fn4);
            AdmGeoPair.AddToLookup("E", fn4);
            AdmGeoPair.AddToLookup("F", fn4);
            AdmGeoPair.AddToLookup("GAB", fn4);
            AdmGeoPair.AddToLookup("MLT", fn4);
            acceptableAdmGeo[3] = fn4;
            Dictionary<AdmGeoPair, int> fn5 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("E", fn5);
            AdmGeoPair.AddToLookup("F", fn5);
            AdmGeoPair.AddToLookup("GAB", fn5);
            AdmGeoPair.AddToLookup("MLT", fn5);
            AdmGeoPair.AddToLookup("AGL", fn5);
            AdmGeoPair.AddToLookup("BHR", fn5);
            AdmGeoPair.AddToLookup("BEN", fn5);
            AdmGeoPair.AddToLookup("BOT", fn5);
            AdmGeoPair.AddToLookup("COG", fn5);
            AdmGeoPair.AddToLookup("GMB", fn5);
            AdmGeoPair.AddToLookup("GHA", fn5);
            AdmGeoPair.AddToLookup("GUI", fn5);
            AdmGeoPair.AddToLookup("KWT", fn5);
            AdmGeoPair.AddToLookup("LSO", fn5);
            AdmGeoPair.AddToLookup("LBN", fn5);
            AdmGeoPair.AddToLookup("MWI", fn5);
            AdmGeoPair.AddToLookup("MRC", fn5);
            AdmGeoPair.AddToLookup("MTN", fn5);
            AdmGeoPair.AddToLookup("MOZ", fn5);
            AdmGeoPair.AddToLookup("NMB", fn5);
            AdmGeoPair.AddToLookup("NGR", fn5);
            AdmGeoPair.AddToLookup("OMA", fn5);
            AdmGeoPair.AddToLookup("UGA", fn5);
            AdmGeoPair.AddToLookup("POL", fn5);
            AdmGeoPair.AddToLookup("QAT", fn5);
            AdmGeoPair.AddToLookup("RRW", fn5);
            AdmGeoPair.AddToLookup("SEN", fn5);
            AdmGeoPair.AddToLookup("SDN", fn5);
            AdmGeoPair.AddToLookup("AFS", fn5);
            AdmGeoPair.AddToLookup("SWZ", fn5);
            AdmGeoPair.AddToLookup("TZA", fn5);
            AdmGeoPair.AddToLookup("TCD", fn5);
            AdmGeoPair.AddToLookup("TGO", fn5);
            AdmGeoPair.AddToLookup("YEM", fn5);
            AdmGeoPair.AddToLookup("ZMB", fn5);
            AdmGeoPair.AddToLookup("ZWE", fn5);
            AdmGeoPair.AddToLookup("GEO", fn5);
            acceptableAdmGeo[4] = fn5;
            Dictionary<AdmGeoPair, int> fn6 = new Dictionary<AdmGeoPair, int>();
            AdmGeoPair.AddToLookup("AGL", fn6);
            AdmGeoPair.AddToLookup("BHR", fn6);
            AdmGeoPair.AddToLookup("BEN", fn6);
            AdmGeoPair.AddToLookup("BOT", fn6);
            AdmGeoPair.AddToLookup("COG", fn6);
            fn6.Add(new AdmGeoPair("F", "MYT"), 0);
            fn6.Add(new AdmGeoPair("F", "REU"), 0);
            AdmGeoPair.AddToLookup("GMB", fn6);
            AdmGeoPair.AddToLookup("GHA", fn6);
            AdmGeoPair.AddToLookup("GUI", fn6);
            AdmGeoPair.AddToLookup("KWT", fn6);
            AdmGeoPair.AddToLookup("LSO", fn6);
            AdmGeoPair.AddToLookup("LBN", fn6);
            AdmGeoPair.AddToLookup("MWI", fn6);
            AdmGeoPair.AddToLookup("MRC", fn6);
            AdmGeoPair.AddToLookup("MTN", fn6);
            AdmGeoPair.AddToLookup("MOZ", fn6);
            AdmGeoPair.AddToLookup("NMB", fn6);
            AdmGeoPair.AddToLookup("NGR", fn6);
            AdmGeoPair.AddToLookup("OMA", fn6);
            AdmGeoPair.AddToLookup("UGA", fn6);
            AdmGeoPair.AddToLookup("POL", fn6);
            AdmGeoPair.AddToLookup("QAT", fn6);
            AdmGeoPair.AddToLookup("RRW", fn6);
            AdmGeoPair.AddToLookup("SEN", fn6);
            AdmGeoPair.AddToLookup("SDN", fn6);
            AdmGeoPair.AddToLookup("AFS", fn6);
            AdmGeoPair.AddToLookup("SWZ", fn6);
            AdmGeoPair.AddToLookup("TZA", fn6);
            AdmGeoPair.AddToLookup("TCD", fn6);
            AdmGeoPair.AddToLookup("TGO", fn6);
            AdmGeoPair.AddToLookup("YEM", fn6);
            AdmGeoPair.AddToLookup("ZMB", fn6);
            AdmGeoPair.AddToLookup("ZWE", fn6);
            AdmGeoPair.AddToLookup("GEO", fn6);
            AdmGeoPair.AddToLookup("LTU", fn6);
            acceptableAdmGeo[5] = fn6;
            return acceptableAdmGeo;
        }
    }

    /// <summary>
    /// Builds six SQL WHERE fragments, index i matching OSFootnoteAdms[i]. Each combines the
    /// administration criteria from AdmGeoPair.GetFxmCriteriaAdm, a list of station classes (two in
    /// the first fragment, seven in the others) and a frequency window. A window keeps records
    /// whose range overlaps the open interval between its bounds: for 790 to 830, a record from 800
    /// to 810 passes (810 &gt; 790 and 800 &lt; 830), while one from 760 to 790 does not. The
    /// getter reads OSFootnoteAdms six times, rebuilding those sets each time.
    /// </summary>
    public static string[] OSFootnoteQuery
    {
        get
        {
            string[] ret = new string[6];
            ret[0] = AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[0]) +
                   " AND "
                 + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "   )" +
                   "  AND (fxm_terra.freq_max > 174 AND fxm_terra.freq_min < 223) ";
            ret[1] = 
                   AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[1]) +
                   " AND " 
                   + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "  OR  fxm_terra.stn_cls ='FC'" +
                   "  OR  fxm_terra.stn_cls ='FP'" +
                   "  OR  fxm_terra.stn_cls ='OE'" +
                   "  OR  fxm_terra.stn_cls ='MS'" +
                   "  OR  fxm_terra.stn_cls ='OD'" +
                   "   )" +
                   "  AND (fxm_terra.freq_min < 830 AND fxm_terra.freq_max > 790) ";
            ret[2] = 
                   AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[2]) +
                   " AND " 
                   + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "  OR  fxm_terra.stn_cls ='FC'" +
                   "  OR  fxm_terra.stn_cls ='FP'" +
                   "  OR  fxm_terra.stn_cls ='OE'" +
                   "  OR  fxm_terra.stn_cls ='MS'" +
                   "  OR  fxm_terra.stn_cls ='OD'" +
                   "   )" +
                   "  AND (fxm_terra.freq_min < 862 AND fxm_terra.freq_max > 830) ";
            ret[3] = 
                   AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[3]) +
                   " AND " 
                   + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "  OR  fxm_terra.stn_cls ='FC'" +
                   "  OR  fxm_terra.stn_cls ='FP'" +
                   "  OR  fxm_terra.stn_cls ='OE'" +
                   "  OR  fxm_terra.stn_cls ='MS'" +
                   "  OR  fxm_terra.stn_cls ='OD'" +
                   "   )" +
                   "  AND (fxm_terra.freq_max > 790 AND " +
                   " fxm_terra.freq_min < 806) ";
            ret[4] = AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[4]) +
                   " AND " 
                   + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "  OR  fxm_terra.stn_cls ='FC'" +
                   "  OR  fxm_terra.stn_cls ='FP'" +
                   "  OR  fxm_terra.stn_cls ='OE'" +
                   "  OR  fxm_terra.stn_cls ='MS'" +
                   "  OR  fxm_terra.stn_cls ='OD'" +
                   "   )" +
                   "  AND (fxm_terra.freq_max > 806 AND " +
                   " fxm_terra.freq_min < 830) ";
            ret[5] = 
                   AdmGeoPair.GetFxmCriteriaAdm(OSFootnoteAdms[5]) +
                   " AND " 
                   + "  (fxm_terra.stn_cls ='FB'" +
                   "  OR  fxm_terra.stn_cls ='ML'" +
                   "  OR  fxm_terra.stn_cls ='FC'" +
                   "  OR  fxm_terra.stn_cls ='FP'" +
                   "  OR  fxm_terra.stn_cls ='OE'" +
                   "  OR  fxm_terra.stn_cls ='MS'" +
                   "  OR  fxm_terra.stn_cls ='OD'" +
                   "   )" +
                   "  AND (fxm_terra.freq_max > 830 AND " +
                   " fxm_terra.freq_min < 862) ";
            return ret;
        }
    }

	/// <summary>
	/// Compares two sorted fixed-width dump files in one merge pass, keyed by their first
	/// lengthOfPK characters. Lines only in file 1 go to commonRoot.diffAdd, lines only in file 2
	/// to .diffDelete, and changed pairs (file 1 line, then file 2 line) to .diffModify, each case
	/// counted. Both files need the header from InsertDiffFileHeader and must be sorted in
	/// string.CompareTo order, or records are misreported as added and deleted. Old diff files are
	/// deleted first, which the CreateNew mode below relies on. When a filter does not match
	/// exactly one file, the counts stay 0.
	/// </summary>
	public static void DiffWithPK(string dir, string filter1, string filter2, string commonRoot, int lengthOfPK,
        bool useVerticalSeparator, out int onlyIn1, out int changed, out int same, out int onlyIn2) {
            string[] files1 = Directory.GetFiles(dir, filter1);
            string[] files2 = Directory.GetFiles(dir, filter2);
	    commonRoot = EscapeTableNameForFileSystem(commonRoot);
	    string[] oldFiles = Directory.GetFiles(dir, commonRoot + ".diff*");
	    onlyIn1 = 0;
	    changed = 0;
	    same = 0;
	    onlyIn2 = 0;
            if (files1.Length == 1 && files2.Length == 1) {
	        foreach (string s in oldFiles) File.Delete(s);
                FileStream fs1 = null;
                StreamReader sr1 = null;
		FileStream fs2 = null;
                StreamReader sr2 = null;
		FileStream fs3 = null;
                StreamWriter sw3 = null;
		FileStream fs4 = null;
                StreamWriter sw4 = null;
		FileStream fs5 = null;
                StreamWriter sw5 = null;
                bool comp1 = true;
                bool comp2 = true;
		bool eoz1 = false;
		bool eoz2 = false;
                try {
                    fs1 = new FileStream(files1[0], FileMode.Open, FileAccess.Read);
                    fs2 = new FileStream(files2[0], FileMode.Open, FileAccess.Read);
                    sr1 = new StreamReader(fs1, System.Text.Encoding.Default);
                    sr2 = new StreamReader(fs2, System.Text.Encoding.Default);
		    // Skips the legend, the START line and the column header, so that the first ReadLine
		    // below returns the first data record.
		    AdvanceToStartTag(sr1, useVerticalSeparator);
		    AdvanceToStartTag(sr2, useVerticalSeparator);
		    string l1 = null;
		    string l2 = null;
		    string pk1 = null;
		    string pk2 = null;
                    // comp1 and comp2 say which side needs a new line. A matched or changed pair
                    // advances both sides; an unmatched record advances only its own side, and the
                    // other line is kept for the next comparison. A zone ends at the closing dash
                    // line (with vertical separators), at an empty line, or at the end of the
                    // file.
                    while (!eoz1 || !eoz2) {
                        if (!eoz1) {
  	                    if (comp1) {
			        if (sr1.Peek() > -1) {
                                    l1 = sr1.ReadLine();
				    if (useVerticalSeparator) {
				        if (IsDashes(l1)) eoz1 = true;
				    } else {
				        if (l1 == "") eoz1 = true;
				    }
                                    if (!eoz1) {
				        // The key is the leading fixed-width part of the record; a line shorter
				        // than lengthOfPK throws ArgumentOutOfRangeException.
				        pk1 = l1.Substring(0, lengthOfPK);
				    }
			        } else {
				    eoz1 = true;
			        }
		            }
                        } 
                        if (!eoz2) {
			    if (comp2) {
			        if (sr2.Peek() > -1) {
                                    l2 = sr2.ReadLine();
				    if (useVerticalSeparator) {
				        if (IsDashes(l2)) eoz2 = true;
				    } else {
				        if (l2 == "") eoz2 = true;
				    }
				    if (!eoz2) {
				        pk2 = l2.Substring(0, lengthOfPK);
				    }
			        } else {
				    eoz2 = true;
			        }
		            }
		        }
                        if ((!eoz1) && (!eoz2)) {
			    // Lines that are equal except for non-breaking versus normal spaces, or low-9
			    // quotes versus commas, count as the same record.
			    if ((l1.Equals(l2)) || EqualsEquivalentUnicodeAndNonUnicode(l1, l2)) {
				    // same file record
				  same++;
                                  comp1 = true;
                                  comp2 = true;
			    } else if ((pk1.Equals(pk2)) || EqualsEquivalentUnicodeAndNonUnicode(pk1, pk2)) {
				    // changed file record
				    changed++;
				    if (sw5 == null) {
				        fs5 = new FileStream(Path.Combine(dir, commonRoot + ".diffModify"), FileMode.CreateNew, FileAccess.Write);
			                sw5 = new StreamWriter(fs5, System.Text.Encoding.Default);
				    }
				    sw5.WriteLine(l1);
				    sw5.WriteLine(l2);
                                    comp1 = true;
                                    comp2 = true;
			    } else if (pk1.CompareTo(pk2) < 0) {
				    // record in 1 only
				    onlyIn1++;
				    // The smaller key has no partner in the other file. Example: with file 1 keys
				    // A, C and file 2 keys A, B, C, A is the same; C against B makes B "only in 2"
				    // and keeps C; then C against C is the same.
				    if (sw3 == null) {
				        fs3 = new FileStream(Path.Combine(dir, commonRoot + ".diffAdd"), FileMode.CreateNew, FileAccess.Write);
			                sw3 = new StreamWriter(fs3, System.Text.Encoding.Default);
				    }
				    sw3.WriteLine(l1);
                                    comp1 = true;
                                    comp2 = false;
			    } else {
				    // record in 2 only
				    onlyIn2++;
				    if (sw4 == null) {
				        fs4 = new FileStream(Path.Combine(dir, commonRoot + ".diffDelete"), FileMode.CreateNew, FileAccess.Write);
			                sw4 = new StreamWriter(fs4, System.Text.Encoding.Default);
				    }
				    sw4.WriteLine(l2);
                                    comp1 = false;
                                    comp2 = true;
			    }
			} else if ((eoz1) && (!eoz2)) {
				 // File 1 is exhausted, so every remaining file 2 record can only be in file 2;
				 // the next branch handles the mirror case.
				 onlyIn2++;
				 if (sw4 == null) {
				     fs4 = new FileStream(Path.Combine(dir, commonRoot + ".diffDelete"), FileMode.CreateNew, FileAccess.Write);
				     sw4 = new StreamWriter(fs4, System.Text.Encoding.Default);
				 }
				 sw4.WriteLine(l2);
                                 comp1 = false;
                                 comp2 = true;
			} else if ((!eoz1) && (eoz2)) {
				// record in 1 only
				onlyIn1++;
				if (sw3 == null) {
				    fs3 = new FileStream(Path.Combine(dir, commonRoot + ".diffAdd"), FileMode.CreateNew, FileAccess.Write);
			            sw3 = new StreamWriter(fs3, System.Text.Encoding.Default);
				}
			        sw3.WriteLine(l1);
                                comp1 = true;
                                comp2 = false;
			}
                    }
                } finally {
                    if (sr1 != null) sr1.Close();
                    if (sr2 != null) sr2.Close();
		    if (sw4 != null) sw4.Close();
		    if (sw5 != null) sw5.Close();
		    if (sw3 != null) sw3.Close();
		    if (fs1 != null) fs1.Close();
		    if (fs2 != null) fs2.Close();
		    if (fs4 != null) fs4.Close();
		    if (fs5 != null) fs5.Close();
		    if (fs3 != null) fs3.Close();
                }

            } else {
                string msg = "";
		if (files1.Length > 1) {
                    msg += "More than one " + filter1 + " file in directory\n";
		} else if (files1.Length == 0) {
		    msg += "Misssing " + filter1 + " file in directory" + "\n";
		}
		if (files2.Length > 1) {
                        msg += "More than one " + filter2 + " file in directory\n";
		} else if (files2.Length == 0) {
                        msg += "Misssing " + filter2 + " file in directory" + "\n";
		}
            } 
	}

    /// <summary>
    /// True when the strings compare equal under the character equivalences of the char overload.
    /// </summary>
    private static bool EqualsEquivalentUnicodeAndNonUnicode(string l1, string l2) {
		    return CompareToEquivalentUnicodeAndNonUnicode(l1, l2) == 0;
    }

    private static int CompareToEquivalentUnicodeAndNonUnicode(string l1, string l2) {
		    int retVal = 0;
		    int minLen = l1.Length;
		    int maxLen = minLen;
		    int len2 = l2.Length;
		    if (minLen != len2) {
		        retVal = minLen.CompareTo(len2);
		        if (retVal > 0) {
		            maxLen = len2;
		        } 
		    }
		    char[] l1ca = l1.ToCharArray();
		    char[] l2ca = l2.ToCharArray();
    
		    for (int i = 0; i < maxLen; i++) {
		        if ((l1ca[i] != l2ca[i]) && (!EqualsEquivalentUnicodeAndNonUnicode(l1ca[i], l2ca[i]))) {
			        return l1ca[i].CompareTo(l2ca[i]);
  		        }
		    }
		    return retVal;
    }

    /// <summary>
    /// Only these two pairs are interchangeable; any other pair of characters must be identical.
    /// </summary>
    private static bool EqualsEquivalentUnicodeAndNonUnicode(char c1, char c2) {
		    if ((c1 == ' ' && c2 == '\u00a0')
		        || (c2 == ' ' && c1 == '\u00a0'))
		        return true;
		    if ((c1 == ',' && c2 == '\u201a')
		        || (c2 == ',' && c1 == '\u201a'))
		        return true;
		    return (c1 == c2);
   }

    /// <summary>
    /// Reads up to and including the line "START", then skips the column header. That is three
    /// lines with vertical separators (dash line, titles, dash line) and one line otherwise,
    /// matching the layout PrepareDiffFileHeader produces. It throws when START is never found or
    /// when the file ends before the header lines are read.
    /// </summary>
    private static void AdvanceToStartTag(StreamReader sr1, bool useVerticalSeparator) {
        int advanceCount = useVerticalSeparator ? 3 : 1;
        bool isStartTag = false;
        bool sr2HadMore = true;
        string l1 = null;
        while ((sr1.Peek() > -1) && (!isStartTag)) {
            if (!isStartTag && (sr1.Peek() > -1)) {
                l1 = sr1.ReadLine();
            }
            if (l1 == "START") {
                isStartTag = true;
	    }
	    while (isStartTag && (advanceCount-- > 0)) {
                if (sr1.Peek() > -1) {
                    l1 = sr1.ReadLine();
		} else {
		    sr2HadMore = false;
		}
            }
	}
        if (!isStartTag) throw new Exception("Could not find START tag in one/both files");
        if (!sr2HadMore) throw new Exception("Could not find column header after START tag in one/both files");
    }

    /// <summary>
    /// True for a line made only of '-' characters, and also for an empty line, since trimming
    /// leaves nothing.
    /// </summary>
    private static bool IsDashes(string str) {
        return str.Trim(new char[]{'-'}).Length == 0;
    }

    /// <summary>
    /// Builds the linked requirements for VHF and then UHF, and reports false if either throws.
    /// That happens, for example, on a duplicate adm ref id or terrakey, or on a requirement whose
    /// indoor/outdoor status cannot be determined. Only OleDb connections are used.
    /// </summary>
    public static bool IsLinkedRequirementsConsistent(
	string connStrOrMdb) {
        try {
                GetDigitalReqInfo(connStrOrMdb, false, false);
                GetDigitalReqInfo(connStrOrMdb, false, true);
        } catch {
                return false;
        }
	return true;
    }

    /// <summary>
    /// Rewrites assgn_id for every non-suppressed fmtv_terra row whose terrakey is in map, storing
    /// 106500000 plus the map value as text; a value of 42 gives "106500042". All rows are edited
    /// in memory and saved with one adapter Update, whose UPDATE command comes from the builder
    /// attached to the adapter.
    /// </summary>
    public static void FillInAssignId(string connStrOrMdb, Dictionary<int, int> map) {
        OleDbConnection m_Connection = null;
        string tableName = "fmtv_terra";
        try {
            string connectionString = connStrOrMdb.StartsWith("Provider")
                                     ? connStrOrMdb
                                     : "Provider=Microsoft.Jet.OLEDB.4.0; Data Source="
                                     + connStrOrMdb + ";User Id=admin;Password=;";
            m_Connection = new OleDbConnection(connectionString);
            string sqlAccess = "SELECT  t.terrakey, t.assgn_id FROM "
               + tableName + "  t " +
               " WHERE t.intent <> 'SUPPRESS' ";
	    OleDbDataAdapter da = new OleDbDataAdapter();
	    da.SelectCommand = new OleDbCommand(sqlAccess, m_Connection);
            m_Connection.Open();
            DataSet ds = new DataSet("ds");
            da.Fill(ds, tableName);

	    DataTable dt = ds.Tables[tableName];
            int rows = dt.Rows.Count;
	    OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            for (int i=0; i < rows; i++) {
	        DataRow dr = dt.Rows[i];
                int terrakey = (int) dr["terrakey"];
                if (map.ContainsKey(terrakey)) {
                    int assignId = 106500000 + map[terrakey];
                    dr["assgn_id"] = assignId + "";
                }
            }
            da.Update(ds, tableName);
        } finally {
            m_Connection.Close();
        }
    }

    /// <summary>
    /// Prepends a legend and a column header, built from fieldsPK, fieldsOther and the column
    /// widths in txt2dbSpec2, to the first file in dir matching filter. In vertical-separator mode
    /// it also appends a closing dash line. The new content goes to a .temp file, which replaces
    /// the original only if it is larger, so an incomplete write leaves the original in place. The
    /// header logic is the same as in PrepareDiffFileHeader.
    /// </summary>
    public static void InsertDiffFileHeader(string dir, string filter, 
	List<string> fieldsPK, List<string> fieldsOther, 
	Txt2dbSpec2 txt2dbSpec2, bool useVerticalSeparator) {
        FileStream fs2 = null;
        StreamWriter sw2 = null;
        FileStream fs = null;
        StreamReader sr = null;
        try {
            string[] files = Directory.GetFiles(dir, filter);
            string temp = files[0] + ".temp";
            if (File.Exists(temp)) File.Delete(temp);
            fs2 = 
               new FileStream(temp, FileMode.Create, FileAccess.Write);
            sw2 = 
              new StreamWriter(fs2, System.Text.Encoding.Default);
	    Dictionary<string, int> widths = new Dictionary<string,int>();
	    foreach (Txt2dbColumn2 col in txt2dbSpec2.Cols) {
                widths.Add(col.FieldName, col.Width);
            }
	    Dictionary<string, string> abbrs = new Dictionary<string, string>();
            
	    List<string> cols = new List<string>();
	    
            bool has2CharAbbrs = false;
	    int currCount = 0;
	      // A name that does not fit its column gets a one-letter abbreviation and a legend line;
	      // key columns need one extra character for the trailing '*'. Letters run from A to Z for
	      // the first 26 long names and from a to z from the 27th on, after which they repeat. For
	      // example, key "terrakey" in a column 8 wide needs 9 characters, so the header shows "A"
	      // and the legend reads "A = terrakey*".
	      foreach (string s in fieldsPK) {
	          if (s.Length + 1 > widths[s]) {
	              if (currCount == 26) has2CharAbbrs = true;
		      cols.Add(s);
		      abbrs.Add(s, ((char)((has2CharAbbrs ? 97 : 65) + (currCount++ % 26))) + "");
	          }
	      }
	      foreach (string s in fieldsOther) {
	          if (s.Length > widths[s]) {
	              if (currCount == 26) has2CharAbbrs = true;
		      cols.Add(s);
		      abbrs.Add(s, ((char)((has2CharAbbrs ? 97 : 65) + (currCount++ % 26))) + "");
	          }
	      }
	    
	    for (int i=0; i < cols.Count; i++) {
	        if (fieldsPK.Contains(cols[i])) {
	            sw2.WriteLine(abbrs[cols[i]] + " = " + cols[i] + "*");
	        } else {
	            sw2.WriteLine(abbrs[cols[i]] + " = " + cols[i]); 
		}
	    }

	    StringBuilder subtitle = new StringBuilder();

            // The dash line is one '-' plus width+1 dashes for every column in the spec, the full
            // width of a row with a separator before and after each column.
            if (useVerticalSeparator) {
                subtitle.Append('-');
                foreach (int size in widths.Values) {
                    for (int i = 0; i < size; i++) {subtitle.Append('-');}
                    subtitle.Append('-');
                }
            }


	    string subTitleStr = subtitle.ToString();

	    if (cols.Count > 0) sw2.WriteLine("");
            sw2.WriteLine("START");
            if (useVerticalSeparator) sw2.WriteLine(subTitleStr);

            subtitle = new StringBuilder();
                if (useVerticalSeparator) subtitle.Append('|');
	    for (int i = 0; i < fieldsPK.Count; i++) {
                int len = widths[fieldsPK[i]];
                string title = null;
	        if (fieldsPK[i].Length + 1 > len) {
		    title = abbrs[fieldsPK[i]];
		} else {
		    title = fieldsPK[i] + "*";
		}
          	// Titles are padded with spaces to the column width, so the header columns line up
          	// with the fixed-width data.
          	while (title.Length < len) {title += " ";}
                subtitle.Append(title);
                if (useVerticalSeparator) subtitle.Append('|');
            }
	    for (int i = 0; i < fieldsOther.Count; i++) {
                int len = widths[fieldsOther[i]];
	        string title;
	        if (fieldsOther[i].Length > len) {
		    title = abbrs[fieldsOther[i]];
		} else {
		    title = fieldsOther[i];
		}
          	while (title.Length < len) {title += " ";}
                subtitle.Append(title);
                if (useVerticalSeparator) subtitle.Append('|');
            }
            sw2.WriteLine(subtitle.ToString());
                if (useVerticalSeparator) sw2.WriteLine(subTitleStr);

            fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
            sr = new StreamReader(fs, System.Text.Encoding.Default);

            while (sr.Peek() > -1) {
                sw2.WriteLine(sr.ReadLine());
	    }

            if (useVerticalSeparator) sw2.WriteLine(subTitleStr);

            if (sr != null) sr.Close();
            sr = null;
            if (fs != null) fs.Close();
            fs = null;
            if (sw2 != null) sw2.Close();
            sw2 = null;
            if (fs2 != null) fs2.Close();
            fs2 = null;
            // The header makes the file longer, so a temp file that is not larger than the
            // original means the copy did not complete. The original is then kept and an exception
            // is raised.
            if (ResultFileRewriter.GetFileSize(temp) <= ResultFileRewriter.GetFileSize(files[0])) {
                throw new Exception("rewrite has failed");
            } 
            File.Delete(files[0]);
            File.Move(temp, files[0]);
        } finally {
            if (sr != null) sr.Close();
            if (fs != null) fs.Close();
            if (sw2 != null) sw2.Close();
            if (fs2 != null) fs2.Close();
        }
    }

    /// <summary>
    /// Prepends a ready-made header string (from PrepareDiffFileHeader) to the first file in dir
    /// matching filter, with the same temp-file swap and size check as the overload above. In
    /// vertical-separator mode the header's last line, the dash line, is appended after the data
    /// too. The file then ends with the dash line that DiffWithPK and the Synch methods stop at.
    /// </summary>
    public static void InsertDiffFileHeader(string dir, string filter, 
	string header, bool useVerticalSeparator) {
        FileStream fs2 = null;
        StreamWriter sw2 = null;
        FileStream fs = null;
        StreamReader sr = null;
        try {
            string[] files = Directory.GetFiles(dir, filter);
            string temp = files[0] + ".temp";
            if (File.Exists(temp)) File.Delete(temp);
            fs2 = 
               new FileStream(temp, FileMode.Create, FileAccess.Write);
            sw2 = 
              new StreamWriter(fs2, System.Text.Encoding.Default);

            sw2.WriteLine(header);

            fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
            sr = new StreamReader(fs, System.Text.Encoding.Default);

            while (sr.Peek() > -1) {
                sw2.WriteLine(sr.ReadLine());
	    }
	    if (useVerticalSeparator) {
		// LastIndexOf finds the first character of the last line break, so with "\r\n" the
		// substring still starts with "\n". Trim removes it and leaves only the dash line.
		string footer = header.Substring(header.LastIndexOf(Environment.NewLine) + 1);
                sw2.WriteLine(footer.Trim());
            }

            if (sr != null) sr.Close();
            sr = null;
            if (fs != null) fs.Close();
            fs = null;
            if (sw2 != null) sw2.Close();
            sw2 = null;
            if (fs2 != null) fs2.Close();
            fs2 = null;
            if (ResultFileRewriter.GetFileSize(temp) <= ResultFileRewriter.GetFileSize(files[0])) {
                throw new Exception("rewrite has failed");
            } 
            File.Delete(files[0]);
            File.Move(temp, files[0]);
        } finally {
            if (sr != null) sr.Close();
            if (fs != null) fs.Close();
            if (sw2 != null) sw2.Close();
            if (fs2 != null) fs2.Close();
        }
    }

    /// <summary>
    /// Returns the legend, the START line and the column header as one string without a trailing
    /// line break, so writing it with WriteLine adds exactly one. With vertical separators the
    /// header ends with the dash line; without them it ends with the title line.
    /// </summary>
    public static string PrepareDiffFileHeader(
	List<string> fieldsPK, List<string> fieldsOther,
	Txt2dbSpec2 txt2dbSpec2, bool useVerticalSeparator) {
	    StringBuilder ret = new StringBuilder();
	    Dictionary<string, int> widths = new Dictionary<string,int>();
	    foreach (Txt2dbColumn2 col in txt2dbSpec2.Cols) {
                widths.Add(col.FieldName, col.Width);
            }
	    Dictionary<string, string> abbrs = new Dictionary<string, string>();
            
	    List<string> cols = new List<string>();

            bool has2CharAbbrs = false;
	    int currCount = 0;
	      foreach (string s in fieldsPK) {
	          if (s.Length + 1 > widths[s]) {
	              if (currCount == 26) has2CharAbbrs = true;
		      cols.Add(s);
		      abbrs.Add(s, ((char)((has2CharAbbrs ? 97 : 65) + (currCount++ % 26))) + "");
	          }
	      }
	      foreach (string s in fieldsOther) {
	          if (s.Length > widths[s]) {
	              if (currCount == 26) has2CharAbbrs = true;
		      cols.Add(s);
		      abbrs.Add(s, ((char)((has2CharAbbrs ? 97 : 65) + (currCount++ % 26))) + "");
	          }
	      }
	    
	    for (int i=0; i < cols.Count; i++) {
	        if (fieldsPK.Contains(cols[i])) {
	            ret.AppendLine(abbrs[cols[i]] + " = " + cols[i] + "*");
	        } else {
	            ret.AppendLine(abbrs[cols[i]] + " = " + cols[i]); 
		}
	    }

	    StringBuilder subtitle = new StringBuilder();

            if (useVerticalSeparator) {
                subtitle.Append('-');
                foreach (int size in widths.Values) {
                    for (int i = 0; i < size; i++) {subtitle.Append('-');}
                    subtitle.Append('-');
                }
            }
	    string subTitleStr = subtitle.ToString();

	    if (cols.Count > 0) ret.AppendLine("");
            ret.AppendLine("START");
            if (useVerticalSeparator) ret.AppendLine(subTitleStr);

            subtitle = new StringBuilder();
                if (useVerticalSeparator) subtitle.Append('|');
	    for (int i = 0; i < fieldsPK.Count; i++) {
                int len = widths[fieldsPK[i]];
                string title = null;
	        if (fieldsPK[i].Length + 1 > len) {
		    title = abbrs[fieldsPK[i]];
		} else {
		    title = fieldsPK[i] + "*";
		}
          	while (title.Length < len) {title += " ";}
                subtitle.Append(title);
                if (useVerticalSeparator) subtitle.Append('|');
            }
	    for (int i = 0; i < fieldsOther.Count; i++) {
                int len = widths[fieldsOther[i]];
	        string title;
	        if (fieldsOther[i].Length > len) {
		    title = abbrs[fieldsOther[i]];
		} else {
		    title = fieldsOther[i];
		}
          	while (title.Length < len) {title += " ";}
                subtitle.Append(title);
                if (useVerticalSeparator) subtitle.Append('|');
            }
	    if (!useVerticalSeparator) {
                ret.Append(subtitle.ToString());
	    } else {
                ret.AppendLine(subtitle.ToString());
                ret.Append(subTitleStr);
	    }

	    return ret.ToString();
    }

    /// <summary>
    /// Writes the compared columns of one table, key columns first, to a fixed-width text file
    /// through Txt2db2, named after the escaped table name plus ".1" or ".2". spec.Cols is replaced
    /// in place by the selected columns in that order, so the caller's spec object changes. The
    /// query is unsorted; AreSame sorts the file afterwards.
    /// </summary>
    public static void DumpTable(IGenericDataProvider gdp,
        string dir, string table, string orig_table, List<string> colsPK, List<string> colsOther, 
	bool isSecond,
	Txt2dbSpec2 spec,
	bool useVerticalSeparator,
	Dictionary<string, string> origTablesToSQLFragment,
	bool hasLongString,
	bool isTimeIgnored) {

	Dictionary<string, Txt2dbColumn2> specMap = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 col in spec.Cols) {
	    specMap.Add(col.FieldName, col);
	}
        Txt2dbColumn2[] colSpecs = new Txt2dbColumn2[colsPK.Count + colsOther.Count];
	int i = 0;
	foreach (string col in colsPK) {
	    colSpecs[i] = specMap[col];
	    i++;
	}
	foreach (string col in colsOther) {
            colSpecs[i] = specMap[col];
	    i++;
	}
        spec.Cols = colSpecs;

	spec.SpecName = EscapeTableNameForFileSystem(table) + "." + (isSecond ? "2" : "1");
        string sql = GetSelectForCompare(orig_table, colsPK, colsOther, origTablesToSQLFragment, gdp, hasLongString, false);
	Txt2db2 writer = new Txt2db2(dir, spec, useVerticalSeparator, false,
	      isTimeIgnored);
	writer.Init();
	gdp.FillReaderConsumer(writer, sql);
	writer.DeInit();
    }

    /// <summary>
    /// Builds a SELECT of the key columns followed by the other columns, each wrapped in the
    /// provider's delimiters. When origTablesToSQLFragments has an entry for the table, the table
    /// is aliased ee, columns get the "ee." prefix and the fragment is appended after the alias.
    /// With doSort, rows are ordered by the key columns, or by the other columns when there is no
    /// key, leaving out the last one when hasLongString. With bracket delimiters, key a and other
    /// column b give "SELECT [a], [b] FROM [t] ORDER BY [a]".
    /// </summary>
    private static string GetSelectForCompare(string orig_table, List<string> colsPK, List<string> colsOther,
        Dictionary<string, string> origTablesToSQLFragments, IGenericDataProvider gdp, bool hasLongString, bool doSort) {
        bool hasFragment = origTablesToSQLFragments != null && origTablesToSQLFragments.ContainsKey(orig_table);
        StringBuilder sb = new StringBuilder();
        sb.Append("SELECT ");
        bool isFirst = true;
        foreach (string col in colsPK) {
            if (isFirst) {
                isFirst = false;
            } else {
                sb.Append(", ");
            }
            sb.Append(gdp.GetDelimiterOpening());
            if (hasFragment) sb.Append("ee.");
            sb.Append(col);
            sb.Append(gdp.GetDelimiterClosing());
        }
        foreach (string col in colsOther) {
            if (isFirst) {
                isFirst = false;
            } else {
                sb.Append(", ");
            }
            sb.Append(gdp.GetDelimiterOpening());
            if (hasFragment) sb.Append("ee.");
            sb.Append(col);
            sb.Append(gdp.GetDelimiterClosing());
        }
        sb.Append(" FROM ");
        sb.Append(gdp.GetDelimiterOpening());
        sb.Append(orig_table);
        sb.Append(gdp.GetDelimiterClosing());
        if (hasFragment) {
            sb.Append(" as ee ");
            sb.Append(origTablesToSQLFragments[orig_table]);
        }
        if (doSort) {
            sb.Append(" ORDER BY ");
            isFirst = true;
            if (colsPK.Count > 0) {
                foreach (string col in colsPK) {
                    if (isFirst) {
                        isFirst = false;
                    } else {
                        sb.Append(", ");
                    }
                    sb.Append(gdp.GetDelimiterOpening());
                    if (hasFragment) sb.Append("ee.");
                    sb.Append(col);
                    sb.Append(gdp.GetDelimiterClosing());
                }
            } else {
                int sortCount = colsOther.Count;
                if (hasLongString) sortCount--;
                for (int i = 0; i < sortCount; i++) {
                    if (isFirst) {
                        isFirst = false;
                    } else {
                        sb.Append(", ");
                    }
                    sb.Append(gdp.GetDelimiterOpening());
                    if (hasFragment) sb.Append("ee.");
                    sb.Append(colsOther[i]);
                    sb.Append(gdp.GetDelimiterClosing());
                }
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Applies one table's diff files to gdp2 in the order add, modify, delete. A key is required
    /// because modifications and deletions locate rows by it.
    /// </summary>
    public static void SynchTable(IGenericDataProvider gdp2,
        string dir, string table, string orig_table, List<string> colsPK, List<string> colsOther,
        Txt2dbSpec2 spec1, Txt2dbSpec2 spec2,
	bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
	if (colsPK.Count == 0) throw new ApplicationException("cannot synch without PK");
	SynchAdd(gdp2, dir, table, orig_table, colsPK, colsOther, spec2, useVerticalSeparator, forceNullStringToSpace,
        isTimeIgnored);
	SynchModify(gdp2, dir, table, orig_table, colsPK, colsOther, spec1, spec2,
	    useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
	SynchDelete(gdp2, dir, table, orig_table, colsPK, spec2, 
	    useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
    }

    public delegate void IncrementSynchPercentage(double synchPercentageIncrement);

    /// <summary>
    /// Applies the diff files of several tables in three sweeps. All additions run in list order,
    /// then all modifications, then deletions in reverse list order, skipping deletion for tables
    /// marked IsSynchAddAndModifyOnly. Progress is reported as increment/3 per table per sweep, so
    /// each table contributes increment in total. Every table needs a key; one without stops the
    /// run before its additions.
    /// </summary>
    public static void SynchTables(IGenericDataProvider gdp2,
        string dir, 
	List<TableForDiff> tables, 
	Dictionary<string, Txt2dbSpec2> specs1, 
	Dictionary<string, Txt2dbSpec2> specs2,
	bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored,
	IncrementSynchPercentage IncrementSynchPercentage, double increment) {
        foreach (TableForDiff tableForDiff in tables) {
	    if (tableForDiff.ColsToComparePK.Count == 0) throw new ApplicationException("cannot synch without PK");
	    SynchAdd(gdp2, dir, tableForDiff.TableName, tableForDiff.TableName2, 
	      tableForDiff.ColsToComparePK, tableForDiff.ColsToCompareOther, specs2[tableForDiff.TableName2],
           useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
	    if (IncrementSynchPercentage != null) IncrementSynchPercentage(increment/3);
	} 
	foreach (TableForDiff tableForDiff in tables) {
	    SynchModify(gdp2, 
	      dir, tableForDiff.TableName, tableForDiff.TableName2, 
	      tableForDiff.ColsToComparePK, tableForDiff.ColsToCompareOther, specs1[tableForDiff.TableName1], 
	      specs2[tableForDiff.TableName2], useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
	    if (IncrementSynchPercentage != null) IncrementSynchPercentage(increment/3);
	}
	for (int i = tables.Count - 1; i >= 0; i--)
        {
	    TableForDiff tableForDiff = tables[i];
	    if (!tableForDiff.IsSynchAddAndModifyOnly) {
	        SynchDelete(gdp2,
		    dir, tableForDiff.TableName, tableForDiff.TableName2,
		    tableForDiff.ColsToComparePK, specs2[tableForDiff.TableName2],
		    useVerticalSeparator, forceNullStringToSpace, 
            isTimeIgnored);
	    }
	    if (IncrementSynchPercentage != null) IncrementSynchPercentage(increment/3);
	}
    }

    /// <summary>
    /// Executes one parameterised DELETE per record in the table's .diffDelete file, reading the
    /// key values from their fixed-width positions. No file means nothing to delete; more than one
    /// match throws.
    /// </summary>
    private static void SynchDelete(IGenericDataProvider gdp2,
        string dir, string table, string orig_table, List<string> colsPK,
        Txt2dbSpec2 spec, bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
	string[] files = Directory.GetFiles(dir, 
	    EscapeTableNameForFileSystem(table) + ".diffDelete");
	Dictionary<string, Txt2dbColumn2> colSpecDict = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 colSpec in spec.Cols) {
	    colSpecDict.Add(colSpec.FieldName, colSpec);
	}

	if (files.Length == 1) {
	    FileStream fs = null;
	    StreamReader sr = null;
	    try {
		fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
		sr = new StreamReader(fs, System.Text.Encoding.Default);
                AdvanceToStartTag(sr, useVerticalSeparator);

                string l1 = null;
		while (sr.Peek() > -1) {
                    if (sr.Peek() > -1) l1 = sr.ReadLine();
		    if (useVerticalSeparator) {
		        if (IsDashes(l1)) {
			    break;
			}
		    } else {
			if (l1 == "") break;
		    }
                    DbCommand cmd = BuildDeleteDbCmd(l1, gdp2, orig_table, colsPK,
                        colSpecDict, useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
		    cmd.ExecuteNonQuery();
		}
	    } finally {
		if (sr != null) sr.Close();
                if (fs != null) fs.Close();
	    }
        } else if (files.Length > 1) {
            throw new ApplicationException("More than one " + table + ".diffDelete file in directory\n");
        }
    }

    /// <summary>
    /// Builds "DELETE FROM table WHERE (k1 = p1) AND ..." with parameter placeholders and fills the
    /// parameters from the key part of the line.
    /// </summary>
    private static DbCommand BuildDeleteDbCmd(
	string text, IGenericDataProvider gdp2,
	string orig_table, List<string> colsPK, Dictionary<string, Txt2dbColumn2> colSpecDict,
        bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
	    StringBuilder sb = new StringBuilder();
	    sb.Append("DELETE FROM ");
	    sb.Append(gdp2.GetDelimiterOpening());
            sb.Append(orig_table);
	    sb.Append(gdp2.GetDelimiterClosing());
	    sb.Append(" WHERE ");
	    AppendConditionWithParams(sb, colsPK, gdp2);
	    DbCommand ret = gdp2.NewCommand(sb.ToString());
	    ret.CommandType = CommandType.Text;
	    AppendParamsPK(ret, text, gdp2, colsPK, colSpecDict, useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
	    return ret;
    }

    /// <summary>
    /// Literal-SQL variant of the delete, in which key values are embedded as text through
    /// AppendCondition instead of passed as parameters.
    /// </summary>
    private static string BuildDeleteCmd(string text, IGenericDataProvider gdp2,
	string orig_table, List<string> colsPK, Dictionary<string, Txt2dbColumn2> colSpecDict,
        bool useVerticalSeparator) {
	    StringBuilder sb = new StringBuilder();
	    sb.Append("DELETE FROM ");
	    sb.Append(gdp2.GetDelimiterOpening());
            sb.Append(orig_table);
	    sb.Append(gdp2.GetDelimiterClosing());
	    sb.Append(" WHERE ");
	    AppendCondition(sb, text, gdp2, colsPK, colSpecDict, useVerticalSeparator);
	    return sb.ToString(); 
    }

    /// <summary>
    /// Builds an UPDATE that sets only the columns whose values differ between the two lines. The
    /// new values come from the first line, and the row is located by the key values in that same
    /// line. SET parameters are added before key parameters, the same order as their placeholders
    /// in the SQL, which positional placeholders need. Identical lines throw "no difference
    /// detected".
    /// </summary>
    private static DbCommand BuildModifyDbCmd(
	string text1, string text2, IGenericDataProvider gdp2, string orig_table, 
        List<string> colsPK, List<string> colsOther, Dictionary<string, Txt2dbColumn2> colSpecDict1, Dictionary<string, Txt2dbColumn2> colSpecDict2,
        bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
	    StringBuilder sb = new StringBuilder();
	    sb.Append("UPDATE ");
	    sb.Append(gdp2.GetDelimiterOpening());
            sb.Append(orig_table);
	    sb.Append(gdp2.GetDelimiterClosing());
	    sb.Append(" SET ");
	    List<DbTypeAndValue> dbTypeAndValues = 
	      AppendSetAndGetDbTypeAndValueForOther(sb, text1, text2, gdp2, colsPK, colsOther, colSpecDict1, colSpecDict2, useVerticalSeparator, forceNullStringToSpace,
              isTimeIgnored);
	    if (dbTypeAndValues == null || dbTypeAndValues.Count == 0) {
		throw new ApplicationException("no difference detected");
	    }
	    sb.Append(" WHERE ");
	    AppendConditionWithParams(sb, colsPK, gdp2);
	    DbCommand ret = gdp2.NewCommand(sb.ToString());
	    ret.CommandType = CommandType.Text;
            foreach (DbTypeAndValue dbTypeAndValue in dbTypeAndValues) {
                 DbParameter param = ret.CreateParameter();
                 param.Direction = ParameterDirection.Input;
                 param.DbType = dbTypeAndValue.DbType;
                 param.ParameterName = gdp2.GetParameterName(dbTypeAndValue.Field);
                 param.Value = dbTypeAndValue.Value;
	         ret.Parameters.Add(param);
            }
	    AppendParamsPK(ret, text1, gdp2, colsPK, colSpecDict2, useVerticalSeparator, forceNullStringToSpace,
            isTimeIgnored);
	    return ret;
    }

    private static string BuildSelectCountOneCmd(string text,
        IGenericDataProvider gdp2,
	string orig_table, List<string> colsPK, Dictionary<string, Txt2dbColumn2> colSpecDict,
        bool useVerticalSeparator) {
	    StringBuilder sb = new StringBuilder();
	    sb.Append("SELECT count(*) FROM ");
	    sb.Append(gdp2.GetDelimiterOpening());
            sb.Append(orig_table);
	    sb.Append(gdp2.GetDelimiterClosing());
	    sb.Append(" WHERE ");
	    AppendCondition(sb, text, gdp2, colsPK, colSpecDict, useVerticalSeparator);
	    return sb.ToString(); 
    }

    /// <summary>
    /// WHERE 0=1 returns no rows but does return the table schema, giving SynchAdd an empty
    /// DataTable and an adapter to insert through.
    /// </summary>
    private static string BuildSelectNoneCmd(IGenericDataProvider gdp2, string orig_table) {
	    StringBuilder sb = new StringBuilder();
	    sb.Append("SELECT * FROM ");
	    sb.Append(gdp2.GetDelimiterOpening());
	    sb.Append(orig_table);
	    sb.Append(gdp2.GetDelimiterClosing());
	    sb.Append(" WHERE 0=1 ");
	    return sb.ToString(); 
    }
        
    /// <summary>
    /// Appends "(col = value) AND ..." for the key columns, reading each value from its fixed-width
    /// slot. With vertical separators one character is skipped before each column, so widths 3 and
    /// 5 read positions 1–3 and 5–9.
    /// </summary>
    private static void AppendCondition(StringBuilder sb, string text, IGenericDataProvider gdp2,
      List<string> colsPK, Dictionary<string, Txt2dbColumn2> colSpecDict, 
      bool useVerticalSeparator) {
            int idx = 0;
            bool isFirst = true;
            foreach (string field in colsPK) {
                if (useVerticalSeparator) {
                    idx++;
                }
                Txt2dbColumn2 col = colSpecDict[field];
	        if (isFirst){
		    isFirst = false;
	        } else {
                    sb.Append(" AND ");
   	        }
                sb.Append("(");
                sb.Append(col.FieldName);
                sb.Append(" = ");
                AppendValueFromText(sb, gdp2, text.Substring(idx, col.Width), col);
                idx += col.Width;
                sb.Append(")");
            }
     }

    private static void AppendConditionWithParams(StringBuilder sb, 
      List<string> colsPK, IGenericDataProvider gdp2) {
            bool isFirst = true;
            foreach (string field in colsPK) {
	        if (isFirst){
		    isFirst = false;
	        } else {
                    sb.Append(" AND ");
   	        }
                sb.Append("(");
                sb.Append(field);
                sb.Append(" = ");
                sb.Append(gdp2.GetParameterPlaceholder(field));
                sb.Append(")");
            }
     }

    /// <summary>
    /// Walks the non-key columns of a .diffModify pair, starting after the key part, and parses
    /// both lines' values. For every column whose parsed values compare unequal it appends "col =
    /// placeholder" and returns the text1 value with its type, null becoming DBNull. Widths come
    /// from the second spec because both lines were written with that spec.
    /// </summary>
    private static List<DbTypeAndValue> AppendSetAndGetDbTypeAndValueForOther(StringBuilder sb,
        string text1, string text2, IGenericDataProvider gdp2,
	List<string> colsPK,
	List<string> colsOther, Dictionary<string, Txt2dbColumn2> colSpecDict1,
	Dictionary<string, Txt2dbColumn2> colSpecDict2,
    bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
            List<DbTypeAndValue> retVals = new List<DbTypeAndValue>();
            int idx = GetTotalLength(colsPK, colSpecDict2, useVerticalSeparator);
	    bool isFirstAppend = true;
            foreach (string field in colsOther) {
                if (useVerticalSeparator) {
                    idx++;
                }
                Txt2dbColumn2 col1 = colSpecDict1[field];
                Txt2dbColumn2 col2 = colSpecDict2[field];
                object val1 = GetValueFromText(gdp2, text1.Substring(idx, col2.Width), col2, forceNullStringToSpace, field, isTimeIgnored);
                object val2 = GetValueFromText(gdp2, text2.Substring(idx, col2.Width), col2, forceNullStringToSpace, field, isTimeIgnored);
                if (CompareTo(val1, val2, col2, col2, isTimeIgnored) != 0) {
		    if (isFirstAppend) {
		        isFirstAppend = false;
		    } else {
                        sb.Append(" , ");
		    }
                    sb.Append(field);
                    sb.Append(" = ");
                    sb.Append(gdp2.GetParameterPlaceholder(field));
                    sb.Append(" ");
                    DbTypeAndValue dbTypeAndValue = new DbTypeAndValue();
                    dbTypeAndValue.Field = field;
                    dbTypeAndValue.DbType = colSpecDict2[field].DbType;
                    if (val1 == null) {
                        dbTypeAndValue.Value = DBNull.Value;
		    } else {
                        dbTypeAndValue.Value = val1;
		    }
                    retVals.Add(dbTypeAndValue);
                }
                idx += col2.Width;
            }
            return retVals;
    }

    /// <summary>
    /// Adds one input parameter per key column in colsPK order, matching AppendConditionWithParams.
    /// A blank key slot parses to null and throws, since a row cannot be located by a null key.
    /// </summary>
    private static void AppendParamsPK(DbCommand cmd, string text,
        IGenericDataProvider gdp2,
        List<string> colsPK, Dictionary<string, Txt2dbColumn2> colSpecDict, 
    bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
            int idx = 0;
            foreach (string field in colsPK) {
                if (useVerticalSeparator) {
                    idx++;
                }

                Txt2dbColumn2 col = colSpecDict[field];
		
                object o = GetValueFromText(gdp2, text.Substring(idx, col.Width), col, forceNullStringToSpace, field, isTimeIgnored);
		if (o == null) 
		    throw new ApplicationException("part of PK cannot be null");
                DbParameter param = cmd.CreateParameter();
                param.Direction = ParameterDirection.Input;
                param.DbType = colSpecDict[field].DbType;
                param.ParameterName = gdp2.GetParameterName(field);
                param.Value = o;

                idx += col.Width;
                cmd.Parameters.Add(param);
            }
    }

    /// <summary>
    /// Writes a value as a SQL literal. Strings lose trailing spaces, have each single quote
    /// doubled and are quoted, so it's becomes 'it''s'. Numbers are written trimmed and unquoted.
    /// Other column types, such as dates, throw NotImplementedException.
    /// </summary>
    private static void AppendValueFromText(StringBuilder sb, IGenericDataProvider gdp2, string snippet,
        Txt2dbColumn2 colSpec)
    {
        if (colSpec.Type == typeof(string))
        {
            sb.Append("'");
            sb.Append(snippet.TrimEnd().Replace("'", "''"));
            sb.Append("'");
        }
        else if (colSpec.Type == typeof(int))
        {
            sb.Append(snippet.Trim());
        }
        else if (colSpec.Type == typeof(short))
        {
            sb.Append(snippet.Trim());
        }
        else if (colSpec.Type == typeof(byte))
        {
            sb.Append(snippet.Trim());
        }
        else if (colSpec.Type == typeof(double))
        {
            sb.Append(snippet.Trim());
        }
        else if (colSpec.Type == typeof(float))
        {
            sb.Append(snippet.Trim());
        }
        else 
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts one fixed-width slot to a typed value. A blank slot gives null for nullable
    /// columns. For non-nullable strings it gives "", or a single space when forceNullStringToSpace
    /// is set; for non-nullable numbers and dates it throws. Numbers are parsed with the current
    /// culture. Dates use "dd.MM.yyyy", with " HH:mm:ss" added unless isTimeIgnored. Unsupported
    /// types throw NotImplementedException.
    /// </summary>
    private static object GetValueFromText(IGenericDataProvider gdp2, string snippet,
        Txt2dbColumn2 colSpec, bool forceNullStringToSpace, string field, bool isTimeIgnored) {
        if (colSpec.Type == typeof(string))
        {
	    string trimmed = snippet.TrimEnd();
	    if (trimmed == "") {
	        if (colSpec.Nullable) {
		    return null;
		} else {
		    if (forceNullStringToSpace) return " ";
		    return "";
		}
	    }
	    return trimmed;
        }
        else if (colSpec.Type == typeof(int))
        {
	    if (snippet.Trim().Length > 0) {
		return int.Parse(snippet.Trim());
            } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        else if (colSpec.Type == typeof(short))
        {
	    if (snippet.Trim().Length > 0) {
                    return short.Parse(snippet.Trim());
	    } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        else if (colSpec.Type == typeof(byte))
        {
	    if (snippet.Trim().Length > 0) {
		return byte.Parse(snippet.Trim());
	    } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        else if (colSpec.Type == typeof(double))
        {
	    if (snippet.Trim().Length > 0) {
	        return double.Parse(snippet.Trim());
	    } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        else if (colSpec.Type == typeof(float))
        {
	    if (snippet.Trim().Length > 0) {
	        return float.Parse(snippet.Trim());
	    } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        /* date */
        else if (colSpec.Type == typeof(DateTime))
        {
	    if (snippet.Trim().Length > 0) {
                if (isTimeIgnored) {
                    return DateTime.ParseExact(snippet.Trim(), "dd.MM.yyyy", null) ; 
                } else {
                    return DateTime.ParseExact(snippet.Trim(), "dd.MM.yyyy HH:mm:ss", null) ; 
                }
	    } else {
		if (colSpec.Nullable) {
		    return null;
		} else {
		    throw new ApplicationException("null value for non-nullable field: " + field);
    		}
	    }
        }
        else 
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Executes one UPDATE for each pair of lines in the table's .diffModify file. The file holds
    /// records in pairs, so the second line of each pair is read without checking for the end
    /// marker.
    /// </summary>
    private static void SynchModify(IGenericDataProvider gdp2,
        string dir, string table, string orig_table, List<string> colsPK, List<string> colsOther,
	Txt2dbSpec2 spec1, Txt2dbSpec2 spec2,
    bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
        string[] files = Directory.GetFiles(dir, EscapeTableNameForFileSystem(table) + ".diffModify");
	Dictionary<string, Txt2dbColumn2> colSpecDict1 = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 colSpec in spec1.Cols) {
	    colSpecDict1.Add(colSpec.FieldName, colSpec);
	}
	Dictionary<string, Txt2dbColumn2> colSpecDict2 = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 colSpec in spec2.Cols) {
	    colSpecDict2.Add(colSpec.FieldName, colSpec);
	}

	if (files.Length == 1) {
	    FileStream fs = null;
	    StreamReader sr = null;
	    try {
		fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
		sr = new StreamReader(fs, System.Text.Encoding.Default);
                AdvanceToStartTag(sr, useVerticalSeparator);
		string l1 = null;
		
		string l2 = null;
		while (sr.Peek() > -1) {
                    if (sr.Peek() > -1) l1 = sr.ReadLine();
		    if (useVerticalSeparator) {
		        if (IsDashes(l1)) {
			    break;
			}
		    } else {
			if (l1 == "") break;
		    }
		    l2 = sr.ReadLine();
                    DbCommand cmd = BuildModifyDbCmd(l1, l2, gdp2, orig_table, colsPK,
                        colsOther, colSpecDict1, colSpecDict2, useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
		    cmd.ExecuteNonQuery();
		}
	    } finally {
		if (sr != null) sr.Close();
                if (fs != null) fs.Close();
	    }
        } else if (files.Length > 1) {
            throw new ApplicationException("More than one " + table + ".diffModify file in directory\n");
        }
    }

    /// <summary>
    /// Inserts every record of the table's .diffAdd file. An empty DataTable with the table's
    /// schema is loaded, one row is added per line, and a single adapter Update sends all the
    /// inserts. No file means nothing to add.
    /// </summary>
    private static void SynchAdd(IGenericDataProvider gdp2,
        string dir, string table, string orig_table, List<string> colsPK, List<string> colsOther,
        Txt2dbSpec2 spec, bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {

        string[] files = Directory.GetFiles(dir, EscapeTableNameForFileSystem(table) + ".diffAdd");
	Dictionary<string, Txt2dbColumn2> colSpecDict = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 colSpec in spec.Cols) {
	    colSpecDict.Add(colSpec.FieldName, colSpec);
	}

	if (files.Length == 1) {
	    FileStream fs = null;
	    StreamReader sr = null;
	    try {
		fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
		sr = new StreamReader(fs, System.Text.Encoding.Default);
                AdvanceToStartTag(sr, useVerticalSeparator);
		string l1 = null; 
		string select = BuildSelectNoneCmd(gdp2, orig_table);
		DbDataAdapter adapter = null;
		DataSet ds = gdp2.GetDataSet(select, orig_table, ref adapter);
		DataTable dt = ds.Tables[0];

                while (sr.Peek() > -1) {
                    if (sr.Peek() > -1) l1 = sr.ReadLine();
		    if (useVerticalSeparator) {
		        if (IsDashes(l1)) {
			    break;
			}
		    } else {
			if (l1 == "") break;
		    }
                    AddRowFromFile(dt, l1, gdp2, colsPK, colsOther, colSpecDict, useVerticalSeparator, forceNullStringToSpace, isTimeIgnored);
		}
                gdp2.Update(ds, orig_table, adapter);
	    } finally {
		if (sr != null) sr.Close();
                if (fs != null) fs.Close();
	    }
        } else if (files.Length > 1) {
            throw new ApplicationException("More than one " + table + ".diffDelete file in directory\n");
        }
    }

    /// <summary>
    /// Fills a new row from a fixed-width line, key columns first and then the others, using the
    /// same order and widths as the dump. A null key value throws; null other values are left
    /// unset, so the row keeps the column default.
    /// </summary>
    private static void AddRowFromFile(
	DataTable dt, 
	string l1, IGenericDataProvider gdp2,
	List<string> colsPK, 
	List<string> colsOther, 
	Dictionary<string, Txt2dbColumn2> colSpecsDict,
    bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored) {
        int idx = 0;
        DataRow dr = dt.NewRow();
        foreach (string field in colsPK) {
	    if (useVerticalSeparator) {
		idx++;
	    }
            Txt2dbColumn2 colSpecs = colSpecsDict[field];
	    object val = GetValueFromText(gdp2, l1.Substring(idx, colSpecs.Width), colSpecs, forceNullStringToSpace, field, isTimeIgnored);
            idx += colSpecs.Width;
	    if (val == null)
	        throw new ApplicationException("not supporting nullable primary key");
	    dr[field] = val;
	} 
        foreach (string field in colsOther) {
	    if (useVerticalSeparator) {
		idx++;
	    }
            Txt2dbColumn2 colSpecs = colSpecsDict[field];
	    object val = GetValueFromText(gdp2, l1.Substring(idx, colSpecs.Width), colSpecs, forceNullStringToSpace, field, isTimeIgnored);
            idx += colSpecs.Width;
	    if (val != null)
	        dr[field] = val;
	} 
        dt.Rows.Add(dr);
    }

    /// <summary>
    /// Total width of the listed columns, plus one separator character each when vertical
    /// separators are used: widths 3 and 5 give 8, or 10 with separators.
    /// </summary>
    public static int GetTotalLength(List<string> fields, Dictionary<string, Txt2dbColumn2> colSpecsDict, bool useVerticalSeparator) {
        int ret = 0;

        foreach (string field in fields) {
            if (useVerticalSeparator) ret++;
            ret += colSpecsDict[field].Width;
        }
        return ret;
    }

    /// <summary>
    /// Diffs two tables directly from the databases. Both are read ordered by key and merged as in
    /// DiffWithPK, with typed comparison instead of text. Records go to the .diffAdd, .diffDelete
    /// and .diffModify files using the second spec's formatting and no header; AreSame inserts the
    /// header afterwards. A provider without a transaction gets one for the duration of the read,
    /// committed at the end. Without a key, the full-row comparison orders the records, so a
    /// changed row shows up as one add plus one delete.
    /// </summary>
    public static void DiffWithPKUsingReader(
        IGenericDataProvider gdp1,
        IGenericDataProvider gdp2,
        string dir,
        string commonRoot,
        List<string> colsPK, List<string> colsOther,
	string tableName1,
	Txt2dbColumn2[] spec1,
	string tableName2,
	Txt2dbColumn2[] spec2,
	bool useVerticalSeparator,
	Dictionary<string, string> origTablesToSQLFragments1,
	Dictionary<string, string> origTablesToSQLFragments2,
    bool isTimeIgnored,
	out int onlyIn1, 
	out int changed, 
	out int same,
	out int onlyIn2) {
	string sql1 = GetSelectForCompare(tableName1, colsPK, colsOther, origTablesToSQLFragments1, gdp1, false, true);
	string sql2 = GetSelectForCompare(tableName2, colsPK, colsOther, origTablesToSQLFragments2, gdp2, false, true);
	bool hadTransaction1 = gdp1.HasTransaction;
	bool hadTransaction2 = gdp2.HasTransaction;
	if (!hadTransaction1) {gdp1.StartTransaction();}
	if (!hadTransaction2) {gdp2.StartTransaction();}
        DbDataReader rdr1 = gdp1.GetDataReader(sql1);
	DbDataReader rdr2 = gdp2.GetDataReader(sql2);
	string[] oldFiles = Directory.GetFiles(dir, EscapeTableNameForFileSystem(commonRoot) + ".diff*");
	onlyIn1 = 0;
	changed = 0;
	same = 0;
	onlyIn2 = 0;
	foreach (string s in oldFiles) File.Delete(s);

                FileStream fs3 = null;
                StreamWriter sw3 = null;
		FileStream fs4 = null;
                StreamWriter sw4 = null;
		FileStream fs5 = null;
                StreamWriter sw5 = null;
                bool comp1 = true;
                bool comp2 = true;
        int pkCount = colsPK.Count;
        int otherCount = colsOther.Count;
                try {
                    bool eoz1 = false;
                    bool eoz2 = false;
		    // The merge assumes both databases return rows in the order CompareTo defines; a
		    // different collation on one side makes matching rows appear as added and deleted.
		    while ((!eoz1) || (!eoz2)) {
                        if (!eoz1) {
  	                    if (comp1) {
			        if (!rdr1.Read()) {
				    eoz1 = true;
				    rdr1.Close();
				} 
	                    }
                        } 
                        if (!eoz2) {
			    if (comp2) {
			        if (!rdr2.Read()) {
				    eoz2 = true;
                                    rdr2.Close();
				} 
		            }
		        }
                        if ((!eoz1) && (!eoz2)) {
			    int comparePK;
                            int compareAll = CompareTo(rdr1, rdr2, pkCount, otherCount, spec1, spec2, isTimeIgnored, out comparePK);
                            if (compareAll == 0) {
				    // same file record
				  same++;
                                  comp1 = true;
                                  comp2 = true;
			    } else if ((pkCount > 0) && (comparePK == 0)) {
				    // changed file record
				    changed++;
				    if (sw5 == null) {
				        fs5 = new FileStream(Path.Combine(dir, EscapeTableNameForFileSystem(commonRoot) + ".diffModify"), FileMode.CreateNew, FileAccess.Write);
			                sw5 = new StreamWriter(fs5, System.Text.Encoding.Default);
				    }
                                    Txt2db2.AddRow(rdr1, spec2, sw5, useVerticalSeparator, false);
                                    Txt2db2.AddRow(rdr2, spec2, sw5, useVerticalSeparator, false);
                                    comp1 = true;
                                    comp2 = true;
			    } else if (((pkCount > 0) && (comparePK < 0)) || ((pkCount == 0) && (compareAll < 0))) {
				    // record in 1 only
				    onlyIn1++;
				    if (sw3 == null) {
				        fs3 = new FileStream(Path.Combine(dir, EscapeTableNameForFileSystem(commonRoot) + ".diffAdd"), FileMode.CreateNew, FileAccess.Write);
			                sw3 = new StreamWriter(fs3, System.Text.Encoding.Default);
				    }
                                    Txt2db2.AddRow(rdr1, spec2, sw3, useVerticalSeparator, false);
                                    comp1 = true;
                                    comp2 = false;
			    } else {
				    // record in 2 only
				    onlyIn2++;
				    if (sw4 == null) {
				        fs4 = new FileStream(Path.Combine(dir, EscapeTableNameForFileSystem(commonRoot) + ".diffDelete"), FileMode.CreateNew, FileAccess.Write);
			                sw4 = new StreamWriter(fs4, System.Text.Encoding.Default);
				    }
                                    Txt2db2.AddRow(rdr2, spec2, sw4, useVerticalSeparator, false);
                                    comp1 = false;
                                    comp2 = true;
			    }
			} else if ((eoz1) && (!eoz2)) {
				 onlyIn2++;
				 if (sw4 == null) {
				     fs4 = new FileStream(Path.Combine(dir, EscapeTableNameForFileSystem(commonRoot) + ".diffDelete"), FileMode.CreateNew, FileAccess.Write);
				     sw4 = new StreamWriter(fs4, System.Text.Encoding.Default);
				 }
                                 Txt2db2.AddRow(rdr2, spec2, sw4, useVerticalSeparator, false);
                                 comp1 = false;
                                 comp2 = true;
			} else if ((!eoz1) && (eoz2)) {
				// record in 1 only
				onlyIn1++;
				if (sw3 == null) {
				    fs3 = new FileStream(Path.Combine(dir, EscapeTableNameForFileSystem(commonRoot) + ".diffAdd"), FileMode.CreateNew, FileAccess.Write);
			            sw3 = new StreamWriter(fs3, System.Text.Encoding.Default);
				}
                                Txt2db2.AddRow(rdr1, spec2, sw3, useVerticalSeparator, false);
                                comp1 = true;
                                comp2 = false;
			}
                    }
                } finally {
                    if ((rdr1 != null) && (!rdr1.IsClosed)) rdr1.Close();
                    if ((rdr2 != null) && (!rdr2.IsClosed)) rdr2.Close();
		    if (sw4 != null) sw4.Close();
		    if (sw5 != null) sw5.Close();
		    if (sw3 != null) sw3.Close();
		    if (fs4 != null) fs4.Close();
		    if (fs5 != null) fs5.Close();
		    if (fs3 != null) fs3.Close();
		    if (!hadTransaction1) { gdp1.CommitTransaction(); }
		    if (!hadTransaction2) { gdp2.CommitTransaction(); }
	}
    }

    /// <summary>
    /// Compares the readers' current rows column by column, key columns first. comparePK receives
    /// the result of the key columns alone, and the return value covers all columns. Reader column
    /// i, spec1[i] and spec2[i] must describe the same field, which GetSelectForCompare and
    /// GetColSpecArray ensure by both listing key columns before the others. Comparison stops at
    /// the first non-zero result.
    /// </summary>
    private static int CompareTo(DbDataReader rdr1, DbDataReader rdr2, int pkCount, int otherCount,
        Txt2dbColumn2[] spec1, Txt2dbColumn2[] spec2, bool isTimeIgnored, out int comparePK) {
	int comp = 0;
	comparePK = 0;
	for (int i = 0; i < pkCount; i++) {
	    if (comp == 0) {
	        comp = CompareTo(rdr1.GetValue(i), rdr2.GetValue(i), spec1[i], spec2[i], isTimeIgnored);
		comparePK = comp;
	    }
	}
	if (comp == 0) {
	    for (int i = pkCount; i < pkCount + otherCount; i++) {
	        if (comp == 0) {
	            comp = CompareTo(rdr1.GetValue(i), rdr2.GetValue(i), spec1[i], spec2[i], isTimeIgnored);
                }
	    }
	}
	return comp;
    }

    private static int CompareTo(object o1, object o2, Txt2dbColumn2 col1, Txt2dbColumn2 col2, bool isTimeIgnored) {
	// strings (including string representations of floats) may contain a mixture of
	// values from 160 ('\u00a0', nonsbreaking space) and 32 (' ', normal space)
	// These should be considered equal.
        if ((col1.Type == typeof(string)) || (col1.Type == typeof(LongString)))
        {
            if (col2.Type == typeof(string) || (col2.Type == typeof(LongString)))
            {
                // Blank values (null, empty or only spaces) are equal to each other and sort
                // before any non-blank string.
                bool o1IsNullOrZeroLengthOrSpacesString = GenericDataUtils.IsNullOrZeroLengthOrSpacesString(o1);
                bool o2IsNullOrZeroLengthOrSpacesString = GenericDataUtils.IsNullOrZeroLengthOrSpacesString(o2);
                if (o1IsNullOrZeroLengthOrSpacesString) {
                    if (o2IsNullOrZeroLengthOrSpacesString) {
                        return 0;
                    }
                }
                if (o1IsNullOrZeroLengthOrSpacesString) {
                    return -1;
                }
                if (o2IsNullOrZeroLengthOrSpacesString) {
                    return 1;
                }
                string str1 = (string)o1;
                string str2 = (string)o2;
                // When the strings differ in length, one trailing space or non-breaking space is
                // stripped from whichever side has it before comparing, so "ab " equals "ab".
                if (str1.Length == str2.Length) return CompareToEquivalentUnicodeAndNonUnicode(str1, str2);
                bool hasSpaceAtEnd1 = (str1.LastIndexOf(' ') == str1.Length - 1)
                  || (str1.LastIndexOf('\u00a0') == str1.Length - 1);
                bool hasSpaceAtEnd2 = (str2.LastIndexOf(' ') == str2.Length - 1)
                  || (str2.LastIndexOf('\u00a0') == str2.Length - 1);
                if (hasSpaceAtEnd1 && hasSpaceAtEnd2) {
	          return CompareToEquivalentUnicodeAndNonUnicode(str1.TrimEnd(TRIM_CHARS),
		    str2.TrimEnd(TRIM_CHARS));
	        }
	        if (hasSpaceAtEnd1 && !hasSpaceAtEnd2) {
	          return CompareToEquivalentUnicodeAndNonUnicode(str1.TrimEnd(TRIM_CHARS),
		    str2);
                }
	        if (!hasSpaceAtEnd1 && hasSpaceAtEnd2) {
	          return CompareToEquivalentUnicodeAndNonUnicode(str1,
		     str2.TrimEnd(TRIM_CHARS));
                }
	        return CompareToEquivalentUnicodeAndNonUnicode(str1, str2);
	    }
	}
	    // compare null as lowest value
	
		    bool col1IsEquivalentToNull = col1.IsEquivalentToNull(o1);
		    // Values that each column spec treats as null-equivalent compare equal to each other
		    // and sort lowest.
		    bool col2IsEquivalentToNull = col2.IsEquivalentToNull(o2);
		    if (col1IsEquivalentToNull) {
		        if (col2IsEquivalentToNull) {
			    return 0;
		        }
		    }
		    if (col1IsEquivalentToNull) return -1;
		    if (col2IsEquivalentToNull) return 1;
		    // compare int
            if (col2.Type == typeof(int))
            {
                // Numeric columns may be narrower on the first side than on the second (byte or
                // short against int, float against double), the same widening
                // AreSameDataTypesAndLengths allows. A wider first side throws "unsupported
                // comparison".
                if (col1.Type == typeof(int))
		{
                    int r1 = (int)o1;
                    return r1.CompareTo((int)o2);
		}
            else if (col1.Type == typeof(short))
		{
                    int r1 = (short)o1;
                    return r1.CompareTo((int)o2);
		}
            else if (col1.Type == typeof(byte))
		{
                    int r1 = (byte)o1;
                    return r1.CompareTo((int)o2);
		}
		    
		    throw new ApplicationException("unsupported comparison");
            }
		    // compare real 
	    if (col2.Type == typeof(double))
            {
                if (col1.Type == typeof(double))
		{
	            double r1 = (double)o1;
	            return r1.CompareTo((double)o2);
		}
                else if (col1.Type == typeof(float))
		{
	            double r1 = (float)o1;
	            return r1.CompareTo((double)o2);
		}
		    
		    throw new ApplicationException("unsupported comparison");
	    }

		    // compare single
	    if (col2.Type == typeof(float))
            {
	        float r1 = (float)o1;
	        return r1.CompareTo((float)o2);
	    }
		    

            /* date */
            if (col2.Type == typeof(DateTime))
            {
                DateTime dt1 = ((DateTime)o1);
                DateTime dt2 = ((DateTime)o2);
                // With isTimeIgnored only the date part decides; otherwise times count down to the
                // second.
                if (isTimeIgnored) {
                    return GenericDataUtils.CompareTo_IgnoreTime(dt1, dt2);
                } else {
                    return GenericDataUtils.CompareTo_IgnoreMilliseconds(dt1, dt2);
                }
            }

            if (col2.Type == typeof(short))
            {
                if (col1.Type == typeof(short))
                {
                    short r1 = (short)o1;
                    return r1.CompareTo((short)o2);
                }
                else if (col1.Type == typeof(byte))
                {
                    short r1 = (byte)o1;
                    return r1.CompareTo((short)o2);
                }

                throw new ApplicationException("unsupported comparison");
            }
            if (col2.Type == typeof(byte))
            {
                byte r1 = (byte)o1;
                return r1.CompareTo((byte)o2);
            }

            throw new NotImplementedException("not ready to compare type: " + 
                col2.Type);
	}

        /// <summary>
        /// Compares each table marked DoCompare between gdp1 and gdp2 and, when synch is set,
        /// applies the differences to gdp2. For each table it picks a text-file or a
        /// database-reader diff, writes the diff files with headers plus an RTF view of the
        /// modifications, and appends a result line to sb. The returned map holds true for equal
        /// tables and false for different ones; skipped or failing tables are left out. It returns
        /// null when nothing is marked or the user cancels replacing old dumps. isOK becomes false
        /// when synchronisation fails or is aborted.
        /// </summary>
        public static Dictionary<TableForDiff, bool> AreSame(IGenericDataProvider gdp1, 
            IGenericDataProvider gdp2, List<TableForDiff> TablesForDiff, string dir, bool synch, StringBuilder sb,
	        bool silent, 
	        Dictionary<string, string> origTablesToSQLFragments1, 
	        Dictionary<string, string> origTablesToSQLFragments2,
	        List<string> createTmpTables1,
	        List<string> dropTmpTables1,
	        List<string> createTmpTables2,
	        List<string> dropTmpTables2,
		bool useVerticalSeparator, bool forceNullStringToSpace, bool isTimeIgnored,
		IncrementSynchPercentage IncrementSynchPercentage,
		int percentageForAreSame,
		bool isReentryAfterSynch,
		ref bool isOK) {
		    isOK = true;
	    Dictionary<TableForDiff, bool> retMap = new Dictionary<TableForDiff, bool>();
	    Dictionary<string, TableForDiff> filesMap = new Dictionary<string, TableForDiff>();
	    Iesi.Collections.Generic.SortedSet<TableForDiff> tablesThatAreDifferent = new Iesi.Collections.Generic.SortedSet<TableForDiff>();
	    Iesi.Collections.Generic.SortedSet<TableForDiff> tablesDifferentAndReadyToSynch = new Iesi.Collections.Generic.SortedSet<TableForDiff>();
	
	    Iesi.Collections.Generic.SortedSet<TableForDiff> tablesReadyToSynch = new Iesi.Collections.Generic.SortedSet<TableForDiff>();
	    Iesi.Collections.Generic.SortedSet<TableForDiff> tablesThatAreDifferentAndReadyToSynch = new Iesi.Collections.Generic.SortedSet<TableForDiff>();

	     Dictionary<string, string> originTablesForCompare1 = new Dictionary<string, string>();
	     Dictionary<string, string> originTablesForCompare2 = new Dictionary<string, string>();
	     foreach (TableForDiff tableForDiff in TablesForDiff) {
	         if (tableForDiff.DoCompare) {
	             // A second table with the same TableName makes Add throw ArgumentException.
	             filesMap.Add(tableForDiff.TableName, tableForDiff);
		     if ((!tableForDiff.UseCustomDump) || (tableForDiff.CustomDumpSpec == null)) {
	                 originTablesForCompare1.Add(tableForDiff.TableName, tableForDiff.TableName1);
	                 originTablesForCompare2.Add(tableForDiff.TableName, tableForDiff.TableName2);
		     }
		     if (tableForDiff.UseCustomDump) {
			if (useVerticalSeparator) throw new ApplicationException("do not useVerticalSeparator if skipDump");
		     }
	         }
	     }
	     if (filesMap.Count == 0) {
	         if (!silent) System.Windows.Forms.MessageBox.Show("Nothing to compare");
	         return null;
	     }
	     double percentage = 0;
             if (synch || isReentryAfterSynch) {
	         // Progress is split into two steps per table, or three when synchronising, out of
	         // percentageForAreSame. For example, 60 with four tables gives 5 per step when
	         // synchronising and 7.5 otherwise.
	         percentage = (double)percentageForAreSame / (3 * (double)filesMap.Count);
	     } else {
	         percentage = (double)percentageForAreSame / (2 * (double)filesMap.Count);
	     }
	     bool filesAlreadyPresent = false;
	     foreach (string table in filesMap.Keys) {
	         // Existing .1.txt or .2.txt dumps for any compared table trigger a confirmation;
	         // silent mode replaces them without asking.
	         if (File.Exists(GetDiffFileName(dir, table, false)) || File.Exists(GetDiffFileName(dir, table, true))) {
	             filesAlreadyPresent = true;
		     break;
		 }
	     }
	     if (filesAlreadyPresent) {
                 if (silent || (System.Windows.Forms.MessageBox.Show(
	            "Directory " + dir + " already contains content files. Replace files with newer ones?", 
		    "Confirmation", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
		    System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)) {
	             try {
		         foreach (string table in filesMap.Keys) {
		             File.Delete(GetDiffFileName(dir, table, false));
		             File.Delete(GetDiffFileName(dir, table, true));
		         }
		     } catch (Exception ex) {
		         System.Windows.Forms.MessageBox.Show(
	                    "Could not delete file: " + ex);
		         return null;
		     }
		 } else {
		   System.Windows.Forms.MessageBox.Show("Cancelled");
		   return null;
		 }
	     }
	     // Specs are discovered only for tables without a custom dump spec; tables that have one
	     // use that spec on both sides below.
	     Dictionary<string, Txt2dbSpec2> firstSpecs = Txt2db2.DiscoverSpecs(gdp1,
                 GenericUtils.GetGenericList<string, string>(originTablesForCompare1.Values), isTimeIgnored);
	     Dictionary<string, Txt2dbSpec2> secondSpecs = Txt2db2.DiscoverSpecs(gdp2,
                 GenericUtils.GetGenericList<string, string>(originTablesForCompare2.Values), isTimeIgnored);
	     foreach (TableForDiff tableForDiff in TablesForDiff) {
		     if (tableForDiff.DoCompare && tableForDiff.UseCustomDump && tableForDiff.CustomDumpSpec != null) {
		         if (firstSpecs.ContainsKey(tableForDiff.TableName1)) {
			     firstSpecs[tableForDiff.TableName1] = tableForDiff.CustomDumpSpec;
		         } else {
		             firstSpecs.Add(tableForDiff.TableName1, tableForDiff.CustomDumpSpec);
		         }
		         if (secondSpecs.ContainsKey(tableForDiff.TableName2)) {
			     secondSpecs[tableForDiff.TableName2] = tableForDiff.CustomDumpSpec;
		         } else {
		             secondSpecs.Add(tableForDiff.TableName2, tableForDiff.CustomDumpSpec);
		         }
		     }
	     }
             Dictionary<string, string> diffFileHeaders = new Dictionary<string, string>();
	     // Temporary tables are created inside a transaction started here, and that transaction is
	     // committed after the drop statements at the end.
	     if (createTmpTables1 != null && createTmpTables1.Count > 0) {
	         gdp1.StartTransaction();
	         foreach (string sql in createTmpTables1) {	
		     gdp1.Execute(sql);
		 }
	     }
	     if (createTmpTables2 != null && createTmpTables2.Count > 0) {
	         gdp2.StartTransaction();
	         foreach (string sql in createTmpTables2) {	
		     gdp2.Execute(sql);
		 }
	     }
	     foreach (TableForDiff tableForDiff in TablesForDiff) {
		  if (!tableForDiff.DoCompare) {
		      continue;
		  }
		  if (tableForDiff.ColsToComparePK.Count + tableForDiff.ColsToCompareOther.Count == 0) { 
		      sb.Append(tableForDiff.TableName + 
   ": there are no common fields to compare, after exclusions!!!");
		      sb.Append(Environment.NewLine);
		      System.Threading.Thread.Sleep(500);
		      continue;
		  }
		  if (!AreSameDataTypesAndLengths(tableForDiff.ColsToComparePK, 
			  firstSpecs[tableForDiff.TableName1], 
			  secondSpecs[tableForDiff.TableName2])
		      || !AreSameDataTypesAndLengths(tableForDiff.ColsToCompareOther, 
			  firstSpecs[tableForDiff.TableName1],
                  secondSpecs[tableForDiff.TableName2])) {
		      sb.Append(tableForDiff.TableName + 
    ": cannot be compared because of differences in field type and/or length!!!");
                       sb.Append(Environment.NewLine);
		      continue;
		  }
		  // The text-file diff is used when the two providers are of different types and the sort
		  // key (the key columns, or all other columns when there is no key) contains a string, or
		  // when a custom dump is used. On this path both dump files are sorted by the same
		  // routine, SortAndRewriteResultFile, instead of by each database's ORDER BY.
		  bool tooBigForPKFile = ((gdp1.GetType() != gdp2.GetType()) && 
                    (((tableForDiff.ColsToComparePK != null) 
		      && (tableForDiff.ColsToComparePK.Count > 0) 
		      && HasStringField(tableForDiff.ColsToComparePK, 
	              firstSpecs[tableForDiff.TableName1]))
                      || ((tableForDiff.ColsToComparePK == null 
                           || (tableForDiff.ColsToComparePK.Count == 0)) 
		      && HasStringField(
                           tableForDiff.ColsToCompareOther, 
	                   firstSpecs[tableForDiff.TableName1]))))
		      || tableForDiff.UseCustomDump;
		  if (tooBigForPKFile) {
		      bool addedFakeCol = false;
		      try {
                          // A long-text column may not be part of the key, and at most one may be
                          // compared. It is moved to the end of the other columns, and
                          // addedFakeCol is passed on as hasLongString. Any of these problems
                          // skips the table with a message.
                          string longStringColName = GetLongStringColName(tableForDiff.ColsToComparePK,
                              secondSpecs[tableForDiff.TableName2]);
		          if (longStringColName != null) { 
                              throw new Exception(
                     "cannot compare tables with long text as part of PK");
			  }
			  longStringColName = GetLongStringColName(tableForDiff.ColsToCompareOther,
                              secondSpecs[tableForDiff.TableName2]);
			  if (longStringColName != null) {
			      if (tableForDiff.ColsToCompareOther[
                                  tableForDiff.ColsToCompareOther.Count - 1] 
				  != longStringColName) {
                                  tableForDiff.otherFieldsInCommon.Remove(longStringColName);
                                  tableForDiff.otherFieldsInCommon.Add(longStringColName);
			      }
				  addedFakeCol = true;
		          }
		      } catch (Exception ex) {
		          sb.Append(tableForDiff.TableName + ": " + ex.Message);
                          sb.Append(Environment.NewLine);
			  continue;
		      }
		  
		  if (tableForDiff.UseCustomDump && tableForDiff.CustomDump1 != null) {
                      tableForDiff.CustomDump1(gdp1, tableForDiff.CustomDumpQuery1, 
                 Path.Combine(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".1.txt"));
		  } else {
	          DumpTable(gdp1, dir,
                      tableForDiff.TableName,
                        tableForDiff.TableName1,
                        tableForDiff.ColsToComparePK,
			  tableForDiff.ColsToCompareOther,
                        false,
                        secondSpecs[tableForDiff.TableName2],
		            useVerticalSeparator, origTablesToSQLFragments1, addedFakeCol,
                            isTimeIgnored);
		  }
		  ResultFileRewriter.SortAndRewriteResultFile(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".1.txt");
		  if (IncrementSynchPercentage != null) {
		      IncrementSynchPercentage(percentage);
		  }
		  if (tableForDiff.UseCustomDump && tableForDiff.CustomDump2 != null) {
 	              tableForDiff.CustomDump2(gdp2, tableForDiff.CustomDumpQuery2,
                            Path.Combine(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".2.txt"));
		  } else {
	              DumpTable(gdp2, dir,
                      tableForDiff.TableName,
                        tableForDiff.TableName2,
                        tableForDiff.ColsToComparePK,
			  tableForDiff.ColsToCompareOther,
                        true,
                        secondSpecs[tableForDiff.TableName2],
		            useVerticalSeparator, origTablesToSQLFragments2, addedFakeCol, isTimeIgnored);
		  }
	    	  ResultFileRewriter.SortAndRewriteResultFile(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".2.txt");
		  if (IncrementSynchPercentage != null) {
	              IncrementSynchPercentage(percentage);
		  }
		  }
		  diffFileHeaders.Add(tableForDiff.TableName,
                        PrepareDiffFileHeader(tableForDiff.ColsToComparePK,
                        tableForDiff.ColsToCompareOther, 
                        secondSpecs[tableForDiff.TableName2], useVerticalSeparator));
		  // Headers are inserted into the text-path dumps before diffing because DiffWithPK skips
		  // ahead to the START line and the column header.
		  if (tooBigForPKFile) {
                      InsertDiffFileHeader(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".1.txt",
                        diffFileHeaders[tableForDiff.TableName], useVerticalSeparator);
		  
                      InsertDiffFileHeader(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".2.txt",
                      diffFileHeaders[tableForDiff.TableName], useVerticalSeparator);
		  }
		  
		  
		  try {
		  Dictionary<string, Txt2dbColumn2> widthsMap2 = new Dictionary<string, Txt2dbColumn2>();
		  foreach (Txt2dbColumn2 col in secondSpecs[tableForDiff.TableName2].Cols) {
                      widthsMap2.Add(col.FieldName, col);
                  }
                  Txt2dbColumn2[] spec1 = GetColSpecArray(firstSpecs[tableForDiff.TableName1].Cols, 
                      tableForDiff.ColsToComparePK, tableForDiff.ColsToCompareOther);
                  Txt2dbColumn2[] spec2 = GetColSpecArray(secondSpecs[tableForDiff.TableName2].Cols, 
                      tableForDiff.ColsToComparePK, tableForDiff.ColsToCompareOther);
		  int onlyIn1;
		  int changed;
		  int same;
		  int onlyIn2;
		  // Without key columns, the comparison key is the whole width of the other columns, so
		  // any change to a record appears as one added and one deleted record.
		  if (tooBigForPKFile) {
	              int totalLengthPK = GetTotalLength(tableForDiff.ColsToComparePK, widthsMap2, useVerticalSeparator);
                      if (totalLengthPK == 0) totalLengthPK = GetTotalLength(tableForDiff.ColsToCompareOther,
                          widthsMap2, useVerticalSeparator);
                      DiffWithPK(dir, EscapeTableNameForFileSystem(tableForDiff.TableName) + ".1.txt",
                          EscapeTableNameForFileSystem(tableForDiff.TableName) + ".2.txt",
			  tableForDiff.TableName, totalLengthPK, useVerticalSeparator,
                          out onlyIn1, out changed, out same, out onlyIn2);
		  } else {
                      DiffWithPKUsingReader(gdp1, gdp2, dir,
                      tableForDiff.TableName,
                        tableForDiff.ColsToComparePK,
			  tableForDiff.ColsToCompareOther,
			  tableForDiff.TableName1,
			  spec1,
			  tableForDiff.TableName2,
			  spec2,
		            useVerticalSeparator, origTablesToSQLFragments1, 
		            origTablesToSQLFragments2, isTimeIgnored,
                            out onlyIn1, out changed, out same, out onlyIn2);
		      if (IncrementSynchPercentage != null) {
		          IncrementSynchPercentage(percentage * 2);
		      }
		  }
		  bool onlyInDiffs = (onlyIn1 + changed + onlyIn2) > 0;
		  // Each diff file that exists must match a non-zero count from the diff; otherwise the
		  // table is reported with an "inconsistent" message.
		  if (File.Exists(Path.Combine(dir,
                      EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffDelete"))) {
		      if (onlyIn2 == 0) 
		          throw new ApplicationException("inconsistent diffDelete");
                      InsertDiffFileHeader(dir, 
                       EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffDelete",
                       diffFileHeaders[tableForDiff.TableName], useVerticalSeparator);
		  }
		  if (File.Exists(Path.Combine(dir,
                      EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffModify"))) {
		      if (changed == 0) 
		          throw new ApplicationException("inconsistent diffModify");
		      // The RTF copy is made first because RewriteAsRTFForModifyAndIdentifyColsHavingDiff
		      // expects the file to start directly with line pairs. Only then do the text file and
		      // the RTF copy get their headers, with the RTF header highlighting the columns that
		      // differ.
		      bool[] colsHavingDiffs = RewriteAsRTFForModifyAndIdentifyColsHavingDiff(dir, 
                       EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffModify", spec1, useVerticalSeparator);
                      InsertDiffFileHeader(dir, 
                       EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffModify",
                       diffFileHeaders[tableForDiff.TableName], useVerticalSeparator);
                      InsertRTFFileHeader(dir, 
                       EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffModify.rtf",
                       diffFileHeaders[tableForDiff.TableName], useVerticalSeparator, spec1, colsHavingDiffs);
		  }
		  if (File.Exists(Path.Combine(dir,
                      EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffAdd"))) {
		      if (onlyIn1 == 0) 
		          throw new ApplicationException("inconsistent diffAdd");
                      InsertDiffFileHeader(dir, 
                       EscapeTableNameForFileSystem(tableForDiff.TableName) + ".diffAdd",
                       diffFileHeaders[tableForDiff.TableName], useVerticalSeparator);
		  }
		  if (onlyInDiffs) {
		      tablesThatAreDifferent.Add(tableForDiff);
		      sb.Append(tableForDiff.TableName + ": different (onlyIn1: " + onlyIn1 
		      + "; changed: " + changed + "; same: " + same + "; onlyIn2: " + onlyIn2 + ")");
		      sb.Append(Environment.NewLine);
		  } else {
		      sb.Append(tableForDiff.TableName + ": equivalent");
		      sb.Append(Environment.NewLine);
		  }
		      // retMap records every table that got this far. The block below decides whether the
		      // table can be synchronised, which needs a key and no ignored fields.
		      tablesReadyToSynch.Add(tableForDiff);
	              retMap.Add(tableForDiff, !onlyInDiffs);
		  if (synch) {
		      if (tableForDiff.ColsToComparePK.Count == 0) {
		          sb.Append(tableForDiff.TableName + ": cannot be synched because there is no common primary key!!!");
		              sb.Append(Environment.NewLine);
		      }
		      if (tableForDiff.fieldsToIgnore.Count > 0) {
		          sb.Append(tableForDiff.TableName + ": cannot be synched because there are fields to be ignored!!!");
		              sb.Append(Environment.NewLine);
		      }
		      if ((tableForDiff.ColsToComparePK.Count == 0)
		          || (tableForDiff.fieldsToIgnore.Count > 0)) {
			  continue;
		      }
		      if (onlyInDiffs) {
                          tablesThatAreDifferentAndReadyToSynch.Add(tableForDiff);
		      }
                      tablesDifferentAndReadyToSynch.Add(tableForDiff);
		  }
	          } catch (Exception ex) {
		          // A failure for one table is reported in sb and the loop moves on; that table is
		          // absent from retMap unless it was added before the exception.
		          sb.Append(ex.Message);
                          sb.Append(Environment.NewLine);
		  }
		  System.Threading.Thread.Sleep(500);
	     }
	     // Synchronisation runs only if some table both differs and can be synchronised. It then
	     // proceeds when running silently, when every compared table is ready, or when the user
	     // confirms after a warning. When nothing differs but some tables could not be compared or
	     // synchronised, silent mode throws with the collected messages and interactive mode shows
	     // a warning.
	     if (synch) {
		 if (tablesThatAreDifferentAndReadyToSynch.Count == 0)
                 {
		     if ((filesMap.Count > tablesDifferentAndReadyToSynch.Count)) {
		         sb.Append("Some tables were not compared successfully and/or cannot be synched.");
		             sb.Append(Environment.NewLine);
		     if (silent) throw new ApplicationException(sb.ToString());
		         System.Windows.Forms.MessageBox.Show(
	                 "Some tables were not compared successfully and/or cannot be synched.", "Warning", System.Windows.Forms.MessageBoxButtons.OK,
                         System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		     }
		 } else if (silent || ((filesMap.Count > tablesDifferentAndReadyToSynch.Count)
	              && (System.Windows.Forms.MessageBox.Show(
		         "Some tables were not compared successfully and/or cannot be synched. Continue with synch?", 
		         "Confirmation", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
		         System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK))
                      || 
		     (filesMap.Count == tablesDifferentAndReadyToSynch.Count)) {
                     // The synch runs in gdp2's transaction. It reuses one already open, such as
                     // the temporary-table transaction, or starts and commits its own. On failure,
                     // only a transaction started here is rolled back.
                     bool hadTransaction2 = gdp2.HasTransaction;
	             if (!hadTransaction2) {gdp2.StartTransaction();}
		     try {
                         List<TableForDiff> orderTablesForDiffAsInGui = new List<TableForDiff>(TablesForDiff.Count);
                         foreach (TableForDiff tableForDiff in TablesForDiff) {
                             if (tableForDiff.DoCompare) orderTablesForDiffAsInGui.Add(tableForDiff);
                         }
	                 SynchTables(gdp2, dir,
	                     orderTablesForDiffAsInGui, firstSpecs, secondSpecs, useVerticalSeparator, forceNullStringToSpace, 
				 isTimeIgnored,
				 IncrementSynchPercentage,
				 percentage
				 );
		         if (!hadTransaction2) {gdp2.CommitTransaction();}
                     } catch (Exception ex) {
		         if (!hadTransaction2 && gdp2.HasTransaction) {gdp2.RollBackTransaction();}
		         sb.Append(ex.Message);
                         sb.Append(Environment.NewLine);
			 isOK = false;
		     }
		 } else {
                     sb.Append("Synch aborted");
                     sb.Append(Environment.NewLine);
		     isOK = false;
		 }
	     }
             // The drop statements end the temporary-table transactions. gdp1's is committed;
             // gdp2's is committed when everything succeeded and rolled back otherwise.
             if (dropTmpTables1 != null && dropTmpTables1.Count > 0) {
	         foreach (string sql in dropTmpTables1) {	
		     gdp1.Execute(sql);
		 }
	         gdp1.CommitTransaction();
	     }

             if (dropTmpTables2 != null && dropTmpTables2.Count > 0) {
	         foreach (string sql in dropTmpTables2) {	
		     gdp2.Execute(sql);
		 }
		 if (isOK) {
	             gdp2.CommitTransaction();
		 } else {
	             gdp2.RollBackTransaction();
		 }
   	     }
	     if (isOK) {
	         if (synch) {
	             sb.Append(Environment.NewLine);
	             sb.Append(Environment.NewLine);
	             sb.Append("DIFF after SYNCH not done in order to save time");
	                 sb.Append(Environment.NewLine);
	         }
	     }
	     return retMap;
        }

        /// <summary>
        /// Returns the one Memo column among fieldsToCompare, null when there is none, and throws
        /// when there are two or more.
        /// </summary>
        private static string GetLongStringColName(List<string> fieldsToCompare, Txt2dbSpec2 spec)
        {
            string retVal = null;
            foreach (Txt2dbColumn2 col in spec.Cols)
            {
                if (fieldsToCompare.Contains(col.FieldName)
                    && (col.DataType == Txt2db2.DataTypes.Memo))
                {
                    if (retVal == null)
                    {
                        retVal = col.FieldName;
                    }
                    else
                    {
                        throw new Exception(
                 "cannot compare tables with more than one big text column");
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Prepends an RTF header to the .diffModify.rtf file in dir. The header holds the opening
        /// RTF line, the plain header's legend up to START, and the column header with the columns
        /// flagged in colsHavingDiffs highlighted and bold. The body lines, already RTF-formatted,
        /// are copied with a paragraph mark each, and "}}" closes the document. The temp-file swap
        /// and size check work as in InsertDiffFileHeader. colSpecs and colsHavingDiffs must have
        /// the same length.
        /// </summary>
        public static void InsertRTFFileHeader(string dir, string filter,
        string plainTextHeader, bool useVerticalSeparator, Txt2dbColumn2[] colSpecs, bool[] colsHavingDiffs) {
	    if (colSpecs.Length != colsHavingDiffs.Length) {
	        throw new ApplicationException();
	    }
        FileStream fs2 = null;
        StreamWriter sw2 = null;
        FileStream fs = null;
        StreamReader sr = null;
        try {
            string[] files = Directory.GetFiles(dir, filter);
            string temp = files[0] + ".temp";
            if (File.Exists(temp)) File.Delete(temp);
            fs2 = 
               new FileStream(temp, FileMode.Create, FileAccess.Write);
            sw2 = 
              new StreamWriter(fs2, System.Text.Encoding.Default);

	    sw2.WriteLine(RTF_FIRST_LINE);
	    System.IO.StringReader sr2 = new System.IO.StringReader(plainTextHeader);
	    string lastLine;
	    while (sr2.Peek() > -1) {
	        lastLine = sr2.ReadLine();
		sw2.WriteLine(lastLine + "\\par");
	        if (lastLine == "START") break;
	    }
	    if (useVerticalSeparator) {
                sw2.WriteLine(sr2.ReadLine() + "\\par");
	    }
            int colCount = 0;
	    int currIndex = 0;
	    string line = sr2.ReadLine();
	    // The title line is cut by the column widths in colSpecs, taking one separator character
	    // before each column in vertical mode, so these widths must match the ones used to build
	    // the header.
	    foreach (Txt2dbColumn2 col2 in colSpecs) {
	        if (useVerticalSeparator) {
		    sw2.Write(line.Substring(currIndex, 1));
		    currIndex ++;
		}
		if (colsHavingDiffs[colCount]) sw2.Write("{\\highlight1\\b ");
                sw2.Write(line.Substring(currIndex, col2.Width));
		if (colsHavingDiffs[colCount]) sw2.Write("}");
		currIndex += col2.Width;
		colCount++;
	    }
	    if (useVerticalSeparator) {
		sw2.Write(line.Substring(currIndex, 1));
	    }
            sw2.WriteLine("\\par");
	    if (useVerticalSeparator) {
	        sw2.WriteLine(sr2.ReadLine() + "\\par");
	    }
            fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
            sr = new StreamReader(fs, System.Text.Encoding.Default);

            while (sr.Peek() > -1) {
                sw2.WriteLine(sr.ReadLine() + "\\par");
	    }

	    sw2.WriteLine("}}");

            if (sr != null) sr.Close();
            sr = null;
            if (fs != null) fs.Close();
            fs = null;
            if (sw2 != null) sw2.Close();
            sw2 = null;
            if (fs2 != null) fs2.Close();
            fs2 = null;
            if (ResultFileRewriter.GetFileSize(temp) <= ResultFileRewriter.GetFileSize(files[0])) {
                throw new Exception("rewrite has failed");
            } 
            File.Delete(files[0]);
            File.Move(temp, files[0]);
        } finally {
            if (sr != null) sr.Close();
            if (fs != null) fs.Close();
            if (sw2 != null) sw2.Close();
            if (fs2 != null) fs2.Close();
        }
    }

    /// <summary>
    /// Escapes the three RTF control characters by prefixing each with a backslash, so "a{b}"
    /// becomes "a\{b\}". Strings without them are appended unchanged.
    /// </summary>
    private static void EscapeForRTF(StringBuilder sb, string s) {
	int count = s.IndexOfAny(ESCAPE_FOR_RTF);
	if (count < 0) {
	    sb.Append(s);
	    return;
	}
	for (int i = 0; i < s.Length; i++) {
	    if (s[i] == '\\' || s[i] == '{' || s[i] == '}') sb.Append('\\');
	    sb.Append(s[i]);
	}
    }

    static string[] posStr = new string[] {"\0" + "TLYN", "\0" + "TLYY",
                                         "\0" + "TSYY", "\0" + "TSYN", 
                                         "\0" + "RSYN", "\0" + "RLYN"};
    /// <summary>
    /// Characters stripped from the end of strings before comparing, so that a trailing normal or
    /// non-breaking space does not make two values differ.
    /// </summary>
    public static char[] TRIM_CHARS = new char[]{' ', '\u00A0'};

    private static char[] ESCAPE_FOR_RTF = new char[]{'\\', '{', '}'};
    /// <summary>
    /// Writes an RTF body next to a .diffModify file (same name plus ".rtf") and leaves the text
    /// file unchanged. Lines are read in pairs: odd pairs (first, third, ...) are shaded with
    /// highlight colour 1, and each column whose raw text differs within the pair is bold. String
    /// columns are escaped for RTF. The returned flags mark every column that differed in at least
    /// one pair, for highlighting in the header. The output must be larger than the input or an
    /// exception is raised.
    /// </summary>
    private static bool[] RewriteAsRTFForModifyAndIdentifyColsHavingDiff(string dir, string file, 
    Txt2dbColumn2[] colSpecs,
        bool useVerticalSeparator) {
        FileStream fs2 = null;
        StreamWriter sw2 = null;
        FileStream fs = null;
        StreamReader sr = null;
        bool[] colsHavingDiffs = new bool[colSpecs.Length];
        try {
            string[] files = Directory.GetFiles(dir, file);
            string temp = files[0] + ".rtf";
            if (File.Exists(temp)) File.Delete(temp);
            fs2 = 
               new FileStream(temp, FileMode.Create, FileAccess.Write);
            sw2 = 
              new StreamWriter(fs2, System.Text.Encoding.Default);

            fs = new FileStream(files[0], FileMode.Open, FileAccess.Read);
            sr = new StreamReader(fs, System.Text.Encoding.Default);

	    int pairCount = 1;
            while (sr.Peek() > -1) {
		string l1 = sr.ReadLine();
                string l2 = sr.ReadLine();
                StringBuilder sb1 = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
		if (pairCount % 2 == 1) {
		    sb1.Append("{\\highlight1 ");
		    sb2.Append("{\\highlight1 ");
		}
		int cursor = 0;
	        int colCount = 0;
		foreach (Txt2dbColumn2 colSpec in colSpecs) {
		    if (useVerticalSeparator) cursor ++;
		    string s1 = l1.Substring(cursor, colSpec.Width);
		    string s2 = l2.Substring(cursor, colSpec.Width);
		    bool mustEscape = (colSpec is Txt2dbStringColumn2) || (colSpec is Txt2dbLongStringColumn2);
		    if (useVerticalSeparator) { 
		        sb1.Append("|");
		        sb2.Append("|");
		    }
		    bool hadDiff = false;
	            if (s1 != s2) {
		        hadDiff = true;
		        colsHavingDiffs[colCount] = true;
		        sb1.Append("{\\b ");
		        sb2.Append("{\\b ");
                    }
		    if (mustEscape) {
                        EscapeForRTF(sb1, s1);
                        EscapeForRTF(sb2, s2);
		    } else {
		        sb1.Append(s1);
                        sb2.Append(s2);
		    }
		    if (hadDiff) {
		        sb1.Append("}");
		        sb2.Append("}");
		    }
		    cursor += colSpec.Width;
		    colCount++;
		}
                if (useVerticalSeparator) { 
                    sb1.Append("|");
                    sb2.Append("|");
                }
		if (pairCount % 2 == 1) {
		    sb1.Append("}");
		    sb2.Append("}");
		}
		pairCount ++;
		sw2.WriteLine(sb1.ToString());
                sw2.WriteLine(sb2.ToString());
            }
	    if (sr != null) sr.Close();
            sr = null;
            if (fs != null) fs.Close();
            fs = null;
            if (sw2 != null) sw2.Close();
            sw2 = null;
            if (fs2 != null) fs2.Close();
            fs2 = null;
            if (ResultFileRewriter.GetFileSize(temp) <= ResultFileRewriter.GetFileSize(files[0])) {
                throw new Exception("rewrite has failed");
            } 
	} finally {
            if (sr != null) sr.Close();
            if (fs != null) fs.Close();
            if (sw2 != null) sw2.Close();
            if (fs2 != null) fs2.Close();
	}
        return colsHavingDiffs;
    }

    /// <summary>
    /// Path of a table's dump file; for table "a/b" and the second side it gives dir\aslashb.2.txt.
    /// </summary>
    private static string GetDiffFileName(string dir, string table, bool isSecond) {
	    return Path.Combine(dir,
	EscapeTableNameForFileSystem(table) + "." + (isSecond ? "2" : "1") + ".txt");
    }

    /// <summary>
    /// Checks that every listed field can be carried from the first spec to the second without
    /// loss. Integers may widen (byte, short, int) and reals may widen (float to double), but
    /// neither may narrow. Bool and Date must match exactly. Text may go to a Text at least as
    /// wide, and Text or Memo may go to Memo. Memo to Text and all other combinations fail; for
    /// example, Text 10 to Text 20 passes and Text 20 to Text 10 fails. An empty list passes, and a
    /// field missing from either spec throws KeyNotFoundException.
    /// </summary>
    private static bool AreSameDataTypesAndLengths(List<string> fields, Txt2dbSpec2 spec1, Txt2dbSpec2 spec2) {
        if (fields.Count == 0) return true;
        Dictionary<string, Txt2dbColumn2> map = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 col in spec1.Cols) {
	    map.Add(col.FieldName, col);
	}
	Dictionary<string, Txt2dbColumn2> map2 = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 col in spec2.Cols) {
	    map2.Add(col.FieldName, col);
	}
        foreach (string field in fields) {
	    Txt2dbColumn2 col1 = map[field];
	    Txt2dbColumn2 col2 = map2[field];
	    if ((col1.DataType == Txt2db2.DataTypes.Byte || col1.DataType == Txt2db2.DataTypes.Integer2
	    || col1.DataType == Txt2db2.DataTypes.Integer4) 
	    && (col2.DataType == Txt2db2.DataTypes.Byte || col2.DataType == Txt2db2.DataTypes.Integer2
	    || col2.DataType == Txt2db2.DataTypes.Integer4)) {
	        if (col2.DataType == Txt2db2.DataTypes.Integer2 && col1.DataType == Txt2db2.DataTypes.Integer4) {
	            return false;
	        }
	        if (col2.DataType == Txt2db2.DataTypes.Byte
	            && (col1.DataType == Txt2db2.DataTypes.Integer4 || col1.DataType == Txt2db2.DataTypes.Integer2)) {
	            return false;
	        }
	    	continue;
	    }
	    if (col1.DataType == col2.DataType && col1.DataType == Txt2db2.DataTypes.Bool) {
		continue;
	    }
	    if (col1.DataType == col2.DataType && col1.DataType == Txt2db2.DataTypes.Date) {
		continue;
	    }
	    if ((col1.DataType == Txt2db2.DataTypes.Double || 
	        col1.DataType == Txt2db2.DataTypes.Single) && (col2.DataType == Txt2db2.DataTypes.Double || col2.DataType == Txt2db2.DataTypes.Single)) {
	        if (col2.DataType == Txt2db2.DataTypes.Single && col1.DataType == Txt2db2.DataTypes.Double) {
	            return false;
	        }
		continue;
	    }
	    if (col1.DataType == Txt2db2.DataTypes.Text 
	    && col2.DataType == Txt2db2.DataTypes.Text) {
		if (col1.Width <= col2.Width) continue;
		return false;
	    }
	    if (col1.DataType == Txt2db2.DataTypes.Memo && col2.DataType == Txt2db2.DataTypes.Text) {
		return false;
	    }
	    if (col1.DataType == Txt2db2.DataTypes.Memo || col1.DataType == Txt2db2.DataTypes.Text) {
		if (col2.DataType == Txt2db2.DataTypes.Memo) continue;
	    }
	    return false;
	}
        return true;
    }

    /// <summary>
    /// True when at least one listed field is a string or long-string column; an empty list gives
    /// false.
    /// </summary>
    private static bool HasStringField(List<string> fields, Txt2dbSpec2 txt2dbSpec2) {
        if (fields.Count == 0) return false;
        Dictionary<string, Txt2dbColumn2> map = new Dictionary<string, Txt2dbColumn2>();
	foreach (Txt2dbColumn2 col in txt2dbSpec2.Cols) {
	    map.Add(col.FieldName, col);
	}
	foreach (string field in fields) {
	    if (map[field].Type == typeof(string) || (map[field].Type == typeof(LongString))) {
	        return true;
	    }
	}
	return false;
    }

    /// <summary>
    /// Column specs in key-then-other order, the same column order as GetSelectForCompare, so index
    /// i of the result matches reader column i.
    /// </summary>
    private static Txt2dbColumn2[] GetColSpecArray(Txt2dbColumn2[] colSpecs, List<string> colsPK,  
        List<string> colsOther) {
       Txt2dbColumn2[] retVals = new Txt2dbColumn2[colsPK.Count + colsOther.Count];
       Dictionary<string, Txt2dbColumn2> map = new Dictionary<string, Txt2dbColumn2>();
       foreach (Txt2dbColumn2 col in colSpecs) {
           map.Add(col.FieldName, col);
       }

       int i = 0;
       foreach (string col in colsPK) {
           retVals[i++] = map[col];
       }
       foreach (string col in colsOther) {
           retVals[i++] = map[col];
       }
       return retVals;
    }

    /// <summary>
    /// Parses a "different" line written by AreSame back into its counts and returns the table
    /// name. "T: different (onlyIn1: 1; changed: 2; same: 3; onlyIn2: 4)" gives "T" with 1, 2 and
    /// 4. Lines without these markers, such as "equivalent" lines, return null with all counts 0.
    /// The first ')' in the line ends the last number, and a ')' before "; onlyIn2:" throws.
    /// </summary>
    public static string ParseDiffReportLine(string line, out int onlyIn1, 
        out int changed, out int onlyIn2)
    {
	onlyIn1 = 0;
	changed = 0;
	onlyIn2 = 0;
	int idxStart = line.IndexOf(": different");
	if (idxStart < 0) return null;
	string table = line.Substring(0, idxStart).Trim();
	idxStart = line.IndexOf("(onlyIn1:");
	if (idxStart < 0) return null;
	int idxEnd = line.IndexOf("; changed:");
	if (idxEnd < 0) return null;
	onlyIn1 = int.Parse(line.Substring(idxStart + "(onlyIn1:".Length, idxEnd - (idxStart + "(onlyIn1:".Length)).Trim());
	idxStart = idxEnd;
	idxEnd = line.IndexOf("; same:");
	if (idxEnd < 0) return null;
	changed = int.Parse(line.Substring(idxStart + "; changed:".Length, idxEnd - (idxStart + "; changed:".Length)).Trim());
	idxStart = line.IndexOf("; onlyIn2:");
        if (idxStart < 0) return null;
	idxEnd = line.IndexOf(")");
	if (idxEnd < 0) return null;
	if (idxStart > idxEnd) throw new ApplicationException("unexpected ')' in line");
	onlyIn2 = int.Parse(line.Substring(idxStart + "; onlyIn2:".Length, idxEnd - (idxStart + "; onlyIn2:".Length)).Trim());
	return table;
    }

    /// <summary>
    /// Replaces characters that Windows does not allow in file names with words, so a table name
    /// can be used in dump and diff file names; "a:b" becomes "acolonb". Names without such
    /// characters are returned unchanged.
    /// </summary>
    public static string EscapeTableNameForFileSystem(string table) {
        if (table.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|'}) > -1) {
	    string fileTable = table.Replace("\\", "backslash");
	    fileTable = fileTable.Replace("/", "slash");
	    fileTable = fileTable.Replace(":", "colon");
	    fileTable = fileTable.Replace("*", "asterisk");
	    fileTable = fileTable.Replace("?", "questionmark");
	    fileTable = fileTable.Replace("\"", "doublequote");
	    fileTable = fileTable.Replace("<", "lessthan");
	    fileTable = fileTable.Replace(">", "greaterthan");
	    fileTable = fileTable.Replace("|", "pipe");
	    return fileTable;
	}
	return table;
    }

    /// <summary>
    /// Counts the non-empty lines of a file; empty lines are not counted.
    /// </summary>
    public static int CountLines(string file) {
        FileStream fs = null;
        StreamReader sr = null;
	int ret = 0;
        try {
            fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            sr = new StreamReader(fs, System.Text.Encoding.Default);

            while (sr.Peek() > -1) {
                string line = sr.ReadLine();
		if (line.Length > 0) ret++;
	    }
            if (sr != null) sr.Close();
            sr = null;
            if (fs != null) fs.Close();
            fs = null;
        } finally {
            if (sr != null) sr.Close();
            if (fs != null) fs.Close();
        }
	return ret;
    }

    /// <summary>
    /// Lists database names taken from the templateDB folder under the application's start-up path:
    /// each tables_X.csv there yields X.mdb.
    /// </summary>
    public static List<string> GetMDBsNames() {
        string[] filesTables = Directory.GetFiles(
             Path.Combine(Application.StartupPath, "templateDB"), "tables_*.csv");
        List<string> retVal = new List<string>();
        foreach (string fileTables in filesTables) {
            if (fileTables.EndsWith(".csv")) {
                 string mdbName = Path.GetFileNameWithoutExtension(fileTables).Substring("tables_".Length);
                 retVal.Add(mdbName + ".mdb");
            }
        }
        return retVal;
    }

    /// <summary>
    /// True for an empty line or one that starts with any of the listed comment markers; leading
    /// whitespace is not skipped.
    /// </summary>
    public static bool IsComment(string line)
    {
        return (line.Length == 0) || line.StartsWith("//") || line.StartsWith("rem ")
              || line.StartsWith("/*") || line.StartsWith("<!--")
              || line.StartsWith("--") || line.StartsWith("#");
    }

    /// <summary>
    /// Fills in the key and common-column lists of each table without a custom dump whose
    /// pkFieldsInCommon is still null. Specs are discovered on both sides, and each key is replaced
    /// by its logically equivalent key derived from the indexes. The two keys must name the same
    /// fields, and a table with no key on either side throws. The common non-key columns are those
    /// whose column info matches on both sides, ignoring table name, nullability and position. Both
    /// retrievers are cast to IGenericDataProvider, so they must implement it.
    /// </summary>
    public static void DiscoverSpecsForTableDiffs(List<TableForDiff> tables,
        IDataRetriever idr, IDataRetriever idr2) {
        List<string> tablesToDiscoverSpecs = new List<string>();
        List<string> tablesToDiscoverSpecs2 = new List<string>();
        foreach (TableForDiff tFD in tables) {
            if (!tFD.UseCustomDump) {
                tablesToDiscoverSpecs.Add(tFD.TableName1);
                tablesToDiscoverSpecs2.Add(tFD.TableName2);
            }
	}
        Dictionary<string, Txt2dbSpec2> specs = Txt2db2.DiscoverSpecs(idr, tablesToDiscoverSpecs, true);
        Dictionary<string, Txt2dbSpec2> specs2 = Txt2db2.DiscoverSpecs(idr2, tablesToDiscoverSpecs2, true);
        foreach (TableForDiff tFD in tables) {
            if (!tFD.UseCustomDump && tFD.pkFieldsInCommon == null) {
                Txt2dbSpec2 txt2dbSpec2 = specs[tFD.TableName1];
                Txt2dbSpec2 txt2dbSpec2_2 = specs2[tFD.TableName2];
                List<string> colsInCommon = new List<string>();
                List<string> pkFieldsInCommon = new List<string>();
                List<string> fieldsToIgnore = new List<string>();

                List<brivodex.br.ge06.data.IndexInfo> indices1 = ((IGenericDataProvider)idr).GetIndices(tFD.TableName1, false);
                List<brivodex.br.ge06.data.IndexInfo> indices2 = ((IGenericDataProvider)idr2).GetIndices((tFD.TableName2), false); 
                
                List<string> pkFields = txt2dbSpec2.pkFields; 
                List<string> pkFields2 = txt2dbSpec2_2.pkFields;
                
                pkFields = PrepareDataUtil.DeriveLogicalEquivalentPK(pkFields, indices1);
                pkFields2 = PrepareDataUtil.DeriveLogicalEquivalentPK(pkFields2, indices2);
                
                if (pkFields != null && pkFields.Count > 0
                    && pkFields2 != null && pkFields2.Count > 0) {
                    if (pkFields.Count != pkFields2.Count) {
                        throw new ApplicationException(" since introducing the logical equivalent, the PKs must be the same");
                    }
                    // Set intersection of the two sorted key lists. Its size equals the key length
                    // only when both keys name the same fields, in any order.
                    Iesi.Collections.Generic.ISet<string> intersection = null;
                    Iesi.Collections.Generic.SortedSet<string> sortedPkFields =
                        new Iesi.Collections.Generic.SortedSet<string>(pkFields);
                    Iesi.Collections.Generic.SortedSet<string> sortedPkFields2 =
                        new Iesi.Collections.Generic.SortedSet<string>(pkFields2);
                    intersection = sortedPkFields.Intersect(sortedPkFields2);
                    if (intersection.Count != pkFields.Count) {
                        throw new ApplicationException(" since introducing the logical equivalent, the PKs must be the same");
                    }
                    pkFieldsInCommon.AddRange(pkFields);
                } else {
                    throw new ApplicationException("cannot synch where there are no PKs: " + tFD.TableName);
                }
                
                List<ColumnInfo> columns = null;
                List<ColumnInfo> columns2 = null;
                columns = ((IGenericDataProvider)idr).GetColumnInfos(tFD.TableName1);
                columns2 = ((IGenericDataProvider)idr2).GetColumnInfos(tFD.TableName2);
                ColumnInfoIgnoreTableNameIgnoreNullableIgnorePositionComparer comparer
                    = new ColumnInfoIgnoreTableNameIgnoreNullableIgnorePositionComparer();
                List<ColumnInfo> sortedColumnInfos1 = new List<ColumnInfo>(columns);
                sortedColumnInfos1.Sort(comparer);
                List<ColumnInfo> sortedColumnInfos2 = new List<ColumnInfo>(columns2);
                sortedColumnInfos2.Sort(comparer);
                columns = GenericUtils.Intersect<ColumnInfo>(sortedColumnInfos1, sortedColumnInfos2, comparer);
                foreach (ColumnInfo colInf in columns) {
                    if (!pkFieldsInCommon.Contains(colInf.ColumnName)) {
                        colsInCommon.Add(colInf.ColumnName);
                    }
                }
                tFD.pkFieldsInCommon = pkFieldsInCommon;
                tFD.otherFieldsInCommon = colsInCommon;
                tFD.fieldsToIgnore = fieldsToIgnore;
            }
        }
    }
    }
}
