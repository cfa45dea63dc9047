/*
 * Holds one point of a field-strength contour as plain properties and registers named comparers so
 * that collections of these points can be sorted by any of them. Only the two coordinates default
 * to negative infinity, each paired with a _noNull string; fs, dist and azm start at 0. The static
 * constructor builds a comparer table under the type's full name in
 * GenericComparer.comparersByType. It first copies any entries found under the base type's name,
 * then adds a bare, a plus and a minus key for each property. Each comparer casts both arguments
 * to this type, and each descending one negates the ascending result.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.sql 
{
	public class FSContourPtData :  ISelectFlaggable 
	{

		// class members

		protected bool _sel_flag;
		/// <summary>
		/// No default is given, so it starts at 0 until set.
		/// </summary>
		protected int _id;
		/// <summary>
		/// Starts at 0. Its comparers order it as a float.
		/// </summary>
		protected float _azm;
		/// <summary>
		/// Integer key. Sorting by "fs_contourkey" places points with the same value next to each
		/// other.
		/// </summary>
		protected int _fs_contourkey;
		/// <summary>
		/// Negative infinity marks a missing coordinate and sorts first in ascending order.
		/// </summary>
		protected float _lon_dec = Single.NegativeInfinity;
		/// <summary>
		/// Text form of lon_dec. It stays null until assigned and is not derived from the float.
		/// </summary>
		protected string _lon_dec_noNull;
		protected float _lat_dec = Single.NegativeInfinity;
		protected string _lat_dec_noNull;
		/// <summary>
		/// Has no marker default, so an unset fs cannot be told apart from a real 0.
		/// </summary>
		protected float _fs;
		protected float _dist;

		// end class members

		// class constructor
		public FSContourPtData () 
		{

		}

		// class constructor with fields
		public FSContourPtData 
			(
			bool __sel_flag
			, int __id
			, float __azm
			, int __fs_contourkey
			, float __lon_dec
			, string __lon_dec_noNull
			, float __lat_dec
			, string __lat_dec_noNull
			, float __fs
			, float __dist
			) 
		{
			// Copies each argument unchanged. The _noNull strings are not derived from the floats
			// here.
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._azm = __azm;
			this._fs_contourkey = __fs_contourkey;
			this._lon_dec = __lon_dec;
			this._lon_dec_noNull = __lon_dec_noNull;
			this._lat_dec = __lat_dec;
			this._lat_dec_noNull = __lat_dec_noNull;
			this._fs = __fs;
			this._dist = __dist;
		}

		/// <summary>
		/// Runs once before the type is first used and leaves a filled table under
		/// "brivodex.br.ge06.sql.FSContourPtData".
		/// </summary>
		static FSContourPtData() 
		{
			// The table is registered first and filled afterwards. It is the same object, so
			// lookups after this constructor see every key.
			Hashtable this_comparers = new Hashtable();
			GenericComparer.comparersByType[ "brivodex.br.ge06.sql.FSContourPtData" ] = this_comparers;

			// ask the base class for its comparers
			FSContourPtData dummy = new FSContourPtData();
			// The dummy instance only supplies the base type's name. This class derives directly
			// from Object, so the lookup finds whatever, if anything, is registered under that
			// name.
			Hashtable base_class_comparers = 
				(Hashtable) GenericComparer.comparersByType[ dummy.GetType().BaseType.FullName ];

			// Nothing is copied when the base has no table. Copied keys are overwritten below when
			// the names match.
			if (base_class_comparers != null) 
			{
				System.Collections.IDictionaryEnumerator base_enumerator = base_class_comparers.GetEnumerator();
				while (base_enumerator.MoveNext()) 
				{
					this_comparers[ base_enumerator.Key ] = base_enumerator.Value;
				}
			}

			// plug-in this class' comparers
			this_comparers[ "sel_flag" ] = new FSContourPtData_sel_flag_ASC_Comparer();
			// The plus prefix is an explicit ascending alias of the bare key.
			this_comparers[ "+sel_flag" ] = new FSContourPtData_sel_flag_ASC_Comparer();
			// The minus prefix selects the descending comparer.
			this_comparers[ "-sel_flag" ] = new FSContourPtData_sel_flag_DESC_Comparer();
			this_comparers[ "id" ] = new FSContourPtData_id_ASC_Comparer();
			this_comparers[ "+id" ] = new FSContourPtData_id_ASC_Comparer();
			this_comparers[ "-id" ] = new FSContourPtData_id_DESC_Comparer();
			this_comparers[ "azm" ] = new FSContourPtData_azm_ASC_Comparer();
			this_comparers[ "+azm" ] = new FSContourPtData_azm_ASC_Comparer();
			this_comparers[ "-azm" ] = new FSContourPtData_azm_DESC_Comparer();
			this_comparers[ "fs_contourkey" ] = new FSContourPtData_fs_contourkey_ASC_Comparer();
			this_comparers[ "+fs_contourkey" ] = new FSContourPtData_fs_contourkey_ASC_Comparer();
			this_comparers[ "-fs_contourkey" ] = new FSContourPtData_fs_contourkey_DESC_Comparer();
			this_comparers[ "lon_dec" ] = new FSContourPtData_lon_dec_ASC_Comparer();
			this_comparers[ "+lon_dec" ] = new FSContourPtData_lon_dec_ASC_Comparer();
			this_comparers[ "-lon_dec" ] = new FSContourPtData_lon_dec_DESC_Comparer();
			this_comparers[ "lat_dec" ] = new FSContourPtData_lat_dec_ASC_Comparer();
			this_comparers[ "+lat_dec" ] = new FSContourPtData_lat_dec_ASC_Comparer();
			this_comparers[ "-lat_dec" ] = new FSContourPtData_lat_dec_DESC_Comparer();
			this_comparers[ "fs" ] = new FSContourPtData_fs_ASC_Comparer();
			this_comparers[ "+fs" ] = new FSContourPtData_fs_ASC_Comparer();
			this_comparers[ "-fs" ] = new FSContourPtData_fs_DESC_Comparer();
			this_comparers[ "dist" ] = new FSContourPtData_dist_ASC_Comparer();
			this_comparers[ "+dist" ] = new FSContourPtData_dist_ASC_Comparer();
			// Three keys per property, one for each of the ten properties, make 30 entries on top
			// of any copied ones.
			this_comparers[ "-dist" ] = new FSContourPtData_dist_DESC_Comparer();

		} // end static constructor
		// class properties
		public bool sel_flag {
			get {
				return this._sel_flag;
			}
			set {
				this._sel_flag  = value; 
			}	
		}

		public int id {
			get {
				return this._id;
			}
			set {
				this._id  = value; 
			}	
		}

		public float azm {
			get {
				return this._azm;
			}
			set {
				this._azm  = value; 
			}	
		}

		public int fs_contourkey {
			get {
				return this._fs_contourkey;
			}
			set {
				this._fs_contourkey  = value; 
			}	
		}

		/// <summary>
		/// Assigning the float leaves lon_dec_noNull as it was. Callers must update both values
		/// themselves.
		/// </summary>
		public float lon_dec {
			get {
				return this._lon_dec;
			}
			set {
				this._lon_dec  = value; 
			}	
		}

		public string lon_dec_noNull {
			get {
				return this._lon_dec_noNull;
			}
			set {
				this._lon_dec_noNull  = value; 
			}	
		}

		public float lat_dec {
			get {
				return this._lat_dec;
			}
			set {
				this._lat_dec  = value; 
			}	
		}

		public string lat_dec_noNull {
			get {
				return this._lat_dec_noNull;
			}
			set {
				this._lat_dec_noNull  = value; 
			}	
		}

		public float fs {
			get {
				return this._fs;
			}
			set {
				this._fs  = value; 
			}	
		}

		public float dist {
			get {
				return this._dist;
			}
			set {
				this._dist  = value; 
			}	
		}

		// end class properties
	} // end class FSContourPtData

	// IComparer for _sel_flag
	public class FSContourPtData_sel_flag_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Throws InvalidCastException if either item is of another type. false sorts before
			// true.
			return ((FSContourPtData) x).sel_flag.CompareTo(((FSContourPtData) y).sel_flag);
		}
	}

	public class FSContourPtData_sel_flag_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).sel_flag.CompareTo(((FSContourPtData) y).sel_flag);
		}
	}

	// IComparer for id
	public class FSContourPtData_id_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return ((FSContourPtData) x).id.CompareTo(((FSContourPtData) y).id);
		}
	}

	public class FSContourPtData_id_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).id.CompareTo(((FSContourPtData) y).id);
		}
	}

	// IComparer for azm
	public class FSContourPtData_azm_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Float CompareTo orders NaN below every number, including negative infinity.
			return ((FSContourPtData) x).azm.CompareTo(((FSContourPtData) y).azm);
		}
	}

	public class FSContourPtData_azm_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).azm.CompareTo(((FSContourPtData) y).azm);
		}
	}

	// IComparer for fs_contourkey
	public class FSContourPtData_fs_contourkey_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Plain int comparison. Ties return 0 and keep whatever order the sort gives them.
			return ((FSContourPtData) x).fs_contourkey.CompareTo(((FSContourPtData) y).fs_contourkey);
		}
	}

	public class FSContourPtData_fs_contourkey_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).fs_contourkey.CompareTo(((FSContourPtData) y).fs_contourkey);
		}
	}

	// IComparer for lon_dec
	public class FSContourPtData_lon_dec_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Points whose longitude was never set (negative infinity) sort before all others.
			return ((FSContourPtData) x).lon_dec.CompareTo(((FSContourPtData) y).lon_dec);
		}
	}

	public class FSContourPtData_lon_dec_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).lon_dec.CompareTo(((FSContourPtData) y).lon_dec);
		}
	}

	// IComparer for lat_dec
	public class FSContourPtData_lat_dec_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return ((FSContourPtData) x).lat_dec.CompareTo(((FSContourPtData) y).lat_dec);
		}
	}

	public class FSContourPtData_lat_dec_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((FSContourPtData) x).lat_dec.CompareTo(((FSContourPtData) y).lat_dec);
		}
	}

	// IComparer for fs
	public class FSContourPtData_fs_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return ((FSContourPtData) x).fs.CompareTo(((FSContourPtData) y).fs);
		}
	}

	public class FSContourPtData_fs_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Negation puts the largest fs first and NaN values last.
			return -((FSContourPtData) x).fs.CompareTo(((FSContourPtData) y).fs);
		}
	}

	// IComparer for dist
	public class FSContourPtData_dist_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return ((FSContourPtData) x).dist.CompareTo(((FSContourPtData) y).dist);
		}
	}

	public class FSContourPtData_dist_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Example: dist values 5 and 2 give -(5.CompareTo(2)) = -1, so 5 sorts first.
			return -((FSContourPtData) x).dist.CompareTo(((FSContourPtData) y).dist);
		}
	}
}
