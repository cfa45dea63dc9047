/*
 * Orders and loads rows of NoticeInPubQueueData. Each IComparer pair sorts by one field, ascending
 * or by the negated ascending result. For string fields a null sorts before any value when
 * ascending and after any value when descending, while numeric and date fields compare directly.
 * Two ReaderConsumer subclasses supply a select column list and an AddRow that reads one reader
 * row, from a given column offset, into a new NoticeInPubQueueData appended to the inherited rows
 * list. AddRow reads by position, so the order in FieldsForSQL and the FieldCount value must match
 * the indexes AddRow uses; the second consumer adds r.rmk_text as column 34.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Sorts by assoc_allot_id with nulls first; when that column is NULL, AddRow does not assign
	/// the field.
	/// </summary>
	public class NoticeInPubQueueData_assoc_allot_id_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			// Both arguments must be NoticeInPubQueueData instances: any other type makes the cast
			// throw InvalidCastException, and a null argument makes the field access below throw
			// NullReferenceException.
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			// The three null checks give a consistent order: two nulls are equal and a null is
			// less than any string, so CompareTo below is only reached with two non-null values.
			if (x1.assoc_allot_id == null && y1.assoc_allot_id == null)
			{
				return 0;
			}
			
			if (x1.assoc_allot_id == null)
			{
				return -1;
			}
			
			if (y1.assoc_allot_id == null)
			{
				return 1;
			}
			
			// String.CompareTo uses a culture-sensitive comparison under the current culture, so
			// case and accents are ordered by culture rules rather than by character code.
			return x1.assoc_allot_id.CompareTo(y1.assoc_allot_id);
		}
	} //NoticeInPubQueueData_assoc_allot_id_ASC_Comparer


	/// <summary>
	/// Mirrors the ascending comparer, with both the null placement and the string result flipped,
	/// so nulls end up last.
	/// </summary>
	public class NoticeInPubQueueData_assoc_allot_id_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.assoc_allot_id == null && y1.assoc_allot_id == null)
			{
				return 0;
			}
			
			if (x1.assoc_allot_id == null)
			{
				// A null x returns 1 here, the opposite of the ascending comparer; for example,
				// comparing null with "A" gives 1, so the null row sorts after "A".
				return 1;
			}
			
			if (y1.assoc_allot_id == null)
			{
				return -1;
			}
			
			// Negating the ascending result reverses the order, and 0 stays 0, so rows with equal
			// keys keep no guaranteed relative order under an unstable sort such as Array.Sort.
			return -(x1.assoc_allot_id.CompareTo(y1.assoc_allot_id));
		}
	} //NoticeInPubQueueData_assoc_allot_id_DESC_Comparer


	/// <summary>
	/// Both AddRow methods always assign notice_typ a trimmed string, so the null branches here
	/// only matter for rows not filled by AddRow.
	/// </summary>
	public class NoticeInPubQueueData_notice_typ_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.notice_typ == null && y1.notice_typ == null)
			{
				return 0;
			}
			
			if (x1.notice_typ == null)
			{
				return -1;
			}
			
			if (y1.notice_typ == null)
			{
				return 1;
			}
			
			return x1.notice_typ.CompareTo(y1.notice_typ);
		}
	} //NoticeInPubQueueData_notice_typ_ASC_Comparer


	/// <summary>
	/// Descending by notice_typ, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_notice_typ_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.notice_typ == null && y1.notice_typ == null)
			{
				return 0;
			}
			
			if (x1.notice_typ == null)
			{
				return 1;
			}
			
			if (y1.notice_typ == null)
			{
				return -1;
			}
			
			return -(x1.notice_typ.CompareTo(y1.notice_typ));
		}
	} //NoticeInPubQueueData_notice_typ_DESC_Comparer


	/// <summary>
	/// site_or_allot_name holds the trimmed site name or, failing that, the allotment name. When
	/// both are NULL or empty, AddRow does not assign it, and those rows take the null branches.
	/// </summary>
	public class NoticeInPubQueueData_site_or_allot_name_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.site_or_allot_name == null && y1.site_or_allot_name == null)
			{
				return 0;
			}
			
			if (x1.site_or_allot_name == null)
			{
				return -1;
			}
			
			if (y1.site_or_allot_name == null)
			{
				return 1;
			}
			
			// Compares whichever name AddRow chose, so site names and allotment names interleave
			// in one alphabetical sequence.
			return x1.site_or_allot_name.CompareTo(y1.site_or_allot_name);
		}
	} //NoticeInPubQueueData_site_or_allot_name_ASC_Comparer


	/// <summary>
	/// Descending by the combined site or allotment name, with unassigned names last.
	/// </summary>
	public class NoticeInPubQueueData_site_or_allot_name_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.site_or_allot_name == null && y1.site_or_allot_name == null)
			{
				return 0;
			}
			
			if (x1.site_or_allot_name == null)
			{
				return 1;
			}
			
			if (y1.site_or_allot_name == null)
			{
				return -1;
			}
			
			return -(x1.site_or_allot_name.CompareTo(y1.site_or_allot_name));
		}
	} //NoticeInPubQueueData_site_or_allot_name_DESC_Comparer


	/// <summary>
	/// tv_chan comes from a nullable column and is only assigned when present.
	/// </summary>
	public class NoticeInPubQueueData_tv_chan_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.tv_chan == null && y1.tv_chan == null)
			{
				return 0;
			}
			
			if (x1.tv_chan == null)
			{
				return -1;
			}
			
			if (y1.tv_chan == null)
			{
				return 1;
			}
			
			return x1.tv_chan.CompareTo(y1.tv_chan);
		}
	} //NoticeInPubQueueData_tv_chan_ASC_Comparer


	/// <summary>
	/// Descending by tv_chan, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_tv_chan_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.tv_chan == null && y1.tv_chan == null)
			{
				return 0;
			}
			
			if (x1.tv_chan == null)
			{
				return 1;
			}
			
			if (y1.tv_chan == null)
			{
				return -1;
			}
			
			return -(x1.tv_chan.CompareTo(y1.tv_chan));
		}
	} //NoticeInPubQueueData_tv_chan_DESC_Comparer


	/// <summary>
	/// freq_block comes from a nullable column and is only assigned when present.
	/// </summary>
	public class NoticeInPubQueueData_freq_block_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.freq_block == null && y1.freq_block == null)
			{
				return 0;
			}
			
			if (x1.freq_block == null)
			{
				return -1;
			}
			
			if (y1.freq_block == null)
			{
				return 1;
			}
			
			return x1.freq_block.CompareTo(y1.freq_block);
		}
	} //NoticeInPubQueueData_freq_block_ASC_Comparer


	/// <summary>
	/// Descending by freq_block, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_freq_block_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.freq_block == null && y1.freq_block == null)
			{
				return 0;
			}
			
			if (x1.freq_block == null)
			{
				return 1;
			}
			
			if (y1.freq_block == null)
			{
				return -1;
			}
			
			return -(x1.freq_block.CompareTo(y1.freq_block));
		}
	} //NoticeInPubQueueData_freq_block_DESC_Comparer


	/// <summary>
	/// Both AddRow methods always assign fragment from a non-nullable column.
	/// </summary>
	public class NoticeInPubQueueData_fragment_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.fragment == null && y1.fragment == null)
			{
				return 0;
			}
			
			if (x1.fragment == null)
			{
				return -1;
			}
			
			if (y1.fragment == null)
			{
				return 1;
			}
			
			return x1.fragment.CompareTo(y1.fragment);
		}
	} //NoticeInPubQueueData_fragment_ASC_Comparer


	/// <summary>
	/// Descending by fragment, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_fragment_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.fragment == null && y1.fragment == null)
			{
				return 0;
			}
			
			if (x1.fragment == null)
			{
				return 1;
			}
			
			if (y1.fragment == null)
			{
				return -1;
			}
			
			return -(x1.fragment.CompareTo(y1.fragment));
		}
	} //NoticeInPubQueueData_fragment_DESC_Comparer


	/// <summary>
	/// freq_assgn is a double read from a non-nullable column, so there is no null handling;
	/// Double.CompareTo treats NaN as smaller than every other value, NegativeInfinity included.
	/// </summary>
	public class NoticeInPubQueueData_freq_assgn_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.freq_assgn.CompareTo(y1.freq_assgn);
		}
	} //NoticeInPubQueueData_freq_assgn_ASC_Comparer


	/// <summary>
	/// Descending by freq_assgn; a NaN would sort last here.
	/// </summary>
	public class NoticeInPubQueueData_freq_assgn_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.freq_assgn.CompareTo(y1.freq_assgn));
		}
	} //NoticeInPubQueueData_freq_assgn_DESC_Comparer


	/// <summary>
	/// A NULL erp_h_dbw column is stored as NegativeInfinity, so those rows sort first; for
	/// example, NULL, -3.5 and 10 sort as NegativeInfinity, -3.5, 10.
	/// </summary>
	public class NoticeInPubQueueData_erp_h_dbw_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.erp_h_dbw.CompareTo(y1.erp_h_dbw);
		}
	} //NoticeInPubQueueData_erp_h_dbw_ASC_Comparer


	/// <summary>
	/// The same NegativeInfinity value puts rows without a horizontal value last.
	/// </summary>
	public class NoticeInPubQueueData_erp_h_dbw_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.erp_h_dbw.CompareTo(y1.erp_h_dbw));
		}
	} //NoticeInPubQueueData_erp_h_dbw_DESC_Comparer


	/// <summary>
	/// A NULL erp_v_dbw is stored as NegativeInfinity, so those rows sort first.
	/// </summary>
	public class NoticeInPubQueueData_erp_v_dbw_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.erp_v_dbw.CompareTo(y1.erp_v_dbw);
		}
	} //NoticeInPubQueueData_erp_v_dbw_ASC_Comparer


	/// <summary>
	/// Descending by erp_v_dbw, so NegativeInfinity rows come last.
	/// </summary>
	public class NoticeInPubQueueData_erp_v_dbw_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.erp_v_dbw.CompareTo(y1.erp_v_dbw));
		}
	} //NoticeInPubQueueData_erp_v_dbw_DESC_Comparer


	/// <summary>
	/// Rows whose long_deg was NULL get longitude 0, so they sort among real zero values rather
	/// than at either end.
	/// </summary>
	public class NoticeInPubQueueData_longitude_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.longitude.CompareTo(y1.longitude);
		}
	} //NoticeInPubQueueData_longitude_ASC_Comparer


	/// <summary>
	/// Descending by longitude; rows with missing coordinates still sit among the zeros.
	/// </summary>
	public class NoticeInPubQueueData_longitude_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.longitude.CompareTo(y1.longitude));
		}
	} //NoticeInPubQueueData_longitude_DESC_Comparer


	/// <summary>
	/// Rows whose lat_deg was NULL get latitude 0 and sort among real zero values.
	/// </summary>
	public class NoticeInPubQueueData_latitude_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.latitude.CompareTo(y1.latitude);
		}
	} //NoticeInPubQueueData_latitude_ASC_Comparer


	/// <summary>
	/// Descending by latitude.
	/// </summary>
	public class NoticeInPubQueueData_latitude_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.latitude.CompareTo(y1.latitude));
		}
	} //NoticeInPubQueueData_latitude_DESC_Comparer


	/// <summary>
	/// d_rcv is a DateTime from a non-nullable column; DateTime.CompareTo compares ticks only and
	/// ignores Kind.
	/// </summary>
	public class NoticeInPubQueueData_d_rcv_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.d_rcv.CompareTo(y1.d_rcv);
		}
	} //NoticeInPubQueueData_d_rcv_ASC_Comparer


	/// <summary>
	/// Descending by d_rcv, latest first.
	/// </summary>
	public class NoticeInPubQueueData_d_rcv_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.d_rcv.CompareTo(y1.d_rcv));
		}
	} //NoticeInPubQueueData_d_rcv_DESC_Comparer


	/// <summary>
	/// userid is always assigned by AddRow from a non-nullable column.
	/// </summary>
	public class NoticeInPubQueueData_userid_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.userid == null && y1.userid == null)
			{
				return 0;
			}
			
			if (x1.userid == null)
			{
				return -1;
			}
			
			if (y1.userid == null)
			{
				return 1;
			}
			
			return x1.userid.CompareTo(y1.userid);
		}
	} //NoticeInPubQueueData_userid_ASC_Comparer


	/// <summary>
	/// Descending by userid, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_userid_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.userid == null && y1.userid == null)
			{
				return 0;
			}
			
			if (x1.userid == null)
			{
				return 1;
			}
			
			if (y1.userid == null)
			{
				return -1;
			}
			
			return -(x1.userid.CompareTo(y1.userid));
		}
	} //NoticeInPubQueueData_userid_DESC_Comparer


	/// <summary>
	/// datep is a DateTime from a non-nullable column, compared by ticks.
	/// </summary>
	public class NoticeInPubQueueData_datep_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.datep.CompareTo(y1.datep);
		}
	} //NoticeInPubQueueData_datep_ASC_Comparer


	/// <summary>
	/// Descending by datep, latest first.
	/// </summary>
	public class NoticeInPubQueueData_datep_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.datep.CompareTo(y1.datep));
		}
	} //NoticeInPubQueueData_datep_DESC_Comparer


	/// <summary>
	/// pub_part is always assigned a trimmed string by AddRow.
	/// </summary>
	public class NoticeInPubQueueData_pub_part_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.pub_part == null && y1.pub_part == null)
			{
				return 0;
			}
			
			if (x1.pub_part == null)
			{
				return -1;
			}
			
			if (y1.pub_part == null)
			{
				return 1;
			}
			
			return x1.pub_part.CompareTo(y1.pub_part);
		}
	} //NoticeInPubQueueData_pub_part_ASC_Comparer


	/// <summary>
	/// Descending by pub_part, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_pub_part_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.pub_part == null && y1.pub_part == null)
			{
				return 0;
			}
			
			if (x1.pub_part == null)
			{
				return 1;
			}
			
			if (y1.pub_part == null)
			{
				return -1;
			}
			
			return -(x1.pub_part.CompareTo(y1.pub_part));
		}
	} //NoticeInPubQueueData_pub_part_DESC_Comparer


	/// <summary>
	/// pub_no is an int, compared numerically, so 9 sorts before 10.
	/// </summary>
	public class NoticeInPubQueueData_pub_no_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return x1.pub_no.CompareTo(y1.pub_no);
		}
	} //NoticeInPubQueueData_pub_no_ASC_Comparer


	/// <summary>
	/// Descending by pub_no.
	/// </summary>
	public class NoticeInPubQueueData_pub_no_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			return -(x1.pub_no.CompareTo(y1.pub_no));
		}
	} //NoticeInPubQueueData_pub_no_DESC_Comparer


	/// <summary>
	/// Only DigitalNoticeInPubQueueHavingRmksConsumer assigns rmk_text; rows loaded by
	/// DigitalNoticeInPubQueueConsumer never set it.
	/// </summary>
	public class NoticeInPubQueueData_rmk_text_ASC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.rmk_text == null && y1.rmk_text == null)
			{
				return 0;
			}
			
			if (x1.rmk_text == null)
			{
				return -1;
			}
			
			if (y1.rmk_text == null)
			{
				return 1;
			}
			
			return x1.rmk_text.CompareTo(y1.rmk_text);
		}
	} //NoticeInPubQueueData_rmk_text_ASC_Comparer


	/// <summary>
	/// Descending by rmk_text, with nulls last.
	/// </summary>
	public class NoticeInPubQueueData_rmk_text_DESC_Comparer : IComparer
	{
		public int Compare (object x, object y)
		{
			NoticeInPubQueueData x1 = (NoticeInPubQueueData)x;
			NoticeInPubQueueData y1 = (NoticeInPubQueueData)y;
			
			if (x1.rmk_text == null && y1.rmk_text == null)
			{
				return 0;
			}
			
			if (x1.rmk_text == null)
			{
				return 1;
			}
			
			if (y1.rmk_text == null)
			{
				return -1;
			}
			
			return -(x1.rmk_text.CompareTo(y1.rmk_text));
		}
	} //NoticeInPubQueueData_rmk_text_DESC_Comparer


	/// <summary>
	///  Consumer for database reader
	/// </summary>
	public class DigitalNoticeInPubQueueConsumer : ReaderConsumer<NoticeInPubQueueData>
	{
		/// <summary>
		/// Get the attributes of the select/table for sql queries.
		/// </summary>
		public override string FieldsForSQL
		{
			get
			{
				// Every entry but the first starts with a comma, and the leading space lets the
				// text follow SELECT directly. The aliases t, g and q must be bound by the FROM
				// clause of the query that embeds it. Positions count from 0: site_name is 9,
				// allot_name 10, lat_deg 19, long_deg 24, d_rcv 29 and pub_no 33.
				return " t.terrakey "
				+ ",  t.assgn_id "
				+ ",  t.intent "
				+ ",  t.adm "
				+ ",  t.plan_entry "
				+ ",  t.assgn_code "
				+ ",  t.adm_ref_id "
				+ ",  t.ctry "
				+ ",  t.notice_typ "
				+ ",  t.site_name "
				+ ",  g.allot_name "
				+ ",  t.sfn_id "
				+ ",  t.assoc_allot_id "
				+ ",  t.tv_chan "
				+ ",  t.freq_block "
				+ ",  t.fragment "
				+ ",  t.freq_assgn "
				+ ",  t.erp_h_dbw "
				+ ",  t.erp_v_dbw "
				+ ",  t.lat_deg "
				+ ",  t.lat_ns "
				+ ",  t.lat_min "
				+ ",  t.lat_sec "
				+ ",  t.lat_rdn "
				+ ",  t.long_deg "
				+ ",  t.long_ew "
				+ ",  t.long_min "
				+ ",  t.long_sec "
				+ ",  t.long_rdn "
				+ ",  t.d_rcv "
				+ ",  q.userid "
				+ ",  q.datep "
				+ ",  q.pub_part "
				+ ",  q.pub_no ";
			}
		}

		/// <summary>
		/// The counting of a row 
		/// </summary>
		public override int FieldCount
		{
			get
			{
				// Equals the number of columns listed in FieldsForSQL, indexes 0 through 33.
				return 34;
			}
		}

    /// <summary>
    /// Reads columns offset through offset+33 by position, so this block can sit after other
    /// columns in a wider select; for example, with offset 5, terrakey comes from column 5 and
    /// pub_no from column 38. The row is appended only after every read succeeds, so a failing cast
    /// throws and adds nothing.
    /// </summary>
    public override void AddRow(IDataReader rdr, int offset)
    {
      NoticeInPubQueueData row = new NoticeInPubQueueData();

      // Non-nullable columns are cast directly, so a DBNull there makes the cast throw
      // InvalidCastException.
      row.terrakey = (int)rdr.GetValue(0 + offset);

      row.assgn_id = ((string)rdr.GetValue(1 + offset)).Trim();

      row.intent = ((string)rdr.GetValue(2 + offset)).Trim();

      row.adm = ((string)rdr.GetValue(3 + offset)).Trim();

      // Nullable text columns are trimmed only when present; on NULL the field is not assigned.
      object obj4 = rdr.GetValue(4 + offset);
      if (!IsNull(obj4))
      {
        row.plan_entry = ((string)obj4).Trim();
      }

      object obj5 = rdr.GetValue(5 + offset);
      if (!IsNull(obj5))
      {
        row.assgn_code = ((string)obj5).Trim();
      }

      object obj6 = rdr.GetValue(6 + offset);
      if (!IsNull(obj6))
      {
        row.adm_ref_id = ((string)obj6).Trim();
      }

      row.ctry = ((string)rdr.GetValue(7 + offset)).Trim();

      row.notice_typ = ((string)rdr.GetValue(8 + offset)).Trim();

      // The site name is trimmed before the emptiness test, so a value of only spaces counts as
      // empty and the allotment name is used instead.
      object obj9 = rdr.GetValue(9 + offset);//field table=t,sitename

      if(!IsNull(obj9))
        obj9 = ((string)obj9).Trim();

      if(!IsNull(obj9)&&((string)obj9)!="")
      {
        row.site_or_allot_name = (string)obj9;
      }
      else
      {
        // Column 10 is g.allot_name. Unlike the site name it is not trimmed, and if it is also
        // NULL or empty, site_or_allot_name is left unassigned.
        obj9 = rdr.GetValue(9+offset+1);  //field table=g,allot_name
        
        if(!IsNull(obj9)&&((string)obj9)!="")
        {
          row.site_or_allot_name = (string)obj9;
        }
      }

      // From here each objN variable reads column N+1, because column 10 was taken by the
      // allotment name.
      object obj10 = rdr.GetValue(11 + offset);
      if (!IsNull(obj10))
      {
        row.sfn_id = ((string)obj10).Trim();
      }

      object obj11 = rdr.GetValue(12 + offset);
      if (!IsNull(obj11))
      {
        row.assoc_allot_id = ((string)obj11).Trim();
      }

      object obj12 = rdr.GetValue(13 + offset);
      if (!IsNull(obj12))
      {
        row.tv_chan = ((string)obj12).Trim();
      }

      object obj13 = rdr.GetValue(14 + offset);
      if (!IsNull(obj13))
      {
        row.freq_block = ((string)obj13).Trim();
      }
      // fragment is non-nullable and always assigned.
      row.fragment = ((string)rdr.GetValue(15 + offset)).Trim();

      // freq_assgn is unboxed straight to double, so the column must come back as a double.
      row.freq_assgn = (double)rdr.GetValue(16 + offset);

      object obj17 = rdr.GetValue(17 + offset);
      if (!IsNull(obj17))
      {
        row.erp_h_dbw = (double)obj17;

        // The display text uses the current culture's number format; for example, 12.5 becomes
        // "12,5" under a comma-decimal culture.
        row.erp_h_dbw_noNull = row.erp_h_dbw.ToString();
      }
      else
      {
        // NegativeInfinity marks a missing value, so the numeric field always holds something that
        // sorts below any real reading, while the display string is left empty.
        row.erp_h_dbw = double.NegativeInfinity;

        row.erp_h_dbw_noNull = "";
      }

      object obj18 = rdr.GetValue(18 + offset);
      if (!IsNull(obj18))
      {
        row.erp_v_dbw = (double)obj18;

        row.erp_v_dbw_noNull = row.erp_v_dbw.ToString();
      }
      else
      {
        // The vertical value follows the same missing-value rule as the horizontal one.
        row.erp_v_dbw = double.NegativeInfinity;

        row.erp_v_dbw_noNull = "";
      }

      // Only lat_deg is tested for NULL. When it is present, columns 20 to 22 (hemisphere,
      // minutes, seconds) are read and cast as well, and column 23 supplies the numeric latitude.
      object obj19 = rdr.GetValue(19 + offset);
      if (!IsNull(obj19))
      {
        // Passes degrees, trimmed hemisphere text, minutes and seconds, with false where the
        // longitude call passes true; the result goes only into the display string.
        row.latitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(19 + offset), ((string)rdr.GetValue(19 + offset + 1)).Trim(), (int)rdr.GetValue(19 + offset + 2), (int)rdr.GetValue(19 + offset + 3), false);

        row.latitude = (double)rdr.GetValue(19 + offset + 4);
      }
      else
      {
        row.latitude_noNull = "";

        // A missing latitude becomes 0 with an empty display string, so in the numeric field it
        // cannot be told apart from a true 0.
        row.latitude = 0;
      }


      // Longitude uses the same five-column layout: 24 degrees, 25 hemisphere, 26 minutes, 27
      // seconds and 28 the numeric value.
      object obj24 = rdr.GetValue(24 + offset);
      if (!IsNull(obj24))
      {
        row.longitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(24 + offset), ((string)rdr.GetValue(24 + offset + 1)).Trim(), (int)rdr.GetValue(24 + offset + 2), (int)rdr.GetValue(24 + offset + 3), true);

        row.longitude = (double)rdr.GetValue(24 + offset + 4);
      }
      else
      {
        row.longitude_noNull = "";

        row.longitude = 0;
      }


      // Columns 29 to 33 are all non-nullable casts: d_rcv and datep as DateTime, userid and
      // pub_part as trimmed strings, pub_no as int.
      row.d_rcv = (DateTime)rdr.GetValue(29 + offset);

      row.userid = ((string)rdr.GetValue(30 + offset)).Trim();

      row.datep = (DateTime)rdr.GetValue(31 + offset);

      row.pub_part = ((string)rdr.GetValue(32 + offset)).Trim();

      row.pub_no = (int)rdr.GetValue(33 + offset);

      // Reached only after every column above has been read without an exception.
      rows.Add(row);
    }
  }

	/// <summary>
	///  Consumer for database that have rmks reader
	/// </summary>
	public class DigitalNoticeInPubQueueHavingRmksConsumer : ReaderConsumer<NoticeInPubQueueData>
	{
		/// <summary>
		/// Get the attributes of the select/table for sql queries.
		/// </summary>
		public override string FieldsForSQL
		{
			get
			{
				// Same list as DigitalNoticeInPubQueueConsumer plus r.rmk_text at index 34, so the
				// query must also bind alias r.
				return " t.terrakey "
				+ ",  t.assgn_id "
				+ ",  t.intent "
				+ ",  t.adm "
				+ ",  t.plan_entry "
				+ ",  t.assgn_code "
				+ ",  t.adm_ref_id "
				+ ",  t.ctry "
				+ ",  t.notice_typ "
				+ ",  t.site_name "
				+ ",  g.allot_name "
				+ ",  t.sfn_id "
				+ ",  t.assoc_allot_id "
				+ ",  t.tv_chan "
				+ ",  t.freq_block "
				+ ",  t.fragment "
				+ ",  t.freq_assgn "
				+ ",  t.erp_h_dbw "
				+ ",  t.erp_v_dbw "
				+ ",  t.lat_deg "
				+ ",  t.lat_ns "
				+ ",  t.lat_min "
				+ ",  t.lat_sec "
				+ ",  t.lat_rdn "
				+ ",  t.long_deg "
				+ ",  t.long_ew "
				+ ",  t.long_min "
				+ ",  t.long_sec "
				+ ",  t.long_rdn "
				+ ",  t.d_rcv "
				+ ",  q.userid "
				+ ",  q.datep "
				+ ",  q.pub_part "
				+ ",  q.pub_no "
				+ ",  r.rmk_text ";
			}
		}

		/// <summary>
		/// The counting of a row 
		/// </summary>
		public override int FieldCount
		{
			get
			{
				// One more than the plain consumer's 34, for rmk_text.
				return 35;
			}
		}

		/// <summary>
		/// Reads columns 0 to 33 the same way as DigitalNoticeInPubQueueConsumer.AddRow and adds
		/// rmk_text from column 34 as a non-nullable trimmed string, so a change to the column
		/// handling in one method must be repeated in the other.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeInPubQueueData row = new NoticeInPubQueueData();
			
			row.terrakey = (int)rdr.GetValue(0 + offset);
			
			//  read column terrakey - key  - non-nullable
			
			row.assgn_id = ((string)rdr.GetValue(1 + offset)).Trim();
			
			//  read column assgn_id - char   - non-nullable
			
			row.intent = ((string)rdr.GetValue(2 + offset)).Trim();
			
			//  read column intent - char   - non-nullable
			
			row.adm = ((string)rdr.GetValue(3 + offset)).Trim();
			
			//  read column adm - char   - non-nullable
			
			object obj4 = rdr.GetValue(4 + offset);
			
			if (!IsNull (obj4))
			{
				row.plan_entry = ((string)obj4).Trim();
			}
			
			//  read column plan_entry - char   - nullable
			
			object obj5 = rdr.GetValue(5 + offset);
			
			if (!IsNull (obj5))
			{
				row.assgn_code = ((string)obj5).Trim();
			}
			
			//  read column assgn_code - char   - nullable
			
			object obj6 = rdr.GetValue(6 + offset);
			
			if (!IsNull (obj6))
			{
				row.adm_ref_id = ((string)obj6).Trim();
			}
			
			//  read column adm_ref_id - char   - nullable
			
			row.ctry = ((string)rdr.GetValue(7 + offset)).Trim();
			
			//  read column ctry - char   - non-nullable
			
			row.notice_typ = ((string)rdr.GetValue(8 + offset)).Trim();

			// Same site-name-then-allotment-name choice as the plain consumer, with only the site
			// name trimmed.
			object obj9 = rdr.GetValue(9 + offset);//field table=t,sitename
			
			if(!IsNull(obj9))
				obj9 = ((string)obj9).Trim();
			
			if(!IsNull(obj9)&&((string)obj9)!="")
			{
				row.site_or_allot_name = (string)obj9;
			}
			else
			{
				obj9 = rdr.GetValue(9+offset+1);  //field table=g,allot_name
				
				if(!IsNull(obj9)&&((string)obj9)!="")
				{
					row.site_or_allot_name = (string)obj9;
				}
			}
			
			// Column 11, shifted by one because column 10 is the allotment name.
			object obj10 = rdr.GetValue(11 + offset);
			
			if (!IsNull (obj10))
			{
				row.sfn_id = ((string)obj10).Trim();
			}
			
			//  read column sfn_id - char   - nullable
			
			object obj11 = rdr.GetValue(12 + offset);
			
			if (!IsNull (obj11))
			{
				row.assoc_allot_id = ((string)obj11).Trim();
			}
			
			//  read column assoc_allot_id - char   - nullable
			
			object obj12 = rdr.GetValue(13 + offset);
			
			if (!IsNull (obj12))
			{
				row.tv_chan = ((string)obj12).Trim();
			}
			
			//  read column tv_chan - char   - nullable
			
			object obj13 = rdr.GetValue(14 + offset);
			
			if (!IsNull (obj13))
			{
				row.freq_block = ((string)obj13).Trim();
			}
			
			//  read column freq_block - char   - nullable
			
			row.fragment = ((string)rdr.GetValue(15 + offset)).Trim();
			
			//  read column fragment - char   - non-nullable
			
			row.freq_assgn = (double)rdr.GetValue(16 + offset);
			
			//  read column freq_assgn - float8   - non-nullable
			
			object obj17 = rdr.GetValue(17 + offset);
			
			if (!IsNull (obj17))
			{
				row.erp_h_dbw = (double)obj17;
				
				row.erp_h_dbw_noNull = row.erp_h_dbw.ToString();
			}
			else
			{
				// float.NegativeInfinity widens to double.NegativeInfinity, so the stored value
				// equals the one the plain consumer uses.
				row.erp_h_dbw = float.NegativeInfinity;
				
				row.erp_h_dbw_noNull = "";
			}
			
			//  read column erp_h_dbw - float8   - nullable
			
			object obj18 = rdr.GetValue(18 + offset);
			
			if (!IsNull (obj18))
			{
				row.erp_v_dbw = (double)obj18;
				
				row.erp_v_dbw_noNull = row.erp_v_dbw.ToString();
			}
			else
			{
				// Same missing-value rule for the vertical value.
				row.erp_v_dbw = float.NegativeInfinity;
				
				row.erp_v_dbw_noNull = "";
			}
			
			//  read column erp_v_dbw - float8   - nullable
			
			object obj19 = rdr.GetValue(19 + offset);
			
			// Only lat_deg is null-checked; columns 20 to 23 are then cast without checks.
			if (!IsNull (obj19))
			{
				row.latitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(19 + offset), ((string)rdr.GetValue(19 + offset + 1)).Trim(), (int)rdr.GetValue(19 + offset + 2), (int)rdr.GetValue(19 + offset + 3), false);
				
				row.latitude = (double)rdr.GetValue(19 + offset + 4);
			}
			else
			{
				row.latitude_noNull = "";
				
				row.latitude = 0;
			}
			
			//  read column lat_deg - int2   - nullable
			
			
			object obj24 = rdr.GetValue(24 + offset);
			
			// Longitude reads columns 24 to 28 with the flag set to true.
			if (!IsNull (obj24))
			{
				row.longitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(24 + offset), ((string)rdr.GetValue(24 + offset + 1)).Trim(), (int)rdr.GetValue(24 + offset + 2), (int)rdr.GetValue(24 + offset + 3), true);
				
				row.longitude = (double)rdr.GetValue(24 + offset + 4);
			}
			else
			{
				row.longitude_noNull = "";
				
				// A missing longitude becomes 0 with an empty display string, as in the plain
				// consumer.
				row.longitude = 0;
			}
			
			//  read column long_deg - int2   - nullable
			
			
			row.d_rcv = (DateTime)rdr.GetValue(29 + offset);
			
			//  read column d_rcv - datetime   - non-nullable
			

			row.userid = ((string)rdr.GetValue(30 + offset)).Trim();
			
			//  read column userid - char   - non-nullable
			
			row.datep = (DateTime)rdr.GetValue(31 + offset);
			
			//  read column datep - datetime   - non-nullable
			
			row.pub_part = ((string)rdr.GetValue(32 + offset)).Trim();
			
			//  read column pub_part - char   - non-nullable
			
			row.pub_no = (int)rdr.GetValue(33 + offset);
			
			//  read column pub_no - int4   - non-nullable
			
			row.rmk_text = ((string)rdr.GetValue(34 + offset)).Trim();
			
			//  read column rmk_text - char   - non-nullable
			
			rows.Add(row);
		}
	}
}
