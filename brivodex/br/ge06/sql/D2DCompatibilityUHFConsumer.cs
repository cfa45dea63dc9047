/*
 * Turns each result row of a pairwise compatibility query into one DigitalCompatibilityData object
 * and appends it to the inherited rows list. FieldsForSQL supplies the select list and FieldCount
 * gives its column count. AddRow reads those same columns by position, so all three must change
 * together. Columns aliased a1 describe the first entry and b1 the second; the pair-level values
 * dist, nfs, margin, ch_dig and incompat_typ come from a1 only. Nullable numbers get sentinel
 * values plus an empty display string, and name and channel fields fall back from one column to
 * the next.
 */
using System.Data;
using brivodex.br.ge06.utils;
using System;

namespace brivodex.br.ge06.sql
{
    public class D2DCompatibilityUHFConsumer : ReaderConsumer<DigitalCompatibilityData>
    {
        /// <summary>
        /// The order of this list is the ordinal contract AddRow depends on: terrakey1 is 0,
        /// site_name2 is 13, channel2 is 17 and notice_typ1 is 30. Inserting or reordering a column
        /// shifts every later index read in AddRow.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                return " a1.terrakey as terrakey1 ,  b1.terrakey as terrakey2 ,  a1.adm_ref_id as adm_ref_id1 ,  b1.adm_ref_id as adm_ref_id2 ,  a1.dist ,  a1.nfs ,  a1.margin ,  a1.ch_dig ,  a1.incompat_typ ,  b1.adm as adm2 ,  b1.fragment as fragment2 ,  b1.ctry as ctry2 ,  b1.notice_typ as notice_typ2 ,  b1.site_name as site_name2 ,  b1.allot_name as allot_name2 ,  b1.sfn_id as sfn_id2 ,  b1.assoc_allot_id as assoc_allot_id2 ,  b1.tv_chan as channel2 ,  b1.freq_block as freq_block2 ,  b1.erp_h_dbw ,  b1.erp_v_dbw ,  a1.adm as adm1 ,  a1.fragment as fragment1 ,  a1.ctry as ctry1 ,  a1.tv_chan as channel1 ,  a1.freq_block as freq_block1 ,  a1.assoc_allot_id as assoc_allot_id1 ,  a1.sfn_id as sfn_id1 ,  a1.site_name as site_name1 ,  a1.allot_name as allot_name1 ,  a1.notice_typ as notice_typ1 ";
            }
        }
        public override int FieldCount
        {
            get
            {
                // Must equal the number of columns listed in FieldsForSQL, here 31 (ordinals 0 to
                // 30).
                return 31;
            }
        }
        /// <summary>
        /// offset is added to every ordinal, so these 31 columns can start anywhere in a wider
        /// reader row. With offset 5, terrakey1 is read from column 5 and notice_typ1 from column
        /// 35. Columns cast straight to int or string must hold non-null values of exactly that
        /// type, or the cast throws.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            DigitalCompatibilityData cd = new DigitalCompatibilityData();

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
                // A null distance becomes 0.0 with an empty display string, so in a sort by dist
                // it ties with a real zero distance.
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
                // A null nfs or margin becomes positive infinity, so an ascending sort on either
                // field puts rows without a value after all real numbers.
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
            // The incompatibility type can come back boxed as int or as byte, depending on the
            // column type. A boxed value must be unboxed to its exact type before it can index
            // INCOMPAT_TYP_STR.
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

            // The trimmed site name is used when it is non-empty; otherwise the allotment name at
            // the next ordinal is used. For example, a site name of "   " trims to "" and the
            // allotment name is taken instead. The allotment name is not trimmed, and if both are
            // null or empty the field keeps its initial value.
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

            // Same fallback for the channel: a trimmed, non-empty tv_chan is used, otherwise the
            // untrimmed freq_block at ordinal 18.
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
                // A null ERP becomes negative infinity, which sorts before every real power in
                // ascending order.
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

            // The first entry's channel falls back to its freq_block at ordinal 25, the same way
            // as for the second entry.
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

            // Name fallback for the first entry: site_name1 at ordinal 28, then allot_name1 at
            // ordinal 29.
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
            rows.Add(cd);
        }
    }
}
