/*
 * Turns six-column test schedule rows into Ge06TestsScheduleData objects and registers sort
 * comparers for each stored field. AddRow reads the columns from the given offset in FieldsForSQL
 * order and trims the owner text. It turns each nullable request or completion date into a
 * DateTime plus a display string, using DateTime's default value and an empty string when the
 * column is null. The static constructor publishes a comparer table under the class's full name in
 * GenericComparer.comparersByType, using + or bare names for ascending and - for descending. The
 * owner comparers place nulls first when ascending and last when descending.
 */
namespace brivodex.br.ge06.sql
{
	using System;
	using System.Data;
	using System.Collections;
	using brivodex.br.ge06.utils;
	
	

	public class Ge06TestsScheduleConsumer : ReaderConsumer<Ge06TestsScheduleData>
	{
		
		//get fields used in SQL
		public override string FieldsForSQL { 
			get {
				return " t.TestPackageId " + 
				" ,  t.owner " + 
				" ,  t.job_status " + 
				" ,  t.job_type " + 
				" ,  t.d_request " + 
				" ,  t.d_complete ";
			}
		}


		//get # of fields for SQL
		public override int FieldCount { 
			get {
				// Equals the six columns listed above, since AddRow reads offset through offset+5;
				// adding a column means changing FieldsForSQL, FieldCount and AddRow together.
				return 6;
			}
		}

		//add proper row/s
		public override void AddRow(IDataReader rdr, int offset)
		{
			object obj;
			Ge06TestsScheduleData row = new Ge06TestsScheduleData();
			row.TestPackageId = (int) rdr.GetValue(offset);
			// Casting to String throws InvalidCastException if owner is null, so that column must
			// hold text; Trim removes leading and trailing white space, so "  ab  " is stored as
			// "ab".
			row.owner = ((String)rdr.GetValue(1+offset)).Trim();
			// Columns are read as job_status then job_type, while the field and constructor order
			// is job_type then job_status.
			row.job_status = (int) rdr.GetValue(2+offset);
			row.job_type = (int) rdr.GetValue(3+offset);
			obj = rdr.GetValue(4+offset);
			// A present date is stored as is and formatted with ToShortDateString, which follows
			// the current culture.
			if (!IsNull(obj)) {
				row.d_request = (DateTime) obj;
				row.d_request_noNull = row.d_request.ToShortDateString();
			} else {
				// A null date becomes DateTime's default value (DateTime.MinValue), so such rows
				// sort before every real date in the ascending date comparers; the text form is
				// left empty.
				row.d_request = new DateTime();
				row.d_request_noNull = "";
			}
			obj = rdr.GetValue(5+offset);
			if (!IsNull(obj)) {
				row.d_complete = (DateTime) obj;
				row.d_complete_noNull = row.d_complete.ToShortDateString();
			} else {
				row.d_complete = new DateTime();
				row.d_complete_noNull = "";
			}

			rows.Add(row);
		}
	}

	public class Ge06TestsScheduleData
	{

		//fields
		
		protected int _TestPackageId;

		protected String _owner;

		protected int _job_type;

		protected int _job_status;

		/// <summary>
		/// Text form of _d_request: its short date string, or empty when the column was null;
		/// _d_complete_noNull follows the same rule for _d_complete.
		/// </summary>
		protected String _d_request_noNull;

		protected DateTime _d_request;

		protected String _d_complete_noNull;

		protected DateTime _d_complete;

		//empty constructor
		public Ge06TestsScheduleData(){}

		//primary key constructor 
		public Ge06TestsScheduleData(
		int __TestPackageId, 
		String __owner, 
		int __job_type, 
		int __job_status, 
		DateTime __d_request, 
		String __d_request_noNull, 
		DateTime __d_complete, 
		String __d_complete_noNull)
		{
			// Takes job_type before job_status, and each DateTime before its text form; the text
			// is stored as given and is not derived from the date.
			_TestPackageId = __TestPackageId;
			_owner = __owner;
			_job_type = __job_type;
			_job_status = __job_status;
			_d_request = __d_request;
			_d_request_noNull = __d_request_noNull;
			_d_complete = __d_complete;
			_d_complete_noNull = __d_complete_noNull;
		}

		//init comparers by type (fields)
		#region comparers

