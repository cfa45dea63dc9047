/*
 * Builds one DigitalForPubData per row of a query over prefixes t and g and appends it to the
 * inherited rows collection. As in the compatibility consumers, FieldsForSQL, FieldCount and
 * AddRow must agree column for column, with every read shifted by offset. Besides copying and
 * trimming text, AddRow picks a site or allotment name and stores each ERP value with a text twin.
 * It also turns two five-column coordinate groups into a text form and a number each.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class DigitalForPubConsumer : ReaderConsumer<DigitalForPubData>
	{
		public override string FieldsForSQL
		{
			get
			{
				return " t.terrakey , " +
	" t.assgn_id , " +
	" t.intent , " +
	" t.adm , " +
	" t.adm_ref_id , " +
	" t.ctry , " +
	" t.notice_typ , " +
	" t.site_name , " +
	" g.allot_name , " +
	" t.sfn_id , " +
	" t.assoc_allot_id , " +
	" t.tv_chan , " +
	" t.freq_block , " +
	" t.fragment , " +
	" t.freq_assgn , " +
	" t.erp_h_dbw , " +
	" t.erp_v_dbw , " +
	" t.lat_deg , " +
	" t.lat_ns , " +
	" t.lat_min , " +
	" t.lat_sec , " +
	" t.lat_rdn , " +
	" t.long_deg , " +
	" t.long_ew , " +
	" t.long_min , " +
	" t.long_sec , " +
	" t.long_rdn , " +
	" t.d_rcv ";
			}
		}

		public override int FieldCount
		{
			get
			{
				// 28 entries in FieldsForSQL, indices 0 to 27, the last being d_rcv.
				return 28;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			DigitalForPubData obj = new DigitalForPubData();

			obj.terrakey = (int)rdr.GetValue(0 + offset);
			obj.assgn_id = ((string)rdr.GetValue(1 + offset)).Trim();
			obj.intent = ((string)rdr.GetValue(2 + offset)).Trim();
			obj.adm = ((string)rdr.GetValue(3 + offset)).Trim();
			// adm_ref_id may be null and is then left unset. terrakey, assgn_id, intent, adm, ctry
			// and notice_typ are cast directly and must be non-null.
			object rdr_adm_ref_id = rdr.GetValue(4 + offset);
			if (!IsNull(rdr_adm_ref_id))
			{
				obj.adm_ref_id = ((string)rdr_adm_ref_id).Trim();
			}
			obj.ctry = ((string)rdr.GetValue(5 + offset)).Trim();
			obj.notice_typ = ((string)rdr.GetValue(6 + offset)).Trim();
			// The trimmed site_name at 7 wins if it is non-empty. Otherwise allot_name at 8 is
			// used when it is non-null and non-empty, and if neither applies, site_or_allot_name
			// stays null.
			object rdr_siteOrAllotName = rdr.GetValue(7 + offset);
			if (!IsNull(rdr_siteOrAllotName))
			{
				rdr_siteOrAllotName = ((string)rdr_siteOrAllotName).Trim();
			}
			if (!IsNull(rdr_siteOrAllotName) && ((string)rdr_siteOrAllotName) != "")
			{
				obj.site_or_allot_name = (string)rdr_siteOrAllotName;
			}
			else
			{
				rdr_siteOrAllotName = rdr.GetValue(7 + offset + 1);
				if (!IsNull(rdr_siteOrAllotName) && ((string)rdr_siteOrAllotName) != "")
				{
					obj.site_or_allot_name = (string)rdr_siteOrAllotName;
				}
			}
			object rdr_sfn_id = rdr.GetValue(9 + offset);
			if (!IsNull(rdr_sfn_id))
			{
				obj.sfn_id = ((string)rdr_sfn_id).Trim();
			}
			object rdr_assoc_allot_id = rdr.GetValue(10 + offset);
			if (!IsNull(rdr_assoc_allot_id))
			{
				obj.assoc_allot_id = ((string)rdr_assoc_allot_id).Trim();
			}
			object rdr_tv_chan = rdr.GetValue(11 + offset);
			if (!IsNull(rdr_tv_chan))
			{
				obj.tv_chan = ((string)rdr_tv_chan).Trim();
			}
			object rdr_freq_block = rdr.GetValue(12 + offset);
			if (!IsNull(rdr_freq_block))
			{
				obj.freq_block = ((string)rdr_freq_block).Trim();
			}
			obj.fragment = ((string)rdr.GetValue(13 + offset)).Trim();
			obj.freq_assgn = (double)rdr.GetValue(14 + offset);
			object rdr_erp_h_dbw = rdr.GetValue(15 + offset);
			if (!IsNull(rdr_erp_h_dbw))
			{
				obj.erp_h_dbw = (double)rdr_erp_h_dbw;
				obj.erp_h_dbw_noNull = obj.erp_h_dbw.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				obj.erp_h_dbw = double.NegativeInfinity;
				obj.erp_h_dbw_noNull = ""; //FormatMap_ConsumerToDCO
			}
			object rdr_erp_v_dbw = rdr.GetValue(16 + offset);
			if (!IsNull(rdr_erp_v_dbw))
			{
				obj.erp_v_dbw = (double)rdr_erp_v_dbw;
				obj.erp_v_dbw_noNull = obj.erp_v_dbw.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				obj.erp_v_dbw = double.NegativeInfinity;
				obj.erp_v_dbw_noNull = ""; //FormatMap_ConsumerToDCO
			}
			// Only lat_deg is tested for null. When it is present, the next four columns (lat_ns,
			// lat_min, lat_sec, lat_rdn) are read by position and cast directly, so they must be
			// non-null too. The first four values go to cf.FormatCoordinate with false, and the
			// fifth becomes the numeric latitude. A null lat_deg gives empty text and 0.
			object rdr_lat_deg = rdr.GetValue(17 + offset);
			if (!IsNull(rdr_lat_deg))
			{
				obj.latitude_noNull = cf.FormatCoordinate(
					                      (int)rdr.GetValue(17 + offset),
					                      ((string)rdr.GetValue(17 + offset + 1)).Trim(),
					                      (int)rdr.GetValue(17 + offset + 2),
					                      (int)rdr.GetValue(17 + offset + 3),
					                      false); //latitude
				obj.latitude = (double)rdr.GetValue(17 + offset + 4);
			}
			else
			{
				obj.latitude_noNull = "";
				obj.latitude = 0;
			}
			// Same layout for longitude, starting at 22 and passing true; the numeric value comes
			// from long_rdn at 26.
			object rdr_long_deg = rdr.GetValue(22 + offset);
			if (!IsNull(rdr_long_deg))
			{
				obj.longitude_noNull = cf.FormatCoordinate(
					                       (int)rdr.GetValue(22 + offset), 
					                       ((string)rdr.GetValue(22 + offset + 1)).Trim(), 
					                       (int)rdr.GetValue(22 + offset + 2), 
					                       (int)rdr.GetValue(22 + offset + 3),
					                       true); //longitude
				obj.longitude = (double)rdr.GetValue(22 + offset + 4);
			}
			else
			{
				obj.longitude_noNull = "";
				obj.longitude = 0;
			}

			// d_rcv is cast without a null check, so a DBNull here throws InvalidCastException.
			obj.d_rcv = (DateTime)rdr.GetValue(27 + offset);

			rows.Add(obj);
		}
	}
}
