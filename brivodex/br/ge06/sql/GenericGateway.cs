/*
 * Orders and loads two kinds of record. For DigitalForPubData, each field gets a pair of IComparer
 * classes that sort by that one field, ascending or descending. For fields that can be null, null
 * ranks first in ascending order and last in descending order. PubQueueConsumer turns seven
 * columns of a data reader row into a PubQueueData, so its column list, field count and read
 * indices must stay in step. PubQueueData's static constructor fills a table of its own comparers,
 * keyed by field name with an optional + or - prefix, and stores it in
 * GenericComparer.comparersByType under the type's full name so a sort key string can be resolved
 * to a comparer.
 */
using System;
using System.Collections;
using System.Data;
using Ingres.Client;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
/// <summary>
/// Sorts ascending by sel_flag; bool.CompareTo ranks false below true, so unselected records come
/// first. Both arguments are cast, so passing anything other than a DigitalForPubData throws
/// InvalidCastException.
/// </summary>
public  class DigitalForPubData_sel_flag_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).sel_flag.CompareTo(((DigitalForPubData)y).sel_flag);
	}
}

/// <summary>
/// Negating the ascending result reverses the order: with x true and y false, CompareTo is positive
/// and this returns a negative value, so selected records lead.
/// </summary>
public  class DigitalForPubData_sel_flag_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).sel_flag.CompareTo(((DigitalForPubData)y).sel_flag));
	}
}

/// <summary>
/// Example: ids 3 and 7 give a negative result, so 3 sorts before 7.
/// </summary>
public  class DigitalForPubData_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).id.CompareTo(((DigitalForPubData)y).id);
	}
}

/// <summary>
/// Same example reversed: ids 3 and 7 give a positive result here, so 7 sorts before 3.
/// </summary>
public  class DigitalForPubData_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).id.CompareTo(((DigitalForPubData)y).id));
	}
}

public  class DigitalForPubData_terrakey_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).terrakey.CompareTo(((DigitalForPubData)y).terrakey);
	}
}

public  class DigitalForPubData_terrakey_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).terrakey.CompareTo(((DigitalForPubData)y).terrakey));
	}
}

/// <summary>
/// Both null compare equal, and a null adm ranks below any non-null one, so records without adm
/// lead an ascending sort. When both values are non-null, the field's own CompareTo decides; the
/// null checks keep that call from running on a null receiver.
/// </summary>
public  class DigitalForPubData_adm_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.adm == null && b.adm == null) return 0;
		if (a.adm == null) return -1;
		if (b.adm == null) return 1;
		return  a.adm.CompareTo(b.adm);
	}
}

/// <summary>
/// Mirrors the ascending comparer exactly, null handling included: a null adm now ranks after every
/// non-null value, so records without it trail a descending sort.
/// </summary>
public  class DigitalForPubData_adm_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.adm == null && b.adm == null) return 0;
		if (a.adm == null) return 1;
		if (b.adm == null) return -1;
		return -(a.adm.CompareTo(b.adm));
	}
}

/// <summary>
/// Uses the same null rule as the adm comparer: null ctry values sort first in ascending order.
/// </summary>
public  class DigitalForPubData_ctry_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.ctry == null && b.ctry == null) return 0;
		if (a.ctry == null) return -1;
		if (b.ctry == null) return 1;
		return  a.ctry.CompareTo(b.ctry);
	}
}

public  class DigitalForPubData_ctry_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.ctry == null && b.ctry == null) return 0;
		if (a.ctry == null) return 1;
		if (b.ctry == null) return -1;
		return -(a.ctry.CompareTo(b.ctry));
	}
}

/// <summary>
/// Both null yields 0, so records lacking assgn_id keep no defined order among themselves unless
/// the sort is stable.
/// </summary>
public  class DigitalForPubData_assgn_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.assgn_id == null && b.assgn_id == null) return 0;
		if (a.assgn_id == null) return -1;
		if (b.assgn_id == null) return 1;
		return  a.assgn_id.CompareTo(b.assgn_id);
	}
}

