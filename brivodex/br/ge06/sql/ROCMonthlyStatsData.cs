/*
 * Holds one monthly statistics row as settable properties. Its static constructor registers a
 * table of sort comparers under this type's full name in GenericComparer.comparersByType. That
 * constructor first copies any comparers registered for the base type, then adds three keys for
 * each field except the two display strings: the bare name and a '+' prefix select ascending
 * order, and a '-' prefix selects descending order. Each comparer class below casts both arguments
 * to ROCMonthlyStatsData and compares one property with that value type's CompareTo; the
 * descending version negates the result.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Collections;
	using brivodex.br.ge06.utils;

	/// <summary>
	/// ROCMonthlyStats data bean 
	/// </summary>
	public class ROCMonthlyStatsData:ISelectFlaggable
	{
		/// <summary>
		/// AddRow never sets this flag, so it stays false until it is set through the property or
		/// the full constructor.
		/// </summary>
		protected bool _sel_flag;
		protected int _mstatskey;
		protected int _stats_frag;
		protected int _stats_type;
		protected int _no_notices;
		/// <summary>
		/// Holds the short-date text of _d_rcv_oldest, or an empty string when the column was null.
		/// The consumer keeps the two in step; the setters do not.
		/// </summary>
		protected string _d_rcv_oldest_noNull;
		protected System.DateTime _d_rcv_oldest;
		/// <summary>
		/// Stays null when the column was null, because AddRow assigns it only for a non-null
		/// value. Otherwise it holds the value trimmed of surrounding whitespace.
		/// </summary>
		protected string _assgn_id_oldest;
		protected string _d_pub_request_earliest_noNull;
		protected System.DateTime _d_pub_request_earliest;
		protected string _assgn_id_earliest;

		/// <summary>
		/// Leaves every int at 0, both dates at DateTime.MinValue and every string at null. The
		/// static constructor also uses it for a throwaway instance.
		/// </summary>
		public ROCMonthlyStatsData(){}

		/// <summary>
		/// Argument order differs from field order. Each date is followed by its display string and
		/// then the matching assgn_id string. Because those two are both strings, passing them in
		/// swapped order still compiles.
		/// </summary>
		public ROCMonthlyStatsData(bool __sel_flag, int __mstatskey, int __stats_frag, int __stats_type, int __no_notices, System.DateTime __d_rcv_oldest,
		  string __d_rcv_oldest_noNull, string __assgn_id_oldest, System.DateTime __d_pub_request_earliest, string __d_pub_request_earliest_noNull, string __assgn_id_earliest){
			_sel_flag=__sel_flag;
			_mstatskey=__mstatskey;
			_stats_frag=__stats_frag;
			_stats_type=__stats_type;
			_no_notices=__no_notices;
			_d_rcv_oldest=__d_rcv_oldest;
			_d_rcv_oldest_noNull=__d_rcv_oldest_noNull;
			_assgn_id_oldest=__assgn_id_oldest;
			_d_pub_request_earliest=__d_pub_request_earliest;
			_d_pub_request_earliest_noNull=__d_pub_request_earliest_noNull;
			_assgn_id_earliest=__assgn_id_earliest;
		}

		/// <summary>
		/// Runs once, before the first instance is created or a static member of this type is used.
		/// Looking the type up through GenericComparer alone does not trigger it, so the comparer
		/// table exists only after this type itself has been touched.
		/// </summary>
		static ROCMonthlyStatsData(){
			/**
			 * register generic comparer for this type
			 */
			Hashtable comparers = new Hashtable();
			// The table is registered before it is filled. Because the Hashtable is shared by
			// reference, the entries added below still show through the registry.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.ROCMonthlyStatsData"] = comparers;
			//first try to add superclass classcomparers
			ROCMonthlyStatsData wsuper = new ROCMonthlyStatsData ();
			Hashtable superComparers = (Hashtable)
				   GenericComparer.comparersByType [wsuper.GetType().BaseType.FullName];
			// If nothing is registered under the base type's full name, only this type's own keys
			// are added.
			if (superComparers != null)
			{
				IDictionaryEnumerator ienum = superComparers.GetEnumerator();
				while (ienum.MoveNext())
				{
					// Inherited entries are copied first, so a key set below with the same name
					// replaces the base type's comparer.
					comparers [ienum.Key] = ienum.Value;
				}
			}
			// For example, key '-no_notices' orders rows from most to fewest no_notices, while
			// 'no_notices' and '+no_notices' give the reverse order.
			comparers["sel_flag"] = new ROCMonthlyStatsData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new ROCMonthlyStatsData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new ROCMonthlyStatsData_sel_flag_DESC_Comparer();
			comparers["mstatskey"] = new ROCMonthlyStatsData_mstatskey_ASC_Comparer();
			comparers["+mstatskey"] = new ROCMonthlyStatsData_mstatskey_ASC_Comparer();
			comparers["-mstatskey"] = new ROCMonthlyStatsData_mstatskey_DESC_Comparer();
			comparers["stats_frag"] = new ROCMonthlyStatsData_stats_frag_ASC_Comparer();
			comparers["+stats_frag"] = new ROCMonthlyStatsData_stats_frag_ASC_Comparer();
			comparers["-stats_frag"] = new ROCMonthlyStatsData_stats_frag_DESC_Comparer();
			comparers["stats_type"] = new ROCMonthlyStatsData_stats_type_ASC_Comparer();
			comparers["+stats_type"] = new ROCMonthlyStatsData_stats_type_ASC_Comparer();
			comparers["-stats_type"] = new ROCMonthlyStatsData_stats_type_DESC_Comparer();
			comparers["no_notices"] = new ROCMonthlyStatsData_no_notices_ASC_Comparer();
			comparers["+no_notices"] = new ROCMonthlyStatsData_no_notices_ASC_Comparer();
			comparers["-no_notices"] = new ROCMonthlyStatsData_no_notices_DESC_Comparer();
			comparers["d_rcv_oldest"] = new ROCMonthlyStatsData_d_rcv_oldest_ASC_Comparer();
			comparers["+d_rcv_oldest"] = new ROCMonthlyStatsData_d_rcv_oldest_ASC_Comparer();
			comparers["-d_rcv_oldest"] = new ROCMonthlyStatsData_d_rcv_oldest_DESC_Comparer();
			comparers["assgn_id_oldest"] = new ROCMonthlyStatsData_assgn_id_oldest_ASC_Comparer();
			comparers["+assgn_id_oldest"] = new ROCMonthlyStatsData_assgn_id_oldest_ASC_Comparer();
			comparers["-assgn_id_oldest"] = new ROCMonthlyStatsData_assgn_id_oldest_DESC_Comparer();
			comparers["d_pub_request_earliest"] = new ROCMonthlyStatsData_d_pub_request_earliest_ASC_Comparer();
			comparers["+d_pub_request_earliest"] = new ROCMonthlyStatsData_d_pub_request_earliest_ASC_Comparer();
			comparers["-d_pub_request_earliest"] = new ROCMonthlyStatsData_d_pub_request_earliest_DESC_Comparer();
			comparers["assgn_id_earliest"] = new ROCMonthlyStatsData_assgn_id_earliest_ASC_Comparer();
			comparers["+assgn_id_earliest"] = new ROCMonthlyStatsData_assgn_id_earliest_ASC_Comparer();
			comparers["-assgn_id_earliest"] = new ROCMonthlyStatsData_assgn_id_earliest_DESC_Comparer();

		}


		public bool sel_flag
		{
			get
			{
				return _sel_flag; 
			}
			set
			{
				_sel_flag = value;
			}

		}
		public int mstatskey
		{
			get
			{
				return _mstatskey; 
			}
			set
			{
				_mstatskey = value;
			}

		}
		public int stats_frag
		{
			get
			{
				return _stats_frag; 
			}
			set
			{
				_stats_frag = value;
			}

		}
		public int stats_type
		{
			get
			{
				return _stats_type; 
			}
			set
			{
				_stats_type = value;
			}

		}
		public int no_notices
		{
			get
			{
				return _no_notices; 
			}
			set
			{
				_no_notices = value;
			}

		}
		public string d_rcv_oldest_noNull
		{
			get
			{
				return _d_rcv_oldest_noNull; 
			}
			set
			{
				_d_rcv_oldest_noNull = value;
			}

		}
		public System.DateTime d_rcv_oldest
		{
			get
			{
				return _d_rcv_oldest; 
			}
			set
			{
				_d_rcv_oldest = value;
			}

		}
		public string assgn_id_oldest
		{
			get
			{
				return _assgn_id_oldest; 
			}
			set
			{
				_assgn_id_oldest = value;
			}

		}
		public string d_pub_request_earliest_noNull
		{
			get
			{
				return _d_pub_request_earliest_noNull; 
			}
			set
			{
				_d_pub_request_earliest_noNull = value;
			}

		}
		public System.DateTime d_pub_request_earliest
		{
			get
			{
				return _d_pub_request_earliest; 
			}
			set
			{
				_d_pub_request_earliest = value;
			}

		}
		public string assgn_id_earliest
		{
			get
			{
				return _assgn_id_earliest; 
			}
			set
			{
				_assgn_id_earliest = value;
			}

		}
	}

	/// <summary>
	///  sel_flag sorting asc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_sel_flag_ASC_Comparer: IComparer
	{
		/// <summary>
		/// The cast throws InvalidCastException for any other type, and a null argument throws on
		/// the property access. false sorts before true, so unselected rows come first.
		/// </summary>
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			return a.sel_flag.CompareTo (b.sel_flag);
		}
	}
	/// <summary>
	///  sel_flag sorting desc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_sel_flag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			// Reverses the sign, so selected rows come first.
			return -a.sel_flag.CompareTo (b.sel_flag);
		}
	}

	/// <summary>
	///  mstatskey sorting asc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_mstatskey_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			// Int32.CompareTo avoids subtraction, so keys of opposite sign near the int limits
			// still compare correctly.
			return a.mstatskey.CompareTo (b.mstatskey);
		}
	}
	/// <summary>
	///  mstatskey sorting desc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_mstatskey_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			// Ties return 0, and no second field is used to break them.
			return -a.mstatskey.CompareTo (b.mstatskey);
		}
	}

	/// <summary>
	///  stats_frag sorting asc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_stats_frag_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			// Here stats_frag is compared as an int, unlike the string stats_frag in
			// ROCRefStatsFragData.
			return a.stats_frag.CompareTo (b.stats_frag);
		}
	}
	/// <summary>
	///  stats_frag sorting desc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_stats_frag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			return -a.stats_frag.CompareTo (b.stats_frag);
		}
	}

	/// <summary>
	///  stats_type sorting asc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_stats_type_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			return a.stats_type.CompareTo (b.stats_type);
		}
	}
	/// <summary>
	///  stats_type sorting desc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_stats_type_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			return -a.stats_type.CompareTo (b.stats_type);
		}
	}

	/// <summary>
	///  no_notices sorting asc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_no_notices_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			// Example: no_notices 5 against 12 gives -1 here and 1 in the descending comparer.
			return a.no_notices.CompareTo (b.no_notices);
		}
	}
	/// <summary>
	///  no_notices sorting desc class for ROCMonthlyStats
	/// </summary>
	public class ROCMonthlyStatsData_no_notices_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCMonthlyStatsData a = (ROCMonthlyStatsData) x;
			ROCMonthlyStatsData b = (ROCMonthlyStatsData) y;
			return -a.no_notices.CompareTo (b.no_notices);
		}
	}

}
