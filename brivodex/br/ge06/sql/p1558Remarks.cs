/*
 * Maps remark rows from a data reader into FmtvRemarksData and registers comparers that order
 * those objects by property. Three consumers share the same target type but differ in how the
 * sequence number arrives: as an int column, as a smallint column, or not at all. Each consumer's
 * FieldsForSQL string and AddRow must list columns in the same order, because AddRow reads by
 * position from the offset. FmtvRemarksData's static constructor registers its comparers in
 * GenericComparer.comparersByType under the type's full name.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	#region  Classes auxiliares derivadas de tabelas não do DataSet p1558

	public class FmtvRemarksConsumer : ReaderConsumer<FmtvRemarksData>
	{

		public override string FieldsForSQL 
		{
			get {
				// Positions follow this order: terrakey at offset, rmk_type at offset+1,
				// rmk_seq_no at offset+2, rmk_code at offset+3 and rmk_text at offset+4.
				return " t.terrakey "
					+ ",  t.rmk_type "
					+ ",  t.rmk_seq_no "
					+ ",  t.rmk_code "
					+ ",  t.rmk_text "
					;
			}
		}

		/// <summary>
		/// Matches the five names listed in FieldsForSQL.
		/// </summary>
		public override int FieldCount {
			get {
				return 5 ;
			}
		}

		/// <summary>
		/// rmk_type and rmk_code may be NULL, and then they stay null. terrakey, rmk_seq_no and
		/// rmk_text are cast directly, so a NULL in any of them makes the cast throw. Strings are
		/// trimmed, so a padded value like 'AB  ' is stored as 'AB'.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset) {
			FmtvRemarksData aRow = new FmtvRemarksData() ;
			aRow.terrakey = (int)rdr.GetValue(0+offset) ;

			if ( ! IsNull(rdr.GetValue(1+offset)) ) {
				aRow.rmk_type = ((string)rdr.GetValue(1+offset)).Trim() ;
			}

			// Unboxing needs a boxed Int32, so a column returned as Int16 would throw here;
			// FmtvRemarksWithShortSeqNoConsumer handles that case.
			aRow.rmk_seq_no = (int)rdr.GetValue(2+offset);

			if ( ! IsNull(rdr.GetValue(3+offset)) ) {
				aRow.rmk_code = ((string)rdr.GetValue(3+offset)).Trim() ;
			}
			aRow.rmk_text = ((string)rdr.GetValue(4+offset)).Trim() ;

			rows.Add(aRow) ;
		}
	}
	public class FmtvRemarksData : ITerrakeyable, ISelectFlaggable
	{
		protected bool _sel_flag;
		protected int _id;
		protected int _terrakey;
		protected string _rmk_type;
		protected int _rmk_seq_no;
		protected string _rmk_code;
		protected string _rmk_text;
	
		/// <summary>
		/// The consumers use this constructor and set fields one by one, leaving id and sel_flag at
		/// 0 and false.
		/// </summary>
		public FmtvRemarksData() {  }

		public FmtvRemarksData(bool __sel_flag, int __id, int __terrakey, string __rmk_type, int __rmk_seq_no, string __rmk_code, string __rmk_text) {
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_rmk_type = __rmk_type;
			_rmk_seq_no = __rmk_seq_no;
			_rmk_code = __rmk_code;
			_rmk_text = __rmk_text;
		}
	
		/// <summary>
		/// Creates a fresh table for this type's name and seeds it with any comparers registered
		/// for the base type. It then adds three keys per property, with the plain name and '+' for
		/// ascending and '-' for descending, overwriting seeded keys of the same name.
		/// </summary>
		static FmtvRemarksData() { 
			GenericComparer.comparersByType["brivodex.br.ge06.sql.FmtvRemarksData"]  = new System.Collections.Hashtable();
			var tmp  = (System.Collections.Hashtable) GenericComparer.comparersByType["brivodex.br.ge06.sql.FmtvRemarksData"];
	
			// Used only to reach GetType().BaseType.FullName.
			var tmp2  = new FmtvRemarksData();
			var tmp3  = (System.Collections.Hashtable) GenericComparer.comparersByType[tmp2.GetType().BaseType.FullName];
			if (tmp3 != null) {
				var htEnumerator = tmp3.GetEnumerator();
				while (htEnumerator.MoveNext()) {
					tmp[htEnumerator.Key] = htEnumerator.Value;
				}
				
			}
	
			tmp["sel_flag"]   = new FmtvRemarksData_sel_flag_ASC_Comparer();
			tmp["+sel_flag"]  = new FmtvRemarksData_sel_flag_ASC_Comparer();
			tmp["-sel_flag"]  = new FmtvRemarksData_sel_flag_DESC_Comparer();
			tmp["id"]   = new FmtvRemarksData_id_ASC_Comparer();
			tmp["+id"]  = new FmtvRemarksData_id_ASC_Comparer();
			tmp["-id"]  = new FmtvRemarksData_id_DESC_Comparer();
			tmp["terrakey"]   = new FmtvRemarksData_terrakey_ASC_Comparer();
			tmp["+terrakey"]  = new FmtvRemarksData_terrakey_ASC_Comparer();
			tmp["-terrakey"]  = new FmtvRemarksData_terrakey_DESC_Comparer();
			tmp["rmk_type"]   = new FmtvRemarksData_rmk_type_ASC_Comparer();
			tmp["+rmk_type"]  = new FmtvRemarksData_rmk_type_ASC_Comparer();
			tmp["-rmk_type"]  = new FmtvRemarksData_rmk_type_DESC_Comparer();
			tmp["rmk_seq_no"]   = new FmtvRemarksData_rmk_seq_no_ASC_Comparer();
			tmp["+rmk_seq_no"]  = new FmtvRemarksData_rmk_seq_no_ASC_Comparer();
			tmp["-rmk_seq_no"]  = new FmtvRemarksData_rmk_seq_no_DESC_Comparer();
			tmp["rmk_code"]   = new FmtvRemarksData_rmk_code_ASC_Comparer();
			tmp["+rmk_code"]  = new FmtvRemarksData_rmk_code_ASC_Comparer();
			tmp["-rmk_code"]  = new FmtvRemarksData_rmk_code_DESC_Comparer();
			tmp["rmk_text"]   = new FmtvRemarksData_rmk_text_ASC_Comparer();
			tmp["+rmk_text"]  = new FmtvRemarksData_rmk_text_ASC_Comparer();
			tmp["-rmk_text"]  = new FmtvRemarksData_rmk_text_DESC_Comparer();
		}

		public bool sel_flag {
			get { return _sel_flag; }
			set { _sel_flag = value; }
		}
	
		public int id {
			get { return _id; }
			set { _id = value; }
		}

		public int terrakey {
			get { return _terrakey; }
			set { _terrakey = value; }
		}

		public string rmk_type {
			get { return _rmk_type; }
			set { _rmk_type = value; }
		}

		public int rmk_seq_no {
			get { return _rmk_seq_no; }
			set { _rmk_seq_no = value; }
		}

		public string rmk_code {
			get { return _rmk_code; }
			set { _rmk_code = value; }
		}

		public string rmk_text {
			get { return _rmk_text; }
			set { _rmk_text = value; }
		}

	}
	
	/// <summary>
	/// false orders before true, so ascending lists unselected remarks first.
	/// </summary>
	public class FmtvRemarksData_sel_flag_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((FmtvRemarksData)x).sel_flag.CompareTo(((FmtvRemarksData)y).sel_flag);
		}
	}

	public class FmtvRemarksData_sel_flag_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((FmtvRemarksData)x).sel_flag.CompareTo(((FmtvRemarksData)y).sel_flag);
		}
	}
	
	public class FmtvRemarksData_id_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((FmtvRemarksData)x).id.CompareTo(((FmtvRemarksData)y).id);
		}
	}

	public class FmtvRemarksData_id_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((FmtvRemarksData)x).id.CompareTo(((FmtvRemarksData)y).id);
		}
	}
	
	/// <summary>
	/// The integer comparers here and below return int.CompareTo, and the DESC forms return its
	/// negation. Equal keys return 0 with no tie-breaker, so a sort by terrakey alone does not
	/// order remarks of one terrakey by rmk_seq_no.
	/// </summary>
	public class FmtvRemarksData_terrakey_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((FmtvRemarksData)x).terrakey.CompareTo(((FmtvRemarksData)y).terrakey);
		}
	}

	public class FmtvRemarksData_terrakey_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((FmtvRemarksData)x).terrakey.CompareTo(((FmtvRemarksData)y).terrakey);
		}
	}
	
	/// <summary>
	/// Nulls come before any string and two nulls compare equal; all other values use
	/// string.CompareTo under current-culture rules. rmk_type and rmk_code can be null after
	/// AddRow, so these checks keep the sort from calling CompareTo on null.
	/// </summary>
	public class FmtvRemarksData_rmk_type_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_type == null && sy.rmk_type == null) {
				return 0;
			} else if (sx.rmk_type == null) {
				return -1;
			} else if (sy.rmk_type == null) {
				return 1;
			} else { 
				return sx.rmk_type.CompareTo(sy.rmk_type);
			}
		}
	}

	/// <summary>
	/// Reverses the ascending form: nulls go last and string results are negated, so types 'A',
	/// null, 'C' sort to 'C', 'A', null.
	/// </summary>
	public class FmtvRemarksData_rmk_type_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_type == null && sy.rmk_type == null) {
				return 0;
			} else if (sx.rmk_type == null) {
				return 1;
			} else if (sy.rmk_type == null) {
				return -1;
			} else {
				return - sx.rmk_type.CompareTo(sy.rmk_type);
			}
		}
	}
	
	public class FmtvRemarksData_rmk_seq_no_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((FmtvRemarksData)x).rmk_seq_no.CompareTo(((FmtvRemarksData)y).rmk_seq_no);
		}
	}

	public class FmtvRemarksData_rmk_seq_no_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((FmtvRemarksData)x).rmk_seq_no.CompareTo(((FmtvRemarksData)y).rmk_seq_no);
		}
	}
	
	public class FmtvRemarksData_rmk_code_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_code == null && sy.rmk_code == null) {
				return 0;
			} else if (sx.rmk_code == null) {
				return -1;
			} else if (sy.rmk_code == null) {
				return 1;
			} else { 
				return sx.rmk_code.CompareTo(sy.rmk_code);
			}
		}
	}

	public class FmtvRemarksData_rmk_code_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_code == null && sy.rmk_code == null) {
				return 0;
			} else if (sx.rmk_code == null) {
				return 1;
			} else if (sy.rmk_code == null) {
				return -1;
			} else {
				return - sx.rmk_code.CompareTo(sy.rmk_code);
			}
		}
	}
	
	/// <summary>
	/// Every consumer here sets rmk_text, yet the comparer still accepts null, which a row built
	/// with either constructor can hold.
	/// </summary>
	public class FmtvRemarksData_rmk_text_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_text == null && sy.rmk_text == null) {
				return 0;
			} else if (sx.rmk_text == null) {
				return -1;
			} else if (sy.rmk_text == null) {
				return 1;
			} else { 
				return sx.rmk_text.CompareTo(sy.rmk_text);
			}
		}
	}

	public class FmtvRemarksData_rmk_text_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			FmtvRemarksData sx  = (FmtvRemarksData)x;
			FmtvRemarksData sy  = (FmtvRemarksData)y;
			
			if (sx.rmk_text == null && sy.rmk_text == null) {
				return 0;
			} else if (sx.rmk_text == null) {
				return 1;
			} else if (sy.rmk_text == null) {
				return -1;
			} else {
				return - sx.rmk_text.CompareTo(sy.rmk_text);
			}
		}
	}
	
	/// <summary>
	/// Uses the same columns and order as FmtvRemarksConsumer; only the rmk_seq_no read differs.
	/// </summary>
	public class FmtvRemarksWithShortSeqNoConsumer : ReaderConsumer<FmtvRemarksData>
	{

		public override string FieldsForSQL 
		{
			get {
				return " t.terrakey "
					+ ",  t.rmk_type "
					+ ",  t.rmk_seq_no "
					+ ",  t.rmk_code "
					+ ",  t.rmk_text "
					;
			}
		}

		public override int FieldCount {
			get {
				return 5 ;
			}
		}

		public override void AddRow(IDataReader rdr, int offset) {
			FmtvRemarksData aRow = new FmtvRemarksData() ;
			aRow.terrakey = (int)rdr.GetValue(0+offset) ;

			if ( ! IsNull(rdr.GetValue(1+offset)) ) {
				aRow.rmk_type = ((string)rdr.GetValue(1+offset)).Trim() ;
			}

			// The column must come back boxed as Int16, and the short is then widened to int. A
			// value of 7 stored as smallint becomes rmk_seq_no 7.
			aRow.rmk_seq_no = (short)rdr.GetValue(2+offset);

			if ( ! IsNull(rdr.GetValue(3+offset)) ) {
				aRow.rmk_code = ((string)rdr.GetValue(3+offset)).Trim() ;
			}
			aRow.rmk_text = ((string)rdr.GetValue(4+offset)).Trim() ;

			rows.Add(aRow) ;
		}
	}	
	
	/// <summary>
	/// Selects four columns without rmk_seq_no, so every row it adds keeps rmk_seq_no at 0, and
	/// sorts on that key treat them all as equal.
	/// </summary>
	public class FmtvRemarksFixedSeqNoConsumer : ReaderConsumer<FmtvRemarksData>
	{

		public override string FieldsForSQL 
		{
			get {
				return " t.terrakey "
					+ ",  t.rmk_type "
					+ ",  t.rmk_code "
					+ ",  t.rmk_text "
					;
			}
		}

		/// <summary>
		/// Four, one fewer than the other consumers, matching the shorter column list.
		/// </summary>
		public override int FieldCount {
			get {
				return 4 ;
			}
		}

		/// <summary>
		/// Positions shift down by one compared with the other consumers: rmk_code is at offset+2
		/// and rmk_text at offset+3. With offset 0, reader column 2 feeds rmk_code here but
		/// rmk_seq_no in FmtvRemarksConsumer.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset) {
			FmtvRemarksData aRow = new FmtvRemarksData() ;
			aRow.terrakey = (int)rdr.GetValue(0+offset) ;

			if ( ! IsNull(rdr.GetValue(1+offset)) ) {
				aRow.rmk_type = ((string)rdr.GetValue(1+offset)).Trim() ;
			}

			if ( ! IsNull(rdr.GetValue(2+offset)) ) {
				aRow.rmk_code = ((string)rdr.GetValue(2+offset)).Trim() ;
			}
			aRow.rmk_text = ((string)rdr.GetValue(3+offset)).Trim() ;

			rows.Add(aRow) ;
		}
	}		

	#endregion
}
