/*
 * Holds one row of five columns: circ_no, d_pub, pub_status, src_update and d_updated. Once per
 * type, it registers a comparer table so rows can be sorted by a field name string. The static
 * constructor places the table in GenericComparer.comparersByType under the full class name and
 * copies in any comparers registered under the base type's name. It then adds three keys for each
 * field: "name" and "+name" for ascending order and "-name" for descending order. The comparers
 * for the two string fields handle nulls themselves. The int and DateTime comparers compare the
 * values directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeCircData {
	protected int _circ_no;
	protected System.DateTime _d_pub;
	protected string _pub_status;
	protected string _src_update;
	protected System.DateTime _d_updated;

	public NoticeCircData () {}

	public NoticeCircData (int __circ_no, System.DateTime __d_pub, string __pub_status, string __src_update, System.DateTime __d_updated) {
		_circ_no                = __circ_no;
		_d_pub                  = __d_pub;
		_pub_status             = __pub_status;
		_src_update             = __src_update;
		_d_updated              = __d_updated;
	}

	/// <summary>
	/// The table is registered before it is filled, and base entries are copied before the field
	/// entries. As a result, a field key that also exists in the base table ends up with this
	/// class's comparer.
	/// </summary>
	static NoticeCircData () {
		Hashtable h = new Hashtable (); GenericComparer.comparersByType ["brivodex.br.ge06.sql.NoticeCircData"] = h;
		NoticeCircData t = new NoticeCircData ();
		Hashtable hb = (Hashtable) GenericComparer.comparersByType [t.GetType ().BaseType.FullName];
		if (hb != null)
		{
			IDictionaryEnumerator dhb = hb.GetEnumerator ();
			while (dhb.MoveNext ())
			h [dhb.Key] = dhb.Value;
		}

		// Each key gets its own comparer instance. These comparers hold no state, so the instances
		// behave identically.
		h ["circ_no"] = new NoticeCircData_circ_no_ASC_Comparer ();
		h ["+circ_no"] = new NoticeCircData_circ_no_ASC_Comparer ();
		h ["-circ_no"] = new NoticeCircData_circ_no_DESC_Comparer ();

		h ["d_pub"] = new NoticeCircData_d_pub_ASC_Comparer ();
		h ["+d_pub"] = new NoticeCircData_d_pub_ASC_Comparer ();
		h ["-d_pub"] = new NoticeCircData_d_pub_DESC_Comparer ();

		h ["pub_status"] = new NoticeCircData_pub_status_ASC_Comparer ();
		h ["+pub_status"] = new NoticeCircData_pub_status_ASC_Comparer ();
		h ["-pub_status"] = new NoticeCircData_pub_status_DESC_Comparer ();

		h ["src_update"] = new NoticeCircData_src_update_ASC_Comparer ();
		h ["+src_update"] = new NoticeCircData_src_update_ASC_Comparer ();
		h ["-src_update"] = new NoticeCircData_src_update_DESC_Comparer ();

		h ["d_updated"] = new NoticeCircData_d_updated_ASC_Comparer ();
		h ["+d_updated"] = new NoticeCircData_d_updated_ASC_Comparer ();
		h ["-d_updated"] = new NoticeCircData_d_updated_DESC_Comparer ();
	}

	public int circ_no {
		get { return _circ_no; }
		set { _circ_no = value; }
	}

	public System.DateTime d_pub {
		get { return _d_pub; }
		set { _d_pub = value; }
	}

	public string pub_status {
		get { return _pub_status; }
		set { _pub_status = value; }
	}

	public string src_update {
		get { return _src_update; }
		set { _src_update = value; }
	}

	public System.DateTime d_updated {
		get { return _d_updated; }
		set { _d_updated = value; }
	}
}

public class NoticeCircData_circ_no_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeCircData) x).circ_no.CompareTo (((NoticeCircData) y).circ_no);
	}
}

/// <summary>
/// A descending comparer returns the negated ascending result. For example, circ_no 5 against 9
/// gives 1 here instead of -1.
/// </summary>
public class NoticeCircData_circ_no_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeCircData) x).circ_no.CompareTo (((NoticeCircData) y).circ_no));
	}
}

public class NoticeCircData_d_pub_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		return xo.d_pub.CompareTo (yo.d_pub);
	}
}

public class NoticeCircData_d_pub_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		return (- xo.d_pub.CompareTo (yo.d_pub));
	}
}

/// <summary>
/// In ascending order a null pub_status comes before any string, and two nulls count as equal.
/// Otherwise string.CompareTo, a culture-sensitive comparison, decides. The values "B", null, "A"
/// sort as null, "A", "B".
/// </summary>
public class NoticeCircData_pub_status_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		if (xo.pub_status == null && yo.pub_status == null)
			return 0;
		if (xo.pub_status == null)
			return -1;
		if (yo.pub_status == null)
			return +1;
		return xo.pub_status.CompareTo (yo.pub_status);
	}
}

/// <summary>
/// Mirrors the ascending comparer with nulls last and the string result negated. The values "B",
/// null, "A" sort as "B", "A", null.
/// </summary>
public class NoticeCircData_pub_status_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		if (xo.pub_status == null && yo.pub_status == null)
			return 0;
		if (xo.pub_status == null)
			return +1;
		if (yo.pub_status == null)
			return -1;
		return -xo.pub_status.CompareTo (yo.pub_status);
	}
}

/// <summary>
/// Same null rule as pub_status: nulls come first in ascending order and last in the descending
/// comparer below.
/// </summary>
public class NoticeCircData_src_update_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		if (xo.src_update == null && yo.src_update == null)
			return 0;
		if (xo.src_update == null)
			return -1;
		if (yo.src_update == null)
			return +1;
		return xo.src_update.CompareTo (yo.src_update);
	}
}

public class NoticeCircData_src_update_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		if (xo.src_update == null && yo.src_update == null)
			return 0;
		if (xo.src_update == null)
			return +1;
		if (yo.src_update == null)
			return -1;
		return -xo.src_update.CompareTo (yo.src_update);
	}
}

/// <summary>
/// Ordered by DateTime tick count, with no conversion between Kind values.
/// </summary>
public class NoticeCircData_d_updated_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		return xo.d_updated.CompareTo (yo.d_updated);
	}
}

public class NoticeCircData_d_updated_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeCircData xo = (NoticeCircData) x;
		NoticeCircData yo = (NoticeCircData) y;
		return (- xo.d_updated.CompareTo (yo.d_updated));
	}
}
}
