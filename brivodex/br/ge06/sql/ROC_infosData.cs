using System;
using System.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Data;

namespace brivodex.br.ge06.sql
{
	/*
	* generated automatically by: brivodex.qbd.db.assistants.ModelDataAssistant
	* @date: May-06-2010
	* @requested by: system
	*/
    // ConsumerForm_List_asTable_Mapper
	public class ROC_infosConsumer : ReaderConsumer<ROC_infosData>
	{
		/// <summary>
		/// Column order must match the offsets in AddRow: id, d_updated, time_copy, time_stats.
		/// </summary>
		public override string FieldsForSQL {
			get {
				return 
				" t.id " + 
				", " + 
				" t.d_updated " + 
				", " + 
				" t.time_copy " + 
				", " + 
				" t.time_stats ";
			}
		}
		/// <summary>
		/// Must equal the four columns in FieldsForSQL, since the next consumer's offset advances
		/// by this count.
		/// </summary>
		public override int FieldCount {
			get {
				return 4;
			}
		}
		
		/// <summary>
		/// Every column is cast directly with no null check, so a null in any of the four columns
		/// throws.
		/// </summary>
		public override void AddRow (IDataReader rdr, int offset)
		{
			ROC_infosData m = new ROC_infosData ();
			m.id = (Int32) rdr.GetValue (offset);
			// d_updated must come back as DateTime; a null column makes the unboxing cast throw.
			m.d_updated = (DateTime) rdr.GetValue (1 + offset);
			// time_copy and time_stats are read as Int32 with no unit conversion; callers get the
			// raw stored numbers.
			m.time_copy = (Int32) rdr.GetValue (2 + offset);
			m.time_stats = (Int32) rdr.GetValue (3 + offset);
			rows.Add (m);
		}

	} // class ROC_infosConsumer


	/*
	* DTD
	* <!ELEMENT ROC_infosData EMPTY>
	* <!ATTLIST ROC_infosData
	* sel_flag ( true | false ) #REQUIRED
	* id CDATA #REQUIRED
	* d_updated CDATA #REQUIRED
	* time_copy CDATA #REQUIRED
	* time_stats CDATA #REQUIRED
	* >
	*/
	public class ROC_infosData : ISelectFlaggable
	{
		protected bool _sel_flag;
		public bool sel_flag
		{
			get
			{ return _sel_flag; }
			set
			{ _sel_flag = value; }
		}
		protected Int32 _id;
		public Int32 id
		{
			get
			{ return _id; }
			set
			{ _id = value; }
		}
		protected DateTime _d_updated;
		public DateTime d_updated
		{
			get
			{ return _d_updated; }
			set
			{ _d_updated = value; }
		}
		protected Int32 _time_copy;
		public Int32 time_copy
		{
			get
			{ return _time_copy; }
			set
			{ _time_copy = value; }
		}
		protected Int32 _time_stats;
		public Int32 time_stats
		{
			get
			{ return _time_stats; }
			set
			{ _time_stats = value; }
		}
		public ROC_infosData () { }
		
		public ROC_infosData (bool __sel_flag, Int32 __id, DateTime __d_updated, Int32 __time_copy, Int32 __time_stats)
		{
			_sel_flag=__sel_flag;
			_id=__id;
			_d_updated=__d_updated;
			_time_copy=__time_copy;
			_time_stats=__time_stats;
		}

