/*
 * Maps six-column rows carrying TestPackageId, no_notices, adm, job_status and two byte-array
 * columns into Ge06TestsSchedule_X_RefData objects, and registers comparers for sorting them.
 * AddRow reads the columns from the given offset in FieldsForSQL order and null-checks only the
 * two byte-array columns. The static constructor publishes a per-type comparer table in
 * GenericComparer.comparersByType, keyed by field name with an optional + or - prefix.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Data;
	using System.Collections;
	using brivodex.br.ge06.utils;
	
	

	public class Ge06TestsSchedule_X_RefConsumer : ReaderConsumer<Ge06TestsSchedule_X_RefData>
	{
		
		//get fields used in SQL
		public override string FieldsForSQL { 
			get {
				return " t.TestPackageId " + 
				" ,  t.no_notices " + 
				" ,  t.adm " + 
				" ,  t.job_status " + 
				" ,  t.data_in " + 
				" ,  t.data_out ";
			}
		}


		//get # of fields for SQL
		public override int FieldCount { 
			get {
				// Must match the six columns in FieldsForSQL, since AddRow reads offset through
				// offset+5.
				return 6;
			}
		}

		//add proper row/s
		public override void AddRow(IDataReader rdr, int offset)
		{
			object obj;
			Ge06TestsSchedule_X_RefData row = new Ge06TestsSchedule_X_RefData();
			row.TestPackageId = (int) rdr.GetValue(offset);
			// Integer columns are unboxed directly, so a null or a value that is not a boxed Int32
			// throws InvalidCastException.
			row.no_notices = (int) rdr.GetValue(1+offset);
			// adm must not be null, because casting a database null to String throws before Trim
			// runs; Trim strips leading and trailing white space.
			row.adm = ((String)rdr.GetValue(2+offset)).Trim();
			row.job_status = (int) rdr.GetValue(3+offset);
			obj = rdr.GetValue(4+offset);
			// A null data_in or data_out column leaves the property at null rather than an empty
			// array.
			if (!IsNull(obj))
			{
				row.data_in = (byte[]) obj;
			}
			obj = rdr.GetValue(5+offset);
			if (!IsNull(obj))
			{
				row.data_out = (byte[]) obj;
			}
			
			
			rows.Add(row);
		}
	}

	public class Ge06TestsSchedule_X_RefData
	{

		//fields
		
		protected int _TestPackageId;

		protected int _no_notices;

		protected byte[] _data_in;

		protected byte[] _data_out;

		protected String _adm;

		protected int _job_status;

		//empty constructor
		public Ge06TestsSchedule_X_RefData(){}

		//primary key constructor 
		public Ge06TestsSchedule_X_RefData(
		int __TestPackageId, 
		int __no_notices, 
		byte[] __data_in, 
		byte[] __data_out, 
		String __adm, 
		int __job_status)
		{
			// Parameter order differs from the column order read in AddRow: here data_in and
			// data_out come before adm and job_status.
			_TestPackageId = __TestPackageId;
			_no_notices = __no_notices;
			_data_in = __data_in;
			_data_out = __data_out;
			_adm = __adm;
			_job_status = __job_status;
		}

		//init comparers by type (fields)
		#region comparers

		static Ge06TestsSchedule_X_RefData()
		{
			Hashtable comparersByType = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.Ge06TestsSchedule_X_RefData"] = comparersByType;

			Ge06TestsSchedule_X_RefData me = new Ge06TestsSchedule_X_RefData();
			// Comparers already registered for the base type are copied in first, so the
			// assignments below win on any shared key.
			Hashtable parentComparers = (Hashtable) GenericComparer.comparersByType[me.GetType().BaseType.FullName];
			if (parentComparers != null) {
				IDictionaryEnumerator parentEnumerator = parentComparers.GetEnumerator();
				while (parentEnumerator.MoveNext()) {
					comparersByType[parentEnumerator.Key] = parentEnumerator.Value;
				}
			}

			// Only the int and string fields get sort keys, and data_in and data_out have none; a
			// bare or + name picks ascending and - picks descending.
			comparersByType["TestPackageId"] = new Ge06TestsSchedule_X_RefData_TestPackageId_ASC_Comparer();
			comparersByType["+TestPackageId"] = new Ge06TestsSchedule_X_RefData_TestPackageId_ASC_Comparer();
			comparersByType["-TestPackageId"] = new Ge06TestsSchedule_X_RefData_TestPackageId_DESC_Comparer();
			comparersByType["no_notices"] = new Ge06TestsSchedule_X_RefData_no_notices_ASC_Comparer();
			comparersByType["+no_notices"] = new Ge06TestsSchedule_X_RefData_no_notices_ASC_Comparer();
			comparersByType["-no_notices"] = new Ge06TestsSchedule_X_RefData_no_notices_DESC_Comparer();
			comparersByType["adm"] = new Ge06TestsSchedule_X_RefData_adm_ASC_Comparer();
			comparersByType["+adm"] = new Ge06TestsSchedule_X_RefData_adm_ASC_Comparer();
			comparersByType["-adm"] = new Ge06TestsSchedule_X_RefData_adm_DESC_Comparer();
			comparersByType["job_status"] = new Ge06TestsSchedule_X_RefData_job_status_ASC_Comparer();
			comparersByType["+job_status"] = new Ge06TestsSchedule_X_RefData_job_status_ASC_Comparer();
			comparersByType["-job_status"] = new Ge06TestsSchedule_X_RefData_job_status_DESC_Comparer();
		}
		#endregion

		#region properties

		public int TestPackageId
		{
			set { _TestPackageId = value;}
			get { return _TestPackageId; }
		}

		public int no_notices
		{
			set { _no_notices = value;}
			get { return _no_notices; }
		}

		public byte[] data_in
		{
			set { _data_in = value;}
			get { return _data_in; }
		}

		public byte[] data_out
		{
			set { _data_out = value;}
			get { return _data_out; }
		}

		public String adm
		{
			set { _adm = value;}
			get { return _adm; }
		}

		public int job_status
		{
			set { _job_status = value;}
			get { return _job_status; }
		}


		#endregion

	}

	#region comparers
	public class Ge06TestsSchedule_X_RefData_TestPackageId_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Casts both arguments, so an object of another type throws InvalidCastException and a
			// null argument throws NullReferenceException.
			return ((Ge06TestsSchedule_X_RefData) x).TestPackageId.CompareTo( ((Ge06TestsSchedule_X_RefData) y).TestPackageId);
		}
	}
	public class Ge06TestsSchedule_X_RefData_TestPackageId_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Negates the ascending result, e.g. ids 10 and 2 give -(1) = -1, so 10 sorts before
			// 2.
			return -((Ge06TestsSchedule_X_RefData) x).TestPackageId.CompareTo( ((Ge06TestsSchedule_X_RefData) y).TestPackageId);
		}
	}
	public class Ge06TestsSchedule_X_RefData_no_notices_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return ((Ge06TestsSchedule_X_RefData) x).no_notices.CompareTo( ((Ge06TestsSchedule_X_RefData) y).no_notices);
		}
	}
	public class Ge06TestsSchedule_X_RefData_no_notices_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return -((Ge06TestsSchedule_X_RefData) x).no_notices.CompareTo( ((Ge06TestsSchedule_X_RefData) y).no_notices);
		}
	}
	public class Ge06TestsSchedule_X_RefData_adm_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			Ge06TestsSchedule_X_RefData dataX = (Ge06TestsSchedule_X_RefData) x;
			Ge06TestsSchedule_X_RefData dataY = (Ge06TestsSchedule_X_RefData) y;
			// Null adm values sort first: two nulls compare equal, and null against any string
			// returns -1.
			if (dataX.adm == null && dataY.adm == null) return 0;
			if (dataX.adm == null) return -1;
			if (dataY.adm == null) return +1;
			// String.CompareTo compares culture-sensitively under the current culture.
			return dataX.adm.CompareTo(dataY.adm);
		}
	}
	public class Ge06TestsSchedule_X_RefData_adm_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			Ge06TestsSchedule_X_RefData dataX = (Ge06TestsSchedule_X_RefData) x;
			Ge06TestsSchedule_X_RefData dataY = (Ge06TestsSchedule_X_RefData) y;
			if (dataX.adm == null && dataY.adm == null) return 0;
			// Nulls are decided before the negation, so they end up last: null against a string
			// returns 1.
			if (dataX.adm == null) return 1;
			if (dataY.adm == null) return -1;
			return -dataX.adm.CompareTo(dataY.adm);
		}
	}
	public class Ge06TestsSchedule_X_RefData_job_status_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			return ((Ge06TestsSchedule_X_RefData) x).job_status.CompareTo( ((Ge06TestsSchedule_X_RefData) y).job_status);
		}
	}
	public class Ge06TestsSchedule_X_RefData_job_status_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){
			// Higher job_status values sort first, e.g. statuses 1 and 3 give -(-1) = 1, so 3
			// comes before 1.
			return -((Ge06TestsSchedule_X_RefData) x).job_status.CompareTo( ((Ge06TestsSchedule_X_RefData) y).job_status);
		}
	}
	#endregion

}
