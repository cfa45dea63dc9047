/*
 * Builds one DigitalCompatibilityData per reader row from the same 31 leading columns, at the same
 * ordinals, as D2DCompatibilityUHFConsumer, and adds a 32nd column, a1.overlap_mhz. FieldsForSQL,
 * FieldCount and AddRow form one contract. The order of the select list fixes the ordinals AddRow
 * reads, and FieldCount tells how many columns this consumer spans. Each AddRow call appends
 * exactly one object to the inherited rows collection. Null numeric columns become sentinel
 * values, and their ordering decides where such rows land under the comparers in
 * DigitalCompatibilityDataComparers.
 */
using System.Data;
using brivodex.br.ge06.utils;
using System;

namespace brivodex.br.ge06.sql
{
    public class D2DCompatibilityVHFConsumer : ReaderConsumer<DigitalCompatibilityData>
    {
        public override string FieldsForSQL
        {
            get
            {
                // overlap_mhz is placed last so every earlier ordinal stays aligned with the UHF
                // select list; it is read at ordinal 31.
                return " a1.terrakey as terrakey1 ,  b1.terrakey as terrakey2 ,  a1.adm_ref_id as adm_ref_id1 ,  b1.adm_ref_id as adm_ref_id2 ,  a1.dist ,  a1.nfs ,  a1.margin ,  a1.ch_dig ,  a1.incompat_typ ,  b1.adm as adm2 ,  b1.fragment as fragment2 ,  b1.ctry as ctry2 ,  b1.notice_typ as notice_typ2 ,  b1.site_name as site_name2 ,  b1.allot_name as allot_name2 ,  b1.sfn_id as sfn_id2 ,  b1.assoc_allot_id as assoc_allot_id2 ,  b1.tv_chan as channel2 ,  b1.freq_block as freq_block2 ,  b1.erp_h_dbw ,  b1.erp_v_dbw ,  a1.adm as adm1 ,  a1.fragment as fragment1 ,  a1.ctry as ctry1 ,  a1.tv_chan as channel1 ,  a1.freq_block as freq_block1 ,  a1.assoc_allot_id as assoc_allot_id1 ,  a1.sfn_id as sfn_id1 ,  a1.site_name as site_name1 ,  a1.allot_name as allot_name1 ,  a1.notice_typ as notice_typ1 ,  a1.overlap_mhz ";
            }
        }
        public override int FieldCount
        {
            get
            {
                // The 31 shared columns plus overlap_mhz, so this consumer reads columns offset
                // through offset + 31.
                return 32;
            }
        }
        /// <summary>
        /// Every ordinal is shifted by offset. With offset 0, overlap_mhz is column 31; with offset
        /// 4 it is column 35.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            DigitalCompatibilityData cd = new DigitalCompatibilityData();

            // Unboxing with (int) requires the terrakey columns to be 32-bit integers; a null or a
            // value of another numeric type throws.
            cd.terrakey1 = (int)rdr.GetValue(0 + offset);
            cd.terrakey2 = (int)rdr.GetValue(1 + offset);
            cd.adm_ref_id1 = ((string)rdr.GetValue(2 + offset)).Trim();
            cd.adm_ref_id2 = ((string)rdr.GetValue(3 + offset)).Trim();

            object o = rdr.GetValue(4 + offset);
            if (!IsNull(o))
            {
                cd.dist = (double)o;
                cd.dist_noNull = cd.dist.ToString();
            }
            else
            {
                // A null distance becomes 0.0, not an infinity, so it is indistinguishable from a
                // real zero distance when sorting.
                cd.dist = 0.0;
                cd.dist_noNull = "";
            }

            o = rdr.GetValue(5 + offset);
            if (!IsNull(o))
            {
                cd.nfs = (double)o;
                cd.nfs_noNull = cd.nfs.ToString();
            }
            else
            {
                // A null nfs becomes positive infinity and an empty display string, so the numeric
                // field stays sortable while the text shows blank.
                cd.nfs = double.PositiveInfinity;
                cd.nfs_noNull = "";
            }

            o = rdr.GetValue(6 + offset);
            if (!IsNull(o))
            {
                cd.margin = (double)o;
                cd.margin_noNull = cd.margin.ToString();
            }
            else
            {
                cd.margin = double.PositiveInfinity;
                cd.margin_noNull = "";
            }

            cd.ch_dig = ((string)rdr.GetValue(7 + offset)).Trim();

            o = rdr.GetValue(8 + offset);
            // The incompatibility type can arrive boxed as int or as byte. Each case is unboxed to
            // its exact type before it is used as an index into INCOMPAT_TYP_STR.
            if (o is int)
            {
                cd.incompat_typ = ReaderConsumer<DigitalCompatibilityData>.INCOMPAT_TYP_STR[(int)o];
            }
            else
            {
                cd.incompat_typ = ReaderConsumer<DigitalCompatibilityData>.INCOMPAT_TYP_STR[(byte)o];
            }

