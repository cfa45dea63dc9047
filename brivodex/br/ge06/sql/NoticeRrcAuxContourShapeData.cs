/*
 * Holds one row of two integer keys and four double bounds, and registers a table of IComparer
 * objects so that other code can sort these rows by a field name. The static constructor stores
 * that table in GenericComparer.comparersByType under the class's full name. It first copies in
 * any entries stored under the base type's name, then adds three keys per field: the bare name and
 * "+name" for ascending order, and "-name" for descending. Each comparer class below casts both
 * arguments to this type and compares one property.
 */
using System;

namespace brivodex.br.ge06.sql
{
	public class NoticeRrcAuxContourShapeData
	{
		#region attributes

		/// <summary>
		/// Unset keys hold int.MinValue, so an ascending comparer puts a row whose key was never
		/// set before every row holding a larger key.
		/// </summary>
		protected int _terrakey = int.MinValue;
		protected int _contourkey = int.MinValue;
		/// <summary>
		/// Unset bounds hold negative infinity. double.CompareTo ranks that below every finite
		/// value and above only NaN, so such rows sort near the front in ascending order.
		/// </summary>
		protected double _long_min_rdn = double.NegativeInfinity;
		protected double _long_max_rdn = double.NegativeInfinity;
		protected double _lat_min_rdn = double.NegativeInfinity;
		protected double _lat_max_rdn = double.NegativeInfinity;

		#endregion  attributes

		/** Access methods for attributes
		 */

		#region access_methods

		public int terrakey { get { return _terrakey; } set { _terrakey = value; } }
		public int contourkey { get { return _contourkey; } set { _contourkey = value; } }
		public double long_min_rdn { get { return _long_min_rdn; } set { _long_min_rdn = value; } }
		public double long_max_rdn { get { return _long_max_rdn; } set { _long_max_rdn = value; } }
		public double lat_min_rdn { get { return _lat_min_rdn; } set { _lat_min_rdn = value; } }
		public double lat_max_rdn { get { return _lat_max_rdn; } set { _lat_max_rdn = value; } }

		#endregion access_methods

		#region constructors

		public NoticeRrcAuxContourShapeData ()
		{
		}

		public NoticeRrcAuxContourShapeData (int __terrakey, int __contourkey, double __long_min_rdn, double __long_max_rdn, double __lat_min_rdn, double __lat_max_rdn)
		{
			_terrakey = __terrakey;
			_contourkey = __contourkey;
			_long_min_rdn = __long_min_rdn;
			_long_max_rdn = __long_max_rdn;
			_lat_min_rdn = __lat_min_rdn;
			_lat_max_rdn = __lat_max_rdn;
		}

		#endregion constructors

		#pragma warning disable 414
		#region comparers
		/// <summary>
		/// Runs once, when the first instance is made or a static member is used. Until this class
		/// has been touched, the constructor has not added these keys to comparersByType, so a
		/// lookup by name made earlier cannot find them.
		/// </summary>
		static NoticeRrcAuxContourShapeData () {
			System.Collections.Hashtable ht = new System.Collections.Hashtable();
			// The table is registered before it is filled, so each entry below becomes visible in
			// the shared registry as soon as it is written.
			brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeRrcAuxContourShapeData"] = ht;

			// The throwaway instance only supplies the base type. For this class the base type is
			// System.Object, so the lookup key is "System.Object".
			NoticeRrcAuxContourShapeData inst = new NoticeRrcAuxContourShapeData();
			// A missing entry yields null and the copy is skipped; any entry that is present must
			// be a Hashtable or the cast throws.
			System.Collections.Hashtable pht = (System.Collections.Hashtable) brivodex.br.ge06.utils.GenericComparer.comparersByType[inst.GetType().BaseType.FullName];
			if (pht != null) {
				System.Collections.IDictionaryEnumerator idicte = pht.GetEnumerator();
				// Inherited entries go in first, so any key that is also set below is overwritten
				// by this type's own comparer.
				while (idicte.MoveNext()) {
					ht[idicte.Key] = idicte.Value;
				}
			}

			// The bare name and "+" both mean ascending and "-" means descending; each key gets
			// its own comparer instance.
			ht["terrakey"] = new NoticeRrcAuxContourShapeData_terrakey_ASC_Comparer();
			ht["+terrakey"] = new NoticeRrcAuxContourShapeData_terrakey_ASC_Comparer();
			ht["-terrakey"] = new NoticeRrcAuxContourShapeData_terrakey_DESC_Comparer();

			ht["contourkey"] = new NoticeRrcAuxContourShapeData_contourkey_ASC_Comparer();
			ht["+contourkey"] = new NoticeRrcAuxContourShapeData_contourkey_ASC_Comparer();
			ht["-contourkey"] = new NoticeRrcAuxContourShapeData_contourkey_DESC_Comparer();

			ht["long_min_rdn"] = new NoticeRrcAuxContourShapeData_long_min_rdn_ASC_Comparer();
			ht["+long_min_rdn"] = new NoticeRrcAuxContourShapeData_long_min_rdn_ASC_Comparer();
			ht["-long_min_rdn"] = new NoticeRrcAuxContourShapeData_long_min_rdn_DESC_Comparer();

			ht["long_max_rdn"] = new NoticeRrcAuxContourShapeData_long_max_rdn_ASC_Comparer();
			ht["+long_max_rdn"] = new NoticeRrcAuxContourShapeData_long_max_rdn_ASC_Comparer();
			ht["-long_max_rdn"] = new NoticeRrcAuxContourShapeData_long_max_rdn_DESC_Comparer();

			ht["lat_min_rdn"] = new NoticeRrcAuxContourShapeData_lat_min_rdn_ASC_Comparer();
			ht["+lat_min_rdn"] = new NoticeRrcAuxContourShapeData_lat_min_rdn_ASC_Comparer();
			ht["-lat_min_rdn"] = new NoticeRrcAuxContourShapeData_lat_min_rdn_DESC_Comparer();

			ht["lat_max_rdn"] = new NoticeRrcAuxContourShapeData_lat_max_rdn_ASC_Comparer();
			ht["+lat_max_rdn"] = new NoticeRrcAuxContourShapeData_lat_max_rdn_ASC_Comparer();
			ht["-lat_max_rdn"] = new NoticeRrcAuxContourShapeData_lat_max_rdn_DESC_Comparer();
		}
		#endregion comparers
		#pragma warning restore 414
	}

