/*
 * Loads rows holding a next_groupkey value and its d_updated time into Ge06NextGroupkeyData
 * objects and registers comparers for sorting them by either field. The consumer reads the two
 * columns from the given offset in FieldsForSQL order. The static constructor stores a per-type
 * comparer table in GenericComparer.comparersByType under the class's full name, keyed by field
 * name with an optional + or - prefix.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Data;
	using System.Collections;
	using brivodex.br.ge06.utils;
	
	

	public class Ge06NextGroupkeyConsumer : ReaderConsumer<Ge06NextGroupkeyData>
	{
		
		//get fields used in SQL
		public override string FieldsForSQL { 
			get {
				return " t.next_groupkey " + 
				" ,  t.d_updated ";
			}
		}


		//get # of fields for SQL
		public override int FieldCount { 
			get {
				// Matches the two columns in FieldsForSQL, since AddRow reads offset and offset+1.
				return 2;
			}
		}

		//add proper row/s
		public override void AddRow(IDataReader rdr, int offset)
		{
			Ge06NextGroupkeyData row = new Ge06NextGroupkeyData();
			// Neither column is null-checked: a null value, or one that is not a boxed Int32 or
			// DateTime, throws InvalidCastException on unboxing.
			row.next_groupkey = (int) rdr.GetValue(offset);
			row.d_updated = (DateTime) rdr.GetValue(1+offset);

			rows.Add(row);
		}
	}

	public class Ge06NextGroupkeyData
	{

		//fields
		
		protected int _next_groupkey;

		protected DateTime _d_updated;

		//empty constructor
		public Ge06NextGroupkeyData(){}

		//primary key constructor 
		public Ge06NextGroupkeyData(
		int __next_groupkey, 
		DateTime __d_updated)
		{
			_next_groupkey = __next_groupkey;
			_d_updated = __d_updated;
		}

		//init comparers by type (fields)
		#region comparers

		static Ge06NextGroupkeyData()
		{
			Hashtable comparersByType = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.Ge06NextGroupkeyData"] = comparersByType;

			Ge06NextGroupkeyData me = new Ge06NextGroupkeyData();
			// Copies any comparers registered for the base type first, so the field entries below
			// replace inherited ones that have the same key.
			Hashtable parentComparers = (Hashtable) GenericComparer.comparersByType[me.GetType().BaseType.FullName];
			if (parentComparers != null) {
				IDictionaryEnumerator parentEnumerator = parentComparers.GetEnumerator();
				while (parentEnumerator.MoveNext()) {
					comparersByType[parentEnumerator.Key] = parentEnumerator.Value;
				}
			}

			// Bare and + keys map to ascending order and - keys to descending, e.g. "-d_updated"
			// puts the newest row first.
			comparersByType["next_groupkey"] = new Ge06NextGroupkeyData_next_groupkey_ASC_Comparer();
			comparersByType["+next_groupkey"] = new Ge06NextGroupkeyData_next_groupkey_ASC_Comparer();
			comparersByType["-next_groupkey"] = new Ge06NextGroupkeyData_next_groupkey_DESC_Comparer();
			comparersByType["d_updated"] = new Ge06NextGroupkeyData_d_updated_ASC_Comparer();
			comparersByType["+d_updated"] = new Ge06NextGroupkeyData_d_updated_ASC_Comparer();
			comparersByType["-d_updated"] = new Ge06NextGroupkeyData_d_updated_DESC_Comparer();
		}
		#endregion

		#region properties

		public int next_groupkey
		{
			set { _next_groupkey = value;}
			get { return _next_groupkey; }
		}

		public DateTime d_updated
		{
			set { _d_updated = value;}
			get { return _d_updated; }
		}


		#endregion

	}

	#region comparers
	public class Ge06NextGroupkeyData_next_groupkey_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return ((Ge06NextGroupkeyData) x).next_groupkey.CompareTo( ((Ge06NextGroupkeyData) y).next_groupkey);
		}
	}
	public class Ge06NextGroupkeyData_next_groupkey_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Flips the sign of the ascending result, e.g. keys 4 and 9 give -(-1) = 1, so 9 sorts
			// first.
			return -((Ge06NextGroupkeyData) x).next_groupkey.CompareTo( ((Ge06NextGroupkeyData) y).next_groupkey);
		}
	}
	public class Ge06NextGroupkeyData_d_updated_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			Ge06NextGroupkeyData dataX = (Ge06NextGroupkeyData) x;
			Ge06NextGroupkeyData dataY = (Ge06NextGroupkeyData) y;
			return dataX.d_updated.CompareTo(dataY.d_updated);
		}
	}
	public class Ge06NextGroupkeyData_d_updated_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			Ge06NextGroupkeyData dataX = (Ge06NextGroupkeyData) x;
			Ge06NextGroupkeyData dataY = (Ge06NextGroupkeyData) y;
			// The same negation applies to times, so the later d_updated sorts before the earlier
			// one.
			return -dataX.d_updated.CompareTo(dataY.d_updated);
		}
	}
	#endregion

}
