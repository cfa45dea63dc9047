/*
 * A linked entry built as an AssignableReq from explicit values instead of a DigitalReq. There is
 * one constructor per band. SolidifyAvailableChannels turns the available bitmap into channelAv
 * text. SolidifyIncompatsCount adds the per-slot hashtables into the count arrays, and for slot 4
 * it also raises the partners' counts in lqs. Running it twice on the same hashes adds the counts
 * twice.
 */
using System.Collections;
using Iesi.Collections;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
    public class LinkedReq : AssignableReq
    {
        public int idx;
        public int type;
        public string id;

        public int[] incompats = new int[5];
        public int[] incompatsAll = new int[5];

        public int reqs;


        public SortedSet incompatsDigitalAdmsHard;
        public SortedSet incompatsOSAdmsHard;

        public LinkedReq(int _idx, string _adm, int _admIdx, string _geo, string _id, int _type, string _channel, double _freq_assgn, ulong _bitmapAcUHF)
        {
            isUHF = true;
            idx = _idx;
            adm = _adm;
            admIdx = _admIdx;
            geo = _geo;
            id = _id;
            type = _type;
            channel = _channel;
            freq_assgn = _freq_assgn;
            bitmapAcUHF = _bitmapAcUHF;
            // The value is copied, so available and acceptable UHF sets can be narrowed
            // independently.
            bitmapAvailableUHF = _bitmapAcUHF;
        }

        public LinkedReq(int _idx, string _adm, int _admIdx, string _geo, string _id, int _type, bool _isDAB, string _channel, double _freq_assgn, BitArray _bitmapAcVHF, int _sys)
        {
            isUHF = false;
            idx = _idx;
            adm = _adm;
            admIdx = _admIdx;
            geo = _geo;
            id = _id;
            type = _type;
            freq_assgn = _freq_assgn;
            channel = _channel;
            bitmapAcVHF = _bitmapAcVHF;
            // The acceptable bitmap is kept by reference, but the available one is a clone, so
            // narrowing availability leaves the acceptable set intact.
            bitmapAvailableVHF = (BitArray) _bitmapAcVHF.Clone();
            sys = _sys;
            isDAB = _isDAB;

        }

        public void SolidifyAvailableChannels()
        {
            // The band picks the utility: for UHF the packed ulong is expanded to a string first,
            // and VHF also needs sys to render channels.
            string availableBitmapStr = isUHF ? ChannelUtilUHF.GetBitmapStringFromCompressed(bitmapAvailableUHF) : ChannelUtilVHF_DP.GetBitmapStr(bitmapAvailableVHF);
            channelAv = isUHF ? ChannelUtilUHF.GetChannelsTextRepresentationFromBitmap(availableBitmapStr) : ChannelUtilVHF_DP.GetChannelsTextRepresentationFromBitmapStr(sys, availableBitmapStr);
        }

        /// <summary>
        /// Five slots, each null until filled. In slot 4 the keys are indexes into the lqs array
        /// given to SolidifyIncompatsCount.
        /// </summary>
        public Hashtable[] incompatsHash = new Hashtable[5];
        public Hashtable[] incompatsAllHash = new Hashtable[5];

        public void SolidifyIncompatsCount(LinkedReq[] lqs) {
            for (int i = 0; i < 5; i++) {
                if (incompatsHash[i] != null) {
                    // Slot 4 counts only entries with a positive value, and each one also bumps
                    // the partner's incompats[4]. For example, {2:1, 5:0} adds 1 here and to
                    // lqs[2].incompats[4].
                    if (i == 4) {
                        int lCount = 0;
                        System.Collections.IDictionaryEnumerator iEnu = incompatsHash[i].GetEnumerator();
                        while (iEnu.MoveNext()) {
                            int linkedIdx = (int)iEnu.Key;
                            if ((int)iEnu.Value > 0) {
                                lCount++;
                                lqs[linkedIdx].incompats[4]++;
                            }
                        }
                        incompats[i] += lCount;
                    }
                    else {
                        // The other slots count every key, whatever its value.
                        incompats[i] += incompatsHash[i].Count;
                    }
                }

                if (incompatsAllHash[i] != null) {
                    // Here every key counts, and for slot 4 each partner is incremented regardless
                    // of its value.
                    incompatsAll[i] += incompatsAllHash[i].Count;

                    if (i == 4) {
                        System.Collections.IDictionaryEnumerator iEnu = incompatsAllHash[i].GetEnumerator();
                        while (iEnu.MoveNext()) {
                            int linkedIdx = (int)iEnu.Key;
                            lqs[linkedIdx].incompatsAll[i]++;
                        }
                    }
                }
            }
        }
    }
}
