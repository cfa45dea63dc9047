/*
 * Orders AnalogOutputData objects by one text column, and builds AnalogPlanData objects from the
 * rows of a data reader. Each sorted column has an ascending and a descending comparer for sorts
 * that take a non-generic IComparer. Ascending puts null keys first and descending puts them last.
 * AnalogPlanConsumer gives its ReaderConsumer base a select list and a field count of 57. Its
 * AddRow reads one record by fixed column positions that must follow the order of that list,
 * shifted by an offset, and appends the new object to rows.
 */
namespace brivodex.br.ge06.sql
{
    using System;
    using System.Collections;
    using brivodex.br.ge06.utils;
    using System.Data;

    #region AnalogOutputData comparers
    /// <summary>
    /// Ascending comparer on ctry, for use with sorts that take a non-generic IComparer, such as
    /// ArrayList.Sort.
    /// </summary>
    public class AnalogOutputData_ctry_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            // Both arguments are cast without a check, so any other type throws
            // InvalidCastException, and a null argument throws as soon as its field is read.
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            // A null key sorts before every non-null key and equals another null. For keys null,
            // "B", "A" the ascending order is null, "A", "B". Rows that compare as 0 may come out
            // in any relative order, because the framework's non-generic sorts are not stable.
            if (xx.ctry == null && yy.ctry == null)
            {
                return 0;
            }
            else if (xx.ctry == null)
            {
                return -1;
            }
            else if (yy.ctry == null)
            {
                return 1;
            }
            else
            {
                // Non-null keys use the key type's own CompareTo, so that type decides the order,
                // including case and culture rules for strings.
                return xx.ctry.CompareTo(yy.ctry);
            }
        }
    }

    /// <summary>
    /// Descending counterpart of the ctry comparer. The null branches are swapped so null keys come
    /// last, which gives "B", "A", null for the example above.
    /// </summary>
    public class AnalogOutputData_ctry_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.ctry == null && yy.ctry == null)
            {
                return 0;
            }
            else if (xx.ctry == null)
            {
                return 1;
            }
            else if (yy.ctry == null)
            {
                return -1;
            }
            else
            {
                // Negating the CompareTo result reverses the ascending order of the non-null keys.
                return -xx.ctry.CompareTo(yy.ctry);
            }
        }
    }
    /// <summary>
    /// Ascending comparer on adm_ref_id, with the same null-first rule as the ctry pair.
    /// </summary>
    public class AnalogOutputData_adm_ref_id_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.adm_ref_id == null && yy.adm_ref_id == null)
            {
                return 0;
            }
            else if (xx.adm_ref_id == null)
            {
                return -1;
            }
            else if (yy.adm_ref_id == null)
            {
                return 1;
            }
            else
            {
                return xx.adm_ref_id.CompareTo(yy.adm_ref_id);
            }
        }
    }

    /// <summary>
    /// Descending adm_ref_id comparer: null keys go last, and the non-null order is reversed by
    /// negation.
    /// </summary>
    public class AnalogOutputData_adm_ref_id_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.adm_ref_id == null && yy.adm_ref_id == null)
            {
                return 0;
            }
            else if (xx.adm_ref_id == null)
            {
                return 1;
            }
            else if (yy.adm_ref_id == null)
            {
                return -1;
            }
            else
            {
                // Only the sign of the CompareTo result matters to callers, so negating it turns
                // less-than into greater-than.
                return -xx.adm_ref_id.CompareTo(yy.adm_ref_id);
            }
        }
    }
    /// <summary>
    /// Ascending comparer on assgn_id: null keys first, then the key type's own order.
    /// </summary>
    public class AnalogOutputData_assgn_id_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.assgn_id == null && yy.assgn_id == null)
            {
                return 0;
            }
            else if (xx.assgn_id == null)
            {
                return -1;
            }
            else if (yy.assgn_id == null)
            {
                return 1;
            }
            else
            {
                return xx.assgn_id.CompareTo(yy.assgn_id);
            }
        }
    }

    /// <summary>
    /// Descending assgn_id comparer, the mirror of the ascending one, with null keys last.
    /// </summary>
    public class AnalogOutputData_assgn_id_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.assgn_id == null && yy.assgn_id == null)
            {
                return 0;
            }
            else if (xx.assgn_id == null)
            {
                return 1;
            }
            else if (yy.assgn_id == null)
            {
                return -1;
            }
            else
            {
                return -xx.assgn_id.CompareTo(yy.assgn_id);
            }
        }
    }
    /// <summary>
    /// Ascending comparer on notice_typ, with null keys before all others.
    /// </summary>
    public class AnalogOutputData_notice_typ_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.notice_typ == null && yy.notice_typ == null)
            {
                return 0;
            }
            else if (xx.notice_typ == null)
            {
                return -1;
            }
            else if (yy.notice_typ == null)
            {
                return 1;
            }
            else
            {
                return xx.notice_typ.CompareTo(yy.notice_typ);
            }
        }
    }

    /// <summary>
    /// Descending notice_typ comparer: null keys last, and the non-null order is reversed.
    /// </summary>
    public class AnalogOutputData_notice_typ_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.notice_typ == null && yy.notice_typ == null)
            {
                return 0;
            }
            else if (xx.notice_typ == null)
            {
                return 1;
            }
            else if (yy.notice_typ == null)
            {
                return -1;
            }
            else
            {
                return -xx.notice_typ.CompareTo(yy.notice_typ);
            }
        }
    }
    /// <summary>
    /// Ascending comparer on site_name. Two rows with equal names compare as 0, so their relative
    /// order after sorting is not fixed.
    /// </summary>
    public class AnalogOutputData_site_name_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.site_name == null && yy.site_name == null)
            {
                return 0;
            }
            else if (xx.site_name == null)
            {
                return -1;
            }
            else if (yy.site_name == null)
            {
                return 1;
            }
            else
            {
                return xx.site_name.CompareTo(yy.site_name);
            }
        }
    }

    /// <summary>
    /// Descending site_name comparer, with null keys placed after every name.
    /// </summary>
    public class AnalogOutputData_site_name_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.site_name == null && yy.site_name == null)
            {
                return 0;
            }
            else if (xx.site_name == null)
            {
                return 1;
            }
            else if (yy.site_name == null)
            {
                return -1;
            }
            else
            {
                return -xx.site_name.CompareTo(yy.site_name);
            }
        }
    }
    /// <summary>
    /// Ascending comparer on tv_chan. Channels are compared as the field's type defines, not as
    /// numbers parsed from text.
    /// </summary>
    public class AnalogOutputData_tv_chan_ASC_Comparer : IComparer
    { 
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.tv_chan == null && yy.tv_chan == null)
            {
                return 0;
            }
            else if (xx.tv_chan == null)
            {
                return -1;
            }
            else if (yy.tv_chan == null)
            {
                return 1;
            }
            else
            {
                return xx.tv_chan.CompareTo(yy.tv_chan);
            }
        }
    }

    /// <summary>
    /// Descending tv_chan comparer: null keys last, and the remaining order is reversed.
    /// </summary>
    public class AnalogOutputData_tv_chan_DESC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            AnalogOutputData xx = (AnalogOutputData) x;
            AnalogOutputData yy = (AnalogOutputData) y;
            if (xx.tv_chan == null && yy.tv_chan == null)
            {
                return 0;
            }
            else if (xx.tv_chan == null)
            {
                return 1;
            }
            else if (yy.tv_chan == null)
            {
                return -1;
            }
            else
            {
                return -xx.tv_chan.CompareTo(yy.tv_chan);
            }
        }
    }
    #endregion

    /// <summary>
    /// Maps each record of the analog plan query to one AnalogPlanData. The column positions in
    /// AddRow are hard-coded, so adding, removing or reordering a field in FieldsForSQL needs
    /// matching changes to every later index and to FieldCount.
    /// </summary>
    public class AnalogPlanConsumer : ReaderConsumer<AnalogPlanData>
    {

        #region Constants
        /// <summary>
        /// Every column is qualified with the alias t, so the query this list is placed in must
        /// give its table that alias. The spaces at both ends keep the columns apart from any text
        /// joined around them. A column's position in this list is the reader index AddRow uses,
        /// from terrakey at 0 to plan_adm_ref_id at 56.
        /// </summary>
        public override string FieldsForSQL
        {
            get
            {
                return
                " t.terrakey " +
                ",  t.adm " +
                ",  t.fragment " +
                ",  t.adm_ref_id " +
                ",  t.assgn_id " +
                ",  t.ctry " +
                ",  t.notice_typ " +
                ",  t.site_name " +
                ",  t.tv_chan " +
                ",  t.erp_h_dbw " +
                ",  t.erp_v_dbw " +
                ",  t.lat_deg " +
                ",  t.lat_ns " +
                ",  t.lat_min " +
                ",  t.lat_sec " +
                ",  t.lat_rdn " +
                ",  t.long_deg " +
                ",  t.long_ew " +
                ",  t.long_min " +
                ",  t.long_sec " +
                ",  t.long_rdn " +
                ",  t.freq_assgn " +
                ",  t.intent " +
                ",  t.stn_cls " +
                ",  t.d_rcv " +
                ",  t.target " +
                ",  t.is_notice " +
                ",  t.d_recog " +
                ",  t.mod_type " +
                ",  t.is_public " +
                ",  t.is_resub " +
                ",  t.d_adm_ntc " +
                ",  t.d_inuse " +
                ",  t.is_digital " +
                ",  t.d_expiry " +
                ",  t.region " +
                ",  t.tran_sys " +
                ",  t.bdwdth " +
                ",  t.hgt_agl " +
                ",  t.eff_hgtmax " +
                ",  t.polar " +
                ",  t.ant_dir " +
                ",  t.site_alt " +
                ",  t.is_pub_req " +
                ",  t.d_pub_req " +
                ",  t.freq_min " +
                ",  t.freq_max " +
                ",  t.are_rmk_conds_met " +
                ",  t.has_signed_commitment " +
                ",  t.freq_stabl " +
                ",  t.color " +
                ",  t.oset_v_12 " +
                ",  t.oset_v_khz " +
                ",  t.oset_s_12 " +
                ",  t.oset_s_khz " +
                ",  t.pwr_ratio " +
                ",  t.plan_adm_ref_id "
                ;
            }
        }
        /// <summary>
        /// Must equal the number of columns listed in FieldsForSQL, because AddRow reads indexes 0
        /// to 56 past the offset.
        /// </summary>
        public override int FieldCount
        {
            get
            {
                return 57;
            }
        }

        /// <summary>
        /// Prefix that marks a flag column as true. The StartsWith test is case-sensitive, so a
        /// value that starts with a lowercase t reads as false.
        /// </summary>
        private const string TRUE_CHAR_U = "T";
        #endregion

        /// <summary>
        /// Reads one record into a new AnalogPlanData and appends it to rows. Every index is
        /// relative to offset: with offset 10, terrakey comes from column 10 and plan_adm_ref_id
        /// from column 66. The casts unbox directly, so a column whose provider type differs from
        /// the cast, such as a decimal where a double is expected, throws InvalidCastException.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
        {
            #region local variables
            // Holds each optional column so it is fetched once for both the null test and the
            // conversion.
            object value;
            // Seconds part of the coordinate being built, with a null column replaced by 0.
            int llValueNoNull;
            #endregion

            AnalogPlanData row = new AnalogPlanData();

            #region Adding data to row
            // terrakey is unboxed without a null check, so a null key column throws here.
            row.terrakey = (int)rdr.GetValue(0 + offset);
            // adm, fragment, assgn_id, ctry, notice_typ, site_name, freq_assgn and intent
            // are read without a null check. A database null in any of them fails the cast,
            // because DBNull is not a string or double.
            row.adm = ((string)rdr.GetValue(1 + offset)).Trim();
            row.fragment = ((string)rdr.GetValue(2 + offset)).Trim();

            // Optional text columns are trimmed when present. When null they are not assigned and
            // keep the new object's initial value.
            value = rdr.GetValue(3 + offset);
            if (!IsNull(value))
            {
                row.adm_ref_id = ((string)value).Trim();
            }

            row.assgn_id = ((string)rdr.GetValue(4 + offset)).Trim();
            row.ctry = ((string)rdr.GetValue(5 + offset)).Trim();
            row.notice_typ = ((string)rdr.GetValue(6 + offset)).Trim();
            row.site_name = ((string)rdr.GetValue(7 + offset)).Trim();
            value = rdr.GetValue(8 + offset);
            if (!IsNull(value))
            {
                row.tv_chan = ((string)value).Trim();
            }

            // Each nullable number fills two fields. The first holds the typed value. The _noNull
            // string holds that value formatted in the current culture, or is empty when the
            // column is null.
            value = rdr.GetValue(9 + offset);
            if (!IsNull(value))
            {
                row.erp_h_dbw = (double) value;
                row.erp_h_dbw_noNull = row.erp_h_dbw.ToString();
            }
            else
            {
                // Negative infinity marks a missing double, so a missing value compares below
                // every real number and carries through any arithmetic done on it.
                row.erp_h_dbw = Double.NegativeInfinity;
                row.erp_h_dbw_noNull = "";
            }

            value = rdr.GetValue(10 + offset);
            if (!IsNull(value))
            {
                row.erp_v_dbw = (double) value;
                row.erp_v_dbw_noNull = row.erp_v_dbw.ToString();
            }
            else
            {
                row.erp_v_dbw = Double.NegativeInfinity;
                row.erp_v_dbw_noNull = "";
            }

            // Latitude spans columns 11 to 15: degrees, hemisphere letter, minutes, seconds and a
            // final double. Only the seconds column at 11 + 3 is null-checked, and it becomes 0
            // when null. The other parts are cast directly and throw on null.
            value = rdr.GetValue(11 + offset + 3);
            llValueNoNull = IsNull(value) ? 0 : (int) value;
            // The display string is built from the degree, hemisphere, minute and second parts.
            // The last argument is false here and true for longitude.
            row.latitude_noNull = cf.FormatCoordinate(
                (int) rdr.GetValue(11 + offset),
                ((string) rdr.GetValue(11 + offset + 1)).Trim(),
                (int) rdr.GetValue(11 + offset + 2),
                llValueNoNull,
                false);
            // The numeric latitude is the fifth column, lat_rdn, read as stored and not computed
            // from the parts above.
            row.latitude = (double)rdr.GetValue(11 + offset + 4);

            // Longitude repeats the latitude pattern on columns 16 to 20, with long_sec at 16 + 3
            // defaulting to 0 when null.
            value = rdr.GetValue(16 + offset + 3);
            llValueNoNull = IsNull(value) ? 0 : (int)value;
            row.longitude_noNull = cf.FormatCoordinate(
                (int)rdr.GetValue(16 + offset),
                ((string)rdr.GetValue(16 + offset + 1)).Trim(),
                (int)rdr.GetValue(16 + offset + 2),
                llValueNoNull,
                true);
            // The numeric longitude is long_rdn at 16 + 4, cast directly.
            row.longitude = (double)rdr.GetValue(16 + offset + 4);

            row.freq_assgn = (double) rdr.GetValue(21 + offset);
            row.intent = ((string) rdr.GetValue(22 + offset)).Trim();

            value = rdr.GetValue(23 + offset);
            if (!IsNull(value)) row.stn_cls = ((string)value).Trim();

            // A null date becomes default(DateTime), which equals DateTime.MinValue, and gets an
            // empty display string. A present date is shown with ToShortDateString in the current
            // culture.
            value = rdr.GetValue(24 + offset);
            if (!IsNull(value))
            {
                row.d_rcv = (DateTime)value;
                row.d_rcv_noNull = row.d_rcv.ToShortDateString();
            }
            else
            {
                row.d_rcv = new DateTime();
                row.d_rcv_noNull = "";
            }

            // A missing integer uses Int32.MinValue as its marker, which is below any stored int.
            value = rdr.GetValue(25 + offset);
            if (!IsNull(value))
            {
                row.target = (int) value;
                row.target_noNull = row.target.ToString();
            }
            else
            {
                row.target = Int32.MinValue;
                row.target_noNull = "";
            }

            // A flag is true only when its text starts with T. A null flag is not assigned and
            // keeps the object's initial value.
            value = rdr.GetValue(26 + offset);
            if (!IsNull(value)) row.is_notice = ((string) value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(27 + offset);
            if (!IsNull(value))
            {
                row.d_recog = (DateTime)value;
                row.d_recog_noNull = row.d_recog.ToShortDateString();
            }
            else
            {
                row.d_recog = new DateTime();
                row.d_recog_noNull = "";
            }

            value = rdr.GetValue(28 + offset);
            if (!IsNull(value)) row.mod_type = ((string) value).Trim();

            value = rdr.GetValue(29 + offset);
            if (!IsNull(value)) row.is_public = ((string) value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(30 + offset);
            if (!IsNull(value)) row.is_resub = ((string) value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(31 + offset);
            if (!IsNull(value))
            {
                row.d_adm_ntc = (DateTime)value;
                row.d_adm_ntc_noNull = row.d_adm_ntc.ToShortDateString();
            }
            else
            {
                row.d_adm_ntc = new DateTime();
                row.d_adm_ntc_noNull = "";
            }

            value = rdr.GetValue(32 + offset);
            if (!IsNull(value))
            {
                row.d_inuse = (DateTime)value;
                row.d_inuse_noNull = row.d_inuse.ToShortDateString();
            }
            else
            {
                row.d_inuse = new DateTime();
                row.d_inuse_noNull = "";
            }

            value = rdr.GetValue(33 + offset);
            if (!IsNull(value)) row.is_digital = ((string)value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(34 + offset);
            if (!IsNull(value))
            {
                row.d_expiry = (DateTime)value;
                row.d_expiry_noNull = row.d_expiry.ToShortDateString();
            }
            else
            {
                row.d_expiry = new DateTime();
                row.d_expiry_noNull = "";
            }

            value = rdr.GetValue(35 + offset);
            if (!IsNull(value)) row.region = ((string) value).Trim();

            value = rdr.GetValue(36 + offset);
            if (!IsNull(value)) row.tran_sys = ((string) value).Trim();

            value = rdr.GetValue(37 + offset);
            // bdwdth and hgt_agl follow the same negative-infinity rule as the erp values.
            if (!IsNull(value))
            {
                row.bdwdth = (double) value;
                row.bdwdth_noNull = row.bdwdth.ToString();
            }
            else
            {
                row.bdwdth = Double.NegativeInfinity;
                row.bdwdth_noNull = "";
            }

            value = rdr.GetValue(38 + offset);
            if (!IsNull(value))
            {
                row.hgt_agl = (double) value;
                row.hgt_agl_noNull = row.hgt_agl.ToString();
            }
            else
            {
                row.hgt_agl = Double.NegativeInfinity;
                row.hgt_agl_noNull = "";
            }

            // eff_hgtmax, and site_alt at 42 below, use the Int32.MinValue marker when null.
            value = rdr.GetValue(39 + offset);
            if (!IsNull(value))
            {
                row.eff_hgtmax = (int) value;
                row.eff_hgtmax_noNull = row.eff_hgtmax.ToString();
            }
            else
            {
                row.eff_hgtmax = Int32.MinValue;
                row.eff_hgtmax_noNull = "";
            }

            value = rdr.GetValue(40 + offset);
            if (!IsNull(value)) row.polar = ((string) value).Trim();

            value = rdr.GetValue(41 + offset);
            if (!IsNull(value)) row.ant_dir = ((string) value).Trim();

            value = rdr.GetValue(42 + offset);
            if (!IsNull(value))
            {
                row.site_alt = (int) value;
                row.site_alt_noNull = row.site_alt.ToString();
            }
            else
            {
                row.site_alt = Int32.MinValue;
                row.site_alt_noNull = "";
            }

            value = rdr.GetValue(43 + offset);
            if (!IsNull(value)) row.is_pub_req = ((string)value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(44 + offset);
            if (!IsNull(value))
            {
                row.d_pub_req = (DateTime)value;
                row.d_pub_req_noNull = row.d_pub_req.ToShortDateString();
            }
            else
            {
                row.d_pub_req = new DateTime();
                row.d_pub_req_noNull = "";
            }

            // freq_min and freq_max use negative infinity when null, so a missing freq_max
            // compares below any real frequency.
            value = rdr.GetValue(45 + offset);
            if (!IsNull(value))
            {
                row.freq_min = (double) value;
                row.freq_min_noNull = row.freq_min.ToString();
            }
            else
            {
                row.freq_min = Double.NegativeInfinity;
                row.freq_min_noNull = "";
            }

            value = rdr.GetValue(46 + offset);
            if (!IsNull(value))
            {
                row.freq_max = (double) value;
                row.freq_max_noNull = row.freq_max.ToString();
            }
            else
            {
                row.freq_max = Double.NegativeInfinity;
                row.freq_max_noNull = "";
            }

            value = rdr.GetValue(47 + offset);
            if (!IsNull(value)) row.are_rmk_conds_met = ((string)value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(48 + offset);
            if (!IsNull(value)) row.has_signed_commitment = ((string)value).StartsWith(TRUE_CHAR_U);

            value = rdr.GetValue(49 + offset);
            if (!IsNull(value)) row.freq_stabl = ((string) value).Trim();

            value = rdr.GetValue(50 + offset);
            if (!IsNull(value)) row.color = ((string) value).Trim();

            // The offset and power ratio columns 51 to 55 default to 0 or 0.0 instead of a marker,
            // so only the empty _noNull string tells a null apart from a stored zero.
            value = rdr.GetValue(51 + offset);
            if (!IsNull(value))
            {
                row.oset_v_12 = (int) value;
                row.oset_v_12_noNull = row.oset_v_12.ToString();
            }
            else
            {
                row.oset_v_12 = 0;
                row.oset_v_12_noNull = "";
            }

            value = rdr.GetValue(52 + offset);
            if (!IsNull(value))
            {
                row.oset_v_khz = (double) value;
                row.oset_v_khz_noNull = row.oset_v_khz.ToString();
            }
            else
            {
                row.oset_v_khz = 0.0;
                row.oset_v_khz_noNull = "";
            }

            value = rdr.GetValue(53 + offset);
            if (!IsNull(value))
            {
                row.oset_s_12 = (int) value;
                row.oset_s_12_noNull = row.oset_s_12.ToString();
            }
            else
            {
                row.oset_s_12 = 0;
                row.oset_s_12_noNull = "";
            }

            value = rdr.GetValue(54 + offset);
            if (!IsNull(value))
            {
                row.oset_s_khz = (double) value;
                row.oset_s_khz_noNull = row.oset_s_khz.ToString();
            }
            else
            {
                row.oset_s_khz = 0.0;
                row.oset_s_khz_noNull = "";
            }

            value = rdr.GetValue(55 + offset);
            if (!IsNull(value))
            {
                row.pwr_ratio = (double) value;
                row.pwr_ratio_noNull = row.pwr_ratio.ToString();
            }
            else
            {
                row.pwr_ratio = 0.0;
                row.pwr_ratio_noNull = "";
            }

            value = rdr.GetValue(56 + offset);
            // plan_adm_ref_id at 56 is the last column, which matches a FieldCount of 57.
            if (!IsNull(value)) row.plan_adm_ref_id = ((string) value).Trim();
            #endregion

            // The row is added only after every column has converted, so a failed cast throws
            // before this line and leaves rows without a partial record.
            rows.Add(row);
        }
    }
}