		/// <summary>
		/// Registers ROC_infosData comparers under the "name", "+name" and "-name" keys used by
		/// GenericComparer.
		/// </summary>
		static ROC_infosData() 
		{
			Hashtable dict = new Hashtable ();
			GenericComparer.comparersByType ["brivodex.br.ge06.sql.ROC_infosData"] = dict;
			ROC_infosData tmp = new ROC_infosData (); // just to get at its BaseType
			// Inherited base-type comparers are copied in first, so later keys win on a clash.
			Hashtable d = (Hashtable) GenericComparer.comparersByType [tmp.GetType ().BaseType.FullName];
			if (d != null) {
				IDictionaryEnumerator itr = d.GetEnumerator ();
				while (itr.MoveNext ()) {
					dict [itr.Key] = itr.Value;
				}
			}
			dict ["sel_flag"] = new ROC_infosData_sel_flag_ASC_Comparer ();
			dict ["+sel_flag"] = new ROC_infosData_sel_flag_ASC_Comparer ();
			dict ["-sel_flag"] = new ROC_infosData_sel_flag_DESC_Comparer ();
			dict ["id"] = new ROC_infosData_id_ASC_Comparer ();
			dict ["+id"] = new ROC_infosData_id_ASC_Comparer ();
			dict ["-id"] = new ROC_infosData_id_DESC_Comparer ();
			dict ["d_updated"] = new ROC_infosData_d_updated_ASC_Comparer ();
			dict ["+d_updated"] = new ROC_infosData_d_updated_ASC_Comparer ();
			dict ["-d_updated"] = new ROC_infosData_d_updated_DESC_Comparer ();
			dict ["time_copy"] = new ROC_infosData_time_copy_ASC_Comparer ();
			dict ["+time_copy"] = new ROC_infosData_time_copy_ASC_Comparer ();
			dict ["-time_copy"] = new ROC_infosData_time_copy_DESC_Comparer ();
			dict ["time_stats"] = new ROC_infosData_time_stats_ASC_Comparer ();
			dict ["+time_stats"] = new ROC_infosData_time_stats_ASC_Comparer ();
			dict ["-time_stats"] = new ROC_infosData_time_stats_DESC_Comparer ();
		} // static

	} // class ROC_infosData
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.sel_flag field in ascending order
	// [ascending]
	public class ROC_infosData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((ROC_infosData) x).sel_flag. CompareTo (((ROC_infosData) y).sel_flag);
		}
	} // class ROC_infosData_sel_flag_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.sel_flag field in descending order
	// [descending]
	public class ROC_infosData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((ROC_infosData) x).sel_flag. CompareTo (((ROC_infosData) y).sel_flag);
		}
	} // class ROC_infosData_sel_flag_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.id field in ascending order
	// [ascending]
	public class ROC_infosData_id_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((ROC_infosData) x).id. CompareTo (((ROC_infosData) y).id);
		}
	} // class ROC_infosData_id_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.id field in descending order
	// [descending]
	public class ROC_infosData_id_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((ROC_infosData) x).id. CompareTo (((ROC_infosData) y).id);
		}
	} // class ROC_infosData_id_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.d_updated field in ascending order
	// [ascending]
	public class ROC_infosData_d_updated_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			ROC_infosData a = (ROC_infosData) x;
			ROC_infosData b = (ROC_infosData) y;
			// DateTime is a value type and can't be null, so unlike the string comparers no null
			// checks are needed.
			return a.d_updated. CompareTo (b.d_updated);
		}
	} // class ROC_infosData_d_updated_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.d_updated field in descending order
	// [descending]
	public class ROC_infosData_d_updated_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			ROC_infosData a = (ROC_infosData) x;
			ROC_infosData b = (ROC_infosData) y;
			// Negated, so the most recently updated rows come first.
			return - a.d_updated. CompareTo (b.d_updated);
		}
	} // class ROC_infosData_d_updated_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.time_copy field in ascending order
	// [ascending]
	public class ROC_infosData_time_copy_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((ROC_infosData) x).time_copy. CompareTo (((ROC_infosData) y).time_copy);
		}
	} // class ROC_infosData_time_copy_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.time_copy field in descending order
	// [descending]
	public class ROC_infosData_time_copy_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			// Negating CompareTo only reverses the sign; Int32.CompareTo returns -1, 0 or 1, so
			// there is no overflow risk.
			return - ((ROC_infosData) x).time_copy. CompareTo (((ROC_infosData) y).time_copy);
		}
	} // class ROC_infosData_time_copy_DESC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.time_stats field in ascending order
	// [ascending]
	public class ROC_infosData_time_stats_ASC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return ((ROC_infosData) x).time_stats. CompareTo (((ROC_infosData) y).time_stats);
		}
	} // class ROC_infosData_time_stats_ASC_Comparer
	
	
	// Supporting class to implement custom sorting on ROC_infosData by ROC_infosData.time_stats field in descending order
	// [descending]
	public class ROC_infosData_time_stats_DESC_Comparer : IComparer
	{
		public int Compare (Object x, Object y) 
		{
			return - ((ROC_infosData) x).time_stats. CompareTo (((ROC_infosData) y).time_stats);
		}
	} // class ROC_infosData_time_stats_DESC_Comparer

} // namespace
