/*
 * Turns each compatibility-query row into a DigitalCompatibilityData and appends it to the
 * inherited rows collection. It mirrors D2OCompatibilityConsumer with the sides swapped: b1
 * supplies assgn_id, freq_assgn, site_name and pwr_dbw, while a1 supplies the channel, allotment
 * and notice columns stored in the ...1 fields. FieldsForSQL, FieldCount and AddRow stay aligned
 * by position, with each read shifted by offset.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class O2DCompatibilityConsumer : ReaderConsumer<DigitalCompatibilityData>
	{
		public override string FieldsForSQL
		{
			get
			{
				// channel1 and freq_block1 must stay adjacent, as must site_name1 and allot_name1,
				// because AddRow reads the second of each pair at index + 1.
				return " a1.terrakey as terrakey1 , " +
				 " b1.terrakey as terrakey2 , " +
				 " a1.adm_ref_id as adm_ref_id1 , " +
				 " b1.adm_ref_id as adm_ref_id2 , " +
				 " a1.dist , " +
				 " a1.nfs , " +
				 " a1.margin , " +
				 " a1.ch_dig , " +
				 " a1.incompat_typ , " +
				 " b1.fragment as fragment2 , " +
				 " b1.assgn_id , " +
				 " b1.freq_assgn , " +
				 " b1.site_name , " +
				 " b1.adm as adm2 , " +
				 " b1.ctry as ctry2 , " +
				 " b1.pwr_dbw , " +
				 " a1.adm as adm1 , " +
				 " a1.fragment as fragment1 , " +
				 " a1.ctry as ctry1 , " +
				 " a1.tv_chan as channel1 , " +
				 " a1.freq_block as freq_block1 , " +
				 " a1.assoc_allot_id as assoc_allot_id1 , " +
				 " a1.sfn_id as sfn_id1 , " +
				 " a1.site_name as site_name1 , " +
				 " a1.allot_name as allot_name1 , " +
				 " a1.notice_typ as notice_typ1 ";
			}
		}

		public override int FieldCount
		{
			get
			{
				// 26 entries, indices 0 to 25; allot_name1 at 24 is reached only through the name
				// fallback.
				return 26;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			DigitalCompatibilityData obj = new DigitalCompatibilityData();

			obj.terrakey1 = (int)rdr.GetValue(0 + offset);
			obj.terrakey2 = (int)rdr.GetValue(1 + offset);
			obj.adm_ref_id1 = ((string)rdr.GetValue(2 + offset)).Trim();
			obj.adm_ref_id2 = ((string)rdr.GetValue(3 + offset)).Trim();
			// The metric columns map exactly as in D2OCompatibilityConsumer. A missing dist
			// becomes 0, and missing nfs and margin become positive infinity, each with an empty
			// text form.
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
			// Exact-type unboxing again: only a boxed int or byte works, and anything else throws
			// InvalidCastException in the byte branch.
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
			obj.fragment2 = ((string)rdr.GetValue(9 + offset)).Trim();
			obj.assgn_id = ((string)rdr.GetValue(10 + offset)).Trim();
			obj.freq_assgn = (double)rdr.GetValue(11 + offset);
			obj.site_name = ((string)rdr.GetValue(12 + offset)).Trim();
			obj.adm2 = ((string)rdr.GetValue(13 + offset)).Trim();
			// ctry2 may be null and is then left unassigned; the neighbouring b1 columns are cast
			// directly and must be non-null.
			object rdr_ctry2 = rdr.GetValue(14 + offset);
			if (!IsNull(rdr_ctry2))
			{//FormatMap_ConsumerToDCO
				obj.ctry2 = ((string)rdr_ctry2).Trim();
			}
			// pwr_dbw has no null branch and no text twin, so a DBNull here throws
			// InvalidCastException rather than taking a sentinel.
			obj.pwr_dbw = (double)rdr.GetValue(15 + offset); //NO_NULL_MAP
			obj.adm1 = ((string)rdr.GetValue(16 + offset)).Trim();
			obj.fragment1 = ((string)rdr.GetValue(17 + offset)).Trim();
			obj.ctry1 = ((string)rdr.GetValue(18 + offset)).Trim();
			// The trimmed channel1 wins when it is non-empty. Otherwise freq_block1 at 20 is used
			// if it is non-null and non-empty, else ch_or_freq_block1 stays unassigned. For
			// example, a channel of "  " falls through to the frequency block.
			object rdr_ch_or_freq_block = rdr.GetValue(19 + offset);
			if (!IsNull(rdr_ch_or_freq_block))
			{
				rdr_ch_or_freq_block = ((string)rdr_ch_or_freq_block).Trim();
			}
			if (!IsNull(rdr_ch_or_freq_block) && ((string)rdr_ch_or_freq_block) != "")
			{
				//FormatMap_ConsumerToDCO
				obj.ch_or_freq_block1 = (string)rdr_ch_or_freq_block;//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			else
			{
				rdr_ch_or_freq_block = rdr.GetValue(19 + offset + 1);//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
				if (!IsNull(rdr_ch_or_freq_block) && ((string)rdr_ch_or_freq_block) != "")
				{//FormatMap_ConsumerToDCO
					obj.ch_or_freq_block1 = (string)rdr_ch_or_freq_block;//SFN_IND='Y' == true && ASSOC_ALLOT_ID IS NOT NULL
				}
			}
			// Index 21 follows the two-column channel pair, so inserting a column before it would
			// shift these reads.
			object rdr_assoc_allot_id1 = rdr.GetValue(21 + offset);
            if (!IsNull(rdr_assoc_allot_id1))
			{//FormatMap_ConsumerToDCO
				obj.assoc_allot_id1 = ((string)rdr_assoc_allot_id1).Trim();//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			object rdr_sfn_id1 = rdr.GetValue(22 + offset);
			if (!IsNull(rdr_sfn_id1))
			{//FormatMap_ConsumerToDCO
				obj.sfn_id1 = ((string)rdr_sfn_id1).Trim();//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			// Same fallback for the name: site_name1 at 23, then allot_name1 at 24.
			object rdr_site_or_allot_name = rdr.GetValue(23 + offset);
			if (!IsNull(rdr_site_or_allot_name))
			{
				rdr_site_or_allot_name = ((string)rdr_site_or_allot_name).Trim();
			}
			if (!IsNull(rdr_site_or_allot_name) && ((string)rdr_site_or_allot_name) != "")
			{
				//FormatMap_ConsumerToDCO
				obj.site_or_allot_name1 = (string)rdr_site_or_allot_name;//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
			}
			else
			{
				rdr_site_or_allot_name = rdr.GetValue(23 + offset + 1);//SFN_IND='Y' == false => AND ASSOC_ALLOT_ID IS NULL
				if (!IsNull(rdr_site_or_allot_name) && ((string)rdr_site_or_allot_name) != "")
				{//FormatMap_ConsumerToDCO
					obj.site_or_allot_name1 = (string)rdr_site_or_allot_name;//SFN_IND='Y' == true && ASSOC_ALLOT_ID IS NOT NULL
				}
			}
			// notice_typ1 is the last column, index 25, and must be non-null.
			obj.notice_typ1 = ((string)rdr.GetValue(25 + offset)).Trim();

			rows.Add(obj);
		}
	}
}
