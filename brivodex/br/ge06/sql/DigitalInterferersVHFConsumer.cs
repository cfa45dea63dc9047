/*
 * Reads one row of a digital analysis query into a DigitalAnalysisData record and adds it to the
 * inherited rows list. FieldsForSQL lists 22 columns, FieldCount declares that width, and AddRow
 * walks the same order from offset, so the three change together. terrakey comes from
 * t.terrakey_dig2. t.overlap_mhz sits in second place, which pushes every later column one index
 * further. Nullable values are skipped or replaced by sentinel numbers with blank text, and
 * numeric codes become strings.
 */
using System.Data;
using System;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class DigitalInterferersVHFConsumer : ReaderConsumer<DigitalAnalysisData>
    {
        /// <summary>
        /// Select fragment over the aliases t, g, z and e, comma-joined and padded with spaces; the
        /// GetValue indexes in AddRow assume exactly this sequence.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                return @" t.terrakey_dig2 as terrakey " +
", " + @" t.overlap_mhz " +
", " + @" g.adm " +
", " + @" g.adm_ref_id " +
", " + @" g.ctry " +
", " + @" g.notice_typ " +
", " + @" z.ch_or_freq_block " +
", " + @" z.avail_ch_or_freq_block " +
", " + @" z.assigned_ch_or_freq_block " +
", " + @" g.sfn_id " +
", " + @" g.assoc_allot_id " +
", " + @" g.site_name " +
", " + @" e.allot_name " +
", " + @" t.ch_dig " +
", " + @" t.ch_dig2 " +
", " + @" g.erp_h_dbw " +
", " + @" g.erp_v_dbw " +
", " + @" t.dist " +
", " + @" t.margin " +
", " + @" t.nfs " +
", " + @" t.incompat_typ " +
", " + @" t.coord_s "
                       ;
            }
        }

        /// <summary>
        /// 22 columns including overlap_mhz, with site_name and allot_name counted separately.
        /// </summary>
        public override int FieldCount { get { return 22; } }

        /// <summary>
        /// Column i is read at offset + i; with offset 1, overlap_mhz is at 2, site_name at 12 and
        /// coord_s at 22.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            // terrakey and the five text columns from adm to ch_or_freq_block are cast without
            // null checks, so a null or mismatched type throws InvalidCastException.
            DigitalAnalysisData item = new DigitalAnalysisData();

            // terrakey
            item.terrakey = (int)rdr.GetValue(offset);

            // overlap_mhz
            Object overlap_mhz_tmp = rdr.GetValue(1 + offset);
            // A missing overlap becomes NegativeInfinity with empty text. A present one must be a
            // boxed Double and is rendered by ToString in the current culture.
            if (!IsNull(overlap_mhz_tmp))
            {
                item.overlap_mhz = (Double)overlap_mhz_tmp;
                item.overlap_mhz_noNull = (item.overlap_mhz).ToString();
            }
            else
            {
                item.overlap_mhz = double.NegativeInfinity;
                item.overlap_mhz_noNull = "";
            }

            // adm
            item.adm = ((String)rdr.GetValue(2 + offset)).Trim();

            // adm_ref_id
            item.adm_ref_id = ((String)rdr.GetValue(3 + offset)).Trim();

            // ctry
            item.ctry = ((String)rdr.GetValue(4 + offset)).Trim();

            // notice_typ
            item.notice_typ = ((String)rdr.GetValue(5 + offset)).Trim();

            // ch_or_freq_block
            item.ch_or_freq_block = ((String)rdr.GetValue(6 + offset)).Trim();

            // avail_ch_or_freq_block
            Object avail_ch_or_freq_block_tmp = rdr.GetValue(7 + offset);
            // A null leaves the field at its default; the following three optional columns work
            // the same way.
            if (!IsNull(avail_ch_or_freq_block_tmp))
            {
                item.avail_ch_or_freq_block = ((String)avail_ch_or_freq_block_tmp).Trim();
            }

            // assigned_ch_or_freq_block
            Object assigned_ch_or_freq_block_tmp = rdr.GetValue(8 + offset);
            if (!IsNull(assigned_ch_or_freq_block_tmp))
            {
                item.assigned_ch_or_freq_block = ((String)assigned_ch_or_freq_block_tmp).Trim();
            }

            // sfn_id
            Object sfn_id_tmp = rdr.GetValue(9 + offset);
            if (!IsNull(sfn_id_tmp))
            {
                item.sfn_id = ((String)sfn_id_tmp).Trim();
            }

            // assoc_allot_id
            Object assoc_allot_id_tmp = rdr.GetValue(10 + offset);
            if (!IsNull(assoc_allot_id_tmp))
            {
                item.assoc_allot_id = ((String)assoc_allot_id_tmp).Trim();
            }

            // site_or_allot_name
            Object site_or_allot_name_tmp = rdr.GetValue(11 + offset);
            if (!IsNull(site_or_allot_name_tmp))
            {
                site_or_allot_name_tmp = ((String)site_or_allot_name_tmp).Trim();
            }
            // Because of the trim above, a blank or space-only site name counts as absent.
            if (!IsNull(site_or_allot_name_tmp)
                && ((String)site_or_allot_name_tmp) != "")
            {
                item.site_or_allot_name = (String)site_or_allot_name_tmp;
            }
            else
            {
                // allot_name, one column later, is used as read, without trimming; if it is also
                // null or empty, the field stays unset. ch_dig and ch_dig2 follow at 13 and 14 and
                // must be non-null strings.
                site_or_allot_name_tmp = rdr.GetValue(11 + offset + 1);
                if (!IsNull(site_or_allot_name_tmp)
                  && ((String)site_or_allot_name_tmp) != "")
                {
                    item.site_or_allot_name = (String)site_or_allot_name_tmp;
                }
            }

            // ch_dig
            item.ch_dig = ((String)rdr.GetValue(13 + offset)).Trim();

            // ch_dig2
            item.ch_dig2 = ((String)rdr.GetValue(14 + offset)).Trim();

            // erp_h_dbw
            Object erp_h_dbw_tmp = rdr.GetValue(15 + offset);
            // A null ERP, horizontal and then vertical, becomes NegativeInfinity and "" so it
            // compares below any real dBW.
            if (!IsNull(erp_h_dbw_tmp))
            {
                item.erp_h_dbw = (Double)erp_h_dbw_tmp;
                item.erp_h_dbw_noNull = (item.erp_h_dbw).ToString();
            }
            else
            {
                item.erp_h_dbw = double.NegativeInfinity;
                item.erp_h_dbw_noNull = "";
            }

            // erp_v_dbw
            Object erp_v_dbw_tmp = rdr.GetValue(16 + offset);
            if (!IsNull(erp_v_dbw_tmp))
            {
                item.erp_v_dbw = (Double)erp_v_dbw_tmp;
                item.erp_v_dbw_noNull = (item.erp_v_dbw).ToString();
            }
            else
            {
                item.erp_v_dbw = double.NegativeInfinity;
                item.erp_v_dbw_noNull = "";
            }

            // dist
            Object dist_tmp = rdr.GetValue(17 + offset);
            // 0 marks a missing distance, the same number as a real zero; the empty dist_noNull is
            // the only distinction.
            if (!IsNull(dist_tmp))
            {
                item.dist = (Double)dist_tmp;
                item.dist_noNull = (item.dist).ToString();
            }
            else
            {
                item.dist = 0;
                item.dist_noNull = "";
            }

            // margin
            Object margin_tmp = rdr.GetValue(18 + offset);
            // A null margin or nfs becomes PositiveInfinity, above any real value.
            if (!IsNull(margin_tmp))
            {
                item.margin = (Double)margin_tmp;
                item.margin_noNull = (item.margin).ToString();
            }
            else
            {
                item.margin = double.PositiveInfinity;
                item.margin_noNull = "";
            }

            // nfs
            Object nfs_tmp = rdr.GetValue(19 + offset);
            if (!IsNull(nfs_tmp))
            {
                item.nfs = (Double)nfs_tmp;
                item.nfs_noNull = (item.nfs).ToString();
            }
            else
            {
                item.nfs = double.PositiveInfinity;
                item.nfs_noNull = "";
            }
            
            // incompat_typ
            Object incompat_typ_tmp = rdr.GetValue(20 + offset);
            // Accepts an Int32 or Byte code; a null or another type throws on the Byte unboxing.
            // The code indexes INCOMPAT_TYP_STR, so 3 picks element 3 and an index past the end
            // throws.
            if (incompat_typ_tmp is Int32)
            {
                item.incompat_typ = ReaderConsumer<DigitalAnalysisData>.INCOMPAT_TYP_STR[(Int32)incompat_typ_tmp];
            }
            else
            {
                item.incompat_typ = ReaderConsumer<DigitalAnalysisData>.INCOMPAT_TYP_STR[(Byte)incompat_typ_tmp];
            }

            // coord_s
            Object coord_s_tmp = rdr.GetValue(21 + offset);
            // Codes 0 to 4 give "No", "AD", "AM", "CAD" and "BC6" for either integer type;
            // anything else leaves coord_s unset, so 1 gives "AD".
            if (coord_s_tmp is Int32)
            {
                switch ((Int32)coord_s_tmp)
                {
                    case 0:
                        item.coord_s = "No";
                        break;
                    case 1:
                        item.coord_s = "AD";
                        break;
                    case 2:
                        item.coord_s = "AM";
                        break;
                    case 3:
                        item.coord_s = "CAD";
                        break;
                    case 4:
                        item.coord_s = "BC6";
                        break;
                }
            }
            else if (coord_s_tmp is Byte)
            {
                switch ((Byte)coord_s_tmp)
                {
                    case 0:
                        item.coord_s = "No";
                        break;
                    case 1:
                        item.coord_s = "AD";
                        break;
                    case 2:
                        item.coord_s = "AM";
                        break;
                    case 3:
                        item.coord_s = "CAD";
                        break;
                    case 4:
                        item.coord_s = "BC6";
                        break;
                }
            }

            // Each call appends exactly one record.
            rows.Add(item);
        }

    }
}
