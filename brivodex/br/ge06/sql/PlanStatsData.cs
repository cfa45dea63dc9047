/*
 * Holds one row of adm and fragment text and the no_rec, no_treat and no_treat_affct integers,
 * plus sel_flag and id, and registers named comparers for it. The static constructor copies any
 * comparers registered for the base type, then stores a key-to-IComparer table in
 * GenericComparer.comparersByType under this type's full name. Each column is reachable by its
 * bare name or with "+" for ascending order, and with "-" for descending order. The comparer
 * classes below cast both arguments and compare one property, with null checks for the two string
 * columns.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class PlanStatsData : ISelectFlaggable {

		/// <summary>
		/// Runs once, before first use of the type, so the table is registered only after a
		/// PlanStatsData has been created or a static member has been touched.
		/// </summary>
		static PlanStatsData() {
			Hashtable comparers = new Hashtable();
			// Keep this literal equal to typeof(PlanStatsData).FullName; the base-type lookup
			// below keys by FullName, so a mismatch after a rename would register the table under
			// the wrong name.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.PlanStatsData"] = comparers;

			// The base type here is Object, so this looks up "System.Object". Anything found is
			// copied first, so the column keys below override it.
			Hashtable inherited = (Hashtable) GenericComparer.comparersByType[typeof(PlanStatsData).BaseType.FullName];
			if (inherited != null) {
				foreach (DictionaryEntry entry in inherited)
					comparers[entry.Key] = entry.Value;
			}

			comparers["sel_flag"] = new PlanStatsData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new PlanStatsData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new PlanStatsData_sel_flag_DESC_Comparer();
			comparers["id"] = new PlanStatsData_id_ASC_Comparer();
			comparers["+id"] = new PlanStatsData_id_ASC_Comparer();
			comparers["-id"] = new PlanStatsData_id_DESC_Comparer();
			// For example, a key of "-adm" selects PlanStatsData_adm_DESC_Comparer, which reverses
			// the string order and puts rows with a null adm last.
			comparers["adm"] = new PlanStatsData_adm_ASC_Comparer();
			comparers["+adm"] = new PlanStatsData_adm_ASC_Comparer();
			comparers["-adm"] = new PlanStatsData_adm_DESC_Comparer();
			comparers["fragment"] = new PlanStatsData_fragment_ASC_Comparer();
			comparers["+fragment"] = new PlanStatsData_fragment_ASC_Comparer();
			comparers["-fragment"] = new PlanStatsData_fragment_DESC_Comparer();
			// The three integer columns compare as plain ints with no null check, since int fields
			// cannot be null.
			comparers["no_rec"] = new PlanStatsData_no_rec_ASC_Comparer();
			comparers["+no_rec"] = new PlanStatsData_no_rec_ASC_Comparer();
			comparers["-no_rec"] = new PlanStatsData_no_rec_DESC_Comparer();
			comparers["no_treat"] = new PlanStatsData_no_treat_ASC_Comparer();
			comparers["+no_treat"] = new PlanStatsData_no_treat_ASC_Comparer();
			comparers["-no_treat"] = new PlanStatsData_no_treat_DESC_Comparer();
			comparers["no_treat_affct"] = new PlanStatsData_no_treat_affct_ASC_Comparer();
			comparers["+no_treat_affct"] = new PlanStatsData_no_treat_affct_ASC_Comparer();
			comparers["-no_treat_affct"] = new PlanStatsData_no_treat_affct_DESC_Comparer();
		}

		/// <summary>
		/// Fields start at their defaults, with adm and fragment null and the integers 0; the
		/// reader consumer fills them from an IDataReader row.
		/// </summary>
		public PlanStatsData() {
		}

		/// <summary>
		/// Assigns every field as given, without validation; null strings are accepted, and the adm
		/// and fragment comparers rank them explicitly.
		/// </summary>
		public PlanStatsData(
			bool __sel_flag
			, int __id
			, String __adm
			, String __fragment
			, int __no_rec
			, int __no_treat
			, int __no_treat_affct
		) {
			_sel_flag = __sel_flag;
			_id = __id;
			_adm = __adm;
			_fragment = __fragment;
			_no_rec = __no_rec;
			_no_treat = __no_treat;
			_no_treat_affct = __no_treat_affct;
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

		protected String _adm;
		public String adm {
			get {
				return _adm;
			}
			set {
				_adm = value;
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

		protected int _no_rec;
		public int no_rec {
			get {
				return _no_rec;
			}
			set {
				_no_rec = value;
			}
		}

		protected int _no_treat;
		public int no_treat {
			get {
				return _no_treat;
			}
			set {
				_no_treat = value;
			}
		}

		protected int _no_treat_affct;
		public int no_treat_affct {
			get {
				return _no_treat_affct;
			}
			set {
				_no_treat_affct = value;
			}
		}

	}

	/// <summary>
	/// false ranks before true, so ascending order lists unselected rows first.
	/// </summary>
	public class PlanStatsData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((PlanStatsData)x).sel_flag.CompareTo(((PlanStatsData)y).sel_flag));
		}
	}
	
	public class PlanStatsData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((PlanStatsData)x).sel_flag.CompareTo(((PlanStatsData)y).sel_flag));
		}
	}

	public class PlanStatsData_id_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((PlanStatsData)x).id.CompareTo(((PlanStatsData)y).id));
		}
	}
	
	public class PlanStatsData_id_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((PlanStatsData)x).id.CompareTo(((PlanStatsData)y).id));
		}
	}

	public class PlanStatsData_adm_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			PlanStatsData _x = (PlanStatsData)x;
			PlanStatsData _y = (PlanStatsData)y;
			// Two null adm values are equal, and one null ranks below any string. Non-null values
			// use String.CompareTo, which follows the current culture, so "a" against "B" need not
			// match ordinal order.
			if (_x.adm == null && _y.adm == null) return (0); 
			if (_x.adm == null) return (-1);
			if (_y.adm == null) return (1);
			return (_x.adm.CompareTo(_y.adm));
		}
	}
	
	public class PlanStatsData_adm_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			PlanStatsData _x = (PlanStatsData)x;
			PlanStatsData _y = (PlanStatsData)y;
			if (_x.adm == null && _y.adm == null) return (0); 
			// The null cases return fixed signs instead of being negated, so nulls still land last
			// in descending order.
			if (_x.adm == null) return (1);
			if (_y.adm == null) return (-1);
			return (- _x.adm.CompareTo(_y.adm));
		}
	}

	public class PlanStatsData_fragment_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			PlanStatsData _x = (PlanStatsData)x;
			PlanStatsData _y = (PlanStatsData)y;
			if (_x.fragment == null && _y.fragment == null) return (0); 
			if (_x.fragment == null) return (-1);
			if (_y.fragment == null) return (1);
			return (_x.fragment.CompareTo(_y.fragment));
		}
	}
	
	public class PlanStatsData_fragment_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			PlanStatsData _x = (PlanStatsData)x;
			PlanStatsData _y = (PlanStatsData)y;
			if (_x.fragment == null && _y.fragment == null) return (0); 
			if (_x.fragment == null) return (1);
			if (_y.fragment == null) return (-1);
			// Only the non-null result is negated: for "b" against "a", CompareTo gives a positive
			// value and this gives a negative one, so "b" comes first.
			return (- _x.fragment.CompareTo(_y.fragment));
		}
	}

	public class PlanStatsData_no_rec_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((PlanStatsData)x).no_rec.CompareTo(((PlanStatsData)y).no_rec));
		}
	}
	
	public class PlanStatsData_no_rec_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((PlanStatsData)x).no_rec.CompareTo(((PlanStatsData)y).no_rec));
		}
	}

	public class PlanStatsData_no_treat_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((PlanStatsData)x).no_treat.CompareTo(((PlanStatsData)y).no_treat));
		}
	}
	
	public class PlanStatsData_no_treat_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (- ((PlanStatsData)x).no_treat.CompareTo(((PlanStatsData)y).no_treat));
		}
	}

	public class PlanStatsData_no_treat_affct_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return (((PlanStatsData)x).no_treat_affct.CompareTo(((PlanStatsData)y).no_treat_affct));
		}
	}
	
	public class PlanStatsData_no_treat_affct_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// For counts 5 and 9, CompareTo returns -1 and this returns 1, so the row with 9 sorts
			// ahead.
			return (- ((PlanStatsData)x).no_treat_affct.CompareTo(((PlanStatsData)y).no_treat_affct));
		}
	}
	
}
