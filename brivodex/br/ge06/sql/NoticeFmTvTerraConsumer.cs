/*
 * Maps one row of a database query into a NoticeFmtvTerraData object and appends it to the
 * inherited rows collection. FieldsForSQL supplies the select list, every column prefixed with the
 * alias t, so the caller's query must give the source table that alias. FieldCount reports how
 * many columns the list holds. AddRow then reads exactly those columns by position, starting at a
 * caller-supplied offset. The list order, the count and the positions read in AddRow must stay in
 * step; adding, removing or reordering a column means changing all three together.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using brivodex.br.ge06.utils;



namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Reader consumer for the t-aliased table: the select list, its width and a per-row mapper
    /// that fills NoticeFmtvTerraData. IsNull and the rows list used here come from the
    /// ReaderConsumer base class.
    /// </summary>
    public class NoticeFmtvTerraConsumer : ReaderConsumer<NoticeFmtvTerraData>
    {
        public override string FieldsForSQL
        {
            get
            {
                // Each fragment starts with a comma and a space and ends with a space, so the
                // joined text is a valid comma-separated list that can be dropped between SELECT
                // and FROM. The position of each name here is the reader index AddRow uses for it,
                // relative to the offset: terrakey is 0, freq_stabl is 24, site_name is 49 and
                // freq_max is 93.
                return " t.terrakey " +
                       ", t.intent " +
                       ", t.mod_type " +
                       ", t.fragment " +
                       ", t.assgn_id " +
                       ", t.adm_ref_id " +
                       ", t.plan_adm_ref_id " +
                       ", t.notice_typ " +
                       ", t.adm " +
                       ", t.ctry " +
                       ", t.call_sign " +
                       ", t.stn_id " +
                       ", t.addr_code " +
                       ", t.op_agcy " +
                       ", t.d_adm_ntc " +
                       ", t.d_inuse " +
                       ", t.d_rcv " +
                       ", t.d_expiry " +
                       ", t.prov " +
                       ", t.region " +
                       ", t.freq_assgn " +
                       ", t.freq_vcarr " +
                       ", t.freq_scarr " +
                       ", t.tv_chan " +
                       ", t.freq_stabl " +
                       ", t.oset_v_12 " +
                       ", t.oset_v_khz " +
                       ", t.oset_s_12 " +
                       ", t.oset_s_khz " +
                       ", t.offset_khz " +
                       ", t.stn_cls " +
                       ", t.tran_sys " +
                       ", t.color " +
                       ", t.emi_cls " +
                       ", t.bdwdth " +
                       ", t.hgt_agl " +
                       ", t.eff_hgtmax " +
                       ", t.erp_dbw " +
                       ", t.erp_kw " +
                       ", t.erp_h_dbw " +
                       ", t.erp_h_kw " +
                       ", t.erp_v_dbw " +
                       ", t.erp_v_kw " +
                       ", t.erp_beam_tilt_dbw " +
                       ", t.beam_tilt_angle " +
                       ", t.polar " +
                       ", t.ant_dir " +
                       ", t.azm_max_e " +
                       ", t.pwr_ratio " +
                       ", t.site_name " +
                       ", t.long_deg " +
                       ", t.long_ew " +
                       ", t.long_min " +
                       ", t.long_sec " +
                       ", t.lat_deg " +
                       ", t.lat_ns " +
                       ", t.lat_min " +
                       ", t.lat_sec " +
                       ", t.long_dec " +
                       ", t.lat_dec " +
                       ", t.long_rdn " +
                       ", t.lat_rdn " +
                       ", t.site_alt " +
                       ", t.eu_ref " +
                       ", t.eu " +
                       ", t.fdg_observ " +
                       ", t.d_recog " +
                       ", t.src_notice " +
                       ", t.d_updated " +
                       ", t.src_update " +
                       ", t.stage " +
                       ", t.amend_type " +
                       ", t.is_notice " +
                       ", t.is_public " +
                       ", t.is_resub " +
                       ", t.is_digital " +
                       ", t.is_pub_req " +
                       ", t.d_pub_req " +
                       ", t.target " +
                       ", t.plan_entry " +
                       ", t.assgn_code " +
                       ", t.are_rmk_conds_met " +
                       ", t.has_signed_commitment " +
                       ", t.sfn_id " +
                       ", t.assoc_allot_id " +
                       ", t.assoc_allot_sfn_id " +
                       ", t.spect_mask " +
                       ", t.rx_mode " +
                       ", t.ref_plan_cfg " +
                       ", t.freq_block "+
                       ", t.pwr_dens " +
                       ", t.pwr_dens_reference "+
                       ", t.freq_min " +
                       ", t.freq_max ";
            }
        }

        public override int FieldCount
        {
            // Must equal the number of names in FieldsForSQL, which is 94, and one more than the
            // highest index AddRow reads (93 + offset). A caller that places other columns after
            // these in the same row can use this value as the next offset.
            get { return 94; }
        }

        /// <summary>
        /// Builds one data object from the reader's current row and appends it to rows. Columns are
        /// read by position as offset + n, where n is the column's place in FieldsForSQL. For
        /// example, with offset 5, terrakey comes from reader column 5 and freq_max from column 98,
        /// so this select list can follow five other columns in a wider query. The casts unbox
        /// directly, so each column must come back as exactly int, double, string or DateTime; a
        /// provider returning, say, decimal or short for one of them makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            // A new object per call, so rows never shares instances between calls. A field left
            // unassigned below keeps whatever default NoticeFmtvTerraData gives it.
            NoticeFmtvTerraData data = new NoticeFmtvTerraData();

            // terrakey, intent, fragment, assgn_id, notice_typ, adm, ctry, freq_assgn, bdwdth,
            // freq_min and freq_max are read without an IsNull check. The query must therefore
            // never yield a null in those columns, because casting a DBNull value to string, int
            // or double throws and the row is not added.
            data.terrakey = (int)rdr.GetValue(0 + offset);

            // Trim removes leading and trailing white space, so a padded fixed-width value such as
            // "ABC   " is stored as "ABC".
            data.intent = ((string)rdr.GetValue(1 + offset)).Trim();

            // tmp holds the raw column value so that each nullable column is fetched from the
            // reader once, tested with IsNull, and then cast, all inside the same if condition.
            Object tmp;
            // For nullable text columns, a null leaves the field unassigned instead of storing an
            // empty string. Code that reads these fields must allow for their default value, not
            // assume "".
            if (!IsNull(tmp = rdr.GetValue(2 + offset)))
            {
                data.mod_type = ((string)tmp).Trim();
            }

            data.fragment = ((string)rdr.GetValue(3 + offset)).Trim();

            data.assgn_id = ((string)rdr.GetValue(4 + offset)).Trim();

            if (!IsNull(tmp = rdr.GetValue(5 + offset)))
            {
                data.adm_ref_id = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(6 + offset)))
            {
                data.plan_adm_ref_id = ((string)tmp).Trim();
            }

            data.notice_typ = ((string)rdr.GetValue(7 + offset)).Trim();

            data.adm = ((string)rdr.GetValue(8 + offset)).Trim();

            data.ctry = ((string)rdr.GetValue(9 + offset)).Trim();

            if (!IsNull(tmp = rdr.GetValue(10 + offset)))
            {
                data.call_sign = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(11 + offset)))
            {
                data.stn_id = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(12 + offset)))
            {
                data.addr_code = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(13 + offset)))
            {
                data.op_agcy = ((string)tmp).Trim();
            }

            // Nullable dates fill two fields: the DateTime itself and a _noNull display string.
            // When a value is present, the string comes from ToShortDateString, which follows the
            // current culture's short date pattern, so the same date can render differently on
            // machines with different regional settings.
            if (!IsNull(tmp = rdr.GetValue(14 + offset)))
            {
                data.d_adm_ntc = (DateTime)tmp;
                data.d_adm_ntc_noNull = data.d_adm_ntc.ToShortDateString();
            }
            else
            {
                // A null date becomes default(DateTime), which is DateTime.MinValue, paired with
                // an empty display string. Code that must tell "no date" apart from a real date
                // should test the _noNull string for "" or compare against DateTime.MinValue.
                data.d_adm_ntc = new DateTime();
                data.d_adm_ntc_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(15 + offset)))
            {
                data.d_inuse = (DateTime)tmp;
                data.d_inuse_noNull = data.d_inuse.ToShortDateString();
            }
            else
            {
                data.d_inuse = new DateTime();
                data.d_inuse_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(16 + offset)))
            {
                data.d_rcv = (DateTime)tmp;
                data.d_rcv_noNull = data.d_rcv.ToShortDateString();
            }
            else
            {
                data.d_rcv = new DateTime();
                data.d_rcv_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(17 + offset)))
            {
                data.d_expiry = (DateTime)tmp;
                data.d_expiry_noNull = data.d_expiry.ToShortDateString();
            }
            else
            {
                data.d_expiry = new DateTime();
                data.d_expiry_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(18 + offset)))
            {
                data.prov = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(19 + offset)))
            {
                data.region = ((string)tmp).Trim();
            }

            // freq_assgn is cast straight to double and has no _noNull companion, unlike
            // freq_vcarr and freq_scarr below.
            data.freq_assgn = (double)rdr.GetValue(20 + offset);

            if (!IsNull(tmp = rdr.GetValue(21 + offset)))
            {
                data.freq_vcarr = (double)tmp;
                data.freq_vcarr_noNull = data.freq_vcarr.ToString();
            }
            else
            {
                // A null double is stored as double.NegativeInfinity, which serves as the "no
                // value" marker. Arithmetic on it yields infinity or NaN rather than an exception,
                // so code doing calculations with these fields must check for the sentinel or for
                // an empty _noNull string first.
                data.freq_vcarr = double.NegativeInfinity;
                data.freq_vcarr_noNull = "";
            }


            if (!IsNull(tmp = rdr.GetValue(22 + offset)))
            {
                // double.ToString() uses the current culture, so a value of 98.5 becomes "98.5"
                // under a culture with a point decimal separator and "98,5" under one with a
                // comma.
                data.freq_scarr = (double)tmp;
                data.freq_scarr_noNull = data.freq_scarr.ToString();
            }
            else
            {
                data.freq_scarr = double.NegativeInfinity;
                data.freq_scarr_noNull = "";
            }


            if (!IsNull(tmp = rdr.GetValue(23 + offset)))
            {
                data.tv_chan = ((string)tmp).Trim();
            }


            if (!IsNull(tmp = rdr.GetValue(24 + offset)))
            {
                data.freq_stabl = ((string)tmp).Trim();
            }


            // Nullable integer columns follow the same two-field pattern as the doubles, but use
            // int.MinValue (-2147483648) as the null marker. Any comparison or range check on
            // these fields has to exclude that value, or a missing value will look like a very
            // large negative number.
            if (!IsNull(tmp = rdr.GetValue(25 + offset)))
            {
                data.oset_v_12 = (int)tmp;
                data.oset_v_12_noNull = data.oset_v_12.ToString();
            }
            else
            {
                data.oset_v_12 = int.MinValue;
                data.oset_v_12_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(26 + offset)))
            {
                data.oset_v_khz = (double) tmp;
                data.oset_v_khz_noNull = data.oset_v_khz.ToString();
            }
            else
            {
                data.oset_v_khz = double.NegativeInfinity;
                data.oset_v_khz_noNull = "";
            }


            if (!IsNull(tmp = rdr.GetValue(27 + offset)))
            {
                data.oset_s_12 = (int)tmp;
                data.oset_s_12_noNull = data.oset_s_12.ToString();
            }
            else
            {
                data.oset_s_12 = int.MinValue;
                data.oset_s_12_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(28 + offset)))
            {
                data.oset_s_khz = (double)tmp;
                data.oset_s_khz_noNull = data.oset_s_khz.ToString();
            }
            else
            {
                data.oset_s_khz = double.NegativeInfinity;
                data.oset_s_khz_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(29 + offset)))
            {
                data.offset_khz = (double)tmp;
                data.offset_khz_noNull = data.offset_khz.ToString();
            }
            else
            {
                data.offset_khz = double.NegativeInfinity;
                data.offset_khz_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(30 + offset)))
            {
                data.stn_cls = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(31 + offset)))
            {
                data.tran_sys = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(32 + offset)))
            {
                data.color = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(33 + offset)))
            {
                data.emi_cls = ((string)tmp).Trim();
            }

            // bdwdth is another required column read without a null check, so a null here makes
            // the cast throw just as it does for terrakey.
            data.bdwdth = (double)rdr.GetValue(34 + offset);

            // The next run of columns (hgt_agl through pwr_ratio, reader columns 35 to 48) mixes
            // nullable doubles, one nullable int (eff_hgtmax) and two nullable strings (polar,
            // ant_dir). Each numeric one follows the same rule: the value and its ToString(), or
            // the type's sentinel and "".
            if (!IsNull(tmp = rdr.GetValue(35 + offset)))
            {
                data.hgt_agl = (double)tmp;
                data.hgt_agl_noNull = data.hgt_agl.ToString(); 
            }
            else
            {
                data.hgt_agl = double.NegativeInfinity;
                data.hgt_agl_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(36 + offset)))
            {
                // eff_hgtmax is cast to int while its neighbours are doubles, so the column must
                // come back as a 32-bit integer specifically.
                data.eff_hgtmax = (int)tmp;
                data.eff_hgtmax_noNull = data.eff_hgtmax.ToString(); 
            }
            else
            {
                data.eff_hgtmax = int.MinValue;
                data.eff_hgtmax_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(37 + offset)))
            {
                data.erp_dbw = (double)tmp;
                data.erp_dbw_noNull = data.erp_dbw.ToString(); 
            }
            else
            {
                data.erp_dbw = double.NegativeInfinity;
                data.erp_dbw_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(38 + offset)))
            {
                data.erp_kw = (double)tmp;
                data.erp_kw_noNull = data.erp_kw.ToString(); 
            }
            else
            {
                data.erp_kw = double.NegativeInfinity;
                data.erp_kw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(39 + offset)))
            {
                data.erp_h_dbw = (double)tmp;
                data.erp_h_dbw_noNull = data.erp_h_dbw.ToString(); 
            }
            else
            {
                data.erp_h_dbw = double.NegativeInfinity;
                data.erp_h_dbw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(40 + offset)))
            {
                data.erp_h_kw = (double)tmp;
                data.erp_h_kw_noNull = data.erp_h_kw.ToString(); 
            }
            else
            {
                data.erp_h_kw = double.NegativeInfinity;
                data.erp_h_kw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(41 + offset)))
            {
                data.erp_v_dbw = (double)tmp;
                data.erp_v_dbw_noNull = data.erp_v_dbw.ToString(); 
            }
            else
            {
                data.erp_v_dbw = double.NegativeInfinity;
                data.erp_v_dbw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(42 + offset)))
            {
                data.erp_v_kw = (double)tmp;
                data.erp_v_kw_noNull = data.erp_v_kw.ToString(); 
            }
            else
            {
                data.erp_v_kw = double.NegativeInfinity;
                data.erp_v_kw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(43 + offset)))
            {
                data.erp_beam_tilt_dbw = (double)tmp;
                data.erp_beam_tilt_dbw_noNull = data.erp_beam_tilt_dbw.ToString(); 
            }
            else
            {
                data.erp_beam_tilt_dbw = double.NegativeInfinity;
                data.erp_beam_tilt_dbw_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(44 + offset)))
            {
                data.beam_tilt_angle = (double)tmp;
                data.beam_tilt_angle_noNull = data.beam_tilt_angle.ToString(); 
            }
            else
            {
                data.beam_tilt_angle = double.NegativeInfinity;
                data.beam_tilt_angle_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(45 + offset)))
            {
                data.polar = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(46 + offset)))
            {
                data.ant_dir = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(47 + offset)))
            {
                data.azm_max_e = (double)tmp;
                data.azm_max_e_noNull = data.azm_max_e.ToString(); 
            }
            else
            {
                data.azm_max_e = double.NegativeInfinity;
                data.azm_max_e_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(48 + offset)))
            {
                data.pwr_ratio = (double)tmp;
                data.pwr_ratio_noNull = data.pwr_ratio.ToString(); 
            }
            else
            {
                data.pwr_ratio = double.NegativeInfinity;
                data.pwr_ratio_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(49 + offset)))
            {
                data.site_name = ((string)tmp).Trim();
            }

            // Coordinates arrive twice: as integer degree, minute and second parts with separate
            // hemisphere letters (long_ew, lat_ns), and as the doubles long_dec, lat_dec, long_rdn
            // and lat_rdn. Each part is read on its own, so a row can have some parts null
            // (int.MinValue or NegativeInfinity) and others filled. Nothing here checks that the
            // two forms agree.
            if (!IsNull(tmp = rdr.GetValue(50 + offset)))
            {
                data.long_deg = (int)tmp;
                data.long_deg_noNull = data.long_deg.ToString(); 
            }
            else
            {
                data.long_deg = int.MinValue;
                data.long_deg_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(51 + offset)))
            {
                data.long_ew = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(52 + offset)))
            {
                data.long_min = (int)tmp;
                data.long_min_noNull = data.long_min.ToString(); 
            }
            else
            {
                data.long_min = int.MinValue;
                data.long_min_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(53 + offset)))
            {
                data.long_sec = (int)tmp;
                data.long_sec_noNull = data.long_sec.ToString(); 
            }
            else
            {
                data.long_sec = int.MinValue;
                data.long_sec_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(54 + offset)))
            {
                data.lat_deg = (int)tmp;
                data.lat_deg_noNull = data.lat_deg.ToString(); 
            }
            else
            {
                data.lat_deg = int.MinValue;
                data.lat_deg_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(55 + offset)))
            {
                data.lat_ns = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(56 + offset)))
            {
                data.lat_min = (int)tmp;
                data.lat_min_noNull = data.lat_min.ToString(); 
            }
            else
            {
                data.lat_min = int.MinValue;
                data.lat_min_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(57 + offset)))
            {
                data.lat_sec = (int)tmp;
                data.lat_sec_noNull = data.lat_sec.ToString(); 
            }
            else
            {
                data.lat_sec = int.MinValue;
                data.lat_sec_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(58 + offset)))
            {
                data.long_dec = (double)tmp;
                data.long_dec_noNull = data.long_dec.ToString(); 
            }
            else
            {
                data.long_dec = double.NegativeInfinity;
                data.long_dec_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(59 + offset)))
            {
                data.lat_dec = (double)tmp;
                data.lat_dec_noNull = data.lat_dec.ToString(); 
            }
            else
            {
                data.lat_dec = double.NegativeInfinity;
                data.lat_dec_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(60 + offset)))
            {
                data.long_rdn = (double)tmp;
                data.long_rdn_noNull = data.long_rdn.ToString(); 
            }
            else
            {
                data.long_rdn = double.NegativeInfinity;
                data.long_rdn_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(61 + offset)))
            {
                data.lat_rdn = (double)tmp;
                data.lat_rdn_noNull = data.lat_rdn.ToString(); 
            }
            else
            {
                data.lat_rdn = double.NegativeInfinity;
                data.lat_rdn_noNull = ""; 
            }

            // site_alt is a nullable int with the int.MinValue marker, while eu_ref and eu, which
            // follow it, are nullable doubles with NegativeInfinity.
            if (!IsNull(tmp = rdr.GetValue(62 + offset)))
            {
                data.site_alt = (int)tmp;
                data.site_alt_noNull = data.site_alt.ToString(); 
            }
            else
            {
                data.site_alt = int.MinValue;
                data.site_alt_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(63 + offset)))
            {
                data.eu_ref = (double)tmp;
                data.eu_ref_noNull = data.eu_ref.ToString(); 
            }
            else
            {
                data.eu_ref = double.NegativeInfinity;
                data.eu_ref_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(64 + offset)))
            {
                data.eu = (double)tmp;
                data.eu_noNull = data.eu.ToString(); 
            }
            else
            {
                data.eu = double.NegativeInfinity;
                data.eu_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(65 + offset)))
            {
                data.fdg_observ = ((string)tmp).Trim();
            }

            // d_recog, d_updated and d_pub_req (columns 66, 68 and 77) use the same date handling
            // as the earlier dates: a DateTime plus a culture-formatted short date string, or
            // DateTime.MinValue and "".
            if (!IsNull(tmp = rdr.GetValue(66 + offset)))
            {
                data.d_recog = (DateTime)tmp;
                data.d_recog_noNull = data.d_recog.ToShortDateString();
            }
            else
            {
                data.d_recog = new DateTime();
                data.d_recog_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(67 + offset)))
            {
                data.src_notice = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(68 + offset)))
            {
                data.d_updated = (DateTime)tmp;
                data.d_updated_noNull = data.d_updated.ToShortDateString();
            }
            else
            {
                data.d_updated = new DateTime();
                data.d_updated_noNull = "";
            }

            if (!IsNull(tmp = rdr.GetValue(69 + offset)))
            {
                data.src_update = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(70 + offset)))
            {
                data.stage = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(71 + offset)))
            {
                data.amend_type = ((string)tmp).Trim();
            }

            // The is_ and has_ columns are kept as trimmed strings exactly as stored, not
            // converted to bool. A null leaves the field unassigned, so callers comparing them
            // must handle that default as well as the stored values.
            if (!IsNull(tmp = rdr.GetValue(72 + offset)))
            {
                data.is_notice = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(73 + offset)))
            {
                data.is_public = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(74 + offset)))
            {
                data.is_resub = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(75 + offset)))
            {
                data.is_digital = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(76 + offset)))
            {
                data.is_pub_req = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(77 + offset)))
            {
                data.d_pub_req = (DateTime)tmp;
                data.d_pub_req_noNull = data.d_pub_req.ToShortDateString();
            }
            else
            {
                data.d_pub_req = new DateTime();
                data.d_pub_req_noNull = "";
            }

            // target is the last nullable int in the list. A null becomes int.MinValue with an
            // empty target_noNull.
            if (!IsNull(tmp = rdr.GetValue(78 + offset)))
            {
                data.target = (int)tmp;
                data.target_noNull = data.target.ToString(); 
            }
            else
            {
                data.target = int.MinValue;
                data.target_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(79 + offset)))
            {
                data.plan_entry = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(80 + offset)))
            {
                data.assgn_code = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(81 + offset)))
            {
                data.are_rmk_conds_met = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(82 + offset)))
            {
                data.has_signed_commitment = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(83 + offset)))
            {
                data.sfn_id = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(84 + offset)))
            {
                data.assoc_allot_id = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(85 + offset)))
            {
                data.assoc_allot_sfn_id = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(86 + offset)))
            {
                data.spect_mask = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(87 + offset)))
            {
                data.rx_mode = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(88 + offset)))
            {
                data.ref_plan_cfg = ((string)tmp).Trim();
            }

            if (!IsNull(tmp = rdr.GetValue(89 + offset)))
            {
                data.freq_block = ((string)tmp).Trim();
            }

            // pwr_dens is the only nullable numeric column in this final group. Its neighbour
            // pwr_dens_reference is text, and a null there leaves that field unassigned, with no
            // sentinel.
            if (!IsNull(tmp = rdr.GetValue(90 + offset)))
            {
                data.pwr_dens = (double)tmp;
                data.pwr_dens_noNull = data.pwr_dens.ToString(); 
            }
            else
            {
                data.pwr_dens = double.NegativeInfinity;
                data.pwr_dens_noNull = ""; 
            }

            if (!IsNull(tmp = rdr.GetValue(91 + offset)))
            {
                data.pwr_dens_reference = ((string)tmp).Trim();
            }

            // freq_min and freq_max, at relative positions 92 and 93, are the last columns of the
            // list and are required doubles. Their indexes match FieldCount - 2 and FieldCount -
            // 1, which is where a column added to FieldsForSQL would shift things if it were not
            // also added here.
            data.freq_min = (double)rdr.GetValue(92 + offset);

            data.freq_max = (double)rdr.GetValue(93 + offset);

            // The row is appended only after every column has been read, so an exception from any
            // cast above leaves rows unchanged for this record.
            rows.Add(data);
        }
        
    }

}