		static Ge06TestsScheduleData()
		{
			Hashtable comparersByType = new Hashtable();
			// Registered before it is filled, so the entries below go into a table that
			// GenericComparer can already reach.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.Ge06TestsScheduleData"] = comparersByType;

			Ge06TestsScheduleData me = new Ge06TestsScheduleData();
			// Base-type comparers are copied first, so the field keys added below override any
			// inherited key with the same name.
			Hashtable parentComparers = (Hashtable) GenericComparer.comparersByType[me.GetType().BaseType.FullName];
			if (parentComparers != null) {
				IDictionaryEnumerator parentEnumerator = parentComparers.GetEnumerator();
				while (parentEnumerator.MoveNext()) {
					comparersByType[parentEnumerator.Key] = parentEnumerator.Value;
				}
			}

			// Every stored field except the two text date forms gets three keys: bare and + for
			// ascending, - for descending.
			comparersByType["TestPackageId"] = new Ge06TestsScheduleData_TestPackageId_ASC_Comparer();
			comparersByType["+TestPackageId"] = new Ge06TestsScheduleData_TestPackageId_ASC_Comparer();
			comparersByType["-TestPackageId"] = new Ge06TestsScheduleData_TestPackageId_DESC_Comparer();
			comparersByType["owner"] = new Ge06TestsScheduleData_owner_ASC_Comparer();
			comparersByType["+owner"] = new Ge06TestsScheduleData_owner_ASC_Comparer();
			comparersByType["-owner"] = new Ge06TestsScheduleData_owner_DESC_Comparer();
			comparersByType["job_type"] = new Ge06TestsScheduleData_job_type_ASC_Comparer();
			comparersByType["+job_type"] = new Ge06TestsScheduleData_job_type_ASC_Comparer();
			comparersByType["-job_type"] = new Ge06TestsScheduleData_job_type_DESC_Comparer();
			comparersByType["job_status"] = new Ge06TestsScheduleData_job_status_ASC_Comparer();
			comparersByType["+job_status"] = new Ge06TestsScheduleData_job_status_ASC_Comparer();
			comparersByType["-job_status"] = new Ge06TestsScheduleData_job_status_DESC_Comparer();
			comparersByType["d_request"] = new Ge06TestsScheduleData_d_request_ASC_Comparer();
			comparersByType["+d_request"] = new Ge06TestsScheduleData_d_request_ASC_Comparer();
			comparersByType["-d_request"] = new Ge06TestsScheduleData_d_request_DESC_Comparer();
			comparersByType["d_complete"] = new Ge06TestsScheduleData_d_complete_ASC_Comparer();
			comparersByType["+d_complete"] = new Ge06TestsScheduleData_d_complete_ASC_Comparer();
			comparersByType["-d_complete"] = new Ge06TestsScheduleData_d_complete_DESC_Comparer();
		}
		#endregion

		#region properties

		public int TestPackageId
		{
			set { _TestPackageId = value;}
			get { return _TestPackageId; }
		}

		public String owner
		{
			set { _owner = value;}
			get { return _owner; }
		}

		public int job_type
		{
			set { _job_type = value;}
			get { return _job_type; }
		}

		public int job_status
		{
			set { _job_status = value;}
			get { return _job_status; }
		}

		public String d_request_noNull
		{
			set { _d_request_noNull = value;}
			get { return _d_request_noNull; }
		}

		public DateTime d_request
		{
			set { _d_request = value;}
			get { return _d_request; }
		}

		public String d_complete_noNull
		{
			set { _d_complete_noNull = value;}
			get { return _d_complete_noNull; }
		}

		public DateTime d_complete
		{
			set { _d_complete = value;}
			get { return _d_complete; }
		}
		#endregion

	}

	#region comparers
	public class Ge06TestsScheduleData_TestPackageId_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			// Casts both arguments, so an object of another type throws InvalidCastException and a
			// null argument throws NullReferenceException.
			return ((Ge06TestsScheduleData) x).TestPackageId.CompareTo( ((Ge06TestsScheduleData) y).TestPackageId);
		}
	}
	public class Ge06TestsScheduleData_TestPackageId_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			return -((Ge06TestsScheduleData) x).TestPackageId.CompareTo( ((Ge06TestsScheduleData) y).TestPackageId);
		}
	}
	public class Ge06TestsScheduleData_owner_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			// Null owners sort first: null against "abc" returns -1, and two nulls compare equal.
			if (dataX.owner == null && dataY.owner == null) return 0;
			if (dataX.owner == null) return -1;
			if (dataY.owner == null) return +1;
			// String.CompareTo compares culture-sensitively under the current culture.
			return dataX.owner.CompareTo(dataY.owner);
		}
	}
	public class Ge06TestsScheduleData_owner_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			if (dataX.owner == null && dataY.owner == null) return 0;
			// Nulls are handled before the negation, so here they sort last, not first: null
			// against "abc" returns 1.
			if (dataX.owner == null) return 1;
			if (dataY.owner == null) return -1;
			return -dataX.owner.CompareTo(dataY.owner);
		}
	}
	public class Ge06TestsScheduleData_job_type_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			return ((Ge06TestsScheduleData) x).job_type.CompareTo( ((Ge06TestsScheduleData) y).job_type);
		}
	}
	public class Ge06TestsScheduleData_job_type_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			// Negates the ascending result, e.g. types 2 and 5 give -(-1) = 1, so 5 sorts first.
			return -((Ge06TestsScheduleData) x).job_type.CompareTo( ((Ge06TestsScheduleData) y).job_type);
		}
	}
	public class Ge06TestsScheduleData_job_status_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			return ((Ge06TestsScheduleData) x).job_status.CompareTo( ((Ge06TestsScheduleData) y).job_status);
		}
	}
	public class Ge06TestsScheduleData_job_status_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			return -((Ge06TestsScheduleData) x).job_status.CompareTo( ((Ge06TestsScheduleData) y).job_status);
		}
	}
	public class Ge06TestsScheduleData_d_request_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			// Dates read as null were stored as DateTime.MinValue, so they come first here and
			// last in the descending comparer.
			return dataX.d_request.CompareTo(dataY.d_request);
		}
	}
	public class Ge06TestsScheduleData_d_request_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			return -dataX.d_request.CompareTo(dataY.d_request);
		}
	}
	public class Ge06TestsScheduleData_d_complete_ASC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			return dataX.d_complete.CompareTo(dataY.d_complete);
		}
	}
	public class Ge06TestsScheduleData_d_complete_DESC_Comparer : IComparer{

		public int Compare(Object x, Object y){ 
			Ge06TestsScheduleData dataX = (Ge06TestsScheduleData) x;
			Ge06TestsScheduleData dataY = (Ge06TestsScheduleData) y;
			// Later completion dates sort first, and rows with no completion date, held as
			// DateTime.MinValue, sort last.
			return -dataX.d_complete.CompareTo(dataY.d_complete);
		}
	}
	#endregion

}
