using System;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	
	/// A bean class for representing the data from table NoticeRrcAuxBorderContour
    public class NoticeRrcAuxBorderContourData
	{
				
		
		protected int _contourkey;
		
		protected int _contourid;
		
		protected string _adm;
		
		protected string _ctry;
		
		protected int _nb_test_pts;
		
		protected string _remarks;
		
		
		
		public NoticeRrcAuxBorderContourData()
		{}
		
		
		public NoticeRrcAuxBorderContourData(int __contourkey, int __contourid, string __adm, string __ctry, int __nb_test_pts, string __remarks)
		{
			_contourkey = __contourkey;
			_contourid = __contourid;
			_adm = __adm;
			_ctry = __ctry;
			_nb_test_pts = __nb_test_pts;
			_remarks = __remarks;
		}
		
		/// the initializer is used to "register" automatically the comparers needed by the
		/// static factory methods in the GenericComparer class.
		
		 static NoticeRrcAuxBorderContourData()
		{
			// "registering" comparers..
			System.Collections.Hashtable __comparers = new System.Collections.Hashtable();
			// The table is published under the full type name before base comparers are copied in,
			// so lookups keyed by GetType().FullName find this instance; renaming the namespace or
			// class without changing this string leaves the entry unreachable.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeRrcAuxBorderContourData"] = __comparers;
			
			// now that I have the hashtable, I also need to append existing comparers from the base classes
			NoticeRrcAuxBorderContourData __inst = new NoticeRrcAuxBorderContourData();
			// The base type here is System.Object, so this finds a table only if one was
			// registered under that name; a null result simply means there is nothing to inherit.
			System.Collections.Hashtable __baseComparers = (System.Collections.Hashtable) GenericComparer.comparersByType[__inst.GetType().BaseType.FullName];
			if (__baseComparers != null)
			{
				System.Collections.IDictionaryEnumerator __enumerator = __baseComparers.GetEnumerator();
				while (__enumerator.MoveNext())
				{
					// Entries copied from a base table come first so that the field keys set below
					// overwrite any base comparer with the same key.
					__comparers[__enumerator.Key] = __enumerator.Value;
				}
			}
			
			// default comparers without qualification (same as ASC)
			__comparers["contourkey"] = new NoticeRrcAuxBorderContourData_contourkey_ASC_Comparer();
			// Each field has three keys: the bare name and "+name" both map to ascending order and
			// "-name" maps to descending order, so a leading sign selects the direction.
			__comparers["+contourkey"] = new NoticeRrcAuxBorderContourData_contourkey_ASC_Comparer();
			__comparers["-contourkey"] = new NoticeRrcAuxBorderContourData_contourkey_DESC_Comparer();
			__comparers["contourid"] = new NoticeRrcAuxBorderContourData_contourid_ASC_Comparer();
			__comparers["+contourid"] = new NoticeRrcAuxBorderContourData_contourid_ASC_Comparer();
			__comparers["-contourid"] = new NoticeRrcAuxBorderContourData_contourid_DESC_Comparer();
			__comparers["adm"] = new NoticeRrcAuxBorderContourData_adm_ASC_Comparer();
			__comparers["+adm"] = new NoticeRrcAuxBorderContourData_adm_ASC_Comparer();
			__comparers["-adm"] = new NoticeRrcAuxBorderContourData_adm_DESC_Comparer();
			__comparers["ctry"] = new NoticeRrcAuxBorderContourData_ctry_ASC_Comparer();
			__comparers["+ctry"] = new NoticeRrcAuxBorderContourData_ctry_ASC_Comparer();
			__comparers["-ctry"] = new NoticeRrcAuxBorderContourData_ctry_DESC_Comparer();
			__comparers["nb_test_pts"] = new NoticeRrcAuxBorderContourData_nb_test_pts_ASC_Comparer();
			__comparers["+nb_test_pts"] = new NoticeRrcAuxBorderContourData_nb_test_pts_ASC_Comparer();
			__comparers["-nb_test_pts"] = new NoticeRrcAuxBorderContourData_nb_test_pts_DESC_Comparer();
			__comparers["remarks"] = new NoticeRrcAuxBorderContourData_remarks_ASC_Comparer();
			__comparers["+remarks"] = new NoticeRrcAuxBorderContourData_remarks_ASC_Comparer();
			__comparers["-remarks"] = new NoticeRrcAuxBorderContourData_remarks_DESC_Comparer();
		}
		
		public int contourkey
		{
			get
			{
				return _contourkey;
			}
			set
			{
				_contourkey = value;
			}
			
		}
		public int contourid
		{
			get
			{
				return _contourid;
			}
			set
			{
				_contourid = value;
			}
			
		}
		public string adm
		{
			get
			{
				return _adm;
			}
			set
			{
				_adm = value;
			}
			
		}
		public string ctry
		{
			get
			{
				return _ctry;
			}
			set
			{
				_ctry = value;
			}
			
		}
		public int nb_test_pts
		{
			get
			{
				return _nb_test_pts;
			}
			set
			{
				_nb_test_pts = value;
			}
			
		}
		public string remarks
		{
			get
			{
				return _remarks;
			}
			set
			{
				_remarks = value;
			}
			
		}
		
		
	}

	public class NoticeRrcAuxBorderContourData_contourkey_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the contourkey
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			// Int32.CompareTo cannot overflow, so negating its result in the DESC comparer is
			// safe, unlike subtracting the two values.
			return (__m.contourkey.CompareTo(__n.contourkey));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_contourkey_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for contourkey
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			// Only the sign of the result matters, and CompareTo returns -1, 0 or 1, so negating
			// it produces a valid reverse ordering.
			return - (__m.contourkey.CompareTo(__n.contourkey));
		}
	}
	public class NoticeRrcAuxBorderContourData_contourid_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the contourid
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			return (__m.contourid.CompareTo(__n.contourid));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_contourid_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for contourid
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			return - (__m.contourid.CompareTo(__n.contourid));
		}
	}
	public class NoticeRrcAuxBorderContourData_adm_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the adm
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			// Two null values compare as equal, and a null sorts before any non-null string, so
			// when sorting ascending the records with no adm come first.
			if (__m.adm == null && __n.adm == null)
				return 0;
			if (__m.adm == null)
				return - 1;
			if (__n.adm == null)
				return 1;
			// String.CompareTo performs a culture-sensitive comparison using the current culture,
			// so the order of non-null values can vary from machine to machine.
			return (__m.adm.CompareTo(__n.adm));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_adm_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for adm
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			// The null checks are swapped rather than negated along with the string result, which
			// puts null values last here; the DESC comparer is therefore the exact mirror of the
			// ASC comparer.
			if (__m.adm == null && __n.adm == null)
				return 0;
			if (__m.adm == null)
				return 1;
			if (__n.adm == null)
				return - 1;
			return - (__m.adm.CompareTo(__n.adm));
		}
	}
	public class NoticeRrcAuxBorderContourData_ctry_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the ctry
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			// Same null-first rule as adm: ctry values that are missing sort ahead of all others
			// when sorting ascending.
			if (__m.ctry == null && __n.ctry == null)
				return 0;
			if (__m.ctry == null)
				return - 1;
			if (__n.ctry == null)
				return 1;
			return (__m.ctry.CompareTo(__n.ctry));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_ctry_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for ctry
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			if (__m.ctry == null && __n.ctry == null)
				return 0;
			if (__m.ctry == null)
				return 1;
			if (__n.ctry == null)
				return - 1;
			return - (__m.ctry.CompareTo(__n.ctry));
		}
	}
	public class NoticeRrcAuxBorderContourData_nb_test_pts_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the nb_test_pts
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			return (__m.nb_test_pts.CompareTo(__n.nb_test_pts));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_nb_test_pts_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for nb_test_pts
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			return - (__m.nb_test_pts.CompareTo(__n.nb_test_pts));
		}
	}
	public class NoticeRrcAuxBorderContourData_remarks_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the remarks
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourData __m = (NoticeRrcAuxBorderContourData) (x);
			NoticeRrcAuxBorderContourData __n = (NoticeRrcAuxBorderContourData) (y);
			// Remarks is often empty in practice, so all records without remarks cluster together
			// at the front when sorting ascending.
			if (__m.remarks == null && __n.remarks == null)
				return 0;
			if (__m.remarks == null)
				return - 1;
			if (__n.remarks == null)
				return 1;
			return (__m.remarks.CompareTo(__n.remarks));
		}
	}
	
	public class NoticeRrcAuxBorderContourData_remarks_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for remarks
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourData) (x);
			var __n = (NoticeRrcAuxBorderContourData) (y);
			if (__m.remarks == null && __n.remarks == null)
				return 0;
			if (__m.remarks == null)
				return 1;
			if (__n.remarks == null)
				return - 1;
			return - (__m.remarks.CompareTo(__n.remarks));
		}
	}
	
}