public  class DigitalForPubData_assgn_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.assgn_id == null && b.assgn_id == null) return 0;
		if (a.assgn_id == null) return 1;
		if (b.assgn_id == null) return -1;
		return -(a.assgn_id.CompareTo(b.assgn_id));
	}
}

public  class DigitalForPubData_intent_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.intent == null && b.intent == null) return 0;
		if (a.intent == null) return -1;
		if (b.intent == null) return 1;
		return  a.intent.CompareTo(b.intent);
	}
}

public  class DigitalForPubData_intent_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.intent == null && b.intent == null) return 0;
		if (a.intent == null) return 1;
		if (b.intent == null) return -1;
		return -(a.intent.CompareTo(b.intent));
	}
}

/// <summary>
/// Follows the null-first rule: for values null and X, this returns -1, so the null record is
/// placed before X.
/// </summary>
public  class DigitalForPubData_adm_ref_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.adm_ref_id == null && b.adm_ref_id == null) return 0;
		if (a.adm_ref_id == null) return -1;
		if (b.adm_ref_id == null) return 1;
		return  a.adm_ref_id.CompareTo(b.adm_ref_id);
	}
}

public  class DigitalForPubData_adm_ref_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.adm_ref_id == null && b.adm_ref_id == null) return 0;
		if (a.adm_ref_id == null) return 1;
		if (b.adm_ref_id == null) return -1;
		return -(a.adm_ref_id.CompareTo(b.adm_ref_id));
	}
}

public  class DigitalForPubData_sfn_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.sfn_id == null && b.sfn_id == null) return 0;
		if (a.sfn_id == null) return -1;
		if (b.sfn_id == null) return 1;
		return  a.sfn_id.CompareTo(b.sfn_id);
	}
}

public  class DigitalForPubData_sfn_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.sfn_id == null && b.sfn_id == null) return 0;
		if (a.sfn_id == null) return 1;
		if (b.sfn_id == null) return -1;
		return -(a.sfn_id.CompareTo(b.sfn_id));
	}
}

/// <summary>
/// Uses the same null-first pattern, applied to assoc_allot_id.
/// </summary>
public  class DigitalForPubData_assoc_allot_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.assoc_allot_id == null && b.assoc_allot_id == null) return 0;
		if (a.assoc_allot_id == null) return -1;
		if (b.assoc_allot_id == null) return 1;
		return  a.assoc_allot_id.CompareTo(b.assoc_allot_id);
	}
}

public  class DigitalForPubData_assoc_allot_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.assoc_allot_id == null && b.assoc_allot_id == null) return 0;
		if (a.assoc_allot_id == null) return 1;
		if (b.assoc_allot_id == null) return -1;
		return -(a.assoc_allot_id.CompareTo(b.assoc_allot_id));
	}
}

public  class DigitalForPubData_notice_typ_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.notice_typ == null && b.notice_typ == null) return 0;
		if (a.notice_typ == null) return -1;
		if (b.notice_typ == null) return 1;
		return  a.notice_typ.CompareTo(b.notice_typ);
	}
}

public  class DigitalForPubData_notice_typ_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.notice_typ == null && b.notice_typ == null) return 0;
		if (a.notice_typ == null) return 1;
		if (b.notice_typ == null) return -1;
		return -(a.notice_typ.CompareTo(b.notice_typ));
	}
}

/// <summary>
/// For names X and null, the second check returns 1, so the record with a null name moves ahead of
/// X.
/// </summary>
public  class DigitalForPubData_site_or_allot_name_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.site_or_allot_name == null && b.site_or_allot_name == null) return 0;
		if (a.site_or_allot_name == null) return -1;
		if (b.site_or_allot_name == null) return 1;
		return  a.site_or_allot_name.CompareTo(b.site_or_allot_name);
	}
}

public  class DigitalForPubData_site_or_allot_name_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.site_or_allot_name == null && b.site_or_allot_name == null) return 0;
		if (a.site_or_allot_name == null) return 1;
		if (b.site_or_allot_name == null) return -1;
		return -(a.site_or_allot_name.CompareTo(b.site_or_allot_name));
	}
}