	#region specialized_comparers
	/// <summary>
	/// Both arguments must be instances of this row type. Any other type throws
	/// InvalidCastException, and a null throws NullReferenceException when its property is read.
	/// </summary>
	public class NoticeRrcAuxContourShapeData_terrakey_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).terrakey.CompareTo(((NoticeRrcAuxContourShapeData) y).terrakey);
		}
	}

	/// <summary>
	/// Reverses the order by negating the ascending result, for example keys 3 and 7 give -(-1) =
	/// 1, which puts 7 first.
	/// </summary>
	public class NoticeRrcAuxContourShapeData_terrakey_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).terrakey.CompareTo(((NoticeRrcAuxContourShapeData) y).terrakey);
		}
	}
	public class NoticeRrcAuxContourShapeData_contourkey_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).contourkey.CompareTo(((NoticeRrcAuxContourShapeData) y).contourkey);
		}
	}

	public class NoticeRrcAuxContourShapeData_contourkey_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).contourkey.CompareTo(((NoticeRrcAuxContourShapeData) y).contourkey);
		}
	}
	/// <summary>
	/// double.CompareTo gives a total order even with NaN, ranking NaN lowest, so sorting rows that
	/// hold NaN bounds stays consistent.
	/// </summary>
	public class NoticeRrcAuxContourShapeData_long_min_rdn_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).long_min_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).long_min_rdn);
		}
	}

	public class NoticeRrcAuxContourShapeData_long_min_rdn_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).long_min_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).long_min_rdn);
		}
	}
	public class NoticeRrcAuxContourShapeData_long_max_rdn_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).long_max_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).long_max_rdn);
		}
	}

	public class NoticeRrcAuxContourShapeData_long_max_rdn_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).long_max_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).long_max_rdn);
		}
	}
	public class NoticeRrcAuxContourShapeData_lat_min_rdn_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).lat_min_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).lat_min_rdn);
		}
	}

	public class NoticeRrcAuxContourShapeData_lat_min_rdn_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).lat_min_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).lat_min_rdn);
		}
	}
	public class NoticeRrcAuxContourShapeData_lat_max_rdn_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return ((NoticeRrcAuxContourShapeData) x).lat_max_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).lat_max_rdn);
		}
	}

	/// <summary>
	/// Descending order, so rows left at the default negative infinity come after every row holding
	/// a finite value, and rows holding NaN come last.
	/// </summary>
	public class NoticeRrcAuxContourShapeData_lat_max_rdn_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(Object x, Object y) {
			return - ((NoticeRrcAuxContourShapeData) x).lat_max_rdn.CompareTo(((NoticeRrcAuxContourShapeData) y).lat_max_rdn);
		}
	}

	#endregion specialized_comparers
}
