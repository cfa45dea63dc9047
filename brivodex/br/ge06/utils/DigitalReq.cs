/*
 * A digital request on top of AnalogReq, with acceptable and available channel bitmaps, network
 * data, link data and incompatibility tallies. The constructor fixes the base's assign id to "",
 * its fragment to "RC06" and both frequency bounds to -500, and passes no adjacency bitmaps. It
 * sets isUHF from whether any UHF channel is acceptable. Two overlap bitmaps are derived lazily
 * through ChannelUtilVHF_DP and cached. isAssignment and isLinked check the notice type and throw
 * when it does not fit.
 */
using System;
using System.Collections;
using Iesi.Collections;


namespace brivodex.br.ge06.utils {
    public class DigitalReq: AnalogReq {
        public int refNetwork;
        public int rpc;
        
        public int notice_typ_code;
        public string channel;
        public BitArray bitmapAcceptableVHF;
        public ulong bitmapAcceptableUHF;
        public BitArray bitmapAvailableVHF;
        private BitArray _bitmapAvailableOverlapVHF;
        //Applies to D-Entries and A-Entries
        public BitArray bitmapAvailableOverlapVHF {
            // Returns null, without caching, while bitmapAvailableVHF is null. Once built, the
            // overlap set is cached, so later edits to bitmapAvailableVHF are not reflected.
            get {
                if (bitmapAvailableVHF == null) {
                    return null;
                }
                if (_bitmapAvailableOverlapVHF == null) {
                    _bitmapAvailableOverlapVHF = ChannelUtilVHF_DP.GetOverlapBitArray(bitmapAvailableVHF);
                }                
                return _bitmapAvailableOverlapVHF;
            }
        }
        
        private BitArray _bitmapAssignedOverlapVHF;
        //Applies to D-Entries and A-Entries
        public BitArray bitmapAssignedOverlapVHF {
            // chIdxAs below zero (default -1) means no channel is assigned, so null comes back.
            get {
                if (chIdxAs < 0) {
                    return null;
                }
                if (_bitmapAssignedOverlapVHF == null) {
                    // The overlap is computed from a bitmap with only the assigned channel's bit
                    // set. It is cached, so changing chIdxAs after the first read does not update
                    // it.
                    BitArray ba = ChannelUtilVHF_DP.EmptyBitArray();
                    ba.Set(chIdxAs, true);
                    _bitmapAssignedOverlapVHF = ChannelUtilVHF_DP.GetOverlapBitArray(ba);
                }
                return _bitmapAssignedOverlapVHF;
            }
        }
        
        
        public ulong bitmapAvailableUHF;
        public string sfnId;
        public string admAllotId;
        public string admRefId;
        
        //only for Assignments
        public string linkedId;
        /// <summary>
        /// -1 means no linked entry.
        /// </summary>
        public int linkedIdx = -1;

        /// <summary>
        /// Starts as "" rather than null.
        /// </summary>
        public string channelAv = ""; //list of all positive channels
        public Boolean isOutdoor;

        public bool isAssignment {
            // DS1 and DT1 count as assignments and DS2 and DT2 as allotments. Any other code
            // throws ApplicationException.
            get {
                if (notice_typ_code != ReqUtil.NOTICE_TYPE_DS1 && notice_typ_code != ReqUtil.NOTICE_TYPE_DS2 && notice_typ_code != ReqUtil.NOTICE_TYPE_DT1 && notice_typ_code != ReqUtil.NOTICE_TYPE_DT2) {
                    throw new ApplicationException("unsupported notice type");
                }
                return notice_typ_code == ReqUtil.NOTICE_TYPE_DS1 || notice_typ_code == ReqUtil.NOTICE_TYPE_DT1;
            }
        }
        public bool isLinked {
            // Allotments throw here through the isAssignment check. The default linkedType of -1
            // matches none of the three LINKED constants, so it gives false.
            get {
                if(! isAssignment) {
                    throw new ApplicationException("calling isLinked for an allotment MAY give an incorrect result, in the case of LINKED_SFN");
                }
                return linkedType == ReqUtil.LINKED_NON_SFN || linkedType == ReqUtil.LINKED_SFN || linkedType == ReqUtil.LINKED_SFN_NO_ALLOTMENT;
            }
        }

        public int linkedType = -1;

        public int idx = -1;

        /// <summary>
        /// -1 until a channel is assigned; bitmapAssignedOverlapVHF depends on this.
        /// </summary>
        public int chIdxAs = -1;

        public int incompatsComplToOther;
        public int incompatsComplToOtherConditionalOrNone;
        public int incompatsComplToSelf;

        /// <summary>
        /// Each tally array has five slots, all starting at zero.
        /// </summary>
        public int[] incompats = new int[5];

        public int[] incompatsAll = new int[5];

        public int[] incompatsFromLinked = new int[5];

        public SortedSet incompatsComplAdms;
        public SortedSet incompatsComplAdmsConditionalOrNone;

        public SortedSet incompatsDigitalAdms;
        public SortedSet incompatsDigitalAdmsConditional;

        public SortedSet incompatsOSAdms;
        public SortedSet incompatsOSAdmsConditional;

        /// <summary>
        /// The adjacency bitmaps are passed as null and 0, so this request carries no adjacency
        /// data.
        /// </summary>
        public DigitalReq(int _terrakey, string _admRefId, int _idx, int _admIdx, string _adm, int _ctryIdx, string _ctry, int _notice_typ_code, int _sys, string _channel, double _freq_assgn, BitArray _bitmapAcceptableVHF, ulong _bitmapAcceptableUHF, BitArray _bitmapOverlapVHF, ulong _bitmapOverlapUHF, double _erpdBWH, double _erpdBWV, double _longDec, double _latDec, int _refNetwork, int _rpc, string _sfnId, string _admAllotId, bool _isOutdoor) : base(_terrakey, "", _admIdx, _adm, "RC06", _ctryIdx, _ctry, -500, _freq_assgn, -500, _erpdBWH, _erpdBWV, _sys, _longDec, _latDec, _bitmapOverlapVHF, _bitmapOverlapUHF, null, 0L) {
            admRefId = _admRefId;
            refNetwork = _refNetwork;
            rpc = _rpc;
            notice_typ_code = _notice_typ_code;
            bitmapAcceptableVHF = _bitmapAcceptableVHF;
            bitmapAcceptableUHF = _bitmapAcceptableUHF;
            sfnId = _sfnId;
            admAllotId = _admAllotId;
            idx = _idx;
            isOutdoor = _isOutdoor;

            // A UHF acceptable bitmap of 0 means no acceptable UHF channel, so the request is
            // treated as VHF.
            isUHF = bitmapAcceptableUHF != 0;


            channel = _channel;
        }
    }
}