public  class DigitalForPubData_tv_chan_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.tv_chan == null && b.tv_chan == null) return 0;
		if (a.tv_chan == null) return -1;
		if (b.tv_chan == null) return 1;
		return  a.tv_chan.CompareTo(b.tv_chan);
	}
}

public  class DigitalForPubData_tv_chan_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.tv_chan == null && b.tv_chan == null) return 0;
		if (a.tv_chan == null) return 1;
		if (b.tv_chan == null) return -1;
		return -(a.tv_chan.CompareTo(b.tv_chan));
	}
}

/// <summary>
/// Applies the same guarded ascending comparison to freq_block.
/// </summary>
public  class DigitalForPubData_freq_block_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.freq_block == null && b.freq_block == null) return 0;
		if (a.freq_block == null) return -1;
		if (b.freq_block == null) return 1;
		return  a.freq_block.CompareTo(b.freq_block);
	}
}

public  class DigitalForPubData_freq_block_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.freq_block == null && b.freq_block == null) return 0;
		if (a.freq_block == null) return 1;
		if (b.freq_block == null) return -1;
		return -(a.freq_block.CompareTo(b.freq_block));
	}
}

public  class DigitalForPubData_fragment_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.fragment == null && b.fragment == null) return 0;
		if (a.fragment == null) return -1;
		if (b.fragment == null) return 1;
		return  a.fragment.CompareTo(b.fragment);
	}
}

public  class DigitalForPubData_fragment_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		if (a.fragment == null && b.fragment == null) return 0;
		if (a.fragment == null) return 1;
		if (b.fragment == null) return -1;
		return -(a.fragment.CompareTo(b.fragment));
	}
}

/// <summary>
/// Has no null guard, unlike the adm-style comparers; the value of x's field calls CompareTo with
/// y's value directly.
/// </summary>
public  class DigitalForPubData_freq_assgn_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).freq_assgn.CompareTo(((DigitalForPubData)y).freq_assgn);
	}
}

public  class DigitalForPubData_freq_assgn_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).freq_assgn.CompareTo(((DigitalForPubData)y).freq_assgn));
	}
}

public  class DigitalForPubData_erp_h_dbw_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).erp_h_dbw.CompareTo(((DigitalForPubData)y).erp_h_dbw);
	}
}

public  class DigitalForPubData_erp_h_dbw_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).erp_h_dbw.CompareTo(((DigitalForPubData)y).erp_h_dbw));
	}
}

public  class DigitalForPubData_erp_v_dbw_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).erp_v_dbw.CompareTo(((DigitalForPubData)y).erp_v_dbw);
	}
}

public  class DigitalForPubData_erp_v_dbw_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).erp_v_dbw.CompareTo(((DigitalForPubData)y).erp_v_dbw));
	}
}

/// <summary>
/// Has no null guard; longitude is compared directly, smaller values first.
/// </summary>
public  class DigitalForPubData_longitude_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).longitude.CompareTo(((DigitalForPubData)y).longitude);
	}
}

public  class DigitalForPubData_longitude_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).longitude.CompareTo(((DigitalForPubData)y).longitude));
	}
}

public  class DigitalForPubData_latitude_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((DigitalForPubData)x).latitude.CompareTo(((DigitalForPubData)y).latitude);
	}
}

public  class DigitalForPubData_latitude_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((DigitalForPubData)x).latitude.CompareTo(((DigitalForPubData)y).latitude));
	}
}

/// <summary>
/// Compares d_rcv without a null guard, in the same way as the unguarded numeric comparers.
/// </summary>
public  class DigitalForPubData_d_rcv_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		return  a.d_rcv.CompareTo(b.d_rcv);
	}
}

/// <summary>
/// Reverses the d_rcv comparison by negation, so larger values come first.
/// </summary>
public  class DigitalForPubData_d_rcv_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		DigitalForPubData a = (DigitalForPubData)x;
		DigitalForPubData b = (DigitalForPubData)y;
		return -(a.d_rcv.CompareTo(b.d_rcv));
	}
}

/// <summary>
/// Builds one PubQueueData for each reader row it is given and collects them in the inherited rows
/// list.
/// </summary>
public class PubQueueConsumer : ReaderConsumer<PubQueueData> {

