/*
 * Builds OSOutputData objects from the rows of a query whose select list is FieldsForSQL, a join
 * over tables aliased t, g, l, a and c. AddRow reads the 27 columns in listed order from offset
 * onward, so the string, FieldCount and the GetValue indexes must change together. Nullable
 * columns are tested with IsNull first: a null double gets a sentinel and an empty _noNull string,
 * while a null string or byte array leaves the field null.
 */
using brivodex.br.ge06.utils;
using System;
using System.Data;

namespace brivodex.br.ge06.sql
{
	public class OSOutputConsumer : ReaderConsumer<OSOutputData>
	{
		public override string FieldsForSQL
		{
			get 
			{
				// Column order here is the contract with AddRow: entry i is read as GetValue(i +
				// offset), e.g. l.site_name is the ninth entry and is read at 8 + offset.
				return " t.terrakey_os " 
				+ ",  g.geo_key " 
				+ ",  g.notice_typ " 
				+ ",  g.adm " 
				+ ",  l.ctry " 
				+ ",  g.adm_ref_id " 
				+ ",  g.assgn_id " 
				+ ",  g.freq_assgn " 
				+ ",  l.site_name " 
				+ ",  a.pwr_dbw " 
				+ ",  t.dist " 
				+ ",  t.nfs " 
				+ ",  t.margin " 
				+ ",  t.incompat_typ " 
				+ ",  t.ch_dig " 
				+ ",  g.freq_min " 
				+ ",  g.freq_max " 
				+ ",  c.common_tx_pts_obj " 
				+ ",  c.common_tx_shps_obj " 
				+ ",  c.calculated_tx_pts_obj " 
				+ ",  c.calculated_tx_shps_obj " 
				+ ",  c.notice_tx_shps_obj " 
				+ ",  c.common_rx_pts_obj " 
				+ ",  c.common_rx_shps_obj " 
				+ ",  c.calculated_rx_pts_obj " 
				+ ",  c.calculated_rx_shps_obj " 
				+ ",  c.notice_rx_shps_obj " 
				;
			}
		}
		public override int FieldCount
		{
			get 
			{
				// Equals the number of entries in FieldsForSQL; adding a column means raising this
				// and adding a GetValue read at the next index.
				return 27;
			}
		}
		public override void AddRow(IDataReader rdr, int offset)
		{
			OSOutputData rowData = new OSOutputData();

			// Columns read without an IsNull test must be non-null in the result; an unboxing cast
			// or Trim on a DBNull value throws.
			rowData.terrakey_os = (int)rdr.GetValue(0 + offset);

			rowData.geo_key = (int)rdr.GetValue(1 + offset);

			rowData.notice_typ = ((string)rdr.GetValue(2 + offset)).Trim();

			rowData.adm = ((string)rdr.GetValue(3 + offset)).Trim();

			rowData.ctry = ((string)rdr.GetValue(4 + offset)).Trim();

			object adm_ref_idObj = rdr.GetValue(5 + offset);
			if (!IsNull(adm_ref_idObj))
			{
				rowData.adm_ref_id = ((string)adm_ref_idObj).Trim();
			}

			rowData.assgn_id = ((string)rdr.GetValue(6 + offset)).Trim();

			rowData.freq_assgn = (double)rdr.GetValue(7 + offset);

			object site_nameObj = rdr.GetValue(8 + offset);
			if (!IsNull(site_nameObj))
			{
				rowData.site_name = ((string)site_nameObj).Trim();
			}

			object pwr_dbwObj = rdr.GetValue(9 + offset);
			if (!IsNull(pwr_dbwObj))
			{
				rowData.pwr_dbw = (double)pwr_dbwObj;
				rowData.pwr_dbw_noNull = rowData.pwr_dbw.ToString();

			}
			else 
			{
				// A missing power becomes negative infinity, which a numeric comparison puts below
				// every real power, and the display string stays empty.
				rowData.pwr_dbw = double.NegativeInfinity;
				rowData.pwr_dbw_noNull = ""; 
			}

			object distObj = rdr.GetValue(10 + offset);
			if (!IsNull(distObj))
			{
				rowData.dist = (double)distObj;
				rowData.dist_noNull = rowData.dist.ToString();

			}
			else 
			{
				// Unlike the other doubles, a missing distance becomes 0, so it can be told from a
				// real zero distance only by the empty dist_noNull.
				rowData.dist = 0d;
				rowData.dist_noNull = ""; 
			}

			object nfsObj = rdr.GetValue(11 + offset);
			if (!IsNull(nfsObj))
			{
				rowData.nfs = (double)nfsObj;
				rowData.nfs_noNull = rowData.nfs.ToString();

			}
			else 
			{
				// A missing nfs, and below it a missing margin, becomes positive infinity, above
				// every finite value.
				rowData.nfs = double.PositiveInfinity;
				rowData.nfs_noNull = ""; 
			}

			object marginObj = rdr.GetValue(12 + offset);
			if (!IsNull(marginObj))
			{
				rowData.margin = (double)marginObj;
				rowData.margin_noNull = rowData.margin.ToString();

			}
			else 
			{
				rowData.margin = double.PositiveInfinity;
				rowData.margin_noNull = ""; 
			}

			object incompat_typ_int_Obj = rdr.GetValue(13 + offset);
			// The value may arrive boxed as int or as byte; unboxing needs the exact type, so each
			// is cast separately before indexing INCOMPAT_TYP_STR, and any other type throws.
			if (incompat_typ_int_Obj is int)
			{	
				rowData.incompat_typ = INCOMPAT_TYP_STR[(int)incompat_typ_int_Obj];
			}else
			{	
				rowData.incompat_typ = INCOMPAT_TYP_STR[(byte)incompat_typ_int_Obj];
			}

			rowData.ch_dig = ((string)rdr.GetValue(14 + offset)).Trim();

			rowData.freq_min = (double)rdr.GetValue(15 + offset);

			rowData.freq_max = (double)rdr.GetValue(16 + offset);

			object common_tx_pts_obj_Obj = rdr.GetValue(17 + offset);
			if (!IsNull(common_tx_pts_obj_Obj))
			{
				// The blob columns are kept as the byte arrays the reader returns, without
				// parsing; a null column leaves the field null.
				rowData.common_tx_pts_obj = (byte[])common_tx_pts_obj_Obj;
			} 

			object common_tx_shps_obj_Obj = rdr.GetValue(18 + offset);
			if (!IsNull(common_tx_shps_obj_Obj))
			{
				rowData.common_tx_shps_obj = (byte[])common_tx_shps_obj_Obj;
			}

			object calculated_tx_pts_obj_Obj = rdr.GetValue(19 + offset);
			if (!IsNull(calculated_tx_pts_obj_Obj))
			{
				rowData.calculated_tx_pts_obj = (byte[])calculated_tx_pts_obj_Obj;
			}

			object calculated_tx_shps_obj_Obj = rdr.GetValue(20 + offset);
			if (!IsNull(calculated_tx_shps_obj_Obj))
			{
				rowData.calculated_tx_shps_obj = (byte[])calculated_tx_shps_obj_Obj;
			}

			object notice_tx_shps_obj_Obj = rdr.GetValue(21 + offset);
			if (!IsNull(notice_tx_shps_obj_Obj))
			{
				rowData.notice_tx_shps_obj = (byte[])notice_tx_shps_obj_Obj;
			}

			object common_rx_pts_obj_Obj = rdr.GetValue(22 + offset);
			if (!IsNull(common_rx_pts_obj_Obj))
			{
				rowData.common_rx_pts_obj = (byte[])common_rx_pts_obj_Obj;
			}


			object common_rx_shps_obj_Obj = rdr.GetValue(23 + offset);
			if (!IsNull(common_rx_shps_obj_Obj))
			{
				rowData.common_rx_shps_obj = (byte[])common_rx_shps_obj_Obj;
			}

			object calculated_rx_pts_obj_Obj = rdr.GetValue(24 + offset);
			if (!IsNull(calculated_rx_pts_obj_Obj))
			{
				rowData.calculated_rx_pts_obj = (byte[])calculated_rx_pts_obj_Obj;
			}

			object calculated_rx_shps_obj_Obj = rdr.GetValue(25 + offset);
			if (!IsNull(calculated_rx_shps_obj_Obj))
			{
				rowData.calculated_rx_shps_obj = (byte[])calculated_rx_shps_obj_Obj;
			}

			object notice_rx_shps_obj_Obj = rdr.GetValue(26 + offset);
			if (!IsNull(notice_rx_shps_obj_Obj))
			{
				rowData.notice_rx_shps_obj = (byte[])notice_rx_shps_obj_Obj;
			}

			rows.Add(rowData);
		}
	}
}
