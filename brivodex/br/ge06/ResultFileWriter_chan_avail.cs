/*
 * Writes one fixed-width line per DigitalReq in the lookup, summarising its incompatibility
 * counts, channels and channel bitmaps. isUHF decides whether the UHF or the VHF layout is used.
 * The constructor stores the lookup and sets TABLE to this result's two table names, and Write
 * emits the lines.
 */
using System;
using System.IO;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
    public class ResultFileWriter_chan_avail : ResultFileWriter
    {
        private Dictionary<int, DigitalReq> digLookupByTerrakey;

        public ResultFileWriter_chan_avail(Dictionary<int, DigitalReq> _digLookupByTerrakey, bool _isUHF)
            : base(_isUHF)
        {
            digLookupByTerrakey = _digLookupByTerrakey;
            TABLE = new String[] { "rrc_result_avail_channels_v", "rrc_result_avail_channels_u" };
        }

        protected override void Write(StreamWriter sw)
        {
            // Lines follow the dictionary's enumeration order, and no sorting happens here.
            foreach (DigitalReq req in digLookupByTerrakey.Values)
            {
                if (isUHF)
                {
                    ChannelUtilUHF.IsCompressedBitmapMultiChannel(req.bitmapAvailableUHF);

                    // Each of the three count arrays contributes a total followed by its five
                    // entries, taken in the order 0, 1, 2, 4, 3. The two channel values are
                    // left-aligned in 200 characters, and field 26 is chIdxAs. The last three
                    // flags are 1 when the acceptable bitmap equals the all-channels value, when
                    // the available bitmap does, and when the available bitmap is positive.
                    Object[] objs_v = new Object[] {
                        req.terrakey, req.incompatsAll[0] + req.incompatsAll[1] + req.incompatsAll[2] + req.incompatsAll[4] + req.incompatsAll[3], req.incompatsAll[0], req.incompatsAll[1], req.incompatsAll[2], req.incompatsAll[4], req.incompatsAll[3], req.incompats[0] + req.incompats[1] + req.incompats[2] + req.incompats[4] + req.incompats[3], req.incompats[0], req.incompats[1], req.incompats[2], req.incompats[4], req.incompats[3], req.incompatsFromLinked[0] + req.incompatsFromLinked[1] + req.incompatsFromLinked[2] + req.incompatsFromLinked[4] + req.incompatsFromLinked[3], req.incompatsFromLinked[0], req.incompatsFromLinked[1], req.incompatsFromLinked[2], req.incompatsFromLinked[4], req.incompatsFromLinked[3], req.channel, req.channelAv, "", req.notice_typ_code, req.linkedType,
                        ChannelUtil.GetFirstChannelIdxFromCompressedBitmap(req.bitmapAcceptableUHF, true), ChannelUtil.GetFirstChannelIdxFromCompressedBitmap(req.bitmapAvailableUHF, true),
                        req.chIdxAs, 0, 0, ChannelUtilUHF.GetBitmapStringFromCompressed(req.bitmapAcceptableUHF), ChannelUtilUHF.GetBitmapStringFromCompressed(req.bitmapAvailableUHF),
                        (req.bitmapAcceptableUHF == ChannelUtilUHF.ALL_CHANNELS_BITMAP_UHF_LONG) ? 1 : 0, (req.bitmapAvailableUHF == ChannelUtilUHF.ALL_CHANNELS_BITMAP_UHF_LONG) ? 1 : 0,
                        (req.bitmapAvailableUHF > 0) ? 1 : 0
                    };

                    // Alignments set minimum widths only: negative values left-align and positive
                    // ones right-align, and a longer value is written in full, shifting every
                    // later column.
                    sw.WriteLine("{0,8}{1,7}{2,7}{3,7}{4,7}{5,7}{6,7}{7,7}{8,7}{9,7}{10,7}{11,7}{12,7}{13,7}{14,7}{15,7}{16,7}{17,7}{18,7}{19,-200}{20,-200}{21,-3}{22,1}{23,1}{24,2}{25,2}{26,2}{27,1}{28,1}{29,49}{30,49}{31,1}{32,1}{33,1}", objs_v);
                }
                else
                {
                    ChannelUtilVHF_DP.IsBitArrayMultiChannel(req.bitmapAvailableVHF);

                    // The VHF layout matches the UHF one up to the bitmaps, except that field 26
                    // is fixed at -1. Its bitmap strings get 70 characters each, and a single flag
                    // shows whether any channel is available, read as a first available channel
                    // index above -1.
                    Object[] objs = new Object[] {
                            req.terrakey, req.incompatsAll[0] + req.incompatsAll[1] + req.incompatsAll[2] + req.incompatsAll[4] + req.incompatsAll[3], req.incompatsAll[0], req.incompatsAll[1], req.incompatsAll[2], req.incompatsAll[4], req.incompatsAll[3], req.incompats[0] + req.incompats[1] + req.incompats[2] + req.incompats[4] + req.incompats[3], req.incompats[0], req.incompats[1], req.incompats[2], req.incompats[4], req.incompats[3], req.incompatsFromLinked[0] + req.incompatsFromLinked[1] + req.incompatsFromLinked[2] + req.incompatsFromLinked[4] + req.incompatsFromLinked[3], req.incompatsFromLinked[0], req.incompatsFromLinked[1], req.incompatsFromLinked[2], req.incompatsFromLinked[4], req.incompatsFromLinked[3], req.channel, req.channelAv, "", req.notice_typ_code, req.linkedType,
                            ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAcceptableVHF), ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF),
                            -1, 0, 0, ChannelUtilVHF_DP.GetBitmapStr(req.bitmapAcceptableVHF), ChannelUtilVHF_DP.GetBitmapStr(req.bitmapAvailableVHF),
                            (ChannelUtilVHF_DP.GetFirstChannelIdx(req.bitmapAvailableVHF) > -1) ? 1 : 0
                    };

                    sw.WriteLine("{0,8}{1,7}{2,7}{3,7}{4,7}{5,7}{6,7}{7,7}{8,7}{9,7}{10,7}{11,7}{12,7}{13,7}{14,7}{15,7}{16,7}{17,7}{18,7}{19,-200}{20,-200}{21,-3}{22,1}{23,1}{24,2}{25,2}{26,2}{27,1}{28,1}{29,70}{30,70}{31,1}", objs);
                }
            }
        }
    } //end of class ResultFileWriter_chan_avail
    
} //end of namespace brivodex.br.ge06