	/// <summary>
	/// All columns come from the table alias t, and their order is the order AddRow reads them in.
	/// Adding or reordering a column means changing AddRow's indices and FieldCount together.
	/// </summary>
	public override String FieldsForSQL {
		get { return
			" t.terrakey "+
			", t.fragment "+
			", t.pub_part "+
			", t.pub_no "+
			", t.outcome "+
			", t.userid "+
			", t.datep ";
		}
	}

	/// <summary>
	/// Matches the seven columns in FieldsForSQL and the seven indices that AddRow reads.
	/// </summary>
	public override int FieldCount { 
		get { return 7; }
	}

	/// <summary>
	/// The offset lets these columns sit after other columns in the same reader row. With offset 4,
	/// terrakey is read from column 4 and datep from column 10.
	/// </summary>
	public override void AddRow(IDataReader rdr, int offset) {
		PubQueueData data = new PubQueueData();
		// Direct casts of GetValue require non-null values of the exact type. A DBNull here throws
		// InvalidCastException, and unboxing to int needs a boxed Int32.
		data.terrakey = ((int)rdr.GetValue(0+offset));
		// Trim removes leading and trailing whitespace, so blank-padded values compare and display
		// without the padding. A null column value never reaches Trim because the cast throws
		// first.
		data.fragment = ((String)rdr.GetValue(1+offset)).Trim();
		data.pub_part = ((String)rdr.GetValue(2+offset)).Trim();
		data.pub_no = ((int)rdr.GetValue(3+offset));
		data.outcome = ((String)rdr.GetValue(4+offset)).Trim();
		data.userid = ((String)rdr.GetValue(5+offset)).Trim();
		// The datep column must come back as a DateTime; any other boxed type fails the cast.
		data.datep = ((DateTime)rdr.GetValue(6+offset));
		// The rows list is inherited from ReaderConsumer and grows by exactly one entry per call.
		rows.Add(data);
	}
}

/// <summary>
/// Holds the seven columns that PubQueueConsumer reads, plus sel_flag and id. AddRow never sets
/// those two, so rows built by the consumer keep false and 0 in them.
/// </summary>
public class PubQueueData : ITerrakeyable, ISelectFlaggable, IBackUpable {
	protected bool _sel_flag;
	protected int _id;
	protected int _terrakey;
	protected String _fragment;
	protected String _pub_part;
	protected int _pub_no;
	protected String _outcome;
	protected String _userid;
	protected DateTime _datep;
	public PubQueueData() {
		// DateTime(0) is zero ticks, the same as DateTime.MinValue, which gives datep a defined
		// value. The string fields stay null until they are set.
		_datep = new DateTime(0); 
	}
	/// <summary>
	/// Assigns all nine fields exactly as passed, with no trimming or checks, unlike AddRow. Null
	/// strings passed here later meet the comparers' null-first rule.
	/// </summary>
	public PubQueueData(
		bool __sel_flag,
		int __id,
		int __terrakey,
		String __fragment,
		String __pub_part,
		int __pub_no,
		String __outcome,
		String __userid,
		DateTime __datep) {
		_sel_flag = __sel_flag;
		_id = __id;
		_terrakey = __terrakey;
		_fragment = __fragment;
		_pub_part = __pub_part;
		_pub_no = __pub_no;
		_outcome = __outcome;
		_userid = __userid;
		_datep = __datep;
	}

