/*
 * Defines integer codes for geometry, notice, linkage, reception-class, error-status,
 * reference-network and incompatibility kinds, plus static helpers that map strings and flags onto
 * those codes. Most helpers test exact strings or prefixes and throw an Exception on an input they
 * do not list; two of them assert in debug builds and return a sentinel instead. PrepareStats is
 * the one stateful routine. It walks linked and digital requirements and adds per-administration
 * counts into a caller-owned Hashtable of ReqStats, so repeated calls on the same table keep
 * adding to it. AntHgtAndDiags is a plain holder of sorted lists keyed by a height parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace brivodex.br.ge06.utils {
    public class ReqUtil {

        /// <summary>
        /// The values do not follow the name order: IC_84 is 3 and IC_74 is 4.
        /// </summary>
        public const int IC_44 = 0;
        public const int IC_54 = 1;
        public const int IC_64 = 2;
        public const int IC_84 = 3;
        public const int IC_74 = 4;

        /// <summary>
        /// The codes start at 1; GetADPartialType picks one of them from the first letter of a
        /// string.
        /// </summary>
        public const int ADPartialType_D = 1;
        public const int ADPartialType_A = 2;
        public const int ADPartialType_O = 3;

        /// <summary>
        /// GetNoticeType returns these codes, with 0 for a null or unrecognised string.
        /// PrepareStats switches on them through DigitalReq.notice_typ_code.
        /// </summary>
        public const int NOTICE_TYPE_DT1 = 1;
        public const int NOTICE_TYPE_DT2 = 2;
        public const int NOTICE_TYPE_DS1 = 3;
        public const int NOTICE_TYPE_DS2 = 4;
        public const int NOTICE_TYPE_UNKNOWN = 0;

        /// <summary>
        /// Every sentinel is negative, so PrepareStats, which counts chIdxAs &gt; -1 as a success,
        /// counts any of them as a failure.
        /// </summary>
        public const int CHANNEL_INDEX_NO_CHANNEL = -1;
        public const int CHANNEL_INDEX_REQUIREMENT_ERROR = -2;
        public const int CHANNEL_INDEX_IMPOSSIBLE = -3;

        /// <summary>
        /// ERR_STATUS_WAR_ERR (3) has the same bits as ERR_STATUS_WAR | ERR_STATUS_ERR (1 | 2).
        /// </summary>
        public const int ERR_STATUS_OK = 0;
        public const int ERR_STATUS_WAR = 1;
        public const int ERR_STATUS_ERR = 2;
        public const int ERR_STATUS_WAR_ERR = 3;

        public const int REF_NETWORK_NONE = 0; //Area Allotment
        public const int REF_NETWORK_1 = 1; //Area Allotment from Country Notice
        public const int REF_NETWORK_2 = 2; //DVBT2 from TV DVBT or DVBT2 from TV DVBT2
        public const int REF_NETWORK_3 = 3; //DVBT2 from TV DVBT2 or DVBT or PM1SOUND DVBT2 or DVBT
        public const int REF_NETWORK_4 = 4; //DVBT2 from TV PDT2 or PDT or PM1SOUND PDT2 or PDT
        public const int REF_NETWORK_5 = 5; //DVBT2 from TV DVBT2; no DVBT (Special case of RPC 440 vs PDT4632, see DVBT2GECH4)
        public const int REF_NETWORK_6 = 6; //Area Allotment. Protection of Chilean noices to the center of Chile.

        /// <summary>
        /// IsOutdoorRPC accepts only RPC_1 to RPC_3, and GetLinkedType tests for RPC_1.
        /// </summary>
        public const int RPC_NONE = 0;
        public const int RPC_1    = 1; //RPC 440
        public const int RPC_2    = 2; //RPC 341
        public const int RPC_3    = 3; //RPC 320
        public const int RPC_4    = 4; //RPC 240
        public const int RPC_5    = 5; //RPC 220

        /// <summary>
        /// The codes run from 0 to 6, and LINKED_TYPES_COUNT is one more than the largest, so it
        /// can size an array indexed by these codes.
        /// </summary>
        public const int LINKED_UNKNOWN                     = 0;
        public const int LINKED_NOT_LINKED_ASSIGNMENT       = 1;
        public const int LINKED_NOT_LINKED_ALLOTMENT        = 2;
        public const int LINKED_SFN                         = 3;
        public const int LINKED_NON_SFN                     = 4;
        public const int LINKED_SFN_NO_ALLOTMENT            = 5; //DVBT2 from TV DVBT or DVBT2 from TV DVBT2 (DVBT missing)
        public const int LINKED_SFN_NO_ASSIGNMENT           = 6; //DVBT2 from TV DVBT2; missing DVBT
        public const int LINKED_TYPES_COUNT                 = 7;

        /// <summary>
        /// No geometry code is 0; GEO_UNKNOWN is -1.
        /// </summary>
        public const int GEO_UNKNOWN                        = -1;
        public const int GEO_POINT                          = 1;
        public const int GEO_MULTIPOINT                     = 2;
        public const int GEO_CIRCLE                         = 3;
        public const int GEO_ZONE                           = 4;

        /// <summary>
        /// The geo types as OSGeo.geo_type holds them (the GEO_* values).
        /// </summary>
        public enum GEOS_TYPES { POINT = GEO_POINT, POINT_LIST = GEO_MULTIPOINT, CIRCLE = GEO_CIRCLE, ZONE = GEO_ZONE }

        //OS TYPE:
        public const int OS_TYPE_RX                         = 1;
        public const int OS_TYPE_TX                         = 2;

        /// <summary>
        /// GetIncompatibilityType returns one of these, or -1 when none of its flags is set.
        /// </summary>
        public const int INCOMPAT_TYP_INTERFERENCE = 0;
        public const int INCOMPAT_TYP_TRANSM_INSIDE = 1;
        public const int INCOMPAT_TYP_OVERLAP = 2;


        /// <summary>
        /// Matching is exact and case-sensitive. "COUNTRY" also yields GEO_ZONE, so it cannot be
        /// told apart from "ZONE" afterwards. For example, "point" returns GEO_UNKNOWN.
        /// </summary>
        public static int GetGeoType(string str) {
            if(str == null) return GEO_UNKNOWN;
            if(str.Equals("POINT"))
                return GEO_POINT;
            else if (str.Equals("CIRCLE"))
                return GEO_CIRCLE;
            else if (str.Equals("ZONE"))
                return GEO_ZONE;
            else if (str.Equals("MULTIPOINT"))
                return GEO_MULTIPOINT;
            else if (str.Equals("COUNTRY"))
                return GEO_ZONE;
            else return GEO_UNKNOWN;
        }

        /// <summary>
        /// Only the last two characters are tested, so any prefix is accepted. For example, "DT1"
        /// and "GT1" both give NOTICE_TYPE_DT1, and "DS2" gives NOTICE_TYPE_DS2.
        /// </summary>
        public static int GetNoticeType(string str) {
            if (str == null) return NOTICE_TYPE_UNKNOWN;
            if (str.EndsWith("T1"))
                return NOTICE_TYPE_DT1;
            else if (str.EndsWith("T2"))
                return NOTICE_TYPE_DT2;
            else if (str.EndsWith("S1"))
                return NOTICE_TYPE_DS1;
            else if (str.EndsWith("S2"))
                return NOTICE_TYPE_DS2;
            else
                return NOTICE_TYPE_UNKNOWN;
        }

        //Fake linked type DVBT2 from DVBT with missing DVBT
        //is handled in in reqs computation:
        //standard linked type for DT2 is sme as for DT1
        public static int GetLinkedType(int linkedType, int reqs) {
            // Only an SFN link combined with RPC_1 changes: (3, 1) returns 6
            // (LINKED_SFN_NO_ASSIGNMENT), while (3, 2) returns 3 unchanged.
            if (linkedType == LINKED_SFN && reqs == ReqUtil.RPC_1)
                return LINKED_SFN_NO_ASSIGNMENT;
            return linkedType;
        }

        /// <summary>
        /// Builds a display label in which isDAB swaps the T codes for S codes. For example,
        /// (LINKED_SFN, false) gives "SFN DT2+DT1". LINKED_UNKNOWN or any other unlisted value
        /// fails the debug assert and returns "***" in release builds.
        /// </summary>
        public static string GetLinkedTypeCode(int i, bool isDAB) {
            switch (i) {
                case LINKED_NOT_LINKED_ASSIGNMENT: 
                    return isDAB ? "DS1" : "DT1";
                case LINKED_NOT_LINKED_ALLOTMENT:
                    return isDAB ? "DS2" : "DT2";
                case LINKED_SFN:
                    return "SFN " + (isDAB ? "DS2+DS1" : "DT2+DT1");
                case LINKED_NON_SFN:
                    return (isDAB ? "DS2+DS1" : "DT2+DT1");
                case LINKED_SFN_NO_ALLOTMENT:
                    return "SFN " + (isDAB ? "DS1" : "DT1");
                case LINKED_SFN_NO_ASSIGNMENT:
                    return "SFN " + (isDAB ? "DS2" : "DT2");
            }
            System.Diagnostics.Debug.Assert(false);
            return "***";
        }

        public static bool IsPrincipalSiteTx(string notice_type) {
            // The match is exact against ten codes; any other string throws an Exception. A null
            // argument throws NullReferenceException from the Equals call.
            if (notice_type.Equals("G12") || notice_type.Equals("G11") 
                    || notice_type.Equals("T12") || notice_type.Equals("T11")
                    || notice_type.Equals("1A1"))
                return true;
            if (notice_type.Equals("G14") || notice_type.Equals("G13") 
                    || notice_type.Equals("T14") || notice_type.Equals("T13")
                    || notice_type.Equals("1C1"))
                return false;
            throw new System.Exception("Unknown notice type: " + notice_type);
        }

        /// <summary>
        /// The flags are checked in priority order, so (false, true, true) returns
        /// INCOMPAT_TYP_OVERLAP (2), not TRANSM_INSIDE. When all three are false, the debug assert
        /// fires and -1 is returned.
        /// </summary>
        public static int GetIncompatibilityType(bool hasNumbers, bool isOverlap, bool isTransmitterInside) {
            if (hasNumbers) return INCOMPAT_TYP_INTERFERENCE;
            if (isOverlap) return INCOMPAT_TYP_OVERLAP;
            if (isTransmitterInside) return INCOMPAT_TYP_TRANSM_INSIDE;
            System.Diagnostics.Debug.Assert(false);
            return -1;
        }

        //1473-HDFP != 1473-DP
        public static int GetADPartialType(string str) { 
            // The test is on the first letter only and is case-sensitive. An empty or unrecognised
            // string throws an Exception, and null throws NullReferenceException.
            if(str.StartsWith("D")) return ADPartialType_D;
            if(str.StartsWith("A")) return ADPartialType_A;
            if(str.StartsWith("O")) return ADPartialType_O;
            throw new Exception("unknown type of half-declaration");
        }

        //Cfg applications specific:
        public static void PrepareStats(Hashtable statsHash, LinkedReq[] lqs, Dictionary<int, DigitalReq> digLookup, bool isUHF) {
            // The band slot for the indexed counters is 1 when isUHF and 0 otherwise. The total_*
            // and sound_* counters take no slot, so calls for both bands on the same table add
            // into them together.
            int idx = isUHF ? 1 : 0;
            // The loop starts at index 1, so lqs[0] is never tallied; an array of length 0 or 1
            // adds nothing.
            for (int i = 1; i < lqs.Length; i++) {
                // The Hashtable indexer returns null for a missing key, which creates and stores a
                // fresh ReqStats the first time an adm appears. Later calls with the same
                // statsHash then add to that same object.
                Object statsObj = statsHash[lqs[i].adm];
                ReqStats stats = null;
                if (statsObj == null) {
                    stats = new ReqStats();
                    statsHash.Add(lqs[i].adm, stats);
                } else {
                    stats = (ReqStats)statsObj;
                }

                // LINKED_UNKNOWN and any other value fall through without counting anything.
                switch (lqs[i].type) {
                    case LINKED_NOT_LINKED_ASSIGNMENT: //Assignment
                        // Every unlinked-assignment entry counts as a failure in the DP slot and
                        // then lands in exactly one of NS or NA, so DP equals NS plus NA per slot.
                        // NS means a channel is still available: a positive UHF bitmap, or a VHF
                        // first-channel index above -1.
                        ++stats.assgn_unlinked_failureDP[idx];
                        if (isUHF) {
                            if (lqs[i].bitmapAvailableUHF > 0)
                                ++stats.assgn_unlinked_failureNS[idx];
                            else
                                ++stats.assgn_unlinked_failureNA[idx];
                        } else {
                            if (ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF) > -1)
                                ++stats.assgn_unlinked_failureNS[idx];
                            else
                                ++stats.assgn_unlinked_failureNA[idx];
                        }
                        // The total is counted once per entry, whatever its band.
                        ++stats.total_assgn_unlinked;
                        break;

                    case LINKED_NOT_LINKED_ALLOTMENT: //Allotment
                        ++stats.allot_unlinked_failureDP[idx];
                        if (isUHF) {
                            if (lqs[i].bitmapAvailableUHF > 0)
                                ++stats.allot_unlinked_failureNS[idx];
                            else
                                ++stats.allot_unlinked_failureNA[idx];
                        } else {
                            if (ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF) > -1)
                                ++stats.allot_unlinked_failureNS[idx];
                            else
                                ++stats.allot_unlinked_failureNA[idx];
                        }
                        ++stats.total_allot_unlinked;
                        break;

                    // The three SFN variants, including the ones produced by GetLinkedType, share
                    // one set of SFN counters.
                    case LINKED_SFN:
                    case LINKED_SFN_NO_ALLOTMENT:
                    case LINKED_SFN_NO_ASSIGNMENT:
                        ++stats.sfn_failureDP[idx];
                        if (isUHF) {
                            if (lqs[i].bitmapAvailableUHF > 0)
                                ++stats.sfn_failureNS[idx];
                            else
                                ++stats.sfn_failureNA[idx];
                        } else {
                            if (ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF) > -1)
                                ++stats.sfn_failureNS[idx];
                            else
                                ++stats.sfn_failureNA[idx];
                        }
                        ++stats.total_sfn;
                        break;

                    case LINKED_NON_SFN:
                        // The DP, NS and NA counts of non-SFN failures go into the non_sfn
                        // counters.
                        ++stats.non_sfn_failureDP[idx];
                        if (isUHF) {
                            if (lqs[i].bitmapAvailableUHF > 0)
                                ++stats.non_sfn_failureNS[idx];
                            else
                                ++stats.non_sfn_failureNA[idx];
                        } else {
                            if (ChannelUtilVHF_DP.GetFirstChannelIdx(lqs[i].bitmapAvailableVHF) > -1)
                                ++stats.non_sfn_failureNS[idx];
                            else
                                ++stats.non_sfn_failureNA[idx];
                        }
                        ++stats.total_non_sfn;
                        break;
                }
            }

            // Each requirement is tallied twice: once by the assignment/allotment switch and once
            // by the sound/TV switch below. The dictionary keys are not used.
            foreach (DigitalReq req in digLookup.Values) {
                Object statsObj = statsHash[req.adm];
                ReqStats stats = null;
                if (statsObj == null) {
                    stats = new ReqStats();
                    statsHash.Add(req.adm, stats);
                } else {
                    stats = (ReqStats)statsObj;
                }

                // Only DT1 and DS1 count as assignments. DT2, DS2, NOTICE_TYPE_UNKNOWN and any
                // other code fall into the allotment default.
                switch (req.notice_typ_code) {
                    case ReqUtil.NOTICE_TYPE_DT1:
                    case ReqUtil.NOTICE_TYPE_DS1:
                        // A chIdxAs of 0 or more means a channel was found; the negative
                        // CHANNEL_INDEX_* values fall to the failure branch.
                        if (req.chIdxAs > -1)
                            ++stats.assgn_success[idx];
                        else {
                            ++stats.assgn_failureDP[idx];
                            if (isUHF) {
                                if (req.bitmapAvailableUHF > 0)
                                    ++stats.assgn_failureNS[idx];
                                else
                                    ++stats.assgn_failureNA[idx];
                            } else {
                                if (ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF) > -1)
                                    ++stats.assgn_failureNS[idx];
                                else
                                    ++stats.assgn_failureNA[idx];
                            }
                        }
                        ++stats.total_assgn;
                        break;
                    default:
                        if (req.chIdxAs > -1)
                            ++stats.allot_success[idx];
                        else {
                            ++stats.allot_failureDP[idx];
                            if (isUHF) {
                                if (req.bitmapAvailableUHF > 0)
                                    ++stats.allot_failureNS[idx];
                                else
                                    ++stats.allot_failureNA[idx];
                            } else {
                                if (ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF) > -1)
                                    ++stats.allot_failureNS[idx];
                                else
                                    ++stats.allot_failureNA[idx];
                            }
                        }
                        ++stats.total_allot;
                        break;
                }

                // DS1 and DS2 are sound, and every other code is TV. For example, a UHF DS1 with
                // chIdxAs 5 raises assgn_success[1], total_assgn, sound_success_v and total_sound.
                switch (req.notice_typ_code) {
                    case ReqUtil.NOTICE_TYPE_DS1:
                    case ReqUtil.NOTICE_TYPE_DS2:
                        if (req.chIdxAs > -1)
                            ++stats.sound_success_v; //Separate from A+S
                        else {
                            ++stats.sound_failure_vDP;
                            if (isUHF) {
                                if (req.bitmapAvailableUHF > 0)
                                    ++stats.sound_failure_vNS;
                                else
                                    ++stats.sound_failure_vNA;
                            } else {
                                if (ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF) > -1)
                                    ++stats.sound_failure_vNS;
                                else
                                    ++stats.sound_failure_vNA;
                            }
                        }
                        ++stats.total_sound;
                        break;

                    default:
                        if (req.chIdxAs > -1)
                            ++stats.tv_success[idx];
                        else {
                            ++stats.tv_failureDP[idx];
                            if (isUHF) {
                                if (req.bitmapAvailableUHF > 0)
                                    ++stats.tv_failureNS[idx];
                                else
                                    ++stats.tv_failureNA[idx];
                            } else {
                                if (ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF) > -1)
                                    ++stats.tv_failureNS[idx];
                                else
                                    ++stats.tv_failureNA[idx];
                            }
                        }
                        ++stats.total_tv;
                        break;
                }
            }
        }

        /// <summary>
        /// Only prefixes are tested: "F", "M" and "PO" are outdoor, and "PI" is indoor. Any other
        /// start, such as a bare "P", throws an Exception.
        /// </summary>
        public static bool IsOutdoorRxMode(string rx_mode) { //backup alternative for field abt_rec_cloc
            //outdoor R1 and M1 rx modes: F, M
            //outdoor R2 rx modes: F, M, PO
            //indoor R2 rx modes: PI
            if (rx_mode.StartsWith("F") || rx_mode.StartsWith("M") || rx_mode.StartsWith("PO"))
                return true;
            else if (rx_mode.StartsWith("PI"))
                return false;
            throw new System.Exception("Unknown rx mode: " + rx_mode);
        }

        /// <summary>
        /// Maps the same prefixes to single letters: "F" and "M" keep their letter, "PO" becomes
        /// "B" and "PI" becomes "A". Anything else throws.
        /// </summary>
        public static string GetOldRxMode(string rx_mode) { //backup alternative for field abt_rec_cloc
            if (rx_mode.StartsWith("F")) return "F";
            if (rx_mode.StartsWith("M")) return "M";
            if (rx_mode.StartsWith("PO")) return "B"; //R2
            if (rx_mode.StartsWith("PI")) return "A"; //R2
            throw new System.Exception("Unknown rx mode: " + rx_mode);
        }

        /// <summary>
        /// RPC_NONE, RPC_4, RPC_5 and every other value throw, so callers must pass only RPC_1 to
        /// RPC_3.
        /// </summary>
        public static bool IsOutdoorRPC(int rpc) {
            switch (rpc) {
                case RPC_1:
                case RPC_2: //outdoor
                    return true;
                case RPC_3: //indoor
                    return false;
                default:
                    throw new System.Exception("Unknown RPC: " + rpc);
            }
        }

        /// <summary>
        /// Unlike GetNoticeType, this tests the start of the string. Only the four listed prefixes
        /// return false; every other string, including unrelated text, returns true, and null
        /// throws NullReferenceException.
        /// </summary>
        public static bool IsAssignment(string notice_typ) {
            //OK to support old assignment formats :
            if (notice_typ.StartsWith("DT2")
                    || notice_typ.StartsWith("DS2")
                    || notice_typ.StartsWith("GT2")
                    || notice_typ.StartsWith("GS2")) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Both list fields are created with the object, so neither they nor the two elements of diags
    /// start out null. Each SortedList keeps its height keys in ascending order and throws
    /// ArgumentException when Add is given a key that is already present.
    /// </summary>
    public class AntHgtAndDiags {

        public int terrakey;
        //X: key is hgt param, value is eff ant hgt
        public SortedList<int, double> effHgts = new SortedList<int, double>();
        //X: key is hgt param, value is one path diag
        public SortedList<int, double>[] diags = new SortedList<int, double>[2] {
            new SortedList<int, double>(),
            new SortedList<int, double>()
        };
    }
}
