/*
 * Does the same row-to-item mapping as the plain queue consumer, with one extra column,
 * r.rmk_text, at the end. FieldCount is 28, and AddRow reads positions offset+0 through offset+27
 * in the exact order of FieldsForSQL. Every remark column value is therefore required. A query
 * that joins the remark table must return exactly this column sequence starting at the offset that
 * is passed in.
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
	public class AnalogNoticeInPubQueueHavingRmksConsumer: ReaderConsumer<NoticeInPubQueueData>, IReaderConsumer<NoticeInPubQueueData>
	{
        #region IReaderConsumer Members

        public override string FieldsForSQL
		{
			get
			{
                // The first 27 entries are the same as in the plain queue list, and rmk_text is
                // appended last at position 27. Any column inserted earlier would move every index
                // that AddRow reads.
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
 q.pub_part , 
 r.rmk_text ";
			}
		}

		public override int FieldCount
		{
			get
			{
				// Counts the 28 entries in FieldsForSQL. A caller that combines consumers uses it
				// to find where the next list begins.
				return 28;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeInPubQueueData item = new NoticeInPubQueueData();
			
			item.terrakey = (int)rdr.GetValue(0+offset);
			item.assgn_id = ((string)rdr.GetValue(1+offset)).Trim() ;
			item.intent = ((string)rdr.GetValue(2+offset)).Trim() ;
			item.adm = ((string)rdr.GetValue(3+offset)).Trim() ;
			{
				// adm_ref_id and tv_chan are optional. When they are null, their fields are left
				// unset instead of being trimmed.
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
					// The NegativeInfinity sentinel keeps the double field usable when the ERP is
					// missing. The parallel _noNull string carries an empty value for display.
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
				// The offset is 16 (13+3), which is lat_sec. Its value, or 0 when it is null, is
				// the fourth argument. Positions 13, 14 and 15 give degrees, hemisphere letter and
				// minutes.
				object val = rdr.GetValue(13+offset+3);
				int precision = IsNull(val) ? 0 : (int)val;
				item.latitude_noNull = 
					cf.FormatCoordinate(
						(int)rdr.GetValue(13+offset), 
						((string)rdr.GetValue(13+offset+1)).Trim(), 
						(int)rdr.GetValue(13+offset+2), 
						precision, 
						false);
				item.latitude = (double)rdr.GetValue(13+offset+4);
			}
			{
				// Here 18+3 is 21, which is long_sec. The final true tells the formatting call
				// that this is a longitude.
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
			item.d_rcv = (DateTime)rdr.GetValue(23+offset);
			item.userid = ((string)rdr.GetValue(24+offset)).Trim() ;
			item.datep = (DateTime)rdr.GetValue(25+offset);
			item.pub_part = ((string)rdr.GetValue(26+offset)).Trim() ;
			// rmk_text is cast without a null check, so a DBNull remark throws. The query must
			// return a non-null remark for every row.
			item.rmk_text = ((string)rdr.GetValue(27+offset)).Trim() ;
			// The item is added only after every column has been read. If any cast fails, nothing
			// is appended for that row.
			rows.Add(item);
		}

        #endregion
    }
}
