/*
 * Holds one row of circ_no, pub_no, fragment and d_pub values, plus sel_flag and id, and registers
 * named comparers so lists of these rows can be ordered by any of those columns. The static
 * constructor stores a key-to-IComparer table in GenericComparer.comparersByType under the type's
 * full name. Each column has a bare key and a "+" key for ascending order, and a "-" key for
 * descending order. Each comparer class below casts both arguments and compares one property.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class CircAndPubInfoData : ISelectFlaggable, IBackUpable {

		/// <summary>
		/// A static constructor runs once, before the first instance is created or a static member
		/// is used, so this registration exists only after the type has been touched.
		/// </summary>
		static CircAndPubInfoData() {
			Hashtable comparers = new Hashtable();
			// This literal must equal typeof(CircAndPubInfoData).FullName, which is the form the
			// base-type lookup below uses; after a rename, a stale literal would file the table
			// under the wrong key.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.CircAndPubInfoData"] = comparers;

			// The base type here is Object, so this looks up "System.Object". Any entries found
			// are copied first, so the column keys assigned below replace inherited comparers that
			// have the same key.
			Hashtable inherited = (Hashtable) GenericComparer.comparersByType[typeof(CircAndPubInfoData).BaseType.FullName];
			if (inherited != null) {
				foreach (DictionaryEntry entry in inherited)
					comparers[entry.Key] = entry.Value;
			}

			// Bool ordering puts false before true, so "sel_flag" lists unselected rows first and
			// "-sel_flag" lists selected rows first.
			comparers["sel_flag"] = new CircAndPubInfoData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new CircAndPubInfoData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new CircAndPubInfoData_sel_flag_DESC_Comparer();
			comparers["id"] = new CircAndPubInfoData_id_ASC_Comparer();
			comparers["+id"] = new CircAndPubInfoData_id_ASC_Comparer();
			comparers["-id"] = new CircAndPubInfoData_id_DESC_Comparer();
			comparers["circ_no"] = new CircAndPubInfoData_circ_no_ASC_Comparer();
			comparers["+circ_no"] = new CircAndPubInfoData_circ_no_ASC_Comparer();
			comparers["-circ_no"] = new CircAndPubInfoData_circ_no_DESC_Comparer();
			comparers["pub_no"] = new CircAndPubInfoData_pub_no_ASC_Comparer();
			comparers["+pub_no"] = new CircAndPubInfoData_pub_no_ASC_Comparer();
			comparers["-pub_no"] = new CircAndPubInfoData_pub_no_DESC_Comparer();
			comparers["fragment"] = new CircAndPubInfoData_fragment_ASC_Comparer();
			comparers["+fragment"] = new CircAndPubInfoData_fragment_ASC_Comparer();
			comparers["-fragment"] = new CircAndPubInfoData_fragment_DESC_Comparer();
			// No key is registered for d_pub_noNull, so sorting by date through this table goes
			// through the DateTime value.
			comparers["d_pub"] = new CircAndPubInfoData_d_pub_ASC_Comparer();
			comparers["+d_pub"] = new CircAndPubInfoData_d_pub_ASC_Comparer();
			comparers["-d_pub"] = new CircAndPubInfoData_d_pub_DESC_Comparer();
		}

		/// <summary>
		/// Leaves fragment and d_pub_noNull null and d_pub at DateTime.MinValue until the
		/// properties are set, as the reader consumer does for each row.
		/// </summary>
		public CircAndPubInfoData() {
		}

		public CircAndPubInfoData(
			bool __sel_flag
			, int __id
			, int __circ_no
			, int __pub_no
			, String __fragment
			, DateTime __d_pub
			, String __d_pub_noNull
		) {
			_sel_flag = __sel_flag;
			_id = __id;
			_circ_no = __circ_no;
			_pub_no = __pub_no;
			_fragment = __fragment;
			_d_pub = __d_pub;
			_d_pub_noNull = __d_pub_noNull;
		}
		
		protected bool _sel_flag;
		public bool sel_flag {
			get {
				return _sel_flag;
			}
			set {
				_sel_flag = value;
			}
		}

		protected int _id;
		public int id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}

		protected int _circ_no;
		public int circ_no {
			get {
				return _circ_no;
			}
			set {
				_circ_no = value;
			}
		}

		protected int _pub_no;
		public int pub_no {
			get {
				return _pub_no;
			}
			set {
				_pub_no = value;
			}
		}

		protected String _fragment;
		public String fragment {
			get {
				return _fragment;
			}
			set {
				_fragment = value;
			}
		}

		/// <summary>
		/// Display text for d_pub, kept in step with it by the reader consumer: the short date
		/// string, or an empty string when the database column is null.
		/// </summary>
		protected String _d_pub_noNull;
		public String d_pub_noNull {
			get {
				return _d_pub_noNull;
			}
			set {
				_d_pub_noNull = value;
			}
		}

		protected DateTime _d_pub;
		public DateTime d_pub {
			get {
				return _d_pub;
			}
			set {
				_d_pub = value;
			}
		}

	}

	/// <summary>
	/// Each comparer expects both arguments to be non-null CircAndPubInfoData instances; any other
	/// object fails the cast with InvalidCastException.
	/// </summary>
	public class CircAndPubInfoData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((CircAndPubInfoData)x).sel_flag.CompareTo(((CircAndPubInfoData)y).sel_flag));
		}
	}
	
	public class CircAndPubInfoData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((CircAndPubInfoData)x).sel_flag.CompareTo(((CircAndPubInfoData)y).sel_flag));
		}
	}

	public class CircAndPubInfoData_id_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((CircAndPubInfoData)x).id.CompareTo(((CircAndPubInfoData)y).id));
		}
	}
	
	public class CircAndPubInfoData_id_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((CircAndPubInfoData)x).id.CompareTo(((CircAndPubInfoData)y).id));
		}
	}

	public class CircAndPubInfoData_circ_no_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((CircAndPubInfoData)x).circ_no.CompareTo(((CircAndPubInfoData)y).circ_no));
		}
	}
	
	public class CircAndPubInfoData_circ_no_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((CircAndPubInfoData)x).circ_no.CompareTo(((CircAndPubInfoData)y).circ_no));
		}
	}

	public class CircAndPubInfoData_pub_no_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((CircAndPubInfoData)x).pub_no.CompareTo(((CircAndPubInfoData)y).pub_no));
		}
	}
	
	public class CircAndPubInfoData_pub_no_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((CircAndPubInfoData)x).pub_no.CompareTo(((CircAndPubInfoData)y).pub_no));
		}
	}

	public class CircAndPubInfoData_fragment_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			CircAndPubInfoData _x = (CircAndPubInfoData)x;
			CircAndPubInfoData _y = (CircAndPubInfoData)y;
			// Two null fragments are equal, and one null ranks before any string. Non-null values
			// use String.CompareTo, which compares using the current culture.
			if (_x.fragment == null && _y.fragment == null) return (0); 
			if (_x.fragment == null) return (-1);
			if (_y.fragment == null) return (1);
			return (_x.fragment.CompareTo(_y.fragment));
		}
	}
	
	public class CircAndPubInfoData_fragment_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			CircAndPubInfoData _x = (CircAndPubInfoData)x;
			CircAndPubInfoData _y = (CircAndPubInfoData)y;
			if (_x.fragment == null && _y.fragment == null) return (0); 
			// The null checks mirror the ascending rules, so nulls go after every string; only the
			// non-null result is negated.
			if (_x.fragment == null) return (1);
			if (_y.fragment == null) return (-1);
			return (- _x.fragment.CompareTo(_y.fragment));
		}
	}

	public class CircAndPubInfoData_d_pub_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			CircAndPubInfoData _x = (CircAndPubInfoData)x;
			CircAndPubInfoData _y = (CircAndPubInfoData)y;
			// Rows whose database date was null carry DateTime.MinValue from the consumer, so they
			// come first here and last in the descending comparer.
			return (_x.d_pub.CompareTo(_y.d_pub));
		}
	}
	
	public class CircAndPubInfoData_d_pub_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			CircAndPubInfoData _x = (CircAndPubInfoData)x;
			CircAndPubInfoData _y = (CircAndPubInfoData)y;
			return (- _x.d_pub.CompareTo(_y.d_pub));
		}
	}
	
}
