/*
 * Copies a DigitalReq's identity and the channel data of one band into a standalone object. The
 * flag passed to the constructor picks which bitmaps are filled; the bitmaps of the other band
 * keep their defaults.
 */
using System;
using System.Collections;
using Iesi.Collections;

namespace brivodex.br.ge06.utils
{
    public class AssignableReq
    {
        protected Boolean isUHF;
        public string adm;
        public int admIdx;
        public string geo;
        public string channel;
        public string channelAv;
        public double freq_assgn;

        public int sys;

        public BitArray bitmapAcVHF;
        public ulong bitmapAcUHF;

        public BitArray bitmapAvailableVHF;
        public ulong bitmapAvailableUHF;

        public Boolean isDAB;

        /// <summary>
        /// Used by subclasses that fill every field themselves, such as LinkedReq.
        /// </summary>
        public AssignableReq() {
        }

        public AssignableReq(DigitalReq dq, Boolean _isUHF) {
            isUHF = _isUHF;
            adm = dq.adm;
            admIdx = dq.admIdx;
            geo = dq.ctry;
            channel = dq.channel;
            channelAv = dq.channelAv;
            freq_assgn = dq.freq_assgn;
            if (isUHF) {
                bitmapAcUHF = dq.bitmapAcceptableUHF;
                bitmapAvailableUHF = dq.bitmapAvailableUHF;
                // For UHF the system code is fixed at 20, whatever dq.sys holds.
                sys = 20;
            }
            else {
                // The arrays are cloned so that narrowing the available set here leaves dq's own
                // bitmaps unchanged.
                bitmapAcVHF = (BitArray)dq.bitmapAcceptableVHF.Clone();
                bitmapAvailableVHF = (BitArray)dq.bitmapAvailableVHF.Clone();
                // isDAB is only set on the VHF path; for UHF it stays false.
                isDAB = (dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS2 || dq.notice_typ_code == ReqUtil.NOTICE_TYPE_DS1);

                sys = dq.sys;
            }
        }
    }
}