            cd.adm2 = ((string)rdr.GetValue(9 + offset)).Trim();
            cd.fragment2 = ((string)rdr.GetValue(10 + offset)).Trim();
            cd.ctry2 = ((string)rdr.GetValue(11 + offset)).Trim();
            cd.notice_typ2 = ((string)rdr.GetValue(12 + offset)).Trim();

            // The site name is trimmed and used when non-empty; otherwise the allotment name at
            // ordinal 14 is used as read, without trimming. If both are null or empty,
            // site_or_allot_name2 keeps its initial value.
            o = rdr.GetValue(13 + offset); //ByName
            if (!IsNull(o)) o = ((string)o).Trim();
            if (!IsNull(o) && ((string)o) != "")
            {
                cd.site_or_allot_name2 = (string)o;
            }
            else
            {
                o = rdr.GetValue(13 + offset + 1); //AllotName
                if (!IsNull(o) && ((string)o) != "")
                {
                    cd.site_or_allot_name2 = (string)o;
                }
            }

            // sites don't have a sfn_id, allots have
            o = rdr.GetValue(15 + offset);
            if (!IsNull(o))
            {
                cd.sfn_id2 = ((string)o).Trim();
            }

            // assoc_allot_id can be null
            o = rdr.GetValue(16 + offset);
            if (!IsNull(o))
            {
                cd.assoc_allot_id2 = ((string)o).Trim();
            }

            // The trimmed tv_chan is preferred; an empty or null channel falls back to freq_block
            // at ordinal 18.
            o = rdr.GetValue(17 + offset); //TvChan
            if (!IsNull(o)) o = ((string)o).Trim();
            if (!IsNull(o) && ((string)o) != "")
            {
                cd.ch_or_freq_block2 = (string)o;
            }
            else
            {
                o = rdr.GetValue(17 + offset + 1); //FreqBlock
                if (!IsNull(o) && ((string)o) != "")
                {
                    cd.ch_or_freq_block2 = (string)o;
                }
            }

            o = rdr.GetValue(19 + offset);
            if (!IsNull(o))
            {
                cd.erp_h_dbw = (double)o;
                cd.erp_h_dbw_noNull = cd.erp_h_dbw.ToString();
            }
            else
            {
                // A null ERP becomes negative infinity, so ascending sorts list it before any real
                // power.
                cd.erp_h_dbw = double.NegativeInfinity;
                cd.erp_h_dbw_noNull = "";
            }

            o = rdr.GetValue(20 + offset);
            if (!IsNull(o))
            {
                cd.erp_v_dbw = (double)o;
                cd.erp_v_dbw_noNull = cd.erp_v_dbw.ToString();
            }
            else
            {
                cd.erp_v_dbw = double.NegativeInfinity;
                cd.erp_v_dbw_noNull = "";
            }

            cd.adm1 = ((string)rdr.GetValue(21 + offset)).Trim();
            cd.fragment1 = ((string)rdr.GetValue(22 + offset)).Trim();
            cd.ctry1 = ((string)rdr.GetValue(23 + offset)).Trim();

            // The first entry's channel: tv_chan at ordinal 24, otherwise freq_block at ordinal
            // 25.
            o = rdr.GetValue(24 + offset); //TvChan
            if (!IsNull(o)) o = ((string)o).Trim();
            if (!IsNull(o) && ((string)o) != "")
            {
                cd.ch_or_freq_block1 = (string)o;
            }
            else
            {
                o = rdr.GetValue(24 + offset + 1); //FreqBlock
                if (!IsNull(o) && ((string)o) != "")
                {
                    cd.ch_or_freq_block1 = (string)o;
                }
            }

            // assoc_allot_id can be null
            o = rdr.GetValue(26 + offset);
            if (!IsNull(o))
            {
                cd.assoc_allot_id1 = ((string)o).Trim();
            }

            // sites don't have a sfn_id, allots have
            o = rdr.GetValue(27 + offset);
            if (!IsNull(o))
            {
                cd.sfn_id1 = ((string)o).Trim();
            }

            // The first entry's name: site_name1 at ordinal 28 if non-empty after trimming,
            // otherwise allot_name1 at ordinal 29.
            o = rdr.GetValue(28 + offset); //ByName
            if (!IsNull(o)) o = ((string)o).Trim();
            if (!IsNull(o) && ((string)o) != "")
            {
                cd.site_or_allot_name1 = (string)o;
            }
            else
            {
                o = rdr.GetValue(28 + offset + 1); //AllotName
                if (!IsNull(o) && ((string)o) != "")
                {
                    cd.site_or_allot_name1 = (string)o;
                }
            }

            cd.notice_typ1 = ((string)rdr.GetValue(30 + offset)).Trim();


            // A null overlap becomes negative infinity with an empty display string. The ascending
            // overlap comparer therefore puts unknown overlaps first and the descending one puts
            // them last.
            o = rdr.GetValue(31 + offset);
            if (!IsNull(o))
            {
                cd.overlap_mhz = (double)o;
                cd.overlap_mhz_noNull = cd.overlap_mhz.ToString();
            }
            else
            {
                cd.overlap_mhz = double.NegativeInfinity;
                cd.overlap_mhz_noNull = "";
            }


            rows.Add(cd);
        }
    }
}
