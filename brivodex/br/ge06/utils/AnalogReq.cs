/*
 * Describes one analog request as an OSReq with power values, country, decimal position, system
 * code and adjacent-channel bitmaps. The constructor passes identity, the frequency range and the
 * overlap bitmaps to the base and stores the rest itself. The incompatibility counters and adm
 * sets are not set here. Counters start at zero and sets stay null until other code fills them.
 */
using System.Collections;

using Iesi.Collections;

namespace brivodex.br.ge06.utils {
    public class AnalogReq: OSReq {
        public double erpdBWH;
        public double erpdBWV;
        
        public int ctryIdx;
        public string ctry;

        public double longDec;
        public double latDec;

        public int sys;

        /// <summary>
        /// Adjacent channels in UHF are packed into a 64-bit value, while VHF uses a BitArray of
        /// variable length.
        /// </summary>
        public ulong bitmapAdjacentUHF;
        public BitArray bitmapAdjacentVHF;


        /// <summary>
        /// None of the counters or sets from here down is set by the constructor.
        /// </summary>
        public int incompatsComplDFromOther;
        public int incompatsComplDFromOtherConditional;
        public int incompatsComplDFromSelf;

        public int incompatsComplAFromOther;
        public int incompatsComplAFromSelf;
        
        public SortedSet incompatsComplAdmsFromD;
        public SortedSet incompatsComplAdmsFromDConditional;

        public string tv_chan;

	    public AnalogReq(int _terrakey, string _assignId, int _admIdx, string _adm, string _fragment, int _ctryIdx, string _ctry, double _freqMin, double _freq_assgn, double _freqMax, double _erpdBWH, double _erpdBWV, int _sys, double _longDec, double _latDec, BitArray _bitmapOverlapVHF, ulong _bitmapOverlapUHF, BitArray _bitmapAdjacentVHF, ulong _bitmapAdjacentUHF) : base(_terrakey, _assignId, _admIdx, _adm, _fragment, _freqMin, _freq_assgn, _freqMax, _bitmapOverlapVHF, _bitmapOverlapUHF) {
		    this.erpdBWH = _erpdBWH;
            this.erpdBWV = _erpdBWV;
            
            this.ctryIdx = _ctryIdx;
            this.ctry = _ctry;

            this.longDec = _longDec;
            this.latDec = _latDec;

            this.sys = _sys;

            // The BitArray is stored by reference, so any later change the caller makes to it is
            // seen here too.
            this.bitmapAdjacentVHF = _bitmapAdjacentVHF;
            this.bitmapAdjacentUHF = _bitmapAdjacentUHF;
        }	
    }
}
