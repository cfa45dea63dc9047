/*
 * Turns each row of a two-sided compatibility query into one DigitalCompatibilityData and appends
 * it to the inherited rows collection. FieldsForSQL supplies the select list, FieldCount says how
 * many columns it spans, and AddRow reads those columns by position starting at offset, so the
 * three must stay in step: the n-th entry of the select list is read as column n + offset. Prefix
 * a1 supplies the distance and margin figures plus assgn_id, freq_assgn, site_name and the ...1
 * identity columns. Prefix b1 supplies the notice, name, channel and ERP columns stored in the
 * ...2 fields. O2DCompatibilityConsumer fills the same type with the sides swapped.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class D2OCompatibilityConsumer : ReaderConsumer<DigitalCompatibilityData>
    {
		public override string FieldsForSQL
		{
			get
			{
				// Order here is the contract with AddRow. site_name2 and allot_name2 must stay
				// adjacent, as must channel2 and freq_block2, because AddRow reaches the second of
				// each pair as index + 1.
				return " a1.terrakey as terrakey1 , " +
	" b1.terrakey as terrakey2 , " +
	" a1.adm_ref_id as adm_ref_id1 , " +
	" b1.adm_ref_id as adm_ref_id2 , " +
	" a1.dist , " +
	" a1.nfs , " +
	" a1.margin , " +
	" a1.ch_dig , " +
	" a1.incompat_typ , " +
	" b1.adm as adm2 , " +
	" b1.fragment as fragment2 , " +
	" b1.ctry as ctry2 , " +
	" b1.notice_typ as notice_typ2 , " +
	" b1.site_name as site_name2 , " +
	" b1.allot_name as allot_name2 , " +
	" b1.sfn_id as sfn_id2 , " +
	" b1.assoc_allot_id as assoc_allot_id2 , " +
	" b1.tv_chan as channel2 , " +
	" b1.freq_block as freq_block2 , " +
	" b1.erp_h_dbw , " +
	" b1.erp_v_dbw , " +
	" a1.fragment as fragment1 , " +
	" a1.assgn_id , " +
	" a1.freq_assgn , " +
	" a1.site_name , " +
	" a1.adm as adm1 , " +
	" a1.ctry as ctry1 ";
			}
		}


		public override int FieldCount
		{
			get
			{
				// Matches the 27 entries of FieldsForSQL, indices 0 to 26; adding or removing a
				// column means changing both.
				return 27;
			}
		}

		/// <summary>
		/// Columns read without an IsNull check must be non-null, since casting DBNull to int,
		/// double or string throws InvalidCastException.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			DigitalCompatibilityData obj = new DigitalCompatibilityData();

			obj.terrakey1 = (int)rdr.GetValue(0 + offset);
			obj.terrakey2 = (int)rdr.GetValue(1 + offset);
			obj.adm_ref_id1 = ((string)rdr.GetValue(2 + offset)).Trim();
			obj.adm_ref_id2 = ((string)rdr.GetValue(3 + offset)).Trim();
			// A missing distance becomes 0 with an empty text form. A present one is kept and
			// rendered with the current culture's ToString, so 123.5 gives "123.5" under an
			// invariant-style culture.
			object rdr_dist = rdr.GetValue(4 + offset);
			if (!IsNull(rdr_dist))
			{
				obj.dist = (double)rdr_dist;
				obj.dist_noNull = obj.dist.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				obj.dist = 0;
				obj.dist_noNull = ""; //FormatMap_ConsumerToDCO
			}
			object rdr_nfs = rdr.GetValue(5 + offset);
			if (!IsNull(rdr_nfs))
			{
				obj.nfs = (double)rdr_nfs;
				obj.nfs_noNull = obj.nfs.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				// Missing nfs and margin become positive infinity rather than 0, so in any numeric
				// comparison they rank above every recorded value; the text form is still empty.
				obj.nfs = double.PositiveInfinity;
				obj.nfs_noNull = ""; //FormatMap_ConsumerToDCO
			}
			object rdr_margin = rdr.GetValue(6 + offset);
			if (!IsNull(rdr_margin))
			{
				obj.margin = (double)rdr_margin;
				obj.margin_noNull = obj.margin.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				obj.margin = double.PositiveInfinity;
				obj.margin_noNull = ""; //FormatMap_ConsumerToDCO
			}
			obj.ch_dig = ((string)rdr.GetValue(7 + offset)).Trim();
			object rdr_incompat_typ = rdr.GetValue(8 + offset);
			// A boxed value unboxes only to its exact type, so the int and byte forms need
			// separate casts. Any other type lands in the else branch and throws on the byte cast.
			if (rdr_incompat_typ is int) //Mixed data types, errors in Ingres
			{
				//FormatMap_ConsumerToDCO
				obj.incompat_typ = INCOMPAT_TYP_STR[(int)rdr_incompat_typ]; //DATA_MAP table with nfs
			}
			else //It's a byte
			{
				//FormatMap_ConsumerToDCO
				obj.incompat_typ = INCOMPAT_TYP_STR[(byte)rdr_incompat_typ]; //DATA_MAP table with nfs
			}
			obj.adm2 = ((string)rdr.GetValue(9 + offset)).Trim();
			obj.fragment2 = ((string)rdr.GetValue(10 + offset)).Trim();
			obj.ctry2 = ((string)rdr.GetValue(11 + offset)).Trim();
			obj.notice_typ2 = ((string)rdr.GetValue(12 + offset)).Trim();
			// Name fallback: the trimmed site_name2 at 13 is used when it is non-empty. Otherwise
			// allot_name2 at 14 is used if it is non-null and non-empty. For example, a site_name2
			// of "   " trims to "", so allot_name2 is taken. If both are empty,
			// site_or_allot_name2 is left unassigned.
			object rdr_site_or_allot_name = rdr.GetValue(13 + offset);
			if (!IsNull(rdr_site_or_allot_name))
			{
				rdr_site_or_allot_name = ((string)rdr_site_or_allot_name).Trim();
			}
			if (!IsNull(rdr_site_or_allot_name) && ((string)rdr_site_or_allot_name)!="")
			{
				//FormatMap_ConsumerToDCO
				obj.site_or_allot_name2 = (string)rdr_site_or_allot_name;//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			else
			{
				rdr_site_or_allot_name = rdr.GetValue(13 + offset + 1);//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
				if (!IsNull(rdr_site_or_allot_name) && ((string)rdr_site_or_allot_name) != "")
				{//FormatMap_ConsumerToDCO
					obj.site_or_allot_name2 = (string)rdr_site_or_allot_name;//SFN_IND='Y' == true && ASSOC_ALLOT_ID IS NOT NULL
				}
			}
			object rdr_sfn_id = rdr.GetValue(15 + offset);
			if (!IsNull(rdr_sfn_id))
			{//FormatMap_ConsumerToDCO
				obj.sfn_id2 = ((string)rdr_sfn_id).Trim();//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			object rdr_assoc_allot_id = rdr.GetValue(16 + offset);
			if (!IsNull(rdr_assoc_allot_id))
			{//FormatMap_ConsumerToDCO
				obj.assoc_allot_id2 = ((string)rdr_assoc_allot_id).Trim();//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			// Same fallback as the name: channel2 at 17 first, then freq_block2 at 18 when the
			// channel is null or blank after trimming.
			object rdr_ch_or_freq_block = rdr.GetValue(17 + offset);
			if (!IsNull(rdr_ch_or_freq_block))
			{
				rdr_ch_or_freq_block = ((string)rdr_ch_or_freq_block).Trim();
			}
			if (!IsNull(rdr_ch_or_freq_block) && ((string)rdr_ch_or_freq_block)!="")
			{
				//FormatMap_ConsumerToDCO
				obj.ch_or_freq_block2 = (string)rdr_ch_or_freq_block;//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			else
			{
				rdr_ch_or_freq_block = rdr.GetValue(17 + offset + 1);//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
				if (!IsNull(rdr_ch_or_freq_block) && ((string)rdr_ch_or_freq_block) != "")
				{//FormatMap_ConsumerToDCO
					obj.ch_or_freq_block2 = (string)rdr_ch_or_freq_block;//SFN_IND='Y' == true && ASSOC_ALLOT_ID IS NOT NULL
				}
			}
			object rdr_erp_h_dbw = rdr.GetValue(19 + offset);
			if (!IsNull(rdr_erp_h_dbw))
			{
				obj.erp_h_dbw = (double)rdr_erp_h_dbw;
				obj.erp_h_dbw_noNull = obj.erp_h_dbw.ToString(); //FormatMap_ConsumerToDCO
			}
			else
			{
				// Missing ERP values become negative infinity, the opposite end from nfs and
				// margin, again with an empty text form.
				obj.erp_h_dbw = double.NegativeInfinity;
				obj.erp_h_dbw_noNull = ""; //FormatMap_ConsumerToDCO
			}
			object rdr_erp_v_dbw = rdr.GetValue(20 + offset);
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
			obj.fragment1 = ((string)rdr.GetValue(21 + offset)).Trim();
			obj.assgn_id = ((string)rdr.GetValue(22 + offset)).Trim();
			obj.freq_assgn = (double)rdr.GetValue(23 + offset);
			obj.site_name = ((string)rdr.GetValue(24 + offset)).Trim();
			obj.adm1 = ((string)rdr.GetValue(25 + offset)).Trim();
			// ctry1 is the only column in this tail with a null branch; when it is null, ctry1 is
			// left unassigned.
			object rdr_ctry1 = rdr.GetValue(26 + offset);
			if (!IsNull(rdr_ctry1))
			{//FormatMap_ConsumerToDCO
				obj.ctry1 = ((string)rdr_ctry1).Trim();
			}

			rows.Add(obj);
		}
	}
}
