/*
 * Maps rows of a three-column query into Ge06LTestsSchedule_X_RefData objects and registers named
 * comparers for sorting them. The consumer exposes the column list and its count, and AddRow reads
 * one row's columns in that same order, starting at the given offset. The data class's static
 * constructor publishes a per-type comparer table in GenericComparer.comparersByType under the
 * class's full name. The table is keyed by field name, with an optional + or - prefix.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Data;
	using System.Collections;
	using brivodex.br.ge06.utils;
	
	

	public class Ge06LTestsSchedule_X_RefConsumer : ReaderConsumer<Ge06LTestsSchedule_X_RefData>
	{
		
		//get fields used in SQL
		public override string FieldsForSQL { 
			get {
				return " t.TestPackageId " + 
				" ,  t.terrakey " + 
				" ,  t.result_file ";
			}
		}


		//get # of fields for SQL
		public override int FieldCount { 
			get {
				// Must equal the number of columns in FieldsForSQL, since AddRow reads positions
				// offset through offset+2.
				return 3;
			}
		}

		//add proper row/s
		public override void AddRow(IDataReader rdr, int offset)
		{
			object obj;
			Ge06LTestsSchedule_X_RefData row = new Ge06LTestsSchedule_X_RefData();
			// Unboxing casts need each value to be a boxed Int32, so a null or differently typed
			// column throws InvalidCastException; only result_file is null-checked.
			row.TestPackageId = (int) rdr.GetValue(offset);
			row.terrakey = (int) rdr.GetValue(1+offset);
			obj = rdr.GetValue(2+offset);
			// When the column is null, result_file is left unset and stays null.
			if (!IsNull(obj))
			{
				row.result_file = (byte[]) obj;
			}

			rows.Add(row);
		}
	}

	public class Ge06LTestsSchedule_X_RefData
	{

		//fields
		
		protected int _TestPackageId;

		protected int _terrakey;

		protected byte[] _result_file;

		//empty constructor
		public Ge06LTestsSchedule_X_RefData(){}

		//primary key constructor 
		public Ge06LTestsSchedule_X_RefData(
		int __TestPackageId, 
		int __terrakey, 
		byte[] __result_file)
		{
			_TestPackageId = __TestPackageId;
			_terrakey = __terrakey;
			_result_file = __result_file;
		}

		//init comparers by type (fields)
		#region comparers

		static Ge06LTestsSchedule_X_RefData()
		{
			// The table is registered under the full type name before it is filled, so every entry
			// added below lands in the registered table.
			Hashtable comparersByType = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.Ge06LTestsSchedule_X_RefData"] = comparersByType;

			Ge06LTestsSchedule_X_RefData me = new Ge06LTestsSchedule_X_RefData();
			// Entries registered for the base type are copied first, so the assignments below
			// override any inherited key of the same name; when the base has no table, nothing is
			// copied.
			Hashtable parentComparers = (Hashtable) GenericComparer.comparersByType[me.GetType().BaseType.FullName];
			if (parentComparers != null) {
				IDictionaryEnumerator parentEnumerator = parentComparers.GetEnumerator();
				while (parentEnumerator.MoveNext()) {
					comparersByType[parentEnumerator.Key] = parentEnumerator.Value;
				}
			}

			// A bare field name and a +name both select ascending order, while -name selects
			// descending; result_file has no comparer, so it cannot be used as a sort key.
			comparersByType["TestPackageId"] = new Ge06LTestsSchedule_X_RefData_TestPackageId_ASC_Comparer();
			comparersByType["+TestPackageId"] = new Ge06LTestsSchedule_X_RefData_TestPackageId_ASC_Comparer();
			comparersByType["-TestPackageId"] = new Ge06LTestsSchedule_X_RefData_TestPackageId_DESC_Comparer();
			comparersByType["terrakey"] = new Ge06LTestsSchedule_X_RefData_terrakey_ASC_Comparer();
			comparersByType["+terrakey"] = new Ge06LTestsSchedule_X_RefData_terrakey_ASC_Comparer();
			comparersByType["-terrakey"] = new Ge06LTestsSchedule_X_RefData_terrakey_DESC_Comparer();
		}
		#endregion

		#region properties

		public int TestPackageId
		{
			set { _TestPackageId = value;}
			get { return _TestPackageId; }
		}

		public int terrakey
		{
			set { _terrakey = value;}
			get { return _terrakey; }
		}

		public byte[] result_file
		{
			set { _result_file = value;}
			get { return _result_file; }
		}


		#endregion

	}

	#region comparers
	public class Ge06LTestsSchedule_X_RefData_TestPackageId_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Casts both arguments, so an object of another type throws InvalidCastException and a
			// null argument throws NullReferenceException.
			return ((Ge06LTestsSchedule_X_RefData) x).TestPackageId.CompareTo( ((Ge06LTestsSchedule_X_RefData) y).TestPackageId);
		}
	}
	public class Ge06LTestsSchedule_X_RefData_TestPackageId_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Negates the ascending result, e.g. ids 3 and 7 give -(-1) = 1, which places 7 first.
			return -((Ge06LTestsSchedule_X_RefData) x).TestPackageId.CompareTo( ((Ge06LTestsSchedule_X_RefData) y).TestPackageId);
		}
	}
	public class Ge06LTestsSchedule_X_RefData_terrakey_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return ((Ge06LTestsSchedule_X_RefData) x).terrakey.CompareTo( ((Ge06LTestsSchedule_X_RefData) y).terrakey);
		}
	}
	public class Ge06LTestsSchedule_X_RefData_terrakey_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return -((Ge06LTestsSchedule_X_RefData) x).terrakey.CompareTo( ((Ge06LTestsSchedule_X_RefData) y).terrakey);
		}
	}
	#endregion

}
