/*
 * Turns one database row of 77 plan columns into a DigitalPlanData object and collects the
 * results. FieldsForSQL supplies the select list, and the order of that list fixes the ordinal
 * that every read in AddRow uses. FieldCount reports the width of that list. AddRow reads the
 * columns starting at a caller-supplied offset and appends each finished object to the inherited
 * rows collection. Many nullable columns fill two fields: a typed value, which gets a fallback
 * when the column is null, and a _noNull display string, which is empty in that case.
 */
using System;
using System.Data;

using brivodex.br.ge06.sql; using brivodex.br.ge06.utils;
using System.Runtime.CompilerServices;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Consumes reader rows into DigitalPlanData objects, one object per AddRow call, using the
    /// select list, column count and row-mapping hooks of ReaderConsumer.
    /// </summary>
    public class DigitalPlanConsumer : ReaderConsumer<DigitalPlanData>
    {
        /// <summary>
        /// Builds the comma-separated select list from columns under the aliases t, g and z, so the
        /// surrounding query must define those three aliases. Position in this list is the contract
        /// with AddRow: terrakey is column 0 and typ_ref_netwk is column 76. Inserting, removing or
        /// reordering an entry shifts every later ordinal, and FieldCount and the indexes in AddRow
        /// must then change with it.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                // Each fragment begins or ends with a space, so the concatenated pieces stay
                // separated. The one AS alias, allot_geo_area, only renames a column and does not
                // change its position.
                return " t.terrakey " +
                    ", t.adm " +
                    ", t.adm_ref_id " +
                    ", t.plan_adm_ref_id " +
                    ", t.ctry " +
                    ", t.notice_typ " +
                    ", t.site_name " +
                    ", g.allot_name " +
                    ", t.sfn_id " +
                    ", t.assoc_allot_id " +
                    ", t.tv_chan " +
                    ", t.freq_block " +
                    ", t.fragment " +
                    ", z.remark_1 " +
                    ", z.remark_2 " +
                    ", z.remark_3 " +
                    ", t.freq_assgn " +
                    ", t.erp_h_dbw " +
                    ", t.erp_v_dbw " +
                    ", t.lat_deg " +
                    ", t.lat_ns " +
                    ", t.lat_min " +
                    ", t.lat_sec " +
                    ", t.lat_rdn " +
                    ", t.long_deg " +
                    ", t.long_ew " +
                    ", t.long_min " +
                    ", t.long_sec " +
                    ", t.long_rdn " +
                    ", t.target " +
                    ", t.is_notice " +
                    ", g.nb_sub_areas " +
                    ", g.geo_area as allot_geo_area " +
                    ", g.allotkey " +
                    ", t.d_rcv " +
                    ", t.intent " +
                    ", t.assgn_id " +
                    ", t.d_recog " +
                    ", t.d_updated " +
                    ", t.src_update " +
                    ", t.stage " +
                    ", t.mod_type " +
                    ", t.is_public " +
                    ", t.is_resub " +
                    ", t.d_adm_ntc " +
                    ", t.d_inuse " +
                    ", t.is_digital " +
                    ", t.d_expiry " +
                    ", t.region " +
                    ", t.offset_khz " +
                    ", t.stn_cls " +
                    ", t.tran_sys " +
                    ", t.bdwdth " +
                    ", t.hgt_agl " +
                    ", t.eff_hgtmax " +
                    ", t.erp_h_kw " +
                    ", t.erp_v_kw " +
                    ", t.erp_beam_tilt_dbw " +
                    ", t.beam_tilt_angle " +
                    ", t.polar " +
                    ", t.ant_dir " +
                    ", t.site_alt " +
                    ", t.src_notice " +
                    ", t.is_pub_req " +
                    ", t.d_pub_req " +
                    ", t.freq_min " +
                    ", t.freq_max " +
                    ", t.plan_entry " +
                    ", t.assgn_code " +
                    ", t.are_rmk_conds_met " +
                    ", t.has_signed_commitment " +
                    ", t.rx_mode " +
                    ", t.ref_plan_cfg " +
                    ", t.spect_mask " +
                    ", t.freq_stabl " +
                    ", t.color " +
                    ", g.typ_ref_netwk ";
            }
        }

        /// <summary>
        /// Must equal the number of entries in FieldsForSQL. It is 77, matching the highest index
        /// AddRow reads, 76 + offset. A caller laying out several consumers side by side in one row
        /// can use it to compute the next consumer's offset.
        /// </summary>
        public override int FieldCount
        {
            get { return 77; }
        }

        /// <summary>
        /// offset is the reader ordinal of this consumer's first column. With offset 5, terrakey is
        /// read at ordinal 5 and typ_ref_netwk at 81. Each call builds one object from the current
        /// reader row and appends it to rows, so the caller advances the reader and calls this once
        /// per row.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            DigitalPlanData data = new DigitalPlanData();
            // terrakey, adm, ctry, notice_typ, fragment, freq_assgn, intent, assgn_id, src_update
            // and stage are cast with no null check. These columns must be non-null and of the
            // expected type, or the cast throws and no object is added for the row.
            data.terrakey = (int) rdr.GetValue(0 + offset);
            data.adm = ((String) rdr.GetValue(1 + offset)).Trim();
            // temp is reused for several columns in turn. Each branch that uses it first assigns
            // it a fresh reader value.
            Object temp;
            // Optional text columns follow one pattern: when IsNull reports a value, it is cast to
            // string and trimmed; otherwise the field keeps whatever default DigitalPlanData gives
            // it.
            if (!IsNull((temp = rdr.GetValue(2 + offset))))
            {
                data.adm_ref_id = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(3 + offset))))
            {
                data.plan_adm_ref_id = ((String) temp).Trim();
            }
            data.ctry = ((String) rdr.GetValue(4 + offset)).Trim();
            data.notice_typ = ((String) rdr.GetValue(5 + offset)).Trim();
            // site_name and allot_name fill one field, site_or_allot_name. The site name is
            // trimmed first, so a name of only spaces counts as empty and falls through to the
            // allotment name.
            if (!IsNull((temp = rdr.GetValue(6 + offset))))
            {
                temp = ((String) temp).Trim();
            }
            // The emptiness test runs after trimming. For example, a site_name of "  " becomes "",
            // which sends control to the else branch.
            if (!IsNull(temp) && !((String) temp).Equals(""))
            {
                data.site_or_allot_name = (String) temp;
            }
            else
            {
                // 6 + offset + 1 is column 7, allot_name. The allotment name is used as read,
                // without trimming. If it is null or empty as well, site_or_allot_name is left
                // unset.
                temp = rdr.GetValue(6 + offset + 1);
                if (!IsNull(temp) && !((String) temp).Equals(""))
                {
                    data.site_or_allot_name = (String) temp;
                }
            }
            if (!IsNull((temp = rdr.GetValue(8 + offset))))
            {
                data.sfn_id = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(9 + offset))))
            {
                data.assoc_allot_id = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(10 + offset))))
            {
                data.tv_chan = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(11 + offset))))
            {
                data.freq_block = ((String) temp).Trim();
            }
            data.fragment = ((String) rdr.GetValue(12 + offset)).Trim();
            if (!IsNull((temp = rdr.GetValue(13 + offset))))
            {
                data.remark_1 = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(14 + offset))))
            {
                data.remark_2 = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(15 + offset))))
            {
                data.remark_3 = ((String) temp).Trim();
            }
            // freq_assgn is one of the required columns: it must be present and already a double,
            // because the unboxing cast does no numeric conversion.
            data.freq_assgn = (double) rdr.GetValue(16 + offset);
            // For these power columns, a null becomes Double.NegativeInfinity in the typed field
            // and "" in the display string. A reader of the typed value has to test for that
            // sentinel rather than for zero.
            if (!IsNull((temp = rdr.GetValue(17 + offset))))
            {
                data.erp_h_dbw = (double) temp;
                data.erp_h_dbw_noNull = data.erp_h_dbw.ToString();
            }
            else
            {
                data.erp_h_dbw = Double.NegativeInfinity;
                data.erp_h_dbw_noNull = "";
            }
            if (!IsNull((temp = rdr.GetValue(18 + offset))))
            {
                data.erp_v_dbw = (double) temp;
                data.erp_v_dbw_noNull = data.erp_v_dbw.ToString();
            }
            else
            {
                data.erp_v_dbw = Double.NegativeInfinity;
                data.erp_v_dbw_noNull = "";
            }
            //lat_deg, lat_ns, lat_min,lat_sec,lat_rdn
            if (!IsNull((temp = rdr.GetValue(19 + offset))))
            {
                // Only lat_deg is tested for null. When it is present, lat_ns, lat_min and lat_sec
                // at the next three ordinals are assumed present and passed to cf.FormatCoordinate
                // with the flag false; the longitude call passes true.
                data.latitude_noNull = cf.FormatCoordinate((int) rdr.GetValue(19 + offset)
                    , ((String) rdr.GetValue(19 + offset + 1)).Trim()
                    , (int) rdr.GetValue(19 + offset + 2)
                    , (int) rdr.GetValue(19 + offset + 3)
                    , false);
                // The typed latitude is taken directly from lat_rdn, column 23, and is not
                // computed from the degree, minute and second parts used for the display string.
                data.latitude = (double) rdr.GetValue(19 + offset + 4);
            }
            else
            {
                data.latitude_noNull = "";
                // A missing latitude becomes 0, unlike the power columns, so a null latitude and a
                // stored zero look the same in this field; only latitude_noNull being "" tells
                // them apart.
                data.latitude = 0;
            }
            //long_deg,long_ew,long_min,long_sec,long_rdn
            if (!IsNull((temp = rdr.GetValue(24 + offset))))
            {
                // This block mirrors latitude for columns 24 to 28. long_ew supplies the
                // hemisphere text and long_rdn the typed value.
                data.longitude_noNull = cf.FormatCoordinate((int) rdr.GetValue(24 + offset)
                    , ((String) rdr.GetValue(24 + offset + 1)).Trim()
                    , (int) rdr.GetValue(24 + offset + 2)
                    , (int) rdr.GetValue(24 + offset + 3)
                    , true);
                data.longitude = (double) rdr.GetValue(24 + offset + 4);
            }
            else
            {
                data.longitude_noNull = "";
                data.longitude = 0;
            }
            // Integer columns use Int32.MinValue as the null sentinel. For example, a null target
            // gives target = Int32.MinValue and target_noNull = "".
            if (!IsNull((temp = rdr.GetValue(29 + offset))))
            {
                data.target = (int) temp;
                data.target_noNull = data.target.ToString();
            }
            else
            {
                data.target = Int32.MinValue;
                data.target_noNull = "";
            }
            // Flag columns become true only when the text begins with an uppercase T, so "T" and
            // "True" give true, while "F" or a lowercase "t" give false. A null leaves the field
            // at its default.
            if (!IsNull((temp = rdr.GetValue(30 + offset))))
            {
                data.is_notice = ((String) temp).StartsWith("T");
            }
            if (!IsNull((temp = rdr.GetValue(31 + offset))))
            {
                data.nb_sub_areas = (int) temp;
                data.nb_sub_areas_noNull = data.nb_sub_areas.ToString();
            }
            else
            {
                data.nb_sub_areas = Int32.MinValue;
                data.nb_sub_areas_noNull = "";
            }
            // allot_geo_area is read at column 32 through the AS alias in FieldsForSQL.
            if (!IsNull((temp = rdr.GetValue(32 + offset))))
            {
                data.allot_geo_area = ((String) temp).Trim();
            }
            if (!IsNull((temp = rdr.GetValue(33 + offset))))
            {
                data.allotkey = (int) temp;
                data.allotkey_noNull = data.allotkey.ToString();
            }
            else
            {
                data.allotkey = Int32.MinValue;
                data.allotkey_noNull = "";
            }
            // Date columns use new DateTime(), which is DateTime.MinValue, as the null sentinel.
            // The display string comes from ToShortDateString and so follows the current culture's
            // short date format.
            temp = rdr.GetValue(34 + offset);

            if (!IsNull(temp))
            {
                data.d_rcv = (DateTime) temp;
                data.d_rcv_noNull = data.d_rcv.ToShortDateString();
            }
            else
            {
                data.d_rcv = new DateTime();
                data.d_rcv_noNull = "";
            }
            // intent and assgn_id have no null check, so they belong to the required columns
            // listed above.
            data.intent = ((String) rdr.GetValue(35 + offset)).Trim();
            data.assgn_id = ((String) rdr.GetValue(36 + offset)).Trim();
            Object d_recog = rdr.GetValue(37 + offset);

            if (!IsNull(d_recog))
            {
                data.d_recog = (DateTime) d_recog;
                data.d_recog_noNull = data.d_recog.ToShortDateString();
            }
            else
            {
                data.d_recog = new DateTime();
                data.d_recog_noNull = "";
            }
            Object d_updated = rdr.GetValue(38 + offset);

            if (!IsNull(d_updated))
            {
                data.d_updated = (DateTime) d_updated;
                data.d_updated_noNull = data.d_updated.ToShortDateString();
            }
            else
            {
                data.d_updated = new DateTime();
                data.d_updated_noNull = "";
            }
            // src_update and stage are also read without a null check and must be non-null
            // strings.
            data.src_update = ((String) rdr.GetValue(39 + offset)).Trim();
            data.stage = ((String) rdr.GetValue(40 + offset)).Trim();
            // From here on, each column is first held in a local named after it before being
            // tested. This is the same null handling as the temp pattern above.
            Object mod_type = rdr.GetValue(41 + offset);

            if (!IsNull(mod_type))
            {
                data.mod_type = ((String) mod_type).Trim();
            }
            Object is_public = rdr.GetValue(42 + offset);

            if (!IsNull(is_public))
            {
                data.is_public = ((String) is_public).StartsWith("T");
            }
            Object is_resub = rdr.GetValue(43 + offset);

            if (!IsNull(is_resub))
            {
                data.is_resub = ((String) is_resub).StartsWith("T");
            }

            Object d_adm_ntc = rdr.GetValue(44 + offset);

            if (!IsNull(d_adm_ntc))
            {
                data.d_adm_ntc = (DateTime) d_adm_ntc;
                data.d_adm_ntc_noNull = data.d_adm_ntc.ToShortDateString();
            }
            else
            {
                data.d_adm_ntc = new DateTime();
                data.d_adm_ntc_noNull = "";
            }
            Object d_inuse = rdr.GetValue(45 + offset);

            if (!IsNull(d_inuse))
            {
                data.d_inuse = (DateTime) d_inuse;
                data.d_inuse_noNull = data.d_inuse.ToShortDateString();
            }
            else
            {
                data.d_inuse = new DateTime();
                data.d_inuse_noNull = "";
            }
            // is_digital uses the same leading "T" rule as the other flags.
            Object is_digital = rdr.GetValue(46 + offset);

            if (!IsNull(is_digital))
            {
                data.is_digital = ((String) is_digital).StartsWith("T");
            }

            Object d_expiry = rdr.GetValue(47 + offset);

            if (!IsNull(d_expiry))
            {
                data.d_expiry = (DateTime) d_expiry;
                data.d_expiry_noNull = data.d_expiry.ToShortDateString();
            }
            else
            {
                data.d_expiry = new DateTime();
                data.d_expiry_noNull = "";
            }
            Object region = rdr.GetValue(48 + offset);

            if (!IsNull(region))
            {
                data.region = ((String) region).Trim();
            }
            // offset_khz falls back to 0, not to NegativeInfinity, so a stored zero offset and a
            // null one differ only in offset_khz_noNull.
            Object offset_khz = rdr.GetValue(49 + offset);

            if (!IsNull(offset_khz))
            {
                data.offset_khz = (double) offset_khz;
                data.offset_khz_noNull = data.offset_khz.ToString();
            }
            else
            {
                data.offset_khz = 0;
                data.offset_khz_noNull = "";
            }
            Object stn_cls = rdr.GetValue(50 + offset);

            if (!IsNull(stn_cls))
            {
                data.stn_cls = ((String) stn_cls).Trim();
            }
            Object tran_sys = rdr.GetValue(51 + offset);

            if (!IsNull(tran_sys))
            {
                data.tran_sys = ((String) tran_sys).Trim();
            }
            // bdwdth and hgt_agl follow the NegativeInfinity rule of the other double
            // measurements.
            Object bdwdth = rdr.GetValue(52 + offset);

            if (!IsNull(bdwdth))
            {
                data.bdwdth = (double) bdwdth;
                data.bdwdth_noNull = data.bdwdth.ToString();
            }
            else
            {
                data.bdwdth = Double.NegativeInfinity;
                data.bdwdth_noNull = "";
            }
            Object hgt_agl = rdr.GetValue(53 + offset);

            if (!IsNull(hgt_agl))
            {
                data.hgt_agl = (double) hgt_agl;
                data.hgt_agl_noNull = data.hgt_agl.ToString();
            }
            else
            {
                data.hgt_agl = Double.NegativeInfinity;
                data.hgt_agl_noNull = "";
            }
            // eff_hgtmax is unboxed as int, so the column must come back as a 32-bit integer; a
            // wider or decimal type would make the cast throw.
            Object eff_hgtmax = rdr.GetValue(54 + offset);

            if (!IsNull(eff_hgtmax))
            {
                data.eff_hgtmax = (int) eff_hgtmax;
                data.eff_hgtmax_noNull = data.eff_hgtmax.ToString();
            }
            else
            {
                data.eff_hgtmax = Int32.MinValue;
                data.eff_hgtmax_noNull = "";
            }
            // Both kilowatt columns use the NegativeInfinity sentinel, like their dBW counterparts
            // at 17 and 18.
            Object erp_h_kw = rdr.GetValue(55 + offset);

            if (!IsNull(erp_h_kw))
            {
                data.erp_h_kw = (double) erp_h_kw;
                data.erp_h_kw_noNull = data.erp_h_kw.ToString();
            }
            else
            {
                data.erp_h_kw = Double.NegativeInfinity;
                data.erp_h_kw_noNull = "";
            }
            Object erp_v_kw = rdr.GetValue(56 + offset);

            if (!IsNull(erp_v_kw))
            {
                data.erp_v_kw = (double) erp_v_kw;
                data.erp_v_kw_noNull = data.erp_v_kw.ToString();
            }
            else
            {
                data.erp_v_kw = Double.NegativeInfinity;
                data.erp_v_kw_noNull = "";
            }
            Object erp_beam_tilt_dbw = rdr.GetValue(57 + offset);

            if (!IsNull(erp_beam_tilt_dbw))
            {
                data.erp_beam_tilt_dbw = (double) erp_beam_tilt_dbw;
                data.erp_beam_tilt_dbw_noNull = data.erp_beam_tilt_dbw.ToString();
            }
            else
            {
                data.erp_beam_tilt_dbw = Double.NegativeInfinity;
                data.erp_beam_tilt_dbw_noNull = "";
            }
            // beam_tilt_angle falls back to 0, like offset_khz, so only the empty display string
            // shows that the angle was null.
            Object beam_tilt_angle = rdr.GetValue(58 + offset);

            if (!IsNull(beam_tilt_angle))
            {
                data.beam_tilt_angle = (double) beam_tilt_angle;
                data.beam_tilt_angle_noNull = data.beam_tilt_angle.ToString();
            }
            else
            {
                data.beam_tilt_angle = 0;
                data.beam_tilt_angle_noNull = "";
            }
            Object polar = rdr.GetValue(59 + offset);

            if (!IsNull(polar))
            {
                data.polar = ((String) polar).Trim();
            }
            Object ant_dir = rdr.GetValue(60 + offset);

            if (!IsNull(ant_dir))
            {
                data.ant_dir = ((String) ant_dir).Trim();
            }
            // site_alt uses the Int32.MinValue sentinel, like the other integer columns.
            Object site_alt = rdr.GetValue(61 + offset);

            if (!IsNull(site_alt))
            {
                data.site_alt = (int) site_alt;
                data.site_alt_noNull = data.site_alt.ToString();
            }
            else
            {
                data.site_alt = Int32.MinValue;
                data.site_alt_noNull = "";
            }
            Object src_notice = rdr.GetValue(62 + offset);

            if (!IsNull(src_notice))
            {
                data.src_notice = ((String) src_notice).Trim();
            }
            Object is_pub_req = rdr.GetValue(63 + offset);

            if (!IsNull(is_pub_req))
            {
                data.is_pub_req = ((String) is_pub_req).StartsWith("T");
            }
            // d_pub_req follows the same date handling: DateTime.MinValue and "" when null.
            Object d_pub_req = rdr.GetValue(64 + offset);

            if (!IsNull(d_pub_req))
            {
                data.d_pub_req = (DateTime) d_pub_req;
                data.d_pub_req_noNull = data.d_pub_req.ToShortDateString();
            }
            else
            {
                data.d_pub_req = new DateTime();
                data.d_pub_req_noNull = "";
            }
            // freq_min and freq_max both fall back to NegativeInfinity, so a range read from two
            // null columns has equal, infinite ends.
            Object freq_min = rdr.GetValue(65 + offset);

            if (!IsNull(freq_min))
            {
                data.freq_min = (double) freq_min;
                data.freq_min_noNull = data.freq_min.ToString();
            }
            else
            {
                data.freq_min = Double.NegativeInfinity;
                data.freq_min_noNull = "";
            }
            Object freq_max = rdr.GetValue(66 + offset);

            if (!IsNull(freq_max))
            {
                data.freq_max = (double) freq_max;
                data.freq_max_noNull = data.freq_max.ToString();
            }
            else
            {
                data.freq_max = Double.NegativeInfinity;
                data.freq_max_noNull = "";
            }

            // Columns 67 to 76 fill only their own fields: text is trimmed, and flags use the
            // leading "T" rule. None of them gets a display string or a sentinel.
            Object planEntry = rdr.GetValue(67 + offset);
            if (!IsNull(planEntry))
            {
                data.plan_entry = ((String)planEntry).Trim();
            }
            Object assgn_code = rdr.GetValue(68 + offset);
            if (!IsNull(assgn_code))
            {
                data.assgn_code = ((String)assgn_code).Trim();
            }
            // A null in are_rmk_conds_met or has_signed_commitment leaves the field at its default
            // rather than setting it to false here.
            Object condsMet = rdr.GetValue(69 + offset);
            if (!IsNull(condsMet))
            {
                data.are_rmk_conds_met = ((String)condsMet).StartsWith("T");
            }
            Object hasSignedCommitment = rdr.GetValue(70 + offset);
            if (!IsNull(hasSignedCommitment))
            {
                data.has_signed_commitment = ((String)hasSignedCommitment).StartsWith("T");
            }
            Object rxMode = rdr.GetValue(71 + offset);
            if (!IsNull(rxMode))
            {
                data.rx_mode = ((String)rxMode).Trim();
            }
            Object refPlan = rdr.GetValue(72 + offset);
            if (!IsNull(refPlan))
            {
                data.ref_plan_cfg = ((String)refPlan).Trim();
            }
            Object spectMask = rdr.GetValue(73 + offset);
            if (!IsNull(spectMask))
            {
                data.spect_mask = ((String)spectMask).Trim();
            }
            Object freqStable = rdr.GetValue(74 + offset);
            if (!IsNull(freqStable))
            {
                data.freq_stabl = ((String)freqStable).Trim();
            }
            Object color = rdr.GetValue(75 + offset);
            if (!IsNull(color))
            {
                data.color = ((String)color).Trim();
            }
            // typ_ref_netwk is the last column, index 76, which is why FieldCount is 77.
            Object typ_ref_netwk = rdr.GetValue(76 + offset);
            if (!IsNull(typ_ref_netwk))
            {
                data.typ_ref_netwk = ((String)typ_ref_netwk).Trim();
            }
            // The object is appended only after every column has been read. An exception from any
            // cast above therefore adds nothing for that row.
            rows.Add(data);
        }
    }
}
