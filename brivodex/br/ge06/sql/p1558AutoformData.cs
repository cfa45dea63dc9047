/*
 * Defines SpecSecAffectingData, a row with an adm string, four int counts, a selection flag and an
 * id, plus one comparer class per property and direction. Its static constructor registers those
 * comparers in GenericComparer.comparersByType under the type's full name, so the string keys
 * there and the classes below must match. The integer and bool comparers delegate to CompareTo,
 * with the DESC forms negating the result; the adm comparers handle null explicitly.
 */
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql 
{
	#region  Classes auxiliares derivadas de tabelas não do DataSet p1558

	public class SpecSecAffectingData : ISelectFlaggable
	{
		protected bool _sel_flag;
		protected int _id;
		protected string _adm;
		protected int _total;
		protected int _ge06d;
		protected int _ge06a;
		protected int _ge06l;

		/// <summary>
		/// SpecSecAffectingConsumer.AddRow uses this constructor and sets nothing, so its rows
		/// reach the comparers with adm null and every count 0.
		/// </summary>
		public SpecSecAffectingData() {  }

		/// <summary>
		/// Copies each argument into its field as given; no argument is checked.
		/// </summary>
		public SpecSecAffectingData(bool __sel_flag, int __id, string __adm, int __total, int __ge06d, int __ge06a, int __ge06l) {
			_sel_flag = __sel_flag;
			_id = __id;
			_adm = __adm;
			_total = __total;
			_ge06d = __ge06d;
			_ge06a = __ge06a;
			_ge06l = __ge06l;
		}

		/// <summary>
		/// Runs once, before the type is first used. The new Hashtable replaces any earlier entry
		/// for this type. Entries found under the base type's full name are copied in before this
		/// type's own keys, so its own keys win on a clash. Each property gets three keys: the bare
		/// name and '+' map to ascending, and '-' maps to descending.
		/// </summary>
		static SpecSecAffectingData() { 
			GenericComparer.comparersByType["brivodex.br.ge06.sql.SpecSecAffectingData"]  = new System.Collections.Hashtable();
			var tmp  = (System.Collections.Hashtable) GenericComparer.comparersByType["brivodex.br.ge06.sql.SpecSecAffectingData"];

			// The instance only supplies GetType() for the base-type lookup.
			var tmp2  = new SpecSecAffectingData();
			var tmp3  = (System.Collections.Hashtable) GenericComparer.comparersByType[tmp2.GetType().BaseType.FullName];
			if (tmp3 != null) {
				var htEnumerator = tmp3.GetEnumerator();
				while (htEnumerator.MoveNext()) {
					tmp[htEnumerator.Key] = htEnumerator.Value;
				}

			}

			tmp["sel_flag"]   = new SpecSecAffectingData_sel_flag_ASC_Comparer();
			tmp["+sel_flag"]  = new SpecSecAffectingData_sel_flag_ASC_Comparer();
			tmp["-sel_flag"]  = new SpecSecAffectingData_sel_flag_DESC_Comparer();
			tmp["id"]   = new SpecSecAffectingData_id_ASC_Comparer();
			tmp["+id"]  = new SpecSecAffectingData_id_ASC_Comparer();
			tmp["-id"]  = new SpecSecAffectingData_id_DESC_Comparer();
			tmp["adm"]   = new SpecSecAffectingData_adm_ASC_Comparer();
			tmp["+adm"]  = new SpecSecAffectingData_adm_ASC_Comparer();
			tmp["-adm"]  = new SpecSecAffectingData_adm_DESC_Comparer();
			tmp["total"]   = new SpecSecAffectingData_total_ASC_Comparer();
			tmp["+total"]  = new SpecSecAffectingData_total_ASC_Comparer();
			tmp["-total"]  = new SpecSecAffectingData_total_DESC_Comparer();
			tmp["ge06d"]   = new SpecSecAffectingData_ge06d_ASC_Comparer();
			tmp["+ge06d"]  = new SpecSecAffectingData_ge06d_ASC_Comparer();
			tmp["-ge06d"]  = new SpecSecAffectingData_ge06d_DESC_Comparer();
			tmp["ge06a"]   = new SpecSecAffectingData_ge06a_ASC_Comparer();
			tmp["+ge06a"]  = new SpecSecAffectingData_ge06a_ASC_Comparer();
			tmp["-ge06a"]  = new SpecSecAffectingData_ge06a_DESC_Comparer();
			tmp["ge06l"]   = new SpecSecAffectingData_ge06l_ASC_Comparer();
			tmp["+ge06l"]  = new SpecSecAffectingData_ge06l_ASC_Comparer();
			tmp["-ge06l"]  = new SpecSecAffectingData_ge06l_DESC_Comparer();
		}

		public bool sel_flag {
			get { return _sel_flag; }
			set { _sel_flag = value; }
		}

		public int id {
			get { return _id; }
			set { _id = value; }
		}

		public string adm {
			get { return _adm; }
			set { _adm = value; }
		}

		public int total {
			get { return _total; }
			set { _total = value; }
		}

		public int ge06d {
			get { return _ge06d; }
			set { _ge06d = value; }
		}

		public int ge06a {
			get { return _ge06a; }
			set { _ge06a = value; }
		}

		public int ge06l {
			get { return _ge06l; }
			set { _ge06l = value; }
		}

	}

	/// <summary>
	/// false sorts before true, so rows with sel_flag unset come first.
	/// </summary>
	public class SpecSecAffectingData_sel_flag_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).sel_flag.CompareTo(((SpecSecAffectingData)y).sel_flag);
		}
	}

	public class SpecSecAffectingData_sel_flag_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).sel_flag.CompareTo(((SpecSecAffectingData)y).sel_flag);
		}
	}

	public class SpecSecAffectingData_id_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).id.CompareTo(((SpecSecAffectingData)y).id);
		}
	}

	public class SpecSecAffectingData_id_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).id.CompareTo(((SpecSecAffectingData)y).id);
		}
	}

	/// <summary>
	/// Null adm values sort before any string, and two nulls compare equal. Non-null values use
	/// string.CompareTo, which compares under the current culture. Example: adm values 'B', null,
	/// 'A' sort to null, 'A', 'B'.
	/// </summary>
	public class SpecSecAffectingData_adm_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			SpecSecAffectingData sx  = (SpecSecAffectingData)x;
			SpecSecAffectingData sy  = (SpecSecAffectingData)y;

			// Both-null is tested first so the one-sided checks below can assume exactly one value
			// is null.
			if (sx.adm == null && sy.adm == null) {
				return 0;
			} else if (sx.adm == null) {
				return -1;
			} else if (sy.adm == null) {
				return 1;
			} else { 
				return sx.adm.CompareTo(sy.adm);
			}
		}
	}

	/// <summary>
	/// Mirrors the ascending comparer: nulls move to the end and non-null results are negated, so
	/// 'B', null, 'A' sorts to 'B', 'A', null.
	/// </summary>
	public class SpecSecAffectingData_adm_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			SpecSecAffectingData sx  = (SpecSecAffectingData)x;
			SpecSecAffectingData sy  = (SpecSecAffectingData)y;

			if (sx.adm == null && sy.adm == null) {
				return 0;
			} else if (sx.adm == null) {
				return 1;
			} else if (sy.adm == null) {
				return -1;
			} else {
				return - sx.adm.CompareTo(sy.adm);
			}
		}
	}

	/// <summary>
	/// Equal totals return 0, and these comparers add no secondary key to break ties.
	/// </summary>
	public class SpecSecAffectingData_total_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).total.CompareTo(((SpecSecAffectingData)y).total);
		}
	}

	/// <summary>
	/// Negates int.CompareTo, so a total of 9 sorts before a total of 4.
	/// </summary>
	public class SpecSecAffectingData_total_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).total.CompareTo(((SpecSecAffectingData)y).total);
		}
	}

	/// <summary>
	/// The ge06d, ge06a and ge06l comparers follow the same pattern: ascending uses int.CompareTo
	/// and descending uses its negation.
	/// </summary>
	public class SpecSecAffectingData_ge06d_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).ge06d.CompareTo(((SpecSecAffectingData)y).ge06d);
		}
	}

	public class SpecSecAffectingData_ge06d_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).ge06d.CompareTo(((SpecSecAffectingData)y).ge06d);
		}
	}

	public class SpecSecAffectingData_ge06a_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).ge06a.CompareTo(((SpecSecAffectingData)y).ge06a);
		}
	}

	public class SpecSecAffectingData_ge06a_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).ge06a.CompareTo(((SpecSecAffectingData)y).ge06a);
		}
	}

	public class SpecSecAffectingData_ge06l_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((SpecSecAffectingData)x).ge06l.CompareTo(((SpecSecAffectingData)y).ge06l);
		}
	}

	public class SpecSecAffectingData_ge06l_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((SpecSecAffectingData)x).ge06l.CompareTo(((SpecSecAffectingData)y).ge06l);
		}
	}

	#endregion

}
