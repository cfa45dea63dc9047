/*
 * Orders DigitalPlanData rows by color or by typ_ref_netwk with null-tolerant IComparer classes,
 * and builds DigitalPlanData rows from a query result. FieldsForSQL supplies a 69-column select
 * list on the alias t, FieldCount reports that count, and AddRow reads one reader row by column
 * position starting at the given offset, so the list order, the count and the indexes in AddRow
 * must stay in step. Null columns become sentinel values (negative infinity, Int32.MinValue, the
 * default DateTime or zero) paired with empty display strings. Each finished row is appended to
 * the inherited rows collection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    // project 'GE06 v3.0.1r3', file 'DigitalPlanFromTerrasysConsumer.cs':

    /// <summary>
    /// Comparers to DigitalPlanData, for <c cref="RowCollection"/> DigitalPlanData_color_DESC_Comparer
    /// </summary>
    /// <date> 6/18/2007 </date>
    public class DigitalPlanData_color_DESC_Comparer : IComparer
    {
        /// <summary>
        /// Sorts by color in descending order and puts rows without a color last; for example "A",
        /// null, "B" comes out as "B", "A", null.
        /// </summary>
        public int Compare(System.Object x, System.Object y)
        {
            // Both arguments are cast straight to DigitalPlanData, so any other object type makes
            // the cast throw.
            DigitalPlanData o_x = (DigitalPlanData)x; DigitalPlanData o_y = (DigitalPlanData)y;
            // Two missing colors count as equal, which keeps the comparer consistent when null
            // rows are sorted among themselves.
            if ((o_x.color == null) && (o_y.color == null))
            {
                return 0;
            }
            else if (o_x.color == null)
            {
                // A null x returns 1 so that it sorts after any y that has a color, even though
                // the order is descending.
                return 1;
            }
            else if (o_y.color == null)
            {
                return - 1;
            }
            else
            {
                // Negating the ordinal-free string CompareTo reverses the order; it is safe from
                // overflow because String.CompareTo returns only -1, 0 or 1.
                return - (o_x.color.CompareTo(o_y.color));
            }
        }
    } // end class DigitalPlanData_color_DESC_Comparer

    /// <summary>
    /// Comparers to DigitalPlanData, for <c cref="RowCollection"/> DigitalPlanData_typ_ref_netwk_ASC_Comparer
    /// </summary>
    /// <date> 6/18/2007 </date>
    public class DigitalPlanData_typ_ref_netwk_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Sorts by typ_ref_netwk in ascending order with missing values first; for example "B",
        /// null, "A" comes out as null, "A", "B".
        /// </summary>
        public int Compare(System.Object x, System.Object y)
        {
            DigitalPlanData o_x = (DigitalPlanData)x; DigitalPlanData o_y = (DigitalPlanData)y;
            if ((o_x.typ_ref_netwk == null) && (o_y.typ_ref_netwk == null))
            {
                return 0;
            }
            else if (o_x.typ_ref_netwk == null)
            {
                // Here a null x returns -1, the mirror of the descending comparer, so nulls lead
                // in ascending order.
                return - 1;
            }
            else if (o_y.typ_ref_netwk == null)
            {
                return 1;
            }
            else
            {
                return o_x.typ_ref_netwk.CompareTo(o_y.typ_ref_netwk);
            }
        }
    } // end class DigitalPlanData_typ_ref_netwk_ASC_Comparer

    /// <summary>
    /// Comparers to DigitalPlanData, for <c cref="RowCollection"/> DigitalPlanData_typ_ref_netwk_DESC_Comparer
    /// </summary>
    /// <date> 6/18/2007 </date>
    public class DigitalPlanData_typ_ref_netwk_DESC_Comparer : IComparer
    {
        /// <summary>
        /// Descending counterpart of the ascending typ_ref_netwk comparer; nulls go last, so "B",
        /// null, "A" comes out as "B", "A", null.
        /// </summary>
        public int Compare(System.Object x, System.Object y)
        {
            DigitalPlanData o_x = (DigitalPlanData)x; DigitalPlanData o_y = (DigitalPlanData)y;
            if ((o_x.typ_ref_netwk == null) && (o_y.typ_ref_netwk == null))
            {
                return 0;
            }
            else if (o_x.typ_ref_netwk == null)
            {
                // Null on the left sorts after a value, keeping nulls at the end just as the color
                // comparer does.
                return 1;
            }
            else if (o_y.typ_ref_netwk == null)
            {
                return - 1;
            }
            else
            {
                return - (o_x.typ_ref_netwk.CompareTo(o_y.typ_ref_netwk));
            }
        }
    } // end class DigitalPlanData_typ_ref_netwk_DESC_Comparer

    /// <summary>
    /// 
    /// <para>Represents the structure <c>TerraSys:US_2004</c>:<c cref="DigitalPlanData"/>.</para>
    /// <para>Fields with null value are filled with empty strings and default values.</para>
    /// </summary>
    /// <date> 6/18/2007 </date>
    public class DigitalPlanFromTerrasysConsumer : ReaderConsumer<DigitalPlanData>
    {
        /// <summary> Gets a string of InformixSQL Fields List,  contained in a Select Statement. </summary>
        override public string FieldsForSQL
        {
            // Column order here fixes the reader ordinals used by AddRow: terrakey is position 0
            // and color is position 68, and the site_name column is aliased to site_or_allot_name.
            get
            {
                return " t.terrakey " + ", " + " t.adm " + ", " + " t.adm_ref_id " + ", " + " t.plan_adm_ref_id " + ", " + " t.ctry " + ", " + " t.notice_typ " + ", " + " t.site_name as site_or_allot_name " + ", " + " t.sfn_id " + ", " + " t.assoc_allot_id " + ", " + " t.tv_chan " + ", " + " t.freq_block " + ", " + " t.fragment " + ", " + " t.freq_assgn " + ", " + " t.erp_h_dbw " + ", " + " t.erp_v_dbw " + ", " + " t.lat_deg " + ", " + " t.lat_ns " + ", " + " t.lat_min " + ", " + " t.lat_sec " + ", " + " t.lat_rdn " + ", " + " t.long_deg " + ", " + " t.long_ew " + ", " + " t.long_min " + ", " + " t.long_sec " + ", " + " t.long_rdn " + ", " + " t.target " + ", " + " t.is_notice " + ", " + " t.d_rcv " + ", " + " t.intent " + ", " + " t.assgn_id " + ", " + " t.d_recog " + ", " + " t.d_updated " + ", " + " t.src_update " + ", " + " t.stage " + ", " + " t.mod_type " + ", " + " t.is_public " + ", " + " t.is_resub " + ", " + " t.d_adm_ntc " + ", " + " t.d_inuse " + ", " + " t.is_digital " + ", " + " t.d_expiry " + ", " + " t.region " + ", " + " t.offset_khz " + ", " + " t.stn_cls " + ", " + " t.tran_sys " + ", " + " t.bdwdth " + ", " + " t.hgt_agl " + ", " + " t.eff_hgtmax " + ", " + " t.erp_h_kw " + ", " + " t.erp_v_kw " + ", " + " t.erp_beam_tilt_dbw " + ", " + " t.beam_tilt_angle " + ", " + " t.polar " + ", " + " t.ant_dir " + ", " + " t.site_alt " + ", " + " t.src_notice " + ", " + " t.is_pub_req " + ", " + " t.d_pub_req " + ", " + " t.freq_min " + ", " + " t.freq_max " + ", " + " t.plan_entry " + ", " + " t.assgn_code " + ", " + " t.are_rmk_conds_met " + ", " + " t.has_signed_commitment " + ", " + " t.rx_mode " + ", " + " t.ref_plan_cfg " + ", " + " t.spect_mask " + ", " + " t.freq_stabl " + ", " + " t.color ";
            }
        }

        /// <summary>
        /// Gets the number of fields on <c>FieldsForSQL</c>.
        /// </summary>
        override public int FieldCount
        {
            get
            {
                // Must equal the number of columns in FieldsForSQL; AddRow reads up to index 68,
                // which is the 69th column.
                return 69;
            }
        }

        /// <summary>
        /// Add data to this table from contents returned from a Query on Datasource.
        /// </summary>
        /// <param name="rdr">
        /// Data obterned from Datasource as <c>IDataReader</c>.
        /// </param>
        /// <param name="offset">
        /// Consume data passing a number as offset. This number is to mark when starts the reading.
        /// </param>
        override public void  AddRow(IDataReader rdr, int offset)
        {
            string trim_str;
            System.Object isNull_Val;
            DigitalPlanData dpd = new DigitalPlanData();
            // Every ordinal is shifted by offset; with an offset of 10, terrakey is read from
            // ordinal 10 and color from ordinal 78.
            dpd.terrakey = (System.Int32)rdr.GetValue(0 + offset);

            // Columns cast without a null check (terrakey, adm, ctry, notice_typ, site_name,
            // fragment, freq_assgn, intent, assgn_id, src_update and stage) must never be null in
            // the result, because a DBNull here would make the cast throw.
            dpd.adm = ((string)rdr.GetValue(1 + offset)).Trim();

            // Optional string columns are trimmed only when present; when null, the property is
            // simply not assigned and keeps whatever value DigitalPlanData starts with.
            isNull_Val = rdr.GetValue(2 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.adm_ref_id = trim_str.Trim(); }
            isNull_Val = rdr.GetValue(3 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.plan_adm_ref_id = trim_str.Trim(); }
            dpd.ctry = ((string)rdr.GetValue(4 + offset)).Trim();
            dpd.notice_typ = ((string)rdr.GetValue(5 + offset)).Trim();
            dpd.site_or_allot_name = ((string)rdr.GetValue(6 + offset)).Trim();
            isNull_Val = rdr.GetValue(7 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.sfn_id = trim_str.Trim(); }
            isNull_Val = rdr.GetValue(8 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.assoc_allot_id = trim_str.Trim(); }
            isNull_Val = rdr.GetValue(9 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.tv_chan = trim_str.Trim(); }
            isNull_Val = rdr.GetValue(10 + offset); if (!IsNull(isNull_Val)) { trim_str = ((string)isNull_Val); dpd.freq_block = trim_str.Trim(); }

            dpd.fragment = ((string)rdr.GetValue(11 + offset)).Trim();
            dpd.freq_assgn = (System.Double)rdr.GetValue(12 + offset);

            // Optional doubles use negative infinity as the null sentinel, so a missing value
            // sorts below every real one, while the _noNull string is empty for display.
            isNull_Val = rdr.GetValue(13 + offset); if (!IsNull(isNull_Val)) { dpd.erp_h_dbw = (System.Double)isNull_Val; dpd.erp_h_dbw_noNull = dpd.erp_h_dbw.ToString(); }
            else { dpd.erp_h_dbw = double.NegativeInfinity; dpd.erp_h_dbw_noNull = ""; }

            isNull_Val = rdr.GetValue(14 + offset); if (!IsNull(isNull_Val)) { dpd.erp_v_dbw = (System.Double)isNull_Val; dpd.erp_v_dbw_noNull = dpd.erp_v_dbw.ToString(); }
            else { dpd.erp_v_dbw = double.NegativeInfinity; dpd.erp_v_dbw_noNull = ""; }

            // Only lat_deg is tested for null; when it is present, the next four columns (lat_ns,
            // lat_min, lat_sec, lat_rdn) are assumed present as well.
            isNull_Val = rdr.GetValue(15 + offset);
            if (!IsNull(isNull_Val))
            {
                // The display string is built from degrees, hemisphere letter, minutes and
                // seconds, while the numeric latitude is taken directly from the fifth column of
                // the group, lat_rdn, at ordinal 19 plus offset.
                dpd.latitude_noNull = UtilsGIS.FormatCoordinate((System.Int32)rdr.GetValue(15 + offset), ((string)rdr.GetValue(15 + offset + 1)).Trim(), (System.Int32)rdr.GetValue(15 + offset + 2), (System.Int32)rdr.GetValue(15 + offset + 3), false); dpd.latitude = (System.Double)rdr.GetValue(15 + offset + 4);
            }
            else { dpd.latitude_noNull = ""; dpd.latitude = 0.0f; }

            isNull_Val = rdr.GetValue(20 + offset);
            if (!IsNull(isNull_Val))
            {
                // Same five-column pattern as latitude, starting at ordinal 20; long_rdn at
                // ordinal 24 gives the numeric longitude, and the true flag marks the value as a
                // longitude for formatting.
                dpd.longitude_noNull = UtilsGIS.FormatCoordinate((System.Int32)rdr.GetValue(20 + offset), ((string)rdr.GetValue(20 + offset + 1)).Trim(), (System.Int32)rdr.GetValue(20 + offset + 2), (System.Int32)rdr.GetValue(20 + offset + 3), true); dpd.longitude = (System.Double)rdr.GetValue(20 + offset + 4);
            }
            else { dpd.longitude_noNull = ""; dpd.longitude = 0.0f; }

            // Optional integers use Int32.MinValue as the null sentinel.
            isNull_Val = rdr.GetValue(25 + offset); if (!IsNull(isNull_Val)) { dpd.target = (System.Int32)isNull_Val; dpd.target_noNull = dpd.target.ToString(); }
            else { dpd.target = System.Int32.MinValue; dpd.target_noNull = ""; }

            // Flag columns become true only when the text begins with an uppercase "T"; any other
            // text gives false, and a null leaves the default value.
            isNull_Val = rdr.GetValue(26 + offset); if (!IsNull(isNull_Val)) { dpd.is_notice = ((string)isNull_Val).StartsWith("T"); }


            // Optional dates fall back to the default DateTime with an empty display string;
            // ToShortDateString follows the current culture.
            isNull_Val = rdr.GetValue(27 + offset); if (!IsNull(isNull_Val)) { dpd.d_rcv = (System.DateTime)isNull_Val; dpd.d_rcv_noNull = dpd.d_rcv.ToShortDateString(); }
            else { dpd.d_rcv = new System.DateTime(); dpd.d_rcv_noNull = ""; }

            dpd.intent = ((string)rdr.GetValue(28 + offset)).Trim();
            dpd.assgn_id = ((string)rdr.GetValue(29 + offset)).Trim();

            isNull_Val = rdr.GetValue(30 + offset); if (!IsNull(isNull_Val)) { dpd.d_recog = (System.DateTime)isNull_Val; dpd.d_recog_noNull = dpd.d_recog.ToShortDateString(); }
            else { dpd.d_recog = new System.DateTime(); dpd.d_recog_noNull = ""; }

            isNull_Val = rdr.GetValue(31 + offset); if (!IsNull(isNull_Val)) { dpd.d_updated = (System.DateTime)isNull_Val; dpd.d_updated_noNull = dpd.d_updated.ToShortDateString(); }
            else { dpd.d_updated = new System.DateTime(); dpd.d_updated_noNull = ""; }

            dpd.src_update = ((string)rdr.GetValue(32 + offset)).Trim();
            dpd.stage = ((string)rdr.GetValue(33 + offset)).Trim();

            isNull_Val = rdr.GetValue(34 + offset); if (!IsNull(isNull_Val)) { dpd.mod_type = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(35 + offset); if (!IsNull(isNull_Val)) { dpd.is_public = ((string)isNull_Val).StartsWith("T"); }

            isNull_Val = rdr.GetValue(36 + offset); if (!IsNull(isNull_Val)) { dpd.is_resub = ((string)isNull_Val).StartsWith("T"); }


            isNull_Val = rdr.GetValue(37 + offset); if (!IsNull(isNull_Val)) { dpd.d_adm_ntc = (System.DateTime)isNull_Val; dpd.d_adm_ntc_noNull = dpd.d_adm_ntc.ToShortDateString(); }
            else { dpd.d_adm_ntc = new System.DateTime(); dpd.d_adm_ntc_noNull = ""; }

            isNull_Val = rdr.GetValue(38 + offset); if (!IsNull(isNull_Val)) { dpd.d_inuse = (System.DateTime)isNull_Val; dpd.d_inuse_noNull = dpd.d_inuse.ToShortDateString(); }
            else { dpd.d_inuse = new System.DateTime(); dpd.d_inuse_noNull = ""; }

            isNull_Val = rdr.GetValue(39 + offset); if (!IsNull(isNull_Val)) { dpd.is_digital = ((string)isNull_Val).StartsWith("T"); }

            isNull_Val = rdr.GetValue(40 + offset); if (!IsNull(isNull_Val)) { dpd.d_expiry = (System.DateTime)isNull_Val; dpd.d_expiry_noNull = dpd.d_expiry.ToShortDateString(); }
            else { dpd.d_expiry = new System.DateTime(); dpd.d_expiry_noNull = ""; }

            isNull_Val = rdr.GetValue(41 + offset); if (!IsNull(isNull_Val)) { dpd.region = ((string)isNull_Val).Trim(); }


            // Unlike most doubles, offset_khz falls back to zero rather than negative infinity
            // when null.
            isNull_Val = rdr.GetValue(42 + offset); if (!IsNull(isNull_Val)) { dpd.offset_khz = (System.Double)isNull_Val; dpd.offset_khz_noNull = dpd.offset_khz.ToString(); }
            else { dpd.offset_khz = 0.0f; dpd.offset_khz_noNull = ""; }


            isNull_Val = rdr.GetValue(43 + offset); if (!IsNull(isNull_Val)) { dpd.stn_cls = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(44 + offset); if (!IsNull(isNull_Val)) { dpd.tran_sys = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(45 + offset); if (!IsNull(isNull_Val)) { dpd.bdwdth = (System.Double)isNull_Val; dpd.bdwdth_noNull = dpd.bdwdth.ToString(); }
            else { dpd.bdwdth = double.NegativeInfinity; dpd.bdwdth_noNull = ""; }

            isNull_Val = rdr.GetValue(46 + offset); if (!IsNull(isNull_Val)) { dpd.hgt_agl = (System.Double)isNull_Val; dpd.hgt_agl_noNull = dpd.hgt_agl.ToString(); }
            else { dpd.hgt_agl = double.NegativeInfinity; dpd.hgt_agl_noNull = ""; }

            isNull_Val = rdr.GetValue(47 + offset); if (!IsNull(isNull_Val)) { dpd.eff_hgtmax = (System.Int32)isNull_Val; dpd.eff_hgtmax_noNull = dpd.eff_hgtmax.ToString(); }
            else { dpd.eff_hgtmax = System.Int32.MinValue; dpd.eff_hgtmax_noNull = ""; }

            isNull_Val = rdr.GetValue(48 + offset); if (!IsNull(isNull_Val)) { dpd.erp_h_kw = (System.Double)isNull_Val; dpd.erp_h_kw_noNull = dpd.erp_h_kw.ToString(); }
            else { dpd.erp_h_kw = double.NegativeInfinity; dpd.erp_h_kw_noNull = ""; }

            isNull_Val = rdr.GetValue(49 + offset); if (!IsNull(isNull_Val)) { dpd.erp_v_kw = (System.Double)isNull_Val; dpd.erp_v_kw_noNull = dpd.erp_v_kw.ToString(); }
            else { dpd.erp_v_kw = double.NegativeInfinity; dpd.erp_v_kw_noNull = ""; }

            isNull_Val = rdr.GetValue(50 + offset); if (!IsNull(isNull_Val)) { dpd.erp_beam_tilt_dbw = (System.Double)isNull_Val; dpd.erp_beam_tilt_dbw_noNull = dpd.erp_beam_tilt_dbw.ToString(); }
            else { dpd.erp_beam_tilt_dbw = double.NegativeInfinity; dpd.erp_beam_tilt_dbw_noNull = ""; }

            // beam_tilt_angle also falls back to zero when null, so a missing tilt reads the same
            // as a zero tilt unless the empty display string is checked.
            isNull_Val = rdr.GetValue(51 + offset); if (!IsNull(isNull_Val)) { dpd.beam_tilt_angle = (System.Double)isNull_Val; dpd.beam_tilt_angle_noNull = dpd.beam_tilt_angle.ToString(); }
            else { dpd.beam_tilt_angle = 0.0f; dpd.beam_tilt_angle_noNull = ""; }

            isNull_Val = rdr.GetValue(52 + offset); if (!IsNull(isNull_Val)) { dpd.polar = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(53 + offset); if (!IsNull(isNull_Val)) { dpd.ant_dir = ((string)isNull_Val).Trim(); }

            // site_alt follows the integer pattern: Int32.MinValue and an empty string when null.
            isNull_Val = rdr.GetValue(54 + offset); if (!IsNull(isNull_Val)) { dpd.site_alt = (System.Int32)isNull_Val; dpd.site_alt_noNull = dpd.site_alt.ToString(); }
            else { dpd.site_alt = System.Int32.MinValue; dpd.site_alt_noNull = ""; }

            isNull_Val = rdr.GetValue(55 + offset); if (!IsNull(isNull_Val)) { dpd.src_notice = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(56 + offset); if (!IsNull(isNull_Val)) { dpd.is_pub_req = ((string)isNull_Val).StartsWith("T"); }


            isNull_Val = rdr.GetValue(57 + offset); if (!IsNull(isNull_Val)) { dpd.d_pub_req = (System.DateTime)isNull_Val; dpd.d_pub_req_noNull = dpd.d_pub_req.ToShortDateString(); }
            else { dpd.d_pub_req = new System.DateTime(); dpd.d_pub_req_noNull = ""; }

            isNull_Val = rdr.GetValue(58 + offset); if (!IsNull(isNull_Val)) { dpd.freq_min = (System.Double)isNull_Val; dpd.freq_min_noNull = dpd.freq_min.ToString(); }
            else { dpd.freq_min = double.NegativeInfinity; dpd.freq_min_noNull = ""; }

            isNull_Val = rdr.GetValue(59 + offset); if (!IsNull(isNull_Val)) { dpd.freq_max = (System.Double)isNull_Val; dpd.freq_max_noNull = dpd.freq_max.ToString(); }
            else { dpd.freq_max = double.NegativeInfinity; dpd.freq_max_noNull = ""; }

            isNull_Val = rdr.GetValue(60 + offset); if (!IsNull(isNull_Val)) { dpd.plan_entry = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(61 + offset); if (!IsNull(isNull_Val)) { dpd.assgn_code = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(62 + offset); if (!IsNull(isNull_Val)) { dpd.are_rmk_conds_met = ((string)isNull_Val).StartsWith("T"); }

            isNull_Val = rdr.GetValue(63 + offset); if (!IsNull(isNull_Val)) { dpd.has_signed_commitment = ((string)isNull_Val).StartsWith("T"); }

            isNull_Val = rdr.GetValue(64 + offset); if (!IsNull(isNull_Val)) { dpd.rx_mode = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(65 + offset); if (!IsNull(isNull_Val)) { dpd.ref_plan_cfg = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(66 + offset); if (!IsNull(isNull_Val)) { dpd.spect_mask = ((string)isNull_Val).Trim(); }

            isNull_Val = rdr.GetValue(67 + offset); if (!IsNull(isNull_Val)) { dpd.freq_stabl = ((string)isNull_Val).Trim(); }

            // color is the last column, at index 68, and is the value used by the color comparer
            // above; it stays unassigned when null.
            isNull_Val = rdr.GetValue(68 + offset); if (!IsNull(isNull_Val)) { dpd.color = ((string)isNull_Val).Trim(); }

            // The row is added only after every column has been read, so a failed cast earlier
            // leaves the collection unchanged for this row.
            rows.Add(dpd);

        }
    } // end class DigitalPlanFromTerrasysConsumer
} // end namespace brivodex.br.ge06.sql
