/*
 * Holds one id and stats_type text pair. On first use of the type, it registers a Hashtable of
 * comparers under its full type name in GenericComparer.comparersByType. It copies any comparers
 * stored for the base type, then adds ascending entries under 'name' and '+name' and descending
 * ones under '-name' for sel_flag, id and stats_type. The text comparers place null values first
 * when ascending and last when descending.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Collections;
	using brivodex.br.ge06.utils;

	/// <summary>
	/// ROCRefStatsType data bean 
	/// </summary>
	public class ROCRefStatsTypeData:ISelectFlaggable
	{
		/// <summary>
		/// The consumer does not fill this flag, so it stays false unless it is set explicitly.
		/// </summary>
		protected bool _sel_flag;
		protected int _id;
		protected string _stats_type;


		/// <summary>
		/// Leaves id at 0 and stats_type null. The static constructor creates one only to read its
		/// base type.
		/// </summary>
		public ROCRefStatsTypeData(){}

		public ROCRefStatsTypeData(bool __sel_flag, int __id, string __stats_type){
			_sel_flag=__sel_flag;
			_id=__id;
			_stats_type=__stats_type;
		}

		static ROCRefStatsTypeData(){
			/**
			 * register generic comparer for this type
			 */
			Hashtable comparers = new Hashtable();
			// The registry entry points at the same Hashtable that is filled below, so registering
			// it early loses nothing.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.ROCRefStatsTypeData"] = comparers;
			//first try to add superclass classcomparers
			ROCRefStatsTypeData wsuper = new ROCRefStatsTypeData ();
			Hashtable superComparers = (Hashtable)
				   GenericComparer.comparersByType [wsuper.GetType().BaseType.FullName];
			if (superComparers != null)
			{
				IDictionaryEnumerator ienum = superComparers.GetEnumerator();
				while (ienum.MoveNext())
				{
					// Base-type entries go in before this type's own keys, so the assignments
					// below win on a name clash.
					comparers [ienum.Key] = ienum.Value;
				}
			}
			comparers["sel_flag"] = new ROCRefStatsTypeData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new ROCRefStatsTypeData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new ROCRefStatsTypeData_sel_flag_DESC_Comparer();
			comparers["id"] = new ROCRefStatsTypeData_id_ASC_Comparer();
			comparers["+id"] = new ROCRefStatsTypeData_id_ASC_Comparer();
			comparers["-id"] = new ROCRefStatsTypeData_id_DESC_Comparer();
			comparers["stats_type"] = new ROCRefStatsTypeData_stats_type_ASC_Comparer();
			comparers["+stats_type"] = new ROCRefStatsTypeData_stats_type_ASC_Comparer();
			comparers["-stats_type"] = new ROCRefStatsTypeData_stats_type_DESC_Comparer();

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
		public string stats_type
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
	}

	/// <summary>
	///  sel_flag sorting asc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_sel_flag_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			// Boolean.CompareTo ranks false below true. A null argument, or one of another type,
			// throws during the cast or the property read.
			return a.sel_flag.CompareTo (b.sel_flag);
		}
	}
	/// <summary>
	///  sel_flag sorting desc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_sel_flag_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			return -a.sel_flag.CompareTo (b.sel_flag);
		}
	}

	/// <summary>
	///  id sorting asc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_id_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			// Example: id 4 against 9 returns -1, so 4 sorts first.
			return a.id.CompareTo (b.id);
		}
	}
	/// <summary>
	///  id sorting desc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_id_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			// Reverses the sign of the ascending result, so larger ids come first.
			return -a.id.CompareTo (b.id);
		}
	}

	/// <summary>
	///  stats_type sorting asc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_stats_type_ASC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			// These checks must come before CompareTo, which would throw when called on a null
			// string; two nulls are treated as equal.
			if (a.stats_type == null && b.stats_type == null) {return 0;}
			if (a.stats_type == null) { return -1;}
			if (b.stats_type == null) { return 1;}
			// The comparison is culture-sensitive through String.CompareTo, so text order follows
			// the current culture.
			return a.stats_type.CompareTo (b.stats_type);
		}
	}
	/// <summary>
	///  stats_type sorting desc class for ROCRefStatsType
	/// </summary>
	public class ROCRefStatsTypeData_stats_type_DESC_Comparer: IComparer
	{
		public int Compare (object x, object y)
		{
			ROCRefStatsTypeData a = (ROCRefStatsTypeData) x;
			ROCRefStatsTypeData b = (ROCRefStatsTypeData) y;
			if (a.stats_type == null && b.stats_type == null) {return 0;}
			// With {null, 'x', 'y'} the result is 'y', 'x', null, the exact reverse of the
			// ascending comparer.
			if (a.stats_type == null)  {return 1;}
			if (b.stats_type == null)  {return -1;}
			return -a.stats_type.CompareTo (b.stats_type);
		}
	}

}
