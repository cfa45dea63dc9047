/*
 * Maps each row of a joined query into an OSPlanData record. FieldsForSQL supplies the 49-column
 * select list over the aliases t, g and p, FieldCount reports that width, and AddRow reads the
 * columns by position from a given offset, turning nulls into sentinel values with matching empty
 * display strings before adding the record to rows. The place of each column in the list and the
 * index AddRow reads must stay in step, so inserting or reordering a column shifts every later
 * index.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;
using Ingres.Client;

namespace brivodex.br.ge06.sql
{
  public class OSPlanConsumer : ReaderConsumer<OSPlanData>
  {

    /// <summary>
    /// Columns are listed in the exact order AddRow reads them. t.bdwdth_cde and t.emi_cls each
    /// appear twice, at positions 9 and 10 and again at 40 and 41: the first pair builds the
    /// combined emission string and the second pair fills the separate fields.
    /// </summary>
    public override string FieldsForSQL
    {
      get { return " t.terrakey , "
        + " t.adm , "
        + " t.fragment , "
        + " t.stn_cls , "
        + " t.stn_type , "
        + " t.adm_ref_id , "
        + " t.assgn_id , "
        + " t.notice_typ , "
        + " t.freq_assgn , "
        + " t.bdwdth_cde , "
        + " t.emi_cls , "
        + " t.d_recog , "
        + " t.op_hh_fr , "
        + " t.op_hh_to , "
        + " t.intent , "
        + " t.d_rcv , "
        + " t.is_notice , "
        + " t.target , "
        + " t.freq_min , "
        + " t.freq_max , "
        + " g.geo_key , "
        + " g.geo_type , "
        + " g.ctry , "
        + " g.site_name , "
        + " g.zone_id , "
        + " g.radius , "
        + " p.lat_deg , "
        + " p.lat_ns , "
        + " p.lat_min , "
        + " p.lat_sec , "
        + " p.lat_rdn , "
        + " p.long_deg , "
        + " p.long_ew , "
        + " p.long_min , "
        + " p.long_sec , "
        + " p.long_rdn , "
        + " p.site_alt , "
        + " t.prov , "
        + " t.addr_code , "
        + " t.freq_carr , "
        + " t.bdwdth_cde , "
        + " t.emi_cls , "
        + " t.d_adm_ntc , "
        + " t.d_inuse , "
        + " t.d_expiry , "
        + " t.mod_type , "
        + " t.bdwdth , "
        + " t.is_pub_req , "
        + " t.d_pub_req "; }
    }

    public override int FieldCount
    {
      // Must equal the number of columns in FieldsForSQL, positions 0 to 48, so the reported width
      // agrees with the indices AddRow reads.
      get { return 49; }
    }

    /// <summary>
    /// Every index is relative to offset, so with offset 10 terrakey comes from reader column 10
    /// and d_pub_req from column 58. Columns 0, 1, 2, 6, 7, 8, 9, 12, 13 and 14 have no IsNull
    /// check and are cast directly, so they must hold non-null values of the cast type.
    /// </summary>
    public override void AddRow(IDataReader rdr, int offset)
    {
      OSPlanData r = new OSPlanData();
      r.terrakey = (int)rdr.GetValue(0 + offset);
      r.adm = ((string)rdr.GetValue(1 + offset)).Trim();
      r.fragment = ((string)rdr.GetValue(2 + offset)).Trim();
      object stnClsObj = rdr.GetValue(3 + offset);
      if (!IsNull(stnClsObj))
      {
        r.stn_cls = ((string)stnClsObj).Trim();
      }
      object stnTypeObj = rdr.GetValue(4 + offset);
      if (!IsNull(stnTypeObj))
      {
        r.stn_type = ((string)stnTypeObj).Trim();
      }
      object admRefIdObj = rdr.GetValue(5 + offset);
      if (!IsNull(admRefIdObj))
      {
        r.adm_ref_id = ((string)admRefIdObj).Trim();
      }
      r.assgn_id = ((string)rdr.GetValue(6 + offset)).Trim();
      r.notice_typ = ((string)rdr.GetValue(7 + offset)).Trim();
      r.freq_assgn = (double)rdr.GetValue(8 + offset);
      // Position 9 starts designation_of_emission, and position 10 is appended only when present,
      // so "AB" and "CD" give "ABCD", while "AB" and a null give "AB".
      r.designation_of_emission = ((string)rdr.GetValue(9 + offset)).Trim();
      if (!IsNull(rdr.GetValue((9 + offset) + 1)))
      {
        r.designation_of_emission += ((string)rdr.GetValue((9 + offset) + 1)).Trim();
      }
      // A null date becomes a default DateTime with an empty display string. Every date column
      // below follows the same pattern.
      object dRecogObj = rdr.GetValue(11 + offset);
      if (!IsNull(dRecogObj))
      {
        r.d_recog = (DateTime)dRecogObj;
        // ToShortDateString follows the current culture, so the display text varies by locale.
        r.d_recog_noNull = r.d_recog.ToShortDateString();
      }
      else
      {
        r.d_recog = new DateTime();
        r.d_recog_noNull = "";
      }
      // D4 pads the value to four digits, so 930 becomes "0930" and 0 becomes "0000".
      r.op_hh_fr = ((int)rdr.GetValue(12 + offset)).ToString("D4");
      r.op_hh_to = ((int)rdr.GetValue(13 + offset)).ToString("D4");
      r.intent = ((string)rdr.GetValue(14 + offset)).Trim();
      object o = rdr.GetValue(15 + offset);
      if (!IsNull(o))
      {
        r.d_rcv = (DateTime)o;
        r.d_rcv_noNull = r.d_rcv.ToShortDateString();
      }
      else
      {
        r.d_rcv = new DateTime();
        r.d_rcv_noNull = "";
      }
      object isNoticeObj = rdr.GetValue(16 + offset);
      if (!IsNull(isNoticeObj))
      {
        // Only the prefix is tested: a value starting with an uppercase T gives true and anything
        // else gives false. A null leaves is_notice unassigned here, and is_pub_req below works
        // the same way.
        r.is_notice = ((string)isNoticeObj).StartsWith("T");
      }
      object targetObj = rdr.GetValue(17 + offset);
      if (!IsNull(targetObj))
      {
        r.target = (int)targetObj;
        r.target_noNull = r.target.ToString();
      }
      else
      {
        // int.MinValue marks a missing integer while the display string stays empty. geo_key and
        // site_alt use the same sentinel.
        r.target = int.MinValue;
        r.target_noNull = "";
      }
      object freqMinObj = rdr.GetValue(18 + offset);
      if (!IsNull(freqMinObj))
      {
        r.freq_min = (double)freqMinObj;
        r.freq_min_noNull = r.freq_min.ToString();
      }
      else
      {
        // NegativeInfinity marks a missing double. freq_max, radius, freq_carr and bdwdth use the
        // same sentinel.
        r.freq_min = double.NegativeInfinity;
        r.freq_min_noNull = "";
      }
      object freqMaxObj = rdr.GetValue(19 + offset);
      if (!IsNull(freqMaxObj))
      {
        r.freq_max = (double)freqMaxObj;
        r.freq_max_noNull = r.freq_max.ToString();
      }
      else
      {
        r.freq_max = double.NegativeInfinity;
        r.freq_max_noNull = "";
      }
      object geoKeyObj = rdr.GetValue(20 + offset);
      if (!IsNull(geoKeyObj))
      {
        r.geo_key = (int)geoKeyObj;
        r.geo_key_noNull = r.geo_key.ToString();
      }
      else
      {
        r.geo_key = int.MinValue;
        r.geo_key_noNull = "";
      }
      object geoTypeObj = rdr.GetValue(21 + offset);
      if (!IsNull(geoTypeObj))
      {
        r.geo_type = ((string)geoTypeObj).Trim();
      }
      object ctryObj = rdr.GetValue(22 + offset);
      if (!IsNull(ctryObj))
      {
        r.ctry = ((string)ctryObj).Trim();
      }
      object siteNameObj = rdr.GetValue(23 + offset);
      if (!IsNull(siteNameObj))
      {
        r.site_name = ((string)siteNameObj).Trim();
      }
      object zoneIdObj = rdr.GetValue(24 + offset);
      if (!IsNull(zoneIdObj))
      {
        r.zone_id = ((string)zoneIdObj).Trim();
      }
      object radiusObj = rdr.GetValue(25 + offset);
      if (!IsNull(radiusObj))
      {
        r.radius = (double)radiusObj;
        r.radius_noNull = r.radius.ToString();
      }
      else
      {
        r.radius = double.NegativeInfinity;
        r.radius_noNull = "";
      }
      // Whether degrees are present decides the whole coordinate. Positions 26 to 30 hold degrees,
      // hemisphere letter, minutes, seconds and a numeric value. Only seconds may be null, and it
      // defaults to 0, while the other four are cast directly.
      object latDegObj = rdr.GetValue(26 + offset);
      if (!IsNull(latDegObj))
      {
        object latSecObj = rdr.GetValue((26 + offset) + 3);
        int seconds = IsNull(latSecObj) ? 0 : (int)latSecObj;
        // The latitude call passes false as its last argument, and the longitude call below passes
        // true with the same argument layout.
        r.latitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(26 + offset),
          ((string)rdr.GetValue((26 + offset) + 1)).Trim(),
          (int)rdr.GetValue((26 + offset) + 2),
          seconds, false);
        r.latitude = (double)rdr.GetValue((26 + offset) + 4);
      }
      else
      {
        r.latitude_noNull = "";
        // Unlike the other numeric fields, a missing coordinate falls back to 0 rather than a
        // sentinel, so in latitude a stored 0 and a missing value look the same.
        r.latitude = 0;
      }
      // Longitude uses the same five-column layout at positions 31 to 35.
      object longDegObj = rdr.GetValue(31 + offset);
      if (!IsNull(longDegObj))
      {
        object longSecObj = rdr.GetValue((31 + offset) + 3);
        int longSeconds = IsNull(longSecObj) ? 0 : (int)longSecObj;
        r.longitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(31 + offset),
          ((string)rdr.GetValue((31 + offset) + 1)).Trim(),
          (int)rdr.GetValue((31 + offset) + 2),
          longSeconds, true);
        r.longitude = (double)rdr.GetValue((31 + offset) + 4);
      }
      else
      {
        r.longitude_noNull = "";
        r.longitude = 0;
      }
      // Position 36 comes right after the two five-column coordinate blocks.
      object siteAltObj = rdr.GetValue(36 + offset);
      if (!IsNull(siteAltObj))
      {
        r.site_alt = (int)siteAltObj;
        r.site_alt_noNull = r.site_alt.ToString();
      }
      else
      {
        r.site_alt = int.MinValue;
        r.site_alt_noNull = "";
      }
      object provObj = rdr.GetValue(37 + offset);
      if (!IsNull(provObj))
      {
        r.prov = ((string)provObj).Trim();
      }
      object addrCodeObj = rdr.GetValue(38 + offset);
      if (!IsNull(addrCodeObj))
      {
        r.addr_code = ((string)addrCodeObj).Trim();
      }
      object freqCarrObj = rdr.GetValue(39 + offset);
      if (!IsNull(freqCarrObj))
      {
        r.freq_carr = (double)freqCarrObj;
        r.freq_carr_noNull = r.freq_carr.ToString();
      }
      else
      {
        r.freq_carr = double.NegativeInfinity;
        r.freq_carr_noNull = "";
      }
      // This second read of bdwdth_cde and emi_cls at positions 40 and 41 stores them as separate
      // fields, apart from the designation_of_emission built above.
      object bdwdthCdeObj = rdr.GetValue(40 + offset);
      if (!IsNull(bdwdthCdeObj))
      {
        r.bdwdth_cde = ((string)bdwdthCdeObj).Trim();
      }
      object emiClsObj = rdr.GetValue(41 + offset);
      if (!IsNull(emiClsObj))
      {
        r.emi_cls = ((string)emiClsObj).Trim();
      }
      object dAdmNtcObj = rdr.GetValue(42 + offset);
      if (!IsNull(dAdmNtcObj))
      {
        r.d_adm_ntc = (DateTime)dAdmNtcObj;
        r.d_adm_ntc_noNull = r.d_adm_ntc.ToShortDateString();
      }
      else
      {
        r.d_adm_ntc = new DateTime();
        r.d_adm_ntc_noNull = "";
      }
      object dInuseObj = rdr.GetValue(43 + offset);
      if (!IsNull(dInuseObj))
      {
        r.d_inuse = (DateTime)dInuseObj;
        r.d_inuse_noNull = r.d_inuse.ToShortDateString();
      }
      else
      {
        r.d_inuse = new DateTime();
        r.d_inuse_noNull = "";
      }
      object dExpiryObj = rdr.GetValue(44 + offset);
      if (!IsNull(dExpiryObj))
      {
        r.d_expiry = (DateTime)dExpiryObj;
        r.d_expiry_noNull = r.d_expiry.ToShortDateString();
      }
      else
      {
        r.d_expiry = new DateTime();
        r.d_expiry_noNull = "";
      }
      object modTypeObj = rdr.GetValue(45 + offset);
      if (!IsNull(modTypeObj))
      {
        r.mod_type = ((string)modTypeObj).Trim();
      }
      object bdwdthObj = rdr.GetValue(46 + offset);
      if (!IsNull(bdwdthObj))
      {
        r.bdwdth = (double)bdwdthObj;
        r.bdwdth_noNull = r.bdwdth.ToString();
      }
      else
      {
        r.bdwdth = double.NegativeInfinity;
        r.bdwdth_noNull = "";
      }
      object isPubReqObj = rdr.GetValue(47 + offset);
      if (!IsNull(isPubReqObj))
      {
        r.is_pub_req = ((string)isPubReqObj).StartsWith("T");
      }
      object dPubReqObj = rdr.GetValue(48 + offset);
      if (!IsNull(dPubReqObj))
      {
        r.d_pub_req = (DateTime)dPubReqObj;
        r.d_pub_req_noNull = r.d_pub_req.ToShortDateString();
      }
      else
      {
        r.d_pub_req = new DateTime();
        r.d_pub_req_noNull = "";
      }
      // rows belongs to the base ReaderConsumer, and each call appends exactly one record.
      rows.Add(r);
    }
    
  }
}
