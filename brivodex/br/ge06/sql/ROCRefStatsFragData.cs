/*
 * Holds one id and stats_frag text pair. Its static constructor registers a sort-comparer table
 * under its full type name in GenericComparer.comparersByType, first copying any base-type
 * entries. For sel_flag, id and stats_frag, the keys 'name' and '+name' map to ascending comparers
 * and '-name' maps to descending. The string comparers rank null before any text when ascending
 * and after it when descending.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Collections;
	using brivodex.br.ge06.utils;

	/// <summary>
	/// ROCRefStatsFrag data bean 
	/// </summary>
	public class ROCRefStatsFragData:ISelectFlaggable
	{
		/// <summary>
		/// The consumer never sets this flag, so it starts false.
		/// </summary>
		protected bool _sel_flag;
		protected int _id;
		protected string _stats_frag;


		/// <summary>
		/// Leaves id at 0 and stats_frag null. The static constructor also builds one of these just
		/// to find the base type.
		/// </summary>
		public ROCRefStatsFragData(){}

		public ROCRefStatsFragData(bool __sel_flag, int __id, string __stats_frag){
			_sel_flag=__sel_flag;
			_id=__id;
			_stats_frag=__stats_frag;
		}

		static ROCRefStatsFragData(){
			/**
			 * register generic comparer for this type
			 */
			Hashtable comparers = new Hashtable();
			// Registered before it is filled; entries added afterwards appear through the shared
			// Hashtable reference.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.ROCRefStatsFragData"] = comparers;
			//first try to add superclass classcomparers
			ROCRefStatsFragData wsuper = new ROCRefStatsFragData ();
			Hashtable superComparers = (Hashtable)
				   GenericComparer.comparersByType [wsuper.GetType().BaseType.FullName];
			if (superComparers != null)
			{
				IDictionaryEnumerator ienum = superComparers.GetEnumerator();
				while (ienum.MoveNext())
				{
					// Copied first, so same-named keys assigned below override inherited
					// comparers.
					comparers [ienum.Key] = ienum.Value;
				}
			}
			comparers["sel_flag"] = new ROCRefStatsFragData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new ROCRefStatsFragData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new ROCRefStatsFragData_sel_flag_DESC_Comparer();
			comparers["id"] = new ROCRefStatsFragData_id_ASC_Comparer();
			comparers["+id"] = new ROCRefStatsFragData_id_ASC_Comparer();
			comparers["-id"] = new ROCRefStatsFragData_id_DESC_Comparer();
			comparers["stats_frag"] = new ROCRefStatsFragData_stats_frag_ASC_Comparer();
			comparers["+stats_frag"] = new ROCRefStatsFragData_stats_frag_ASC_Comparer();
			comparers["-stats_frag"] = new ROCRefStatsFragData_stats_frag_DESC_Comparer();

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
		public int id
		{
			get
			{
				return _id; 
			}
			set
			{
				_id = value;
			}

		}
		public string stats_frag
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
	}

	/// <summary>
	///  sel_flag sorting asc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_sel_flag_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			// false sorts before true. A null argument or one of another type throws on the cast
			// or the property access.
			return a.sel_flag.CompareTo (b.sel_flag);
		}
	}
	/// <summary>
	///  sel_flag sorting desc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_sel_flag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			return -a.sel_flag.CompareTo (b.sel_flag);
		}
	}

	/// <summary>
	///  id sorting asc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_id_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			// Sorts by id ascending using Int32.CompareTo rather than subtraction.
			return a.id.CompareTo (b.id);
		}
	}
	/// <summary>
	///  id sorting desc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_id_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			// Reverses the sign of Int32.CompareTo. Comparing id 2 against 7 gives 1, so 7 comes
			// first.
			return -a.id.CompareTo (b.id);
		}
	}

	/// <summary>
	///  stats_frag sorting asc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_stats_frag_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			// Nulls are handled first because calling CompareTo on a null string would throw; two
			// nulls compare as equal.
			if (a.stats_frag == null && b.stats_frag == null) {return 0;}
			if (a.stats_frag == null) { return -1;}
			if (b.stats_frag == null) { return 1;}
			// String.CompareTo uses the current culture, so the order can change with the thread's
			// culture settings.
			return a.stats_frag.CompareTo (b.stats_frag);
		}
	}
	/// <summary>
	///  stats_frag sorting desc class for ROCRefStatsFrag
	/// </summary>
	public class ROCRefStatsFragData_stats_frag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsFragData a = (ROCRefStatsFragData) x;
			ROCRefStatsFragData b = (ROCRefStatsFragData) y;
			if (a.stats_frag == null && b.stats_frag == null) {return 0;}
			// Mirrors the ascending rules: {null, 'a', 'b'} sorts to 'b', 'a', null.
			if (a.stats_frag == null)  {return 1;}
			if (b.stats_frag == null)  {return -1;}
			return -a.stats_frag.CompareTo (b.stats_frag);
		}
	}

}
