/*
 * Holds one row of terrakey, azm and eff_hgt values and registers comparers so rows can be sorted
 * by a field name key. The static constructor places a Hashtable in
 * GenericComparer.comparersByType under the full class name and copies any comparers filed under
 * the base type's name. It then binds "name" and "+name" to ascending order and "-name" to
 * descending order for each of the three fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeFmtvAntHgtData {
	protected int _terrakey = 0;
	protected double _azm;
	/// <summary>
	/// eff_hgt starts at Int32.MinValue. An unset row therefore sorts before every assigned value
	/// under "eff_hgt", and ties with a row explicitly set to that minimum.
	/// </summary>
	protected int _eff_hgt = Int32.MinValue;

	public NoticeFmtvAntHgtData () {}

	public NoticeFmtvAntHgtData (int __terrakey, double __azm, int __eff_hgt) {
		_terrakey               = __terrakey;
		_azm                    = __azm;
		_eff_hgt                = __eff_hgt;
	}

	/// <summary>
	/// Runs once, before the first use of the type. The shared registry already holds the table
	/// while it is being filled.
	/// </summary>
	static NoticeFmtvAntHgtData () {
		Hashtable h = new Hashtable (); GenericComparer.comparersByType ["brivodex.br.ge06.sql.NoticeFmtvAntHgtData"] = h;
		NoticeFmtvAntHgtData t = new NoticeFmtvAntHgtData ();
		Hashtable hb = (Hashtable) GenericComparer.comparersByType [t.GetType ().BaseType.FullName];
		if (hb != null)
		{
			IDictionaryEnumerator dhb = hb.GetEnumerator ();
			while (dhb.MoveNext ())
			h [dhb.Key] = dhb.Value;
		}

		h ["terrakey"] = new NoticeFmtvAntHgtData_terrakey_ASC_Comparer ();
		h ["+terrakey"] = new NoticeFmtvAntHgtData_terrakey_ASC_Comparer ();
		h ["-terrakey"] = new NoticeFmtvAntHgtData_terrakey_DESC_Comparer ();

		h ["azm"] = new NoticeFmtvAntHgtData_azm_ASC_Comparer ();
		h ["+azm"] = new NoticeFmtvAntHgtData_azm_ASC_Comparer ();
		h ["-azm"] = new NoticeFmtvAntHgtData_azm_DESC_Comparer ();

		h ["eff_hgt"] = new NoticeFmtvAntHgtData_eff_hgt_ASC_Comparer ();
		h ["+eff_hgt"] = new NoticeFmtvAntHgtData_eff_hgt_ASC_Comparer ();
		h ["-eff_hgt"] = new NoticeFmtvAntHgtData_eff_hgt_DESC_Comparer ();
	}

	public int terrakey {
		get { return _terrakey; }
		set { _terrakey = value; }
	}

	public double azm {
		get { return _azm; }
		set { _azm = value; }
	}

	public int eff_hgt {
		get { return _eff_hgt; }
		set { _eff_hgt = value; }
	}
}

public class NoticeFmtvAntHgtData_terrakey_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntHgtData) x).terrakey.CompareTo (((NoticeFmtvAntHgtData) y).terrakey);
	}
}

public class NoticeFmtvAntHgtData_terrakey_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntHgtData) x).terrakey.CompareTo (((NoticeFmtvAntHgtData) y).terrakey));
	}
}

/// <summary>
/// Double.CompareTo puts NaN below every number and treats two NaN values as equal, so sorting on
/// azm stays consistent.
/// </summary>
public class NoticeFmtvAntHgtData_azm_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntHgtData) x).azm.CompareTo (((NoticeFmtvAntHgtData) y).azm);
	}
}

public class NoticeFmtvAntHgtData_azm_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntHgtData) x).azm.CompareTo (((NoticeFmtvAntHgtData) y).azm));
	}
}

public class NoticeFmtvAntHgtData_eff_hgt_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntHgtData) x).eff_hgt.CompareTo (((NoticeFmtvAntHgtData) y).eff_hgt);
	}
}

/// <summary>
/// Negation reverses the order, so rows left at the Int32.MinValue default move to the end under
/// "-eff_hgt".
/// </summary>
public class NoticeFmtvAntHgtData_eff_hgt_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntHgtData) x).eff_hgt.CompareTo (((NoticeFmtvAntHgtData) y).eff_hgt));
	}
}
}
