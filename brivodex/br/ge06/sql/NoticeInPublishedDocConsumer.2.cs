/*
 * Reads notice rows into NoticeInPublishedDocData objects and provides comparers in both
 * directions for several of its string fields. Two consumers share the target class. The digital
 * one selects 18 columns and the analog one 13, and each lists them in FieldsForSQL in exactly the
 * order its AddRow reads them, starting at the given offset. The digital reader merges two pairs
 * of alternative columns into single fields, while the analog select list supplies one column for
 * each of those fields. Nullable erp columns become negative infinity, with an empty string copy.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
    public class NoticeInPublishedDocData_typ_ref_netwk_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            // Descending with nulls last: typ_ref_netwk values null, "A" and "B" come out as B, A,
            // null. Non-null strings use a negated culture-sensitive CompareTo.
            if((a.typ_ref_netwk == null) && (b.typ_ref_netwk == null))
                return 0;
            else if(a.typ_ref_netwk == null)
                return 1;
            else if(b.typ_ref_netwk == null)
                return -1;
            return -(a.typ_ref_netwk.CompareTo(b.typ_ref_netwk));
      }
   }

    public class NoticeInPublishedDocData_coord_required_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            // Nulls sort before any string and tie with each other; the other values use
            // string.CompareTo.
            if((a.coord_required == null) && (b.coord_required == null))
                return 0;
            else if(a.coord_required == null)
                return -1;
            else if(b.coord_required == null)
                return 1;
            return a.coord_required.CompareTo(b.coord_required);
      }
   }

    public class NoticeInPublishedDocData_coord_required_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            if((a.coord_required == null) && (b.coord_required == null))
                return 0;
            else if(a.coord_required == null)
                return 1;
            else if(b.coord_required == null)
                return -1;
            return -(a.coord_required.CompareTo(b.coord_required));
      }
   }

    public class NoticeInPublishedDocData_coord_notified_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            if((a.coord_notified == null) && (b.coord_notified == null))
                return 0;
            else if(a.coord_notified == null)
                return -1;
            else if(b.coord_notified == null)
                return 1;
            return a.coord_notified.CompareTo(b.coord_notified);
      }
   }

    public class NoticeInPublishedDocData_coord_notified_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            if((a.coord_notified == null) && (b.coord_notified == null))
                return 0;
            else if(a.coord_notified == null)
                return 1;
            else if(b.coord_notified == null)
                return -1;
            return -(a.coord_notified.CompareTo(b.coord_notified));
      }
   }

    public class NoticeInPublishedDocData_pub_part_ASC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            // Both consumers read pub_part with a plain cast and Trim, so the rows they build
            // always have it set. The null branches matter only for objects filled some other way.
            if((a.pub_part == null) && (b.pub_part == null))
                return 0;
            else if(a.pub_part == null)
                return -1;
            else if(b.pub_part == null)
                return 1;
            return a.pub_part.CompareTo(b.pub_part);
      }
   }

    public class NoticeInPublishedDocData_pub_part_DESC_Comparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            NoticeInPublishedDocData a = (NoticeInPublishedDocData)x;
            NoticeInPublishedDocData b = (NoticeInPublishedDocData)y;
            if((a.pub_part == null) && (b.pub_part == null))
                return 0;
            else if(a.pub_part == null)
                return 1;
            else if(b.pub_part == null)
                return -1;
            return -(a.pub_part.CompareTo(b.pub_part));
      }
   }

    /// <summary>
    /// Reads 18 columns. The t, g and q prefixes are table aliases that the surrounding query must
    /// declare.
    /// </summary>
    public class DigitalNoticeInPublishedDocConsumer : ReaderConsumer<NoticeInPublishedDocData>
    {
        public override string FieldsForSQL 
        {  
            get
            {
            // Columns 9 (allot_name) and 12 (freq_block) are fallbacks read only through the +1
            // indexes below, so each must stay directly after site_name and tv_chan.
            return
                    " t.terrakey "         
		        + ",  t.assgn_id "        
		        + ",  t.intent "           
		        + ",  t.adm "             
		        + ",  t.plan_entry "      
		        + ",  t.adm_ref_id "      
		        + ",  t.ctry "            
		        + ",  t.notice_typ "      
		        + ",  t.site_name "    
		        + ",  g.allot_name "   
		        + ",  t.assoc_allot_id "  
		        + ",  t.tv_chan "      
		        + ",  t.freq_block "   
		        + ",  t.freq_assgn "      
		        + ",  t.erp_h_dbw "       
		        + ",  t.erp_v_dbw "       
		        + ",  g.typ_ref_netwk "    
		        + ",  q.pub_part "        
		        ;
            }
        }

        public override int FieldCount
        {
            get
            {
			    // Must stay equal to the number of entries in the select list above.
			    return 18;
			}
		}

        public override void AddRow(IDataReader rdr, int offset) 
		{
			NoticeInPublishedDocData row0 = new NoticeInPublishedDocData();
			// Columns read with a bare cast must be non-null; a DBNull there makes the cast throw.
			row0.terrakey = (int)rdr.GetValue(offset);
			row0.assgn_id = ((string)rdr.GetValue(1+offset)).Trim();
			row0.intent = ((string)rdr.GetValue(2+offset)).Trim();
			row0.adm = ((string)rdr.GetValue(3+offset)).Trim();
			
			// plan_entry and adm_ref_id may be NULL, in which case the field keeps its default.
			object plan_entry = rdr.GetValue(4+offset);
            if(!IsNull(plan_entry)) row0.plan_entry = ((string)plan_entry).Trim();
            
			object adm_ref_id = rdr.GetValue(5+offset);
			if(!IsNull(adm_ref_id)) row0.adm_ref_id = ((string)adm_ref_id).Trim();
			
			row0.ctry = ((string)rdr.GetValue(6+offset)).Trim();
			row0.notice_typ = ((string)rdr.GetValue(7+offset)).Trim();
			
            // Takes site_name when its trimmed value is non-empty, otherwise allot_name from the
            // next column, used without trimming. For example, site_name "  " with allot_name
            // "North" yields "North", and if both are empty the field is left unset.
            object sost = rdr.GetValue(8+offset);
            if (!IsNull(sost))
                sost = ((string)sost).Trim();
                        
            if (!IsNull(sost) && (string)sost != "")
                row0.site_or_allot_name = (string)sost;
            else 
            {
                sost = rdr.GetValue(8+offset+1);
                if (!IsNull(sost) && (string)sost != "")
                    row0.site_or_allot_name = (string)sost;
            }
			
			// assoc_allot_id is at index 10, after the pair of name columns at 8 and 9.
			object assoc_allot_id = rdr.GetValue(10+offset);
			if(!IsNull(assoc_allot_id)) row0.assoc_allot_id = ((string)assoc_allot_id).Trim();
			
            // The same fallback applies here: tv_chan if its trimmed value is non-empty, otherwise
            // freq_block at index 12, taken as it is.
            object pom = rdr.GetValue(11+offset);
            if (!IsNull(pom))
                pom = ((string)pom).Trim();

            if (!IsNull(pom) && (string)pom != "")
                row0.tv_chan_or_freq_block = (string)pom;
            else 
            {
                pom = rdr.GetValue(11+offset+1);
                if (!IsNull(pom) && (string)pom != "")
                    row0.tv_chan_or_freq_block = (string)pom;
            }

            // freq_assgn at index 13 is required, and the index skips past freq_block.
            row0.freq_assgn = (double)rdr.GetValue(13+offset);
			// A NULL erp_h_dbw or erp_v_dbw becomes negative infinity, which sorts below every
			// real number under double comparison, with an empty string copy. Otherwise the copy
			// is the number formatted with the current culture.
			object erp_h_dbw = rdr.GetValue(14+offset);
			if(!IsNull(erp_h_dbw)) 
			{
				row0.erp_h_dbw = (double)erp_h_dbw;
				row0.erp_h_dbw_noNull = row0.erp_h_dbw.ToString();
			}
			else 
			{
                row0.erp_h_dbw = Double.NegativeInfinity;
				row0.erp_h_dbw_noNull = "";
			}
			object erp_v_dbw = rdr.GetValue(15+offset);
			if(!IsNull(erp_v_dbw)) 
			{
				row0.erp_v_dbw = (double)erp_v_dbw;
				row0.erp_v_dbw_noNull = row0.erp_v_dbw.ToString();
			}
			else 
			{
			    row0.erp_v_dbw = Double.NegativeInfinity;
				row0.erp_v_dbw_noNull = "";
			}
			
			// Only this digital consumer reads typ_ref_netwk, so analog rows leave it unset.
			object typ_ref_netwk = rdr.GetValue(16+offset);
			if(!IsNull(typ_ref_netwk)) row0.typ_ref_netwk = ((string)typ_ref_netwk).Trim();
			
			row0.pub_part = ((string)rdr.GetValue(17+offset)).Trim();
			
			rows.Add(row0);
        }
    }

    /// <summary>
    /// Reads 13 columns with no plan_entry, assoc_allot_id or typ_ref_netwk, so those fields stay
    /// at their defaults in analog rows.
    /// </summary>
    public class AnalogNoticeInPublishedDocConsumer : ReaderConsumer<NoticeInPublishedDocData>
    {
		public override string FieldsForSQL 
		{ 
			get
			{
				// The as aliases rename columns in the query result only. AddRow reads by
				// position, so the order here, not the names, decides which field gets which
				// value.
				return
                    " t.terrakey "         
		            +",  t.assgn_id "        
		            +",  t.intent "          
		            +",  t.adm "             
		            +",  t.adm_ref_id "      
		            +",  t.ctry "             
		            +",  t.notice_typ "      
		            +",  t.site_name as site_or_allot_name "    
		            +",  t.tv_chan as tv_chan_or_freq_block "      
		            +",  t.freq_assgn "      
		            +",  t.erp_h_dbw "       
		            +",  t.erp_v_dbw "       
		            +",  q.pub_part "        
		            ;
			}
		}

		public override int FieldCount
		{
			get
			{
				return 13;
			}
		}
		
		public override void AddRow(IDataReader rdr, int offset) 
		{
			NoticeInPublishedDocData row0 = new NoticeInPublishedDocData();
			
			row0.terrakey = (int)rdr.GetValue(offset);
			row0.assgn_id = ((string)rdr.GetValue(1+offset)).Trim();
			row0.intent = ((string)rdr.GetValue(2+offset)).Trim();
			row0.adm = ((string)rdr.GetValue(3+offset)).Trim();
			
			object adm_ref_id = rdr.GetValue(4+offset);
			if(!IsNull(adm_ref_id)) row0.adm_ref_id = ((string)adm_ref_id).Trim();
			
			row0.ctry = ((string)rdr.GetValue(5+offset)).Trim();
			row0.notice_typ = ((string)rdr.GetValue(6+offset)).Trim();
			
			// Unlike the digital reader there is no fallback here: a NULL site_name or tv_chan
			// leaves the field unset, and a non-NULL value is trimmed.
			object site_name = rdr.GetValue(7+offset);
			if(!IsNull(site_name)) row0.site_or_allot_name = ((string)site_name).Trim();
			
			object tv_chan = rdr.GetValue(8+offset);
			if(!IsNull(tv_chan)) row0.tv_chan_or_freq_block = ((string)tv_chan).Trim();
			
			// The indexes here are lower than in the digital layout because plan_entry, allot_name
			// and freq_block are absent; freq_assgn is at 9.
			row0.freq_assgn = (double)rdr.GetValue(9+offset);
			object erp_h_dbw = rdr.GetValue(10+offset);
			if(!IsNull(erp_h_dbw)) 
			{
				row0.erp_h_dbw = (double)erp_h_dbw;
				row0.erp_h_dbw_noNull = row0.erp_h_dbw.ToString();
			}
			else 
			{
                row0.erp_h_dbw = Double.NegativeInfinity;
				row0.erp_h_dbw_noNull = "";
			}
			object erp_v_dbw = rdr.GetValue(11+offset);
			if(!IsNull(erp_v_dbw))
			{
				row0.erp_v_dbw = (double)erp_v_dbw;
				row0.erp_v_dbw_noNull = row0.erp_v_dbw.ToString();
			}
			else 
			{
			    row0.erp_v_dbw = Double.NegativeInfinity;
				row0.erp_v_dbw_noNull = "";
			}
			
			// pub_part is the last column and must be non-null.
			row0.pub_part = ((string)rdr.GetValue(12+offset)).Trim();
			
			rows.Add(row0);
		}
	}
}
