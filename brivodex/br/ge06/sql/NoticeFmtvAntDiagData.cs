/*
 * Holds one row with terrakey, azm, polar and attn, and registers comparers so rows can be sorted
 * by any of these names. The static constructor places a Hashtable in
 * GenericComparer.comparersByType under the full class name and first copies any entries filed
 * under the base type's name. It then maps "name" and "+name" to ascending comparers and "-name"
 * to descending ones. The default values of terrakey and attn decide where an unfilled row lands
 * in a sort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class NoticeFmtvAntDiagData {
	protected int _terrakey = 0;
	protected double _azm;
	protected string _polar;
	/// <summary>
	/// attn starts at negative infinity. A row built with the empty constructor and never given
	/// attn therefore sorts before every other value except NaN under "attn", and after them under
	/// "-attn".
	/// </summary>
	protected double _attn = Double.NegativeInfinity;

	public NoticeFmtvAntDiagData () {}

	public NoticeFmtvAntDiagData (int __terrakey, double __azm, string __polar, double __attn) {
		_terrakey               = __terrakey;
		_azm                    = __azm;
		_polar                  = __polar;
		_attn                   = __attn;
	}

	/// <summary>
	/// Runs once, before the type is first used. Field entries are added after the base copy, so
	/// they replace any base comparer with the same key.
	/// </summary>
	static NoticeFmtvAntDiagData () {
		Hashtable h = new Hashtable (); GenericComparer.comparersByType ["brivodex.br.ge06.sql.NoticeFmtvAntDiagData"] = h;
		NoticeFmtvAntDiagData t = new NoticeFmtvAntDiagData ();
		Hashtable hb = (Hashtable) GenericComparer.comparersByType [t.GetType ().BaseType.FullName];
		if (hb != null)
		{
			IDictionaryEnumerator dhb = hb.GetEnumerator ();
			while (dhb.MoveNext ())
			h [dhb.Key] = dhb.Value;
		}

		h ["terrakey"] = new NoticeFmtvAntDiagData_terrakey_ASC_Comparer ();
		h ["+terrakey"] = new NoticeFmtvAntDiagData_terrakey_ASC_Comparer ();
		h ["-terrakey"] = new NoticeFmtvAntDiagData_terrakey_DESC_Comparer ();

		h ["azm"] = new NoticeFmtvAntDiagData_azm_ASC_Comparer ();
		h ["+azm"] = new NoticeFmtvAntDiagData_azm_ASC_Comparer ();
		h ["-azm"] = new NoticeFmtvAntDiagData_azm_DESC_Comparer ();

		h ["polar"] = new NoticeFmtvAntDiagData_polar_ASC_Comparer ();
		h ["+polar"] = new NoticeFmtvAntDiagData_polar_ASC_Comparer ();
		h ["-polar"] = new NoticeFmtvAntDiagData_polar_DESC_Comparer ();

		h ["attn"] = new NoticeFmtvAntDiagData_attn_ASC_Comparer ();
		h ["+attn"] = new NoticeFmtvAntDiagData_attn_ASC_Comparer ();
		h ["-attn"] = new NoticeFmtvAntDiagData_attn_DESC_Comparer ();
	}

	public int terrakey {
		get { return _terrakey; }
		set { _terrakey = value; }
	}

	public double azm {
		get { return _azm; }
		set { _azm = value; }
	}

	public string polar {
		get { return _polar; }
		set { _polar = value; }
	}

	public double attn {
		get { return _attn; }
		set { _attn = value; }
	}
}

public class NoticeFmtvAntDiagData_terrakey_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntDiagData) x).terrakey.CompareTo (((NoticeFmtvAntDiagData) y).terrakey);
	}
}

public class NoticeFmtvAntDiagData_terrakey_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntDiagData) x).terrakey.CompareTo (((NoticeFmtvAntDiagData) y).terrakey));
	}
}

/// <summary>
/// Double.CompareTo treats NaN as equal to NaN and below every other value, including negative
/// infinity. This keeps the azm and attn orderings consistent even when NaN is present.
/// </summary>
public class NoticeFmtvAntDiagData_azm_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntDiagData) x).azm.CompareTo (((NoticeFmtvAntDiagData) y).azm);
	}
}

public class NoticeFmtvAntDiagData_azm_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntDiagData) x).azm.CompareTo (((NoticeFmtvAntDiagData) y).azm));
	}
}

/// <summary>
/// A null polar sorts first, and two nulls are equal. Non-null values use culture-sensitive string
/// comparison.
/// </summary>
public class NoticeFmtvAntDiagData_polar_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeFmtvAntDiagData xo = (NoticeFmtvAntDiagData) x;
		NoticeFmtvAntDiagData yo = (NoticeFmtvAntDiagData) y;
		if (xo.polar == null && yo.polar == null)
			return 0;
		if (xo.polar == null)
			return -1;
		if (yo.polar == null)
			return +1;
		return xo.polar.CompareTo (yo.polar);
	}
}

/// <summary>
/// Nulls go last and the string result is negated, which exactly reverses the ascending comparer.
/// </summary>
public class NoticeFmtvAntDiagData_polar_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		NoticeFmtvAntDiagData xo = (NoticeFmtvAntDiagData) x;
		NoticeFmtvAntDiagData yo = (NoticeFmtvAntDiagData) y;
		if (xo.polar == null && yo.polar == null)
			return 0;
		if (xo.polar == null)
			return +1;
		if (yo.polar == null)
			return -1;
		return -xo.polar.CompareTo (yo.polar);
	}
}

public class NoticeFmtvAntDiagData_attn_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((NoticeFmtvAntDiagData) x).attn.CompareTo (((NoticeFmtvAntDiagData) y).attn);
	}
}

/// <summary>
/// Negation puts NaN attn values at the end of a descending sort.
/// </summary>
public class NoticeFmtvAntDiagData_attn_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return (-((NoticeFmtvAntDiagData) x).attn.CompareTo (((NoticeFmtvAntDiagData) y).attn));
	}
}
}
