/*
 * Holds one contour row of nine values, in the column order that NoticeRrcContourConsumer reads,
 * and registers comparers so that rows can be sorted by field name. The static constructor stores
 * a Hashtable in GenericComparer.comparersByType under the class's full name. It copies in any
 * entries kept under the base type's name, then adds the keys name and "+name" for ascending order
 * and "-name" for descending order for each field. Integer and date comparers compare the values
 * directly, while string comparers first place nulls: lowest when ascending, highest when
 * descending.
 */
using System;

namespace brivodex.br.ge06.sql
{
	public class NoticeRrcContourData
	{
		#region attributes

		/// <summary>
		/// Unlike _contour_id and _nb_test_pts, which start at int.MinValue, _contourkey has no
		/// initializer and starts at 0, so an unset contourkey sorts as 0 rather than first.
		/// </summary>
		protected int _contourkey;
		protected int _contour_id = int.MinValue;
		protected string _adm;
		protected string _ctry;
		protected int _nb_test_pts = int.MinValue;
		protected string _remarks;
		/// <summary>
		/// Unset dates hold DateTime.MinValue, the smallest DateTime value, so those rows sort
		/// first in ascending order.
		/// </summary>
		protected DateTime _d_recog;
		protected DateTime _d_updated;
		protected string _intent;

		#endregion  attributes

		/** Access methods for attributes
		 */

		#region access_methods

		public int contourkey { get { return _contourkey; } set { _contourkey = value; } }
		public int contour_id { get { return _contour_id; } set { _contour_id = value; } }
		public string adm { get { return _adm; } set { _adm = value; } }
		public string ctry { get { return _ctry; } set { _ctry = value; } }
		public int nb_test_pts { get { return _nb_test_pts; } set { _nb_test_pts = value; } }
		public string remarks { get { return _remarks; } set { _remarks = value; } }
		public DateTime d_recog { get { return _d_recog; } set { _d_recog = value; } }
		public DateTime d_updated { get { return _d_updated; } set { _d_updated = value; } }
		public string intent { get { return _intent; } set { _intent = value; } }

		#endregion access_methods

		#region constructors

		public NoticeRrcContourData ()
		{
		}

		/// <summary>
		/// Stores every argument as given. NoticeRrcContourConsumer trims the strings it reads but
		/// this constructor does not, so padded values passed here compare differently from those
		/// read rows.
		/// </summary>
		public NoticeRrcContourData (int __contourkey, int __contour_id, string __adm, string __ctry, int __nb_test_pts, string __remarks, DateTime __d_recog, DateTime __d_updated, string __intent)
		{
			_contourkey = __contourkey;
			_contour_id = __contour_id;
			_adm = __adm;
			_ctry = __ctry;
			_nb_test_pts = __nb_test_pts;
			_remarks = __remarks;
			_d_recog = __d_recog;
			_d_updated = __d_updated;
			_intent = __intent;
		}

		#endregion constructors