	/// <summary>
	/// The runtime runs this once, before the first instance is created or a static member is used.
	/// GenericComparer therefore has no PubQueueData entry until something touches this type.
	/// </summary>
	static PubQueueData() {
		Hashtable myComparersForSortOrder = new Hashtable();
		// The table is registered before it is filled. Lookups by type must use this exact full
		// name, so renaming the class or namespace requires changing this string as well.
		GenericComparer.comparersByType["brivodex.br.ge06.sql.PubQueueData"] = myComparersForSortOrder;

		// puts the inherited comparers in the table as well
		PubQueueData dummy = new PubQueueData();
		// The dummy instance exists only to reach GetType().BaseType, and that type's full name
		// selects which registered table, if any, to inherit from.
		Hashtable inheritedComparersForSortOrder = (Hashtable)GenericComparer.comparersByType[dummy.GetType().BaseType.FullName];
		// When no table is registered for the base type, the lookup returns null and only the keys
		// set below are present.
		if (inheritedComparersForSortOrder != null) {
			IDictionaryEnumerator enumerator = inheritedComparersForSortOrder.GetEnumerator();
			while(enumerator.MoveNext()) {
				// Inherited entries are copied before this type's own keys, so any key set below
				// replaces an inherited comparer with the same name.
				myComparersForSortOrder[enumerator.Key] = enumerator.Value;
				}
		}
		// Each field gets three keys: the bare name and the "+" form select ascending order, and
		// the "-" form selects descending order. For example, "-pub_no" maps to the descending
		// pub_no comparer. Each key receives its own comparer instance.
		myComparersForSortOrder["sel_flag"] = new PubQueueData_sel_flag_ASC_Comparer();
		myComparersForSortOrder["+sel_flag"] = new PubQueueData_sel_flag_ASC_Comparer();
		myComparersForSortOrder["-sel_flag"] = new PubQueueData_sel_flag_DESC_Comparer();
		myComparersForSortOrder["id"] = new PubQueueData_id_ASC_Comparer();
		myComparersForSortOrder["+id"] = new PubQueueData_id_ASC_Comparer();
		myComparersForSortOrder["-id"] = new PubQueueData_id_DESC_Comparer();
		myComparersForSortOrder["terrakey"] = new PubQueueData_terrakey_ASC_Comparer();
		myComparersForSortOrder["+terrakey"] = new PubQueueData_terrakey_ASC_Comparer();
		myComparersForSortOrder["-terrakey"] = new PubQueueData_terrakey_DESC_Comparer();
		myComparersForSortOrder["fragment"] = new PubQueueData_fragment_ASC_Comparer();
		myComparersForSortOrder["+fragment"] = new PubQueueData_fragment_ASC_Comparer();
		myComparersForSortOrder["-fragment"] = new PubQueueData_fragment_DESC_Comparer();
		myComparersForSortOrder["pub_part"] = new PubQueueData_pub_part_ASC_Comparer();
		myComparersForSortOrder["+pub_part"] = new PubQueueData_pub_part_ASC_Comparer();
		myComparersForSortOrder["-pub_part"] = new PubQueueData_pub_part_DESC_Comparer();
		myComparersForSortOrder["pub_no"] = new PubQueueData_pub_no_ASC_Comparer();
		myComparersForSortOrder["+pub_no"] = new PubQueueData_pub_no_ASC_Comparer();
		myComparersForSortOrder["-pub_no"] = new PubQueueData_pub_no_DESC_Comparer();
		myComparersForSortOrder["outcome"] = new PubQueueData_outcome_ASC_Comparer();
		myComparersForSortOrder["+outcome"] = new PubQueueData_outcome_ASC_Comparer();
		myComparersForSortOrder["-outcome"] = new PubQueueData_outcome_DESC_Comparer();
		myComparersForSortOrder["userid"] = new PubQueueData_userid_ASC_Comparer();
		myComparersForSortOrder["+userid"] = new PubQueueData_userid_ASC_Comparer();
		myComparersForSortOrder["-userid"] = new PubQueueData_userid_DESC_Comparer();
		myComparersForSortOrder["datep"] = new PubQueueData_datep_ASC_Comparer();
		myComparersForSortOrder["+datep"] = new PubQueueData_datep_ASC_Comparer();
		myComparersForSortOrder["-datep"] = new PubQueueData_datep_DESC_Comparer();
	}

	public bool sel_flag {
		get {return _sel_flag;}
		set {_sel_flag = value;}
	}
	public int id {
		get {return _id;}
		set {_id = value;}
	}
	public int terrakey {
		get {return _terrakey;}
		set {_terrakey = value;}
	}
	public String fragment {
		get {return _fragment;}
		set {_fragment = value;}
	}
	public String pub_part {
		get {return _pub_part;}
		set {_pub_part = value;}
	}
	public int pub_no {
		get {return _pub_no;}
		set {_pub_no = value;}
	}
	public String outcome {
		get {return _outcome;}
		set {_outcome = value;}
	}
	public String userid {
		get {return _userid;}
		set {_userid = value;}
	}
	/// <summary>
	/// Holds zero ticks (DateTime.MinValue) after the parameterless constructor runs, until AddRow
	/// or a caller sets it.
	/// </summary>
	public DateTime datep {
		get {return _datep;}
		set {_datep = value;}
	}
}

