/*
 * Turns one row of a digital analysis query into a DigitalAnalysisData record and appends it to
 * the inherited rows list. FieldsForSQL lists 21 columns, FieldCount states that width, and AddRow
 * reads the same columns by position from offset onward, so all three must change together. The
 * record's terrakey comes from t.terrakey_dig. Required values are cast directly and optional text
 * is skipped when null. Missing numbers get sentinel values with an empty text form, and the two
 * code columns become strings.
 */
using System.Data;
using System;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class DigitalAffectedUHFConsumer : ReaderConsumer<DigitalAnalysisData>
    {
        /// <summary>
        /// Comma-separated select-list fragment over the aliases t, g, z and e, padded with spaces
        /// so it can be spliced into a statement. AddRow's indexes assume this order, so moving or
        /// adding a column means renumbering every later GetValue call and FieldCount.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                return @" t.terrakey_dig as terrakey " +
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
        /// Equals the 21 columns listed above, counting site_name and allot_name separately
        /// although they fill one field.
        /// </summary>
        public override int FieldCount { get { return 21; } }

        /// <summary>
        /// Column i of the fragment is read at reader position offset + i; with offset 3, terrakey
        /// is read at 3, ctry at 6 and coord_s at 23.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            // terrakey is unboxed as int and the next five columns are cast to String with no null
            // check, so they must arrive non-null with those types or InvalidCastException is
            // thrown.
            DigitalAnalysisData item = new DigitalAnalysisData();

            // terrakey
            item.terrakey = (int)rdr.GetValue(offset);

            // adm
            item.adm = ((String)rdr.GetValue(1 + offset)).Trim();

            // adm_ref_id
            item.adm_ref_id = ((String)rdr.GetValue(2 + offset)).Trim();

            // ctry
            item.ctry = ((String)rdr.GetValue(3 + offset)).Trim();

            // notice_typ
            item.notice_typ = ((String)rdr.GetValue(4 + offset)).Trim();

            // ch_or_freq_block
            item.ch_or_freq_block = ((String)rdr.GetValue(5 + offset)).Trim();

            // avail_ch_or_freq_block
            Object avail_ch_or_freq_block_tmp = rdr.GetValue(6 + offset);
            // When IsNull reports a null, the field is not assigned and keeps the default
            // DigitalAnalysisData gives it; the next three columns follow the same pattern.
            if (!IsNull(avail_ch_or_freq_block_tmp))
            {
                item.avail_ch_or_freq_block = ((String)avail_ch_or_freq_block_tmp).Trim();
            }

            // assigned_ch_or_freq_block
            Object assigned_ch_or_freq_block_tmp = rdr.GetValue(7 + offset);
            if (!IsNull(assigned_ch_or_freq_block_tmp))
            {
                item.assigned_ch_or_freq_block = ((String)assigned_ch_or_freq_block_tmp).Trim();
            }

            // sfn_id
            Object sfn_id_tmp = rdr.GetValue(8 + offset);
            if (!IsNull(sfn_id_tmp))
            {
                item.sfn_id = ((String)sfn_id_tmp).Trim();
            }

            // assoc_allot_id
            Object assoc_allot_id_tmp = rdr.GetValue(9 + offset);
            if (!IsNull(assoc_allot_id_tmp))
            {
                item.assoc_allot_id = ((String)assoc_allot_id_tmp).Trim();
            }

            // site_or_allot_name
            Object site_or_allot_name_tmp = rdr.GetValue(10 + offset);
            if (!IsNull(site_or_allot_name_tmp))
            {
                site_or_allot_name_tmp = ((String)site_or_allot_name_tmp).Trim();
            }
            // Because the site name was trimmed first, a value of only spaces fails the
            // empty-string test and falls through to the allotment name.
            if (!IsNull(site_or_allot_name_tmp) && ((String)site_or_allot_name_tmp) != "")
            {
                item.site_or_allot_name = (String)site_or_allot_name_tmp;
            }
            else
            {
                // allot_name sits in the column right after site_name and is stored untrimmed.
                // Site "  " with allotment "A1" gives "A1"; if both are null or empty,
                // site_or_allot_name stays unassigned. Either way ch_dig and ch_dig2 are read next
                // at 12 and 13 as required strings.
                site_or_allot_name_tmp = rdr.GetValue(10 + offset + 1);
                if (!IsNull(site_or_allot_name_tmp)
                   && ((String)site_or_allot_name_tmp) != "")
                {
                    item.site_or_allot_name = (String)site_or_allot_name_tmp;
                }
            }

            // ch_dig
            item.ch_dig = ((String)rdr.GetValue(12 + offset)).Trim();

            // ch_dig2
            item.ch_dig2 = ((String)rdr.GetValue(13 + offset)).Trim();

            // erp_h_dbw
            Object erp_h_dbw_tmp = rdr.GetValue(14 + offset);
            // A present ERP must be a boxed Double, and its text form comes from ToString under
            // the current culture. A missing one becomes NegativeInfinity, below every real dBW
            // value, with empty text, and erp_v_dbw is handled the same way.
            if (!IsNull(erp_h_dbw_tmp))
            {
                item.erp_h_dbw = (Double)erp_h_dbw_tmp;
                item.erp_h_dbw_noNull = item.erp_h_dbw.ToString();
            }
            else
            {
                item.erp_h_dbw = double.NegativeInfinity;
                item.erp_h_dbw_noNull = "";
            }

            // erp_v_dbw
            Object erp_v_dbw_tmp = rdr.GetValue(15 + offset);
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
            Object dist_tmp = rdr.GetValue(16 + offset);
            // A missing distance becomes 0, the same number as a real zero distance; only the
            // empty dist_noNull separates the two.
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
            Object margin_tmp = rdr.GetValue(17 + offset);
            // A missing margin, and a missing nfs below, become PositiveInfinity instead, which
            // ranks above every real value.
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
            Object nfs_tmp = rdr.GetValue(18 + offset);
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
            Object incompat_typ_tmp = rdr.GetValue(19 + offset);
            // The code arrives as Int32 or Byte depending on the column type; any other type, a
            // database null included, fails the Byte unboxing. The number indexes INCOMPAT_TYP_STR
            // directly, so 2 selects element 2 and a value past the end throws.
            if (incompat_typ_tmp is Int32)
            {
                item.incompat_typ = ReaderConsumer<DigitalAnalysisData>.INCOMPAT_TYP_STR[(Int32)incompat_typ_tmp];
            }
            else
            {
                item.incompat_typ = ReaderConsumer<DigitalAnalysisData>.INCOMPAT_TYP_STR[(Byte)incompat_typ_tmp];
            }

            // coord_s
            Object coord_s_tmp = rdr.GetValue(20 + offset);
            // Codes 0 to 4 map to "No", "AD", "AM", "CAD" and "BC6", and the Byte branch repeats
            // the table. Any other number, a null or another type leaves coord_s unassigned, so 3
            // yields "CAD" and 9 yields nothing.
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

            rows.Add(item);
        }

    }
}
