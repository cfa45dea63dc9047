/*
 * Turns each row of a query into a NoticeInPubQueueData item and appends it to the inherited rows
 * list. FieldsForSQL gives the select-list, 27 columns from aliases t and q, and FieldCount gives
 * its width. A caller can place this list anywhere in a wider SELECT and pass the index of its
 * first column to AddRow as offset. AddRow reads every column by position relative to that offset,
 * so the column order, the count and the indexes in AddRow must be changed together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Hashtable = System.Collections.Hashtable;
using brivodex.br.ge06.utils;

/**
 * This class represents the expected results for a <code>SELECT</code>
 * statement when iterating over a discrete set of database entities.
 * Most <code>Consumer</code> classes will result in the creation of a 
 * <code>DataClass</code> instance being added to the entity's set.
 **/

namespace brivodex.br.ge06.sql
{
	public class AnalogNoticeInPubQueueConsumer: ReaderConsumer<NoticeInPubQueueData>, IReaderConsumer<NoticeInPubQueueData>
	{
        #region IReaderConsumer Members

        /// <summary>
        /// The order of these columns is the positional contract with AddRow. site_name is returned
        /// under the alias site_or_allot_name, which matches the item field it fills.
        /// </summary>
        public override string FieldsForSQL
		{
			get
			{
                return @" t.terrakey , 
 t.assgn_id , 
 t.intent , 
 t.adm , 
 t.adm_ref_id , 
 t.ctry , 
 t.notice_typ , 
 t.site_name as site_or_allot_name , 
 t.tv_chan , 
 t.fragment , 
 t.freq_assgn , 
 t.erp_h_dbw , 
 t.erp_v_dbw , 
 t.lat_deg , 
 t.lat_ns , 
 t.lat_min , 
 t.lat_sec , 
 t.lat_rdn , 
 t.long_deg , 
 t.long_ew , 
 t.long_min , 
 t.long_sec , 
 t.long_rdn , 
 t.d_rcv , 
 q.userid , 
 q.datep , 
 q.pub_part ";
			}
		}

		public override int FieldCount
		{
			get
			{
				// Matches the 27 columns above, which AddRow reads at offset+0 through offset+26.
				return 27;
			}
		}

		/// <summary>
		/// Only adm_ref_id, tv_chan, the two ERP columns and the seconds columns are checked with
		/// IsNull. Every other column is cast straight from GetValue, so a DBNull in any of them
		/// throws an InvalidCastException instead of adding a row.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeInPubQueueData item = new NoticeInPubQueueData();
			
			item.terrakey = (int)rdr.GetValue(0+offset);
			item.assgn_id = ((string)rdr.GetValue(1+offset)).Trim() ;
			item.intent = ((string)rdr.GetValue(2+offset)).Trim() ;
			item.adm = ((string)rdr.GetValue(3+offset)).Trim() ;
			{
				// When the column is null, adm_ref_id keeps the default value of the new item.
				object val = rdr.GetValue(4+offset);
				if (!IsNull(val))
				{
					item.adm_ref_id = ((string)val).Trim();
				}
				
			}
			item.ctry = ((string)rdr.GetValue(5+offset)).Trim() ;
			item.notice_typ = ((string)rdr.GetValue(6+offset)).Trim() ;
			item.site_or_allot_name = ((string)rdr.GetValue(7+offset)).Trim() ;
			{
				object val = rdr.GetValue(8+offset);
				if (!IsNull(val))
				{
					item.tv_chan = ((string)val).Trim();
				}
				
			}
			item.fragment = ((string)rdr.GetValue(9+offset)).Trim() ;
			item.freq_assgn = (double)rdr.GetValue(10+offset);
			{
				object val = rdr.GetValue(11+offset);
				if (!IsNull(val))
				{
					item.erp_h_dbw = (double)val;
					item.erp_h_dbw_noNull = item.erp_h_dbw.ToString();
				}
				else
				{
					// A missing ERP becomes NegativeInfinity in the numeric field and an empty
					// string in the _noNull text.
					item.erp_h_dbw = double.NegativeInfinity;
					item.erp_h_dbw_noNull = "";
				}
			}
			{
				object val = rdr.GetValue(12+offset);
				if (!IsNull(val))
				{
					item.erp_v_dbw = (double)val;
					item.erp_v_dbw_noNull = item.erp_v_dbw.ToString();
				}
				else
				{
					item.erp_v_dbw = double.NegativeInfinity;
					item.erp_v_dbw_noNull = "";
				}
			}
			{
				// Latitude spans five columns from position 13: lat_deg 13, lat_ns 14, lat_min 15,
				// lat_sec 16, lat_rdn 17. Position 16 is read first and passed as the precision
				// argument, and 0 is used when it is null.
				object val = rdr.GetValue(13+offset+3);
				int precision = IsNull(val) ? 0 : (int)val;
				item.latitude_noNull = 
					cf.FormatCoordinate(
						(int)rdr.GetValue(13+offset), 
						((string)rdr.GetValue(13+offset+1)).Trim(), 
						(int)rdr.GetValue(13+offset+2), 
						precision, 
						false);
				// Position 17, lat_rdn, becomes the numeric latitude, while the formatted text
				// comes from positions 13 to 16.
				item.latitude = (double)rdr.GetValue(13+offset+4);
			}
			{
				// Longitude uses the same five-column layout from position 18, so 18+3 is long_sec
				// at 21. It passes true where latitude passes false.
				object val = rdr.GetValue(18+offset+3);
				int precision = IsNull(val) ? 0 : (int)val;
				item.longitude_noNull = 
					cf.FormatCoordinate(
						(int)rdr.GetValue(18+offset), 
						((string)rdr.GetValue(18+offset+1)).Trim(), 
						(int)rdr.GetValue(18+offset+2), 
						precision, 
						true);
				item.longitude = (double)rdr.GetValue(18+offset+4);
			}
			// Position 23 is the last column from alias t. Positions 24 to 26 come from alias q.
			item.d_rcv = (DateTime)rdr.GetValue(23+offset);
			item.userid = ((string)rdr.GetValue(24+offset)).Trim() ;
			item.datep = (DateTime)rdr.GetValue(25+offset);
			item.pub_part = ((string)rdr.GetValue(26+offset)).Trim() ;
			rows.Add(item);
		}

        #endregion
    }
}
