/*
 * Holds one row of the next_geom_contourkey and d_updated columns and registers named comparers so
 * lists of these rows can be sorted by a key string. The static constructor files a Hashtable in
 * GenericComparer.comparersByType under this class's full name. It inherits whatever is registered
 * under the base type's name, then maps "name" and "+name" to ascending comparers and "-name" to
 * descending ones. The consumer above fills these objects, and the comparers below only read their
 * properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
public class Ge06NextGeomContourkeyData {
	protected int _next_geom_contourkey;
	protected System.DateTime _d_updated;

	public Ge06NextGeomContourkeyData () {}

	public Ge06NextGeomContourkeyData (int __next_geom_contourkey, System.DateTime __d_updated) {
		_next_geom_contourkey     = __next_geom_contourkey;
		_d_updated                = __d_updated;
	}

	/// <summary>
	/// The instance t is created only to reach GetType().BaseType. Registration happens once,
	/// before the first use of the type.
	/// </summary>
	static Ge06NextGeomContourkeyData () {
		Hashtable h = new Hashtable (); GenericComparer.comparersByType ["brivodex.br.ge06.sql.Ge06NextGeomContourkeyData"] = h;
		Ge06NextGeomContourkeyData t = new Ge06NextGeomContourkeyData ();
		Hashtable hb = (Hashtable) GenericComparer.comparersByType [t.GetType ().BaseType.FullName];
		if (hb != null)
		{
			IDictionaryEnumerator dhb = hb.GetEnumerator ();
			while (dhb.MoveNext ())
			h [dhb.Key] = dhb.Value;
		}

		h ["next_geom_contourkey"] = new Ge06NextGeomContourkeyData_next_geom_contourkey_ASC_Comparer ();
		h ["+next_geom_contourkey"] = new Ge06NextGeomContourkeyData_next_geom_contourkey_ASC_Comparer ();
		h ["-next_geom_contourkey"] = new Ge06NextGeomContourkeyData_next_geom_contourkey_DESC_Comparer ();

		h ["d_updated"] = new Ge06NextGeomContourkeyData_d_updated_ASC_Comparer ();
		h ["+d_updated"] = new Ge06NextGeomContourkeyData_d_updated_ASC_Comparer ();
		h ["-d_updated"] = new Ge06NextGeomContourkeyData_d_updated_DESC_Comparer ();
	}

	public int next_geom_contourkey {
		get { return _next_geom_contourkey; }
		set { _next_geom_contourkey = value; }
	}

	public System.DateTime d_updated {
		get { return _d_updated; }
		set { _d_updated = value; }
	}
}

public class Ge06NextGeomContourkeyData_next_geom_contourkey_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		return ((Ge06NextGeomContourkeyData) x).next_geom_contourkey.CompareTo (((Ge06NextGeomContourkeyData) y).next_geom_contourkey);
	}
}

public class Ge06NextGeomContourkeyData_next_geom_contourkey_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		// Negating the ascending result reverses the order and still returns 0 for equal keys, so
		// ties keep the same meaning in both directions.
		return (-((Ge06NextGeomContourkeyData) x).next_geom_contourkey.CompareTo (((Ge06NextGeomContourkeyData) y).next_geom_contourkey));
	}
}

public class Ge06NextGeomContourkeyData_d_updated_ASC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		Ge06NextGeomContourkeyData xo = (Ge06NextGeomContourkeyData) x;
		Ge06NextGeomContourkeyData yo = (Ge06NextGeomContourkeyData) y;
		return xo.d_updated.CompareTo (yo.d_updated);
	}
}

/// <summary>
/// DateTime.CompareTo compares tick counts only, so two values with a different Kind are ordered
/// without any conversion.
/// </summary>
public class Ge06NextGeomContourkeyData_d_updated_DESC_Comparer : IComparer {
	public int Compare (Object x, Object y) {
		Ge06NextGeomContourkeyData xo = (Ge06NextGeomContourkeyData) x;
		Ge06NextGeomContourkeyData yo = (Ge06NextGeomContourkeyData) y;
		return (- xo.d_updated.CompareTo (yo.d_updated));
	}
}
}