/// <summary>
/// Ascending by sel_flag: false sorts before true, so unselected queue entries come first.
/// </summary>
public  class PubQueueData_sel_flag_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((PubQueueData)x).sel_flag.CompareTo(((PubQueueData)y).sel_flag);
	}
}

public  class PubQueueData_sel_flag_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((PubQueueData)x).sel_flag.CompareTo(((PubQueueData)y).sel_flag));
	}
}

public  class PubQueueData_id_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((PubQueueData)x).id.CompareTo(((PubQueueData)y).id);
	}
}

/// <summary>
/// Ids 3 and 7 make CompareTo negative, and negation turns that positive, so 7 sorts first.
/// </summary>
public  class PubQueueData_id_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((PubQueueData)x).id.CompareTo(((PubQueueData)y).id));
	}
}

public  class PubQueueData_terrakey_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((PubQueueData)x).terrakey.CompareTo(((PubQueueData)y).terrakey);
	}
}

public  class PubQueueData_terrakey_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((PubQueueData)x).terrakey.CompareTo(((PubQueueData)y).terrakey));
	}
}

/// <summary>
/// Because fragment is a String, String.CompareTo compares using the current culture's rules, so
/// the order can change with the thread culture. Null fragments sort first.
/// </summary>
public  class PubQueueData_fragment_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.fragment == null && b.fragment == null) return 0;
		if (a.fragment == null) return -1;
		if (b.fragment == null) return 1;
		return  a.fragment.CompareTo(b.fragment);
	}
}

/// <summary>
/// Reverses both the culture-based order and the null placement, so null fragments come last.
/// </summary>
public  class PubQueueData_fragment_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.fragment == null && b.fragment == null) return 0;
		if (a.fragment == null) return 1;
		if (b.fragment == null) return -1;
		return -(a.fragment.CompareTo(b.fragment));
	}
}

public  class PubQueueData_pub_part_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.pub_part == null && b.pub_part == null) return 0;
		if (a.pub_part == null) return -1;
		if (b.pub_part == null) return 1;
		return  a.pub_part.CompareTo(b.pub_part);
	}
}

public  class PubQueueData_pub_part_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.pub_part == null && b.pub_part == null) return 0;
		if (a.pub_part == null) return 1;
		if (b.pub_part == null) return -1;
		return -(a.pub_part.CompareTo(b.pub_part));
	}
}

/// <summary>
/// Compares pub_no as an int without a null guard, so lower numbers come first.
/// </summary>
public  class PubQueueData_pub_no_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return ((PubQueueData)x).pub_no.CompareTo(((PubQueueData)y).pub_no);
	}
}

public  class PubQueueData_pub_no_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		return -(((PubQueueData)x).pub_no.CompareTo(((PubQueueData)y).pub_no));
	}
}

/// <summary>
/// Rows from PubQueueConsumer always have a non-null outcome, so the null branches only matter for
/// objects built through the constructors or setters.
/// </summary>
public  class PubQueueData_outcome_ASC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.outcome == null && b.outcome == null) return 0;
		if (a.outcome == null) return -1;
		if (b.outcome == null) return 1;
		return  a.outcome.CompareTo(b.outcome);
	}
}

/// <summary>
/// Mirrors the ascending outcome comparer: null values trail, and the remaining values appear in
/// reverse culture-based order.
/// </summary>
public  class PubQueueData_outcome_DESC_Comparer : IComparer {
	public  int Compare(Object x, Object y) {
		PubQueueData a = (PubQueueData)x;
		PubQueueData b = (PubQueueData)y;
		if (a.outcome == null && b.outcome == null) return 0;
		if (a.outcome == null) return 1;
		if (b.outcome == null) return -1;
		return -(a.outcome.CompareTo(b.outcome));
	}
}

}
