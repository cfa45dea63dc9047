/*
 * Maps one result row of a 70-column query into a BakFmtvTerraGx1Data object and collects it.
 * FieldsForSQL supplies the select list, FieldCount reports its width, and AddRow reads the same
 * columns by position from an IDataReader. The three must stay in step: adding, removing or
 * reordering a column means changing all three. AddRow turns most nullable columns into a sentinel
 * value plus a display string ending in _noNull, and leaves nullable text fields unset. AddRow
 * never calls Read, so the caller positions the reader and calls AddRow once for each record it
 * wants appended to the inherited rows collection.
 */
using System;
using System.Text;
using System.Data;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.sql
{
    
    //Bak Fmtv Terra GX: Record Consumer
    public class BakFmtvTerraGx1Consumer : ReaderConsumer<BakFmtvTerraGx1Data>
    {

        /// <summary>
        /// Builds the select list as 70 column names, each prefixed with the alias t and separated
        /// by commas, so the surrounding SQL must call its table t. The order here is the order
        /// AddRow relies on: terrakey is read at 0 + offset and prov at 69 + offset, so moving one
        /// name without moving its read swaps values between fields or makes a cast fail.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Every fragment starts with a blank so the list never fuses with text the caller
                // places before it when the strings are concatenated.
                sb.Append(" " );
                sb.Append(" t.terrakey ," );
                sb.Append(" t.intent ," );
                sb.Append(" t.fragment ,");
                sb.Append(" t.assgn_id ,");
                sb.Append(" t.notice_typ ,");
                sb.Append(" t.adm ,");
                sb.Append(" t.ctry ,");
                sb.Append(" t.d_adm_ntc ,");
                sb.Append(" t.d_inuse ,");
                sb.Append(" t.d_rcv ,");
                sb.Append(" t.d_expiry ,");
                sb.Append(" t.region ,");
                sb.Append(" t.freq_assgn ,");
                sb.Append(" t.tv_chan ,");
                sb.Append(" t.offset_khz ,");
                sb.Append(" t.stn_cls ,");
                sb.Append(" t.tran_sys ,");
                sb.Append(" t.bdwdth ,");
                sb.Append(" t.hgt_agl ,");
                sb.Append(" t.eff_hgtmax ,");
                sb.Append(" t.erp_dbw ,");
                sb.Append(" t.erp_kw ,");
                sb.Append(" t.erp_h_dbw ,");
                sb.Append(" t.erp_h_kw ,");
                sb.Append(" t.erp_v_dbw ,");
                sb.Append(" t.erp_v_kw ,");
                sb.Append(" t.erp_beam_tilt_dbw ,");
                sb.Append(" t.beam_tilt_angle ,");
                sb.Append(" t.polar ,");
                sb.Append(" t.ant_dir ,");
                sb.Append(" t.site_name ,");
                sb.Append(" t.long_deg ,");
                sb.Append(" t.long_ew ,");
                sb.Append(" t.long_min ,");
                sb.Append(" t.long_sec ,");
                sb.Append(" t.lat_deg ,");
                sb.Append(" t.lat_ns ,");
                sb.Append(" t.lat_min ,");
                sb.Append(" t.lat_sec ,");
                sb.Append(" t.long_dec ,");
                sb.Append(" t.lat_dec ,");
                sb.Append(" t.long_rdn ,");
                sb.Append(" t.lat_rdn ,");
                sb.Append(" t.site_alt ,");
                sb.Append(" t.d_recog ,");
                sb.Append(" t.src_notice ,");
                sb.Append(" t.d_updated ,");
                sb.Append(" t.src_update ,");
                sb.Append(" t.stage ,");
                sb.Append(" t.mod_type ,");
                sb.Append(" t.is_notice ,");
                sb.Append(" t.is_public ,");
                sb.Append(" t.is_digital ,");
                sb.Append(" t.target ,");
                sb.Append(" t.freq_min ,");
                sb.Append(" t.freq_max ,");
                sb.Append(" t.plan_entry ,");
                sb.Append(" t.assgn_code ,");
                sb.Append(" t.rx_mode ,");
                sb.Append(" t.ref_plan_cfg ,");
                sb.Append(" t.sfn_id ,");
                sb.Append(" t.assoc_allot_id ,");
                sb.Append(" t.assoc_allot_sfn_id ,");
                sb.Append(" t.spect_mask ,");
                sb.Append(" t.freq_block ,");
                sb.Append(" t.adm_ref_id ,");
                sb.Append(" t.amend_type ,");
                sb.Append(" t.is_pub_req ,");
                sb.Append(" t.d_pub_req ,");
                // The last column has no trailing comma, so text appended after the list stays
                // valid SQL; a column added after prov needs a comma added here.
                sb.Append(" t.prov ");
                return sb.ToString();
            }
        }//fieldsForSql

        /// <summary>
        /// Width of the column block this consumer reads, matching the 70 names in FieldsForSQL and
        /// the indices 0 to 69 in AddRow. Changing the select list without updating this value
        /// breaks any code that uses it to size or position the block.
        /// </summary>
        public override int FieldCount
        {
            get
            {
                return 70;
            }
        }//FieldCount

        /// <summary>
        /// Reads the reader's current record, starting at column offset, into a new row object.
        /// Column k of FieldsForSQL is read at k + offset; with offset 3, terrakey comes from
        /// column 3 and prov from column 72, so the result set must hold at least offset + 70
        /// columns.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            // A fresh object per call, so no field value carries over from the previous record.
            BakFmtvTerraGx1Data row = new BakFmtvTerraGx1Data();

            
            
            // Each cast unboxes, so the provider must return exactly that CLR type: casting a
            // boxed Int64 or Decimal to Int32 throws InvalidCastException, as does a DBNull in any
            // column read without a null check.
            row.terrakey = (Int32)rdr.GetValue(0 + offset);
            // Text is trimmed of leading and trailing whitespace, so "AB  " becomes "AB"; these
            // unchecked text columns must be non-null or the cast throws.
            row.intent = ((String)rdr.GetValue(1 + offset)).Trim();
            row.fragment = ((String)rdr.GetValue(2 + offset)).Trim();
            row.assgn_id = ((String)rdr.GetValue(3 + offset)).Trim();
            row.notice_typ = ((String)rdr.GetValue(4 + offset)).Trim();
            row.adm = ((String)rdr.GetValue(5 + offset)).Trim();
            row.ctry = ((String)rdr.GetValue(6 + offset)).Trim();
            // Nullable date pattern: when IsNull reports the value null, the date becomes
            // DateTime.MinValue and its _noNull string is empty; otherwise the string is
            // ToShortDateString in the current culture. Code using the date should test for
            // MinValue or read the string instead.
            Object obj_d_adm_ntc = rdr.GetValue(7 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_adm_ntc)){
                row.d_adm_ntc = (DateTime)obj_d_adm_ntc;
                row.d_adm_ntc_noNull = row.d_adm_ntc.ToShortDateString();
            }else{
                row.d_adm_ntc = DateTime.MinValue;
                row.d_adm_ntc_noNull = "";
            }//if-else
            Object obj_d_inuse = rdr.GetValue(8 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_inuse)){
                row.d_inuse = (DateTime)obj_d_inuse;
                row.d_inuse_noNull = row.d_inuse.ToShortDateString();
            }else{
                row.d_inuse = DateTime.MinValue;
                row.d_inuse_noNull = "";
            }//if-else
            // Unlike the dates around it, d_rcv has no null check and no _noNull string, so the
            // column must hold a date in every record.
            row.d_rcv = (DateTime)rdr.GetValue(9 + offset);
            Object obj_d_expiry = rdr.GetValue(10 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_expiry)){
                row.d_expiry = (DateTime)obj_d_expiry;
                row.d_expiry_noNull = row.d_expiry.ToShortDateString();
            }else{
                row.d_expiry = DateTime.MinValue;
                row.d_expiry_noNull = "";
            }//if-else
            row.region = ((String)rdr.GetValue(11 + offset)).Trim();
            row.freq_assgn = (Double)rdr.GetValue(12 + offset);
            // Nullable text columns have no else branch: on null the field keeps whatever value
            // the new row object starts with, and no _noNull companion exists for it.
            Object obj_tv_chan = rdr.GetValue(13 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_tv_chan)){
                row.tv_chan = ((String)obj_tv_chan).Trim();
            }//if
            // A null offset becomes 0.0, the same as a real zero offset; only the empty
            // offset_khz_noNull tells the two apart. Double.ToString uses the current culture, so
            // 1.5 may be stored as "1,5".
            Object obj_offset_khz = rdr.GetValue(14 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_offset_khz)){
                row.offset_khz = (Double)obj_offset_khz;
                row.offset_khz_noNull = row.offset_khz.ToString();
            }else{
                row.offset_khz = 0.0;
                row.offset_khz_noNull = "";
            }//if-else
            Object obj_stn_cls = rdr.GetValue(15 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_stn_cls)){
                row.stn_cls = ((String)obj_stn_cls).Trim();
            }//if
            Object obj_tran_sys = rdr.GetValue(16 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_tran_sys)){
                row.tran_sys = ((String)obj_tran_sys).Trim();
            }//if
            // bdwdth through erp_kw are read without null checks and must be present in every
            // record.
            row.bdwdth = (Double)rdr.GetValue(17 + offset);
            row.hgt_agl = (Double)rdr.GetValue(18 + offset);
            row.eff_hgtmax = (Int32)rdr.GetValue(19 + offset);
            row.erp_dbw = (Double)rdr.GetValue(20 + offset);
            row.erp_kw = (Double)rdr.GetValue(21 + offset);
            // Missing ERP and beam tilt values become Double.NegativeInfinity rather than 0.0, so
            // they cannot be mistaken for a real 0 and sort below every finite value; the _noNull
            // string is empty. Arithmetic must check for the sentinel first, because any sum that
            // includes it stays negative infinity.
            Object obj_erp_h_dbw = rdr.GetValue(22 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_erp_h_dbw)){
                row.erp_h_dbw = (Double)obj_erp_h_dbw;
                row.erp_h_dbw_noNull = row.erp_h_dbw.ToString();
            }else{
                row.erp_h_dbw = Double.NegativeInfinity;
                row.erp_h_dbw_noNull = "";
            }//if-else
            Object obj_erp_h_kw = rdr.GetValue(23 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_erp_h_kw)){
                row.erp_h_kw = (Double)obj_erp_h_kw;
                row.erp_h_kw_noNull = row.erp_h_kw.ToString();
            }else{
                row.erp_h_kw = Double.NegativeInfinity;
                row.erp_h_kw_noNull = "";
            }//if-else
            Object obj_erp_v_dbw = rdr.GetValue(24 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_erp_v_dbw)){
                row.erp_v_dbw = (Double)obj_erp_v_dbw;
                row.erp_v_dbw_noNull = row.erp_v_dbw.ToString();
            }else{
                row.erp_v_dbw = Double.NegativeInfinity;
                row.erp_v_dbw_noNull = "";
            }//if-else
            Object obj_erp_v_kw = rdr.GetValue(25 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_erp_v_kw)){
                row.erp_v_kw = (Double)obj_erp_v_kw;
                row.erp_v_kw_noNull = row.erp_v_kw.ToString();
            }else{
                row.erp_v_kw = Double.NegativeInfinity;
                row.erp_v_kw_noNull = "";
            }//if-else
            Object obj_erp_beam_tilt_dbw = rdr.GetValue(26 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_erp_beam_tilt_dbw)){
                row.erp_beam_tilt_dbw = (Double)obj_erp_beam_tilt_dbw;
                row.erp_beam_tilt_dbw_noNull = row.erp_beam_tilt_dbw.ToString();
            }else{
                row.erp_beam_tilt_dbw = Double.NegativeInfinity;
                row.erp_beam_tilt_dbw_noNull = "";
            }//if-else
            Object obj_beam_tilt_angle = rdr.GetValue(27 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_beam_tilt_angle)){
                row.beam_tilt_angle = (Double)obj_beam_tilt_angle;
                row.beam_tilt_angle_noNull = row.beam_tilt_angle.ToString();
            }else{
                row.beam_tilt_angle = Double.NegativeInfinity;
                row.beam_tilt_angle_noNull = "";
            }//if-else
            Object obj_polar = rdr.GetValue(28 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_polar)){
                row.polar = ((String)obj_polar).Trim();
            }//if
            Object obj_ant_dir = rdr.GetValue(29 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_ant_dir)){
                row.ant_dir = ((String)obj_ant_dir).Trim();
            }//if
            Object obj_site_name = rdr.GetValue(30 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_site_name)){
                row.site_name = ((String)obj_site_name).Trim();
            }//if
            // The position columns long_deg through site_alt are all read unchecked, so every
            // record needs each of them; the two letter columns among them are trimmed like other
            // text.
            row.long_deg = (Int32)rdr.GetValue(31 + offset);
            row.long_ew = ((String)rdr.GetValue(32 + offset)).Trim();
            row.long_min = (Int32)rdr.GetValue(33 + offset);
            row.long_sec = (Int32)rdr.GetValue(34 + offset);
            row.lat_deg = (Int32)rdr.GetValue(35 + offset);
            row.lat_ns = ((String)rdr.GetValue(36 + offset)).Trim();
            row.lat_min = (Int32)rdr.GetValue(37 + offset);
            row.lat_sec = (Int32)rdr.GetValue(38 + offset);
            row.long_dec = (Double)rdr.GetValue(39 + offset);
            row.lat_dec = (Double)rdr.GetValue(40 + offset);
            row.long_rdn = (Double)rdr.GetValue(41 + offset);
            row.lat_rdn = (Double)rdr.GetValue(42 + offset);
            row.site_alt = (Int32)rdr.GetValue(43 + offset);
            Object obj_d_recog = rdr.GetValue(44 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_recog)){
                row.d_recog = (DateTime)obj_d_recog;
                row.d_recog_noNull = row.d_recog.ToShortDateString();
            }else{
                row.d_recog = DateTime.MinValue;
                row.d_recog_noNull = "";
            }//if-else
            Object obj_src_notice = rdr.GetValue(45 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_src_notice)){
                row.src_notice = ((String)obj_src_notice).Trim();
            }//if
            Object obj_d_updated = rdr.GetValue(46 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_updated)){
                row.d_updated = (DateTime)obj_d_updated;
                row.d_updated_noNull = row.d_updated.ToShortDateString();
            }else{
                row.d_updated = DateTime.MinValue;
                row.d_updated_noNull = "";
            }//if-else
            Object obj_src_update = rdr.GetValue(47 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_src_update)){
                row.src_update = ((String)obj_src_update).Trim();
            }//if
            row.stage = ((String)rdr.GetValue(48 + offset)).Trim();
            Object obj_mod_type = rdr.GetValue(49 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_mod_type)){
                row.mod_type = ((String)obj_mod_type).Trim();
            }//if
            // is_notice, is_public and is_digital are required text, whereas is_pub_req further
            // down is nullable and may stay unset.
            row.is_notice = ((String)rdr.GetValue(50 + offset)).Trim();
            row.is_public = ((String)rdr.GetValue(51 + offset)).Trim();
            row.is_digital = ((String)rdr.GetValue(52 + offset)).Trim();
            // target is the only nullable integer: null becomes Int32.MinValue with an empty
            // target_noNull, so a stored 0 stays distinguishable from a missing value.
            Object obj_target = rdr.GetValue(53 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_target)){
                row.target = (Int32)obj_target;
                row.target_noNull = row.target.ToString();
            }else{
                row.target = Int32.MinValue;
                row.target_noNull = "";
            }//if-else
            row.freq_min = (Double)rdr.GetValue(54 + offset);
            row.freq_max = (Double)rdr.GetValue(55 + offset);
            row.plan_entry = ((String)rdr.GetValue(56 + offset)).Trim();
            row.assgn_code = ((String)rdr.GetValue(57 + offset)).Trim();
            Object obj_rx_mode = rdr.GetValue(58 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_rx_mode)){
                row.rx_mode = ((String)obj_rx_mode).Trim();
            }//if
            Object obj_ref_plan_cfg = rdr.GetValue(59 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_ref_plan_cfg)){
                row.ref_plan_cfg = ((String)obj_ref_plan_cfg).Trim();
            }//if
            Object obj_sfn_id = rdr.GetValue(60 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_sfn_id)){
                row.sfn_id = ((String)obj_sfn_id).Trim();
            }//if
            Object obj_assoc_allot_id = rdr.GetValue(61 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_assoc_allot_id)){
                row.assoc_allot_id = ((String)obj_assoc_allot_id).Trim();
            }//if
            Object obj_assoc_allot_sfn_id = rdr.GetValue(62 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_assoc_allot_sfn_id)){
                row.assoc_allot_sfn_id = ((String)obj_assoc_allot_sfn_id).Trim();
            }//if
            Object obj_spect_mask = rdr.GetValue(63 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_spect_mask)){
                row.spect_mask = ((String)obj_spect_mask).Trim();
            }//if
            Object obj_freq_block = rdr.GetValue(64 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_freq_block)){
                row.freq_block = ((String)obj_freq_block).Trim();
            }//if
            // adm_ref_id and amend_type must be non-null, while the nullable columns before and
            // after them are skipped when null.
            row.adm_ref_id = ((String)rdr.GetValue(65 + offset)).Trim();
            row.amend_type = ((String)rdr.GetValue(66 + offset)).Trim();
            Object obj_is_pub_req = rdr.GetValue(67 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_is_pub_req)){
                row.is_pub_req = ((String)obj_is_pub_req).Trim();
            }//if
            // Same date pattern as d_adm_ntc: a null d_pub_req becomes DateTime.MinValue with an
            // empty d_pub_req_noNull.
            Object obj_d_pub_req = rdr.GetValue(68 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_d_pub_req)){
                row.d_pub_req = (DateTime)obj_d_pub_req;
                row.d_pub_req_noNull = row.d_pub_req.ToShortDateString();
            }else{
                row.d_pub_req = DateTime.MinValue;
                row.d_pub_req_noNull = "";
            }//if-else
            Object obj_prov = rdr.GetValue(69 + offset);
            if (! ReaderConsumer<BakFmtvTerraGx1Data>.IsNull(obj_prov)){
                row.prov = ((String)obj_prov).Trim();
            }//if
            // Appending only after every column has converted means a failed cast leaves rows
            // unchanged rather than holding a half-filled object.
            rows.Add(row);
        }//addRow

    }//Class

}//package
