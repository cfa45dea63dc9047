/*
 * Sorting comparers for NoticeInPublishedDocData records, one ascending and one descending
 * IComparer per field. The class's static constructor stores each one in a Hashtable under the
 * field name, "+name" and "-name". That table is filed in GenericComparer.comparersByType under
 * the class's full name, so callers pick a sort order by string key. Each comparer casts both
 * arguments to NoticeInPublishedDocData and compares one property. The descending variant negates
 * the ascending result. String fields handle nulls first, putting them before any text in
 * ascending order and after it in descending order. None of the comparers holds any state.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//  Definição das comparações de ordenação		
	
	//  Definição das comparações de ordenação do campo sel_flag
	public class NoticeInPublishedDocData_sel_flag_ASC_Comparer:IComparer
	{
		/// <summary>
		/// Orders records by the boolean selection flag; bool.CompareTo puts false before true.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			// For example, x unselected and y selected gives false.CompareTo(true) < 0, so
			// unselected records come first. A non-NoticeInPublishedDocData argument fails the
			// cast with InvalidCastException. A null argument passes the cast but throws
			// NullReferenceException on the property read.
			return ((NoticeInPublishedDocData)x).sel_flag.CompareTo(((NoticeInPublishedDocData)y).sel_flag);
		}
	}
	/// <summary>
	/// Reverse of the ascending sel_flag order, used for the "-sel_flag" key.
	/// </summary>
	public class NoticeInPublishedDocData_sel_flag_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Negating flips the sign: x selected and y unselected gives -(positive), a negative
			// result, so selected records sort first.
			return -((NoticeInPublishedDocData)x).sel_flag.CompareTo(((NoticeInPublishedDocData)y).sel_flag);
		}
	}
	
	//  Definição das comparações de ordenação do campo id
	public class NoticeInPublishedDocData_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Int32.CompareTo gives the natural numeric order, e.g. id 3 against id 7 returns a
			// negative value.
			return ((NoticeInPublishedDocData)x).id.CompareTo(((NoticeInPublishedDocData)y).id);
		}
	}
	/// <summary>
	/// Descending id order, registered under "-id".
	/// </summary>
	public class NoticeInPublishedDocData_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// With ids 3 and 7 the negated result is positive, so 7 is placed before 3.
			return -((NoticeInPublishedDocData)x).id.CompareTo(((NoticeInPublishedDocData)y).id);
		}
	}
	
	//  Definição das comparações de ordenação do campo terrakey
	public class NoticeInPublishedDocData_terrakey_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Numeric ascending order on terrakey; equal keys return 0, and their relative order
			// then depends on the sort algorithm used.
			return ((NoticeInPublishedDocData)x).terrakey.CompareTo(((NoticeInPublishedDocData)y).terrakey);
		}
	}
	public class NoticeInPublishedDocData_terrakey_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Negated ascending result, so the largest terrakey comes first.
			return -((NoticeInPublishedDocData)x).terrakey.CompareTo(((NoticeInPublishedDocData)y).terrakey);
		}
	}
	
	//  Definição das comparações de ordenação do campo original adm
	public class NoticeInPublishedDocData_adm_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Both casts come first, so a wrong argument type fails before any field is read.
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			// Two nulls count as equal, which keeps the comparison symmetric when both records
			// lack the field.
			if(data1.adm==null && data2.adm==null) return 0;
			// A null x value sorts before any string, including the empty string. Without this
			// check, calling CompareTo on a null string would throw NullReferenceException.
			if(data1.adm==null) return -1;
			// Mirror of the previous rule, so Compare(x,y) and Compare(y,x) always have opposite
			// signs when exactly one value is null.
			if(data2.adm==null) return 1;
			// string.CompareTo uses the current culture's rules, so the order is culture-sensitive
			// rather than a plain ordinal byte order.
			return data1.adm.CompareTo(data2.adm);
		}
	}
	/// <summary>
	/// Descending adm order; here the null rules are also inverted, so records with no value go to
	/// the end.
	/// </summary>
	public class NoticeInPublishedDocData_adm_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.adm==null && data2.adm==null) return 0;
			// Returning 1 places a null x after y, the exact reverse of the ascending comparer.
			if(data1.adm==null) return 1;
			if(data2.adm==null) return -1;
			// Only the non-null comparison is negated; the null branches above already return
			// reversed constants.
			return -data1.adm.CompareTo(data2.adm);
		}
	}
	
	//  Definição das comparações de ordenação do campo original ctry
	public class NoticeInPublishedDocData_ctry_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.ctry==null && data2.ctry==null) return 0;
			if(data1.ctry==null) return -1;
			if(data2.ctry==null) return 1;
			// For example, "BR" against "AR" gives a positive value, so "AR" comes first.
			return data1.ctry.CompareTo(data2.ctry);
		}
	}
	public class NoticeInPublishedDocData_ctry_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.ctry==null && data2.ctry==null) return 0;
			// As with adm, nulls sort last in descending order, so the descending list is the
			// ascending one fully reversed.
			if(data1.ctry==null) return 1;
			if(data2.ctry==null) return -1;
			return -data1.ctry.CompareTo(data2.ctry);
		}
	}
	
	//  Definição das comparações de ordenação do campo original plan_entry
	public class NoticeInPublishedDocData_plan_entry_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.plan_entry==null && data2.plan_entry==null) return 0;
			if(data1.plan_entry==null) return -1;
			if(data2.plan_entry==null) return 1;
			// Same null-first scheme as the other string comparers, applied to plan_entry.
			return data1.plan_entry.CompareTo(data2.plan_entry);
		}
	}
	public class NoticeInPublishedDocData_plan_entry_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.plan_entry==null && data2.plan_entry==null) return 0;
			if(data1.plan_entry==null) return 1;
			if(data2.plan_entry==null) return -1;
			return -data1.plan_entry.CompareTo(data2.plan_entry);
		}
	}
	
	//  Definição das comparações de ordenação do campo original intent
	public class NoticeInPublishedDocData_intent_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.intent==null && data2.intent==null) return 0;
			if(data1.intent==null) return -1;
			if(data2.intent==null) return 1;
			// Equal intent strings return 0; no secondary key is applied, so ties stay in whatever
			// order the sort algorithm leaves them.
			return data1.intent.CompareTo(data2.intent);
		}
	}
	public class NoticeInPublishedDocData_intent_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.intent==null && data2.intent==null) return 0;
			if(data1.intent==null) return 1;
			if(data2.intent==null) return -1;
			return -data1.intent.CompareTo(data2.intent);
		}
	}
	
	//  Definição das comparações de ordenação do campo original adm_ref_id
	public class NoticeInPublishedDocData_adm_ref_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.adm_ref_id==null && data2.adm_ref_id==null) return 0;
			if(data1.adm_ref_id==null) return -1;
			if(data2.adm_ref_id==null) return 1;
			// adm_ref_id is compared as text, not as a number: "10" sorts before "9" under
			// culture-aware string comparison.
			return data1.adm_ref_id.CompareTo(data2.adm_ref_id);
		}
	}
	public class NoticeInPublishedDocData_adm_ref_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.adm_ref_id==null && data2.adm_ref_id==null) return 0;
			if(data1.adm_ref_id==null) return 1;
			if(data2.adm_ref_id==null) return -1;
			return -data1.adm_ref_id.CompareTo(data2.adm_ref_id);
		}
	}
	
	//  Definição das comparações de ordenação do campo original assgn_id
	public class NoticeInPublishedDocData_assgn_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.assgn_id==null && data2.assgn_id==null) return 0;
			if(data1.assgn_id==null) return -1;
			if(data2.assgn_id==null) return 1;
			// assgn_id is also compared as text, with the same null-first rule.
			return data1.assgn_id.CompareTo(data2.assgn_id);
		}
	}
	public class NoticeInPublishedDocData_assgn_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.assgn_id==null && data2.assgn_id==null) return 0;
			if(data1.assgn_id==null) return 1;
			if(data2.assgn_id==null) return -1;
			return -data1.assgn_id.CompareTo(data2.assgn_id);
		}
	}
	
	//  Definição das comparações de ordenação do campo original assoc_allot_id
	public class NoticeInPublishedDocData_assoc_allot_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.assoc_allot_id==null && data2.assoc_allot_id==null) return 0;
			if(data1.assoc_allot_id==null) return -1;
			if(data2.assoc_allot_id==null) return 1;
			return data1.assoc_allot_id.CompareTo(data2.assoc_allot_id);
		}
	}
	public class NoticeInPublishedDocData_assoc_allot_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.assoc_allot_id==null && data2.assoc_allot_id==null) return 0;
			if(data1.assoc_allot_id==null) return 1;
			if(data2.assoc_allot_id==null) return -1;
			return -data1.assoc_allot_id.CompareTo(data2.assoc_allot_id);
		}
	}
	
	//  Definição das comparações de ordenação do campo interface INoticeTypeable
	public class NoticeInPublishedDocData_notice_typ_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.notice_typ==null && data2.notice_typ==null) return 0;
			if(data1.notice_typ==null) return -1;
			if(data2.notice_typ==null) return 1;
			// notice_typ is the property the class exposes for INoticeTypeable; the sorting rules
			// are the same as for the other string fields.
			return data1.notice_typ.CompareTo(data2.notice_typ);
		}
	}
	public class NoticeInPublishedDocData_notice_typ_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.notice_typ==null && data2.notice_typ==null) return 0;
			if(data1.notice_typ==null) return 1;
			if(data2.notice_typ==null) return -1;
			return -data1.notice_typ.CompareTo(data2.notice_typ);
		}
	}
	
	//  Definição das comparações de ordenação do campo original site_or_allot_name
	public class NoticeInPublishedDocData_site_or_allot_name_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.site_or_allot_name==null && data2.site_or_allot_name==null) return 0;
			if(data1.site_or_allot_name==null) return -1;
			if(data2.site_or_allot_name==null) return 1;
			// Site or allotment names are compared with the current culture's string rules.
			return data1.site_or_allot_name.CompareTo(data2.site_or_allot_name);
		}
	}
	public class NoticeInPublishedDocData_site_or_allot_name_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.site_or_allot_name==null && data2.site_or_allot_name==null) return 0;
			if(data1.site_or_allot_name==null) return 1;
			if(data2.site_or_allot_name==null) return -1;
			return -data1.site_or_allot_name.CompareTo(data2.site_or_allot_name);
		}
	}
	
	//  Definição das comparações de ordenação do campo original tv_chan_or_freq_block
	public class NoticeInPublishedDocData_tv_chan_or_freq_block_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.tv_chan_or_freq_block==null && data2.tv_chan_or_freq_block==null) return 0;
			if(data1.tv_chan_or_freq_block==null) return -1;
			if(data2.tv_chan_or_freq_block==null) return 1;
			// This is a string comparison, so channel or block values order lexically rather than
			// numerically.
			return data1.tv_chan_or_freq_block.CompareTo(data2.tv_chan_or_freq_block);
		}
	}
	public class NoticeInPublishedDocData_tv_chan_or_freq_block_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.tv_chan_or_freq_block==null && data2.tv_chan_or_freq_block==null) return 0;
			if(data1.tv_chan_or_freq_block==null) return 1;
			if(data2.tv_chan_or_freq_block==null) return -1;
			return -data1.tv_chan_or_freq_block.CompareTo(data2.tv_chan_or_freq_block);
		}
	}
	
	//  Definição das comparações de ordenação do campo original freq_assgn
	public class NoticeInPublishedDocData_freq_assgn_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// double.CompareTo has no null case. NaN sorts below every other value,
			// NegativeInfinity included.
			return ((NoticeInPublishedDocData)x).freq_assgn.CompareTo(((NoticeInPublishedDocData)y).freq_assgn);
		}
	}
	public class NoticeInPublishedDocData_freq_assgn_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Negating the ascending result puts the highest frequency first and any NaN last.
			return -((NoticeInPublishedDocData)x).freq_assgn.CompareTo(((NoticeInPublishedDocData)y).freq_assgn);
		}
	}
	
	//  Definição das comparações de ordenação do campo original erp_h_dbw
	public class NoticeInPublishedDocData_erp_h_dbw_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// A record whose erp_h_dbw still holds the field's NegativeInfinity default compares
			// below any real power value. Such records therefore come first in ascending order.
			return ((NoticeInPublishedDocData)x).erp_h_dbw.CompareTo(((NoticeInPublishedDocData)y).erp_h_dbw);
		}
	}
	public class NoticeInPublishedDocData_erp_h_dbw_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// In descending order, records left at NegativeInfinity fall to the end.
			return -((NoticeInPublishedDocData)x).erp_h_dbw.CompareTo(((NoticeInPublishedDocData)y).erp_h_dbw);
		}
	}
	
	//  Definição das comparações de ordenação do campo original erp_v_dbw
	public class NoticeInPublishedDocData_erp_v_dbw_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Same rule as erp_h_dbw: the NegativeInfinity default sorts lowest, so those records
			// lead the ascending list.
			return ((NoticeInPublishedDocData)x).erp_v_dbw.CompareTo(((NoticeInPublishedDocData)y).erp_v_dbw);
		}
	}
	public class NoticeInPublishedDocData_erp_v_dbw_DESC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			// Highest vertical power first; NegativeInfinity defaults and NaN values sink to the
			// bottom.
			return -((NoticeInPublishedDocData)x).erp_v_dbw.CompareTo(((NoticeInPublishedDocData)y).erp_v_dbw);
		}
	}
	
	//  Definição das comparações de ordenação do campo original typ_ref_netwk
	public class NoticeInPublishedDocData_typ_ref_netwk_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeInPublishedDocData data1 = (NoticeInPublishedDocData)x;
			NoticeInPublishedDocData data2 = (NoticeInPublishedDocData)y;
			if(data1.typ_ref_netwk==null && data2.typ_ref_netwk==null) return 0;
			if(data1.typ_ref_netwk==null) return -1;
			if(data2.typ_ref_netwk==null) return 1;
			// Ascending typ_ref_netwk order, nulls first, registered under both "typ_ref_netwk"
			// and "+typ_ref_netwk".
			return data1.typ_ref_netwk.CompareTo(data2.typ_ref_netwk);
		}
	}
}
