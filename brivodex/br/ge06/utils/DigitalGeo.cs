/*
 * Geometry record for one digital notice, with channel choices inherited from AAAChannelsInfo. The
 * constructor that takes coordinates gives type DS1 or DT1, picked by isDAB. The other constructor
 * gives DS2 or DT2 and leaves the coordinates at zero.
 */
using System;

namespace brivodex.br.ge06.utils {
    public class DigitalGeo:AAAChannelsInfo {
        public int terrakey;
        public int notice_type;
        public bool isDAB;

        /// <summary>
        /// isDAB true gives NOTICE_TYPE_DS1 and false gives NOTICE_TYPE_DT1.
        /// </summary>
        public DigitalGeo(int tk, bool _isDAB, int _linked_type, double _longDec, double _latDec) {
            notice_type = _isDAB ? ReqUtil.NOTICE_TYPE_DS1:ReqUtil.NOTICE_TYPE_DT1;
            terrakey = tk;
            isDAB = _isDAB;
            longDec = _longDec;
            latDec = _latDec;
            linked_type = _linked_type;
        }

        public DigitalGeo(int tk, bool _isDAB, int _linked_type) {
            notice_type = _isDAB ? ReqUtil.NOTICE_TYPE_DS2 : ReqUtil.NOTICE_TYPE_DT2;
            terrakey = tk;
            isDAB = _isDAB;
            linked_type = _linked_type;
        }

        private double longDec;
        /// <summary>
        /// Throws InvalidOperationException unless the notice type is DS1 or DT1, which only the
        /// first constructor sets.
        /// </summary>
        public double LongDec {
            get {
                if(notice_type != ReqUtil.NOTICE_TYPE_DS1 && notice_type != ReqUtil.NOTICE_TYPE_DT1) {
                    throw new InvalidOperationException();
                }
                return longDec;
            }
        }

        private double latDec;
        public double LatDec {
            get {
                if (notice_type != ReqUtil.NOTICE_TYPE_DS1 && notice_type != ReqUtil.NOTICE_TYPE_DT1) {
                    throw new InvalidOperationException();
                }
                return latDec;
            }
        }

        public int linked_type;

        public byte[] shpFromFile;
    }
}
