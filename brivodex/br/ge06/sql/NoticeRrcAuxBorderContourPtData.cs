using System;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	
	/// A bean class for representing the data from table NoticeRrcAuxBorderContourPt
    public class NoticeRrcAuxBorderContourPtData
	{
				
		
		protected int _contourkey;
		
		protected int _test_pt;
		
		protected int _long_deg;
		
		protected int _long_min;
		
		protected int _long_sec;
		
		protected string _long_ew;
		
		protected int _lat_deg;
		
		protected int _lat_min;
		
		protected int _lat_sec;
		
		protected string _lat_ns;
		
		
		
		public NoticeRrcAuxBorderContourPtData()
		{}
		
		
		public NoticeRrcAuxBorderContourPtData(int __contourkey, int __test_pt, int __long_deg, int __long_min, int __long_sec, string __long_ew, int __lat_deg, int __lat_min, int __lat_sec, string __lat_ns)
		{
			_contourkey = __contourkey;
			_test_pt = __test_pt;
			_long_deg = __long_deg;
			_long_min = __long_min;
			_long_sec = __long_sec;
			_long_ew = __long_ew;
			_lat_deg = __lat_deg;
			_lat_min = __lat_min;
			_lat_sec = __lat_sec;
			_lat_ns = __lat_ns;
		}
		
		/// the initializer is used to "register" automatically the comparers needed by the
		/// static factory methods in the GenericComparer class.
		
		 static NoticeRrcAuxBorderContourPtData()
		{
			// "registering" comparers..
			System.Collections.Hashtable __comparers = new System.Collections.Hashtable();
			// The full type name is the key under which GenericComparer looks up this table; it
			// must stay in step with the namespace and class name.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeRrcAuxBorderContourPtData"] = __comparers;
			
			// now that I have the hashtable, I also need to append existing comparers from the base classes
			NoticeRrcAuxBorderContourPtData __inst = new NoticeRrcAuxBorderContourPtData();
			System.Collections.Hashtable __baseComparers = (System.Collections.Hashtable) GenericComparer.comparersByType[__inst.GetType().BaseType.FullName];
			if (__baseComparers != null)
			{
				System.Collections.IDictionaryEnumerator __enumerator = __baseComparers.GetEnumerator();
				while (__enumerator.MoveNext())
				{
					// Field keys registered below overwrite any copied base entry that has the
					// same name.
					__comparers[__enumerator.Key] = __enumerator.Value;
				}
			}
			
			// default comparers without qualification (same as ASC)
			__comparers["contourkey"] = new NoticeRrcAuxBorderContourPtData_contourkey_ASC_Comparer();
			// For each field, the bare name and "+name" mean ascending order and "-name" means
			// descending order.
			__comparers["+contourkey"] = new NoticeRrcAuxBorderContourPtData_contourkey_ASC_Comparer();
			__comparers["-contourkey"] = new NoticeRrcAuxBorderContourPtData_contourkey_DESC_Comparer();
			__comparers["test_pt"] = new NoticeRrcAuxBorderContourPtData_test_pt_ASC_Comparer();
			__comparers["+test_pt"] = new NoticeRrcAuxBorderContourPtData_test_pt_ASC_Comparer();
			__comparers["-test_pt"] = new NoticeRrcAuxBorderContourPtData_test_pt_DESC_Comparer();
			__comparers["long_deg"] = new NoticeRrcAuxBorderContourPtData_long_deg_ASC_Comparer();
			__comparers["+long_deg"] = new NoticeRrcAuxBorderContourPtData_long_deg_ASC_Comparer();
			__comparers["-long_deg"] = new NoticeRrcAuxBorderContourPtData_long_deg_DESC_Comparer();
			__comparers["long_min"] = new NoticeRrcAuxBorderContourPtData_long_min_ASC_Comparer();
			__comparers["+long_min"] = new NoticeRrcAuxBorderContourPtData_long_min_ASC_Comparer();
			__comparers["-long_min"] = new NoticeRrcAuxBorderContourPtData_long_min_DESC_Comparer();
			__comparers["long_sec"] = new NoticeRrcAuxBorderContourPtData_long_sec_ASC_Comparer();
			__comparers["+long_sec"] = new NoticeRrcAuxBorderContourPtData_long_sec_ASC_Comparer();
			__comparers["-long_sec"] = new NoticeRrcAuxBorderContourPtData_long_sec_DESC_Comparer();
			__comparers["long_ew"] = new NoticeRrcAuxBorderContourPtData_long_ew_ASC_Comparer();
			__comparers["+long_ew"] = new NoticeRrcAuxBorderContourPtData_long_ew_ASC_Comparer();
			__comparers["-long_ew"] = new NoticeRrcAuxBorderContourPtData_long_ew_DESC_Comparer();
			__comparers["lat_deg"] = new NoticeRrcAuxBorderContourPtData_lat_deg_ASC_Comparer();
			__comparers["+lat_deg"] = new NoticeRrcAuxBorderContourPtData_lat_deg_ASC_Comparer();
			__comparers["-lat_deg"] = new NoticeRrcAuxBorderContourPtData_lat_deg_DESC_Comparer();
			__comparers["lat_min"] = new NoticeRrcAuxBorderContourPtData_lat_min_ASC_Comparer();
			__comparers["+lat_min"] = new NoticeRrcAuxBorderContourPtData_lat_min_ASC_Comparer();
			__comparers["-lat_min"] = new NoticeRrcAuxBorderContourPtData_lat_min_DESC_Comparer();
			__comparers["lat_sec"] = new NoticeRrcAuxBorderContourPtData_lat_sec_ASC_Comparer();
			__comparers["+lat_sec"] = new NoticeRrcAuxBorderContourPtData_lat_sec_ASC_Comparer();
			__comparers["-lat_sec"] = new NoticeRrcAuxBorderContourPtData_lat_sec_DESC_Comparer();
			__comparers["lat_ns"] = new NoticeRrcAuxBorderContourPtData_lat_ns_ASC_Comparer();
			__comparers["+lat_ns"] = new NoticeRrcAuxBorderContourPtData_lat_ns_ASC_Comparer();
			__comparers["-lat_ns"] = new NoticeRrcAuxBorderContourPtData_lat_ns_DESC_Comparer();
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
		public int test_pt
		{
			get
			{
				return _test_pt;
			}
			set
			{
				_test_pt = value;
			}
			
		}
		public int long_deg
		{
			get
			{
				return _long_deg;
			}
			set
			{
				_long_deg = value;
			}
			
		}
		public int long_min
		{
			get
			{
				return _long_min;
			}
			set
			{
				_long_min = value;
			}
			
		}
		public int long_sec
		{
			get
			{
				return _long_sec;
			}
			set
			{
				_long_sec = value;
			}
			
		}
		public string long_ew
		{
			get
			{
				return _long_ew;
			}
			set
			{
				_long_ew = value;
			}
			
		}
		public int lat_deg
		{
			get
			{
				return _lat_deg;
			}
			set
			{
				_lat_deg = value;
			}
			
		}
		public int lat_min
		{
			get
			{
				return _lat_min;
			}
			set
			{
				_lat_min = value;
			}
			
		}
		public int lat_sec
		{
			get
			{
				return _lat_sec;
			}
			set
			{
				_lat_sec = value;
			}
			
		}
		public string lat_ns
		{
			get
			{
				return _lat_ns;
			}
			set
			{
				_lat_ns = value;
			}
			
		}
		
		
	}

	public class NoticeRrcAuxBorderContourPtData_contourkey_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the contourkey
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.contourkey.CompareTo(__n.contourkey));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_contourkey_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for contourkey
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.contourkey.CompareTo(__n.contourkey));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_test_pt_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the test_pt
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			// Sorting by contourkey and then by test_pt needs two sorts or a combined comparer;
			// each comparer here orders on a single field only.
			return (__m.test_pt.CompareTo(__n.test_pt));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_test_pt_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for test_pt
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.test_pt.CompareTo(__n.test_pt));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_long_deg_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the long_deg
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			// Degrees, minutes and seconds are sorted separately, so sorting by long_deg alone
			// leaves points with equal degrees in arbitrary order.
			return (__m.long_deg.CompareTo(__n.long_deg));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_long_deg_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for long_deg
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.long_deg.CompareTo(__n.long_deg));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_long_min_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the long_min
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.long_min.CompareTo(__n.long_min));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_long_min_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for long_min
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.long_min.CompareTo(__n.long_min));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_long_sec_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the long_sec
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.long_sec.CompareTo(__n.long_sec));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_long_sec_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for long_sec
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.long_sec.CompareTo(__n.long_sec));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_long_ew_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the long_ew
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			// A null long_ew sorts first when ascending and last when descending, and two nulls
			// compare as equal.
			if (__m.long_ew == null && __n.long_ew == null)
				return 0;
			if (__m.long_ew == null)
				return - 1;
			if (__n.long_ew == null)
				return 1;
			// The hemisphere letter is compared as a string, so the ordering says nothing about
			// geographic position; mixing E and W values does not yield a longitude order.
			return (__m.long_ew.CompareTo(__n.long_ew));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_long_ew_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for long_ew
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			if (__m.long_ew == null && __n.long_ew == null)
				return 0;
			if (__m.long_ew == null)
				return 1;
			if (__n.long_ew == null)
				return - 1;
			return - (__m.long_ew.CompareTo(__n.long_ew));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_lat_deg_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the lat_deg
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.lat_deg.CompareTo(__n.lat_deg));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_lat_deg_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for lat_deg
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.lat_deg.CompareTo(__n.lat_deg));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_lat_min_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the lat_min
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.lat_min.CompareTo(__n.lat_min));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_lat_min_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for lat_min
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.lat_min.CompareTo(__n.lat_min));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_lat_sec_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the lat_sec
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			return (__m.lat_sec.CompareTo(__n.lat_sec));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_lat_sec_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for lat_sec
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			return - (__m.lat_sec.CompareTo(__n.lat_sec));
		}
	}
	public class NoticeRrcAuxBorderContourPtData_lat_ns_ASC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the lat_ns
		
		public int Compare(System.Object x, System.Object y)
		{
			NoticeRrcAuxBorderContourPtData __m = (NoticeRrcAuxBorderContourPtData) (x);
			NoticeRrcAuxBorderContourPtData __n = (NoticeRrcAuxBorderContourPtData) (y);
			// A null lat_ns sorts ahead of every non-null value when ascending, matching the rule
			// for the other string fields.
			if (__m.lat_ns == null && __n.lat_ns == null)
				return 0;
			if (__m.lat_ns == null)
				return - 1;
			if (__n.lat_ns == null)
				return 1;
			return (__m.lat_ns.CompareTo(__n.lat_ns));
		}
	}
	
	public class NoticeRrcAuxBorderContourPtData_lat_ns_DESC_Comparer : System.Collections.IComparer
	{
		
		/// compares objects m and n using the reverse of the default comparison for lat_ns
		public int Compare(System.Object x, System.Object y)
		{
			var __m = (NoticeRrcAuxBorderContourPtData) (x);
			var __n = (NoticeRrcAuxBorderContourPtData) (y);
			// For descending order the nulls are moved to the end explicitly, and the result for
			// non-null strings is negated.
			if (__m.lat_ns == null && __n.lat_ns == null)
				return 0;
			if (__m.lat_ns == null)
				return 1;
			if (__n.lat_ns == null)
				return - 1;
			return - (__m.lat_ns.CompareTo(__n.lat_ns));
		}
	}
	
}