		#pragma warning disable 414
		#region comparers
		/// <summary>
		/// Runs once, when the type is first used, so the keys below are not registered until then.
		/// </summary>
		static NoticeRrcContourData () {
			System.Collections.Hashtable ht = new System.Collections.Hashtable();
			brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeRrcContourData"] = ht;

			NoticeRrcContourData inst = new NoticeRrcContourData();
			// The base type here is System.Object, so this reads the entry stored under
			// "System.Object"; if that entry is absent, nothing is copied.
			System.Collections.Hashtable pht = (System.Collections.Hashtable) brivodex.br.ge06.utils.GenericComparer.comparersByType[inst.GetType().BaseType.FullName];
			if (pht != null) {
				System.Collections.IDictionaryEnumerator idicte = pht.GetEnumerator();
				while (idicte.MoveNext()) {
					ht[idicte.Key] = idicte.Value;
				}
			}

			// Setting a key that was already copied from the base entry replaces it, so this
			// type's comparer wins for a shared name.
			ht["contourkey"] = new NoticeRrcContourData_contourkey_ASC_Comparer();
			ht["+contourkey"] = new NoticeRrcContourData_contourkey_ASC_Comparer();
			ht["-contourkey"] = new NoticeRrcContourData_contourkey_DESC_Comparer();

			ht["contour_id"] = new NoticeRrcContourData_contour_id_ASC_Comparer();
			ht["+contour_id"] = new NoticeRrcContourData_contour_id_ASC_Comparer();
			ht["-contour_id"] = new NoticeRrcContourData_contour_id_DESC_Comparer();

			ht["adm"] = new NoticeRrcContourData_adm_ASC_Comparer();
			ht["+adm"] = new NoticeRrcContourData_adm_ASC_Comparer();
			ht["-adm"] = new NoticeRrcContourData_adm_DESC_Comparer();

			ht["ctry"] = new NoticeRrcContourData_ctry_ASC_Comparer();
			ht["+ctry"] = new NoticeRrcContourData_ctry_ASC_Comparer();
			ht["-ctry"] = new NoticeRrcContourData_ctry_DESC_Comparer();

			ht["nb_test_pts"] = new NoticeRrcContourData_nb_test_pts_ASC_Comparer();
			ht["+nb_test_pts"] = new NoticeRrcContourData_nb_test_pts_ASC_Comparer();
			ht["-nb_test_pts"] = new NoticeRrcContourData_nb_test_pts_DESC_Comparer();

			ht["remarks"] = new NoticeRrcContourData_remarks_ASC_Comparer();
			ht["+remarks"] = new NoticeRrcContourData_remarks_ASC_Comparer();
			ht["-remarks"] = new NoticeRrcContourData_remarks_DESC_Comparer();

			ht["d_recog"] = new NoticeRrcContourData_d_recog_ASC_Comparer();
			ht["+d_recog"] = new NoticeRrcContourData_d_recog_ASC_Comparer();
			ht["-d_recog"] = new NoticeRrcContourData_d_recog_DESC_Comparer();

			ht["d_updated"] = new NoticeRrcContourData_d_updated_ASC_Comparer();
			ht["+d_updated"] = new NoticeRrcContourData_d_updated_ASC_Comparer();
			ht["-d_updated"] = new NoticeRrcContourData_d_updated_DESC_Comparer();

			ht["intent"] = new NoticeRrcContourData_intent_ASC_Comparer();
			ht["+intent"] = new NoticeRrcContourData_intent_ASC_Comparer();
			ht["-intent"] = new NoticeRrcContourData_intent_DESC_Comparer();
		}
		#endregion comparers
		#pragma warning restore 414
	}

