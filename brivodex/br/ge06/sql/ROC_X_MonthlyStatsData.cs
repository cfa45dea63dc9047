/*
 * Holds an mstatskey and its d_stats date. Its static constructor registers this type's comparer
 * table in GenericComparer.comparersByType under its full name. It first copies whatever is
 * registered under the base type's full name, then maps 'name' and '+name' to ascending comparers
 * and '-name' to descending ones for sel_flag, mstatskey and d_stats. Every comparer below casts
 * both arguments to this type, so mixing types in one sorted collection throws.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Collections;
	using brivodex.br.ge06.utils;

	/// <summary>
	/// ROC_X_MonthlyStats data bean 
	/// </summary>
	public class ROC_X_MonthlyStatsData:ISelectFlaggable
	{
		/// <summary>
		/// The reader consumer does not set this flag, so it stays false until it is assigned.
		/// </summary>
		protected bool _sel_flag;
		protected int _mstatskey;
		/// <summary>
		/// Holds DateTime.MinValue until it is assigned; unlike the dates in ROCMonthlyStatsData,
		/// it has no display-string companion.
		/// </summary>
		protected System.DateTime _d_stats;


		/// <summary>
		/// Leaves mstatskey at 0 and d_stats at DateTime.MinValue. The static constructor uses such
		/// an instance to look up the base type.
		/// </summary>
		public ROC_X_MonthlyStatsData(){}

		public ROC_X_MonthlyStatsData(bool __sel_flag, int __mstatskey, System.DateTime __d_stats){
			_sel_flag=__sel_flag;
			_mstatskey=__mstatskey;
			_d_stats=__d_stats;
		}

		static ROC_X_MonthlyStatsData(){
			/**
			 * register generic comparer for this type
			 */
			Hashtable comparers = new Hashtable();
			// Registering before filling is fine because the registry holds a reference to this
			// same Hashtable.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.ROC_X_MonthlyStatsData"] = comparers;
			//first try to add superclass classcomparers
			ROC_X_MonthlyStatsData wsuper = new ROC_X_MonthlyStatsData ();
			Hashtable superComparers = (Hashtable)
				   GenericComparer.comparersByType [wsuper.GetType().BaseType.FullName];
			// When no table exists for the base type's full name, the copy step is skipped.
			if (superComparers != null)
			{
				IDictionaryEnumerator ienum = superComparers.GetEnumerator();
				while (ienum.MoveNext())
				{
					// Inherited comparers are copied before the keys below, so a same-named key
					// set below replaces them.
					comparers [ienum.Key] = ienum.Value;
				}
			}
			// For example, key '-d_stats' sorts the newest date first, while 'd_stats' and
			// '+d_stats' sort the oldest first.
			comparers["sel_flag"] = new ROC_X_MonthlyStatsData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new ROC_X_MonthlyStatsData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new ROC_X_MonthlyStatsData_sel_flag_DESC_Comparer();
			comparers["mstatskey"] = new ROC_X_MonthlyStatsData_mstatskey_ASC_Comparer();
			comparers["+mstatskey"] = new ROC_X_MonthlyStatsData_mstatskey_ASC_Comparer();
			comparers["-mstatskey"] = new ROC_X_MonthlyStatsData_mstatskey_DESC_Comparer();
			comparers["d_stats"] = new ROC_X_MonthlyStatsData_d_stats_ASC_Comparer();
			comparers["+d_stats"] = new ROC_X_MonthlyStatsData_d_stats_ASC_Comparer();
			comparers["-d_stats"] = new ROC_X_MonthlyStatsData_d_stats_DESC_Comparer();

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
		public System.DateTime d_stats
		{
			get
			{
				return _d_stats; 
			}
			set
			{
				_d_stats = value;
			}

		}
	}

	/// <summary>
	///  sel_flag sorting asc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_sel_flag_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			// false ranks before true, and a null argument throws when the property is read.
			return a.sel_flag.CompareTo (b.sel_flag);
		}
	}
	/// <summary>
	///  sel_flag sorting desc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_sel_flag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			return -a.sel_flag.CompareTo (b.sel_flag);
		}
	}

	/// <summary>
	///  mstatskey sorting asc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_mstatskey_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			// Example: mstatskey 10 against 3 returns 1, so 3 sorts first.
			return a.mstatskey.CompareTo (b.mstatskey);
		}
	}
	/// <summary>
	///  mstatskey sorting desc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_mstatskey_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			return -a.mstatskey.CompareTo (b.mstatskey);
		}
	}

	/// <summary>
	///  d_stats sorting asc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_d_stats_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			// DateTime.CompareTo compares ticks only and ignores Kind, so a UTC value and a local
			// value with the same clock reading tie.
			return a.d_stats.CompareTo (b.d_stats);
		}
	}
	/// <summary>
	///  d_stats sorting desc class for ROC_X_MonthlyStats
	/// </summary>
	public class ROC_X_MonthlyStatsData_d_stats_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROC_X_MonthlyStatsData a = (ROC_X_MonthlyStatsData) x;
			ROC_X_MonthlyStatsData b = (ROC_X_MonthlyStatsData) y;
			// Negates the ascending result, so later dates come first and equal dates still return
			// 0.
			return -a.d_stats.CompareTo (b.d_stats);
		}
	}

}
