/*
 * Holds one row of the next_fs_contourkey and d_updated columns and, once per type, registers sort
 * comparers for it by field name. The static constructor builds a Hashtable and stores it in
 * GenericComparer.comparersByType under this class's full name. It copies any comparers already
 * filed under the base type's name, then adds an entry for each field. A bare name or a "+" prefix
 * picks the ascending comparer and a "-" prefix the descending one, so a sort key of "-d_updated"
 * puts the latest rows first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class Ge06NextFsContourkeyData {
	protected int _next_fs_contourkey;
	protected System.DateTime _d_updated;

	public Ge06NextFsContourkeyData () {}

	public Ge06NextFsContourkeyData (int __next_fs_contourkey, System.DateTime __d_updated) {
		_next_fs_contourkey     = __next_fs_contourkey;
		_d_updated              = __d_updated;
	}

	/// <summary>
	/// Runs once, before the type is first used. The table goes into the shared registry before it
	/// is filled. Base entries are copied first, so the field entries set after them replace any
	/// base entry with the same key.
	/// </summary>
	static Ge06NextFsContourkeyData () {
		Hashtable h = new Hashtable (); GenericComparer.comparersByType ["brivodex.br.ge06.sql.Ge06NextFsContourkeyData"] = h;
		Ge06NextFsContourkeyData t = new Ge06NextFsContourkeyData ();
		Hashtable hb = (Hashtable) GenericComparer.comparersByType [t.GetType ().BaseType.FullName];
		if (hb != null)
		{
			IDictionaryEnumerator dhb = hb.GetEnumerator ();
			while (dhb.MoveNext ())
			h [dhb.Key] = dhb.Value;
		}

		h ["next_fs_contourkey"] = new Ge06NextFsContourkeyData_next_fs_contourkey_ASC_Comparer ();
		h ["+next_fs_contourkey"] = new Ge06NextFsContourkeyData_next_fs_contourkey_ASC_Comparer ();
		h ["-next_fs_contourkey"] = new Ge06NextFsContourkeyData_next_fs_contourkey_DESC_Comparer ();

		h ["d_updated"] = new Ge06NextFsContourkeyData_d_updated_ASC_Comparer ();
		h ["+d_updated"] = new Ge06NextFsContourkeyData_d_updated_ASC_Comparer ();
		h ["-d_updated"] = new Ge06NextFsContourkeyData_d_updated_DESC_Comparer ();
	}

	public int next_fs_contourkey {
		get { return _next_fs_contourkey; }
		set { _next_fs_contourkey = value; }
	}

	public System.DateTime d_updated {
		get { return _d_updated; }
		set { _d_updated = value; }
	}
}

/// <summary>
/// Both arguments are cast, so a null argument or an object of another type throws rather than
/// being ordered.
/// </summary>
public class Ge06NextFsContourkeyData_next_fs_contourkey_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((Ge06NextFsContourkeyData) x).next_fs_contourkey.CompareTo (((Ge06NextFsContourkeyData) y).next_fs_contourkey);
	}
}

public class Ge06NextFsContourkeyData_next_fs_contourkey_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((Ge06NextFsContourkeyData) x).next_fs_contourkey.CompareTo (((Ge06NextFsContourkeyData) y).next_fs_contourkey));
	}
}

public class Ge06NextFsContourkeyData_d_updated_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		Ge06NextFsContourkeyData xo = (Ge06NextFsContourkeyData) x;
		Ge06NextFsContourkeyData yo = (Ge06NextFsContourkeyData) y;
		return xo.d_updated.CompareTo (yo.d_updated);
	}
}

public class Ge06NextFsContourkeyData_d_updated_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		Ge06NextFsContourkeyData xo = (Ge06NextFsContourkeyData) x;
		Ge06NextFsContourkeyData yo = (Ge06NextFsContourkeyData) y;
		return (- xo.d_updated.CompareTo (yo.d_updated));
	}
}
}
