/*
 * Reads interferer rows from a data reader into DigitalAnalysisData objects and appends them to
 * rows. FieldsForSQL supplies a 19-column select list, FieldCount reports 19, and AddRow reads the
 * columns by position from offset onward, so the list and the indexes must change together.
 * Missing numbers get a placeholder and a blank display string, and coded columns become text.
 */
using System;
using System.Data;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06.sql
{
	public class DigitalComplInterferersConsumer : ReaderConsumer<DigitalAnalysisData>
	{
        public override string FieldsForSQL
		{
			get 
			{
				// Position matters: site_name is column 8 and allot_name column 9, which AddRow
				// reads as a fallback at 8 + offset + 1.
				return 
" t.terrakey ,  t.adm ,  t.adm_ref_id ,  t.ctry ,  t.notice_typ ,  g.ch2 as assigned_ch_or_freq_block ,  g.sfn_id ,  g.assoc_allot_id ,  t.site_name ,  e.allot_name ,  t.erp_h_dbw ,  t.erp_v_dbw ,  g.dist ,  g.margin ,  g.wfs ,  g.nfs ,  g.incompat_typ ,  g.coord_s ,  g.coord_g ";
			}
		}

        public override int FieldCount
		{
			get 
			{
				// Must equal the number of columns listed in FieldsForSQL.
				return 19; 
			}
		}
        
        /// <summary>
        /// offset is the reader index of this block's first column and shifts every index below.
        /// With offset 5, terrakey is read at 5 and coord_g at 23.
        /// </summary>
        public override void AddRow(IDataReader rdr, int offset)
		{
			DigitalAnalysisData row = new DigitalAnalysisData();

            // Columns 0 to 4 are cast with no null check, so they must hold non-null values;
            // DBNull would make the cast throw.
            row.terrakey = (int)rdr.GetValue(0 + offset);
            row.adm = ((String)rdr.GetValue(1 + offset)).Trim();
            row.adm_ref_id = ((String)rdr.GetValue(2 + offset)).Trim();
            row.ctry = ((String)rdr.GetValue(3 + offset)).Trim();
            row.notice_typ = ((String)rdr.GetValue(4 + offset)).Trim();
            Object o = rdr.GetValue(5 + offset);
            if (!IsNull(o))
                row.assigned_ch_or_freq_block = ((String)o).Trim();
            o = rdr.GetValue(6 + offset);
            if (!IsNull(o))
                row.sfn_id = ((String)o).Trim();
            o = rdr.GetValue(7 + offset);
            if (!IsNull(o))
                row.assoc_allot_id = ((String)o).Trim();
            // Uses the trimmed site name unless it is null or blank, and otherwise falls back to
            // allot_name, untrimmed. A site of "  " with an allotment of "X" gives "X", and if
            // both are empty the name stays unset.
            Object o2 = rdr.GetValue(8 + offset);
            if (!IsNull(o2))
                o2 = ((String)o2).Trim();
            if (IsNull(o2) || (String)o2 == "")
            {
                o2 = rdr.GetValue(8 + offset + 1);
                if (!IsNull(o2) && (String)o2 != "")
                    row.site_or_allot_name = (String)o2;
            }
            else
                row.site_or_allot_name = (String)o2;

            // A null ERP becomes negative infinity with a blank display string, so it compares
            // below every real value.
            o = rdr.GetValue(10 + offset);
            if (!IsNull(o))
            {
                row.erp_h_dbw = (double)o;
                row.erp_h_dbw_noNull = row.erp_h_dbw.ToString();
            }
            else
            {
                row.erp_h_dbw = Double.NegativeInfinity;
                row.erp_h_dbw_noNull = "";
            }

            o = rdr.GetValue(11 + offset);
            if (!IsNull(o))
            {
                row.erp_v_dbw = (double)o;
                row.erp_v_dbw_noNull = row.erp_v_dbw.ToString();
            }
            else
            {
                row.erp_v_dbw = Double.NegativeInfinity;
                row.erp_v_dbw_noNull = "";
            }

            o = rdr.GetValue(12 + offset);
            if (!IsNull(o))
            {
                row.dist = (double)o;
                row.dist_noNull = row.dist.ToString();
            }
            else
            {
                // A null distance becomes 0, which only the blank dist_noNull tells apart from a
                // real zero.
                row.dist = 0;
                row.dist_noNull = "";
            }

            o = rdr.GetValue(13 + offset);
            if (!IsNull(o))
            {
               row.margin = (double)o;
               row.margin_noNull = row.margin.ToString();
            }
            else
            {
               // A null margin, wfs or nfs becomes positive infinity, which compares above every
               // real value.
               row.margin = Double.PositiveInfinity;
               row.margin_noNull = "";
            }

            o = rdr.GetValue(14 + offset);
            if (!IsNull(o))
            {
               row.wfs = (double)o;
               row.wfs_noNull = row.wfs.ToString();
            }
            else
            {
               row.wfs = Double.PositiveInfinity;
               row.wfs_noNull = "";
            }

            o = rdr.GetValue(15 + offset);
            if (!IsNull(o))
            {
               row.nfs = (double)o;
               row.nfs_noNull = row.nfs.ToString();
            }
            else
            {
               row.nfs = Double.PositiveInfinity;
               row.nfs_noNull = "";
            }

            // The value may arrive as int or byte. Anything that is not an int is unboxed as a
            // byte, and a code outside INCOMPAT_TYP_STR's range throws.
            o = rdr.GetValue(16 + offset);
            if (o is int)
                row.incompat_typ = INCOMPAT_TYP_STR[(int) o];
            else
                row.incompat_typ = INCOMPAT_TYP_STR[(byte) o];

            // Codes 0 to 4 map to short labels; any other value or type leaves coord_s unset.
            o = rdr.GetValue(17 + offset);
            if (o is int)
                switch ((int) o) {
                    case 0: row.coord_s = "No"; break;
                    case 1: row.coord_s = "AD"; break;
                    case 2: row.coord_s = "AM"; break;
                    case 3: row.coord_s = "CAD"; break;
                    case 4: row.coord_s = "BC6"; break;
                }
            else if (o is byte)
                switch ((byte) o) {
                    case 0: row.coord_s = "No"; break;
                    case 1: row.coord_s = "AD"; break;
                    case 2: row.coord_s = "AM"; break;
                    case 3: row.coord_s = "CAD"; break;
                    case 4: row.coord_s = "BC6"; break;
                }            

            // Any positive value gives "Yes" and zero gives "No"; for example, 2 gives "Yes".
            o = rdr.GetValue(18 + offset);
            if (o is int)
                row.coord_g = (int) o > 0 ? "Yes" : "No";
            else
                row.coord_g = (byte) o > 0 ? "Yes" : "No";

            // The row is appended only after every column has been read, so an exception partway
            // through adds nothing.
            rows.Add(row);
        }               
    }
}