	#region specialized_comparers
	public class NoticeRrcContourData_contourkey_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcContourData) x).contourkey.CompareTo(((NoticeRrcContourData) y).contourkey);
		}
	}

	public class NoticeRrcContourData_contourkey_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcContourData) x).contourkey.CompareTo(((NoticeRrcContourData) y).contourkey);
		}
	}
	public class NoticeRrcContourData_contour_id_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcContourData) x).contour_id.CompareTo(((NoticeRrcContourData) y).contour_id);
		}
	}

	public class NoticeRrcContourData_contour_id_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcContourData) x).contour_id.CompareTo(((NoticeRrcContourData) y).contour_id);
		}
	}
	/// <summary>
	/// Nulls come first: two nulls are equal and a lone null is lower. Non-null values use
	/// string.CompareTo, which compares under the current culture, for example null, "FRA", "AUS"
	/// sorts as null, "AUS", "FRA".
	/// </summary>
	public class NoticeRrcContourData_adm_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.adm == null && row_y.adm == null) return 0;
			if (row_x.adm == null) return -1;
			if (row_y.adm == null) return 1;
	
			return row_x.adm.CompareTo(row_y.adm);
		}
	}

	/// <summary>
	/// The null checks are flipped rather than negated, so nulls go last and two nulls stay equal,
	/// and only the non-null result is negated. For example, null, "AUS", "FRA" sorts as "FRA",
	/// "AUS", null.
	/// </summary>
	public class NoticeRrcContourData_adm_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.adm == null && row_y.adm == null) return 0;
			if (row_x.adm == null) return 1;
			if (row_y.adm == null) return -1;
	
			return - row_x.adm.CompareTo(row_y.adm);
		}
	}
	/// <summary>
	/// Follows the same null-first ascending rule as adm, applied to ctry.
	/// </summary>
	public class NoticeRrcContourData_ctry_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.ctry == null && row_y.ctry == null) return 0;
			if (row_x.ctry == null) return -1;
			if (row_y.ctry == null) return 1;
	
			return row_x.ctry.CompareTo(row_y.ctry);
		}
	}

	public class NoticeRrcContourData_ctry_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.ctry == null && row_y.ctry == null) return 0;
			if (row_x.ctry == null) return 1;
			if (row_y.ctry == null) return -1;
	
			return - row_x.ctry.CompareTo(row_y.ctry);
		}
	}
	/// <summary>
	/// Unset counts hold int.MinValue, so those rows sort first in ascending order and last in
	/// descending order.
	/// </summary>
	public class NoticeRrcContourData_nb_test_pts_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcContourData) x).nb_test_pts.CompareTo(((NoticeRrcContourData) y).nb_test_pts);
		}
	}

	public class NoticeRrcContourData_nb_test_pts_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcContourData) x).nb_test_pts.CompareTo(((NoticeRrcContourData) y).nb_test_pts);
		}
	}
	/// <summary>
	/// A remark trimmed to an empty string is not null, so in ascending order it sorts after null
	/// remarks but before any non-empty text.
	/// </summary>
	public class NoticeRrcContourData_remarks_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.remarks == null && row_y.remarks == null) return 0;
			if (row_x.remarks == null) return -1;
			if (row_y.remarks == null) return 1;
	
			return row_x.remarks.CompareTo(row_y.remarks);
		}
	}

	public class NoticeRrcContourData_remarks_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.remarks == null && row_y.remarks == null) return 0;
			if (row_x.remarks == null) return 1;
			if (row_y.remarks == null) return -1;
	
			return - row_x.remarks.CompareTo(row_y.remarks);
		}
	}
	/// <summary>
	/// DateTime.CompareTo compares ticks only and ignores Kind, so a local value and a UTC value
	/// with the same clock reading compare equal.
	/// </summary>
	public class NoticeRrcContourData_d_recog_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			return row_x.d_recog.CompareTo(row_y.d_recog);
		}
	}

	/// <summary>
	/// Negating the tick comparison puts the latest d_recog first.
	/// </summary>
	public class NoticeRrcContourData_d_recog_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			return - row_x.d_recog.CompareTo(row_y.d_recog);
		}
	}
	/// <summary>
	/// Orders by d_updated ticks; rows left at the default DateTime.MinValue come first.
	/// </summary>
	public class NoticeRrcContourData_d_updated_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			return row_x.d_updated.CompareTo(row_y.d_updated);
		}
	}

	public class NoticeRrcContourData_d_updated_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			return - row_x.d_updated.CompareTo(row_y.d_updated);
		}
	}
	/// <summary>
	/// Applies the same null-first, culture-based ordering to intent.
	/// </summary>
	public class NoticeRrcContourData_intent_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.intent == null && row_y.intent == null) return 0;
			if (row_x.intent == null) return -1;
			if (row_y.intent == null) return 1;
	
			return row_x.intent.CompareTo(row_y.intent);
		}
	}

	/// <summary>
	/// Puts nulls last and orders the other intent values in reverse culture order.
	/// </summary>
	public class NoticeRrcContourData_intent_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			NoticeRrcContourData row_x = (NoticeRrcContourData) x;
			NoticeRrcContourData row_y = (NoticeRrcContourData) y;
	
			if (row_x.intent == null && row_y.intent == null) return 0;
			if (row_x.intent == null) return 1;
			if (row_y.intent == null) return -1;
	
			return - row_x.intent.CompareTo(row_y.intent);
		}
	}

	#endregion specialized_comparers
}
