/*
 * Turns reader rows into GE06SSLogData objects and registers comparers that order them by
 * property. GE06SSLogConsumer names five columns in FieldsForSQL, and AddRow reads them back by
 * position from a starting offset, so the two lists must stay in the same order. The static
 * constructor of GE06SSLogData fills a table in GenericComparer.comparersByType, keyed by the
 * type's full name, that maps sort keys to IComparer instances.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	
	public class GE06SSLogConsumer : ReaderConsumer<GE06SSLogData>
	{

		public override string FieldsForSQL 
		{
			get {
				// This order fixes the reader positions that AddRow uses: PlanId at offset,
				// SpecSecNo at offset+1, and so on up to is_visible at offset+4.
				return " t.PlanId "
					+ ",  t.SpecSecNo "
					+ ",  t.BrIficNo "
					+ ",  t.is_exported "
					+ ",  t.is_visible "
					;
			}
		}

		public override int FieldCount {
			get {
				return 5 ;
			}
		}

		/// <summary>
		/// offset is the index of this consumer's first column, so with offset 3 PlanId comes from
		/// column 3 and is_visible from column 7. The first four columns are cast directly, so they
		/// need non-NULL values of exactly those types. Only is_visible is checked for NULL, and it
		/// stays null when the column is NULL. id and sel_flag are never set here.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset) {
			GE06SSLogData aRow = new GE06SSLogData() ;
			aRow.PlanId = (int)rdr.GetValue(0+offset) ;
			aRow.SpecSecNo = ((string)rdr.GetValue(1+offset)).Trim() ;
			aRow.BrIficNo = ((string)rdr.GetValue(2+offset)).Trim() ;
			aRow.is_exported = ((string)rdr.GetValue(3+offset)).Trim() ;

			if ( ! IsNull(rdr.GetValue(4+offset)) ) {
				aRow.is_visible = ((string)rdr.GetValue(4+offset)).Trim() ;
			}

			rows.Add(aRow) ;
		}
	}
	
	
	public class GE06SSLogData : ISelectFlaggable
	{
		protected bool _sel_flag;
		protected int _id;
		protected int _PlanId;
		protected string _SpecSecNo;
		protected string _BrIficNo;
		protected string _is_exported;
		protected string _is_visible;
	
		public GE06SSLogData() {  }

		public GE06SSLogData(bool __sel_flag, int __id, int __PlanId, string __SpecSecNo, string __BrIficNo, string __is_exported, string __is_visible) {
			_sel_flag = __sel_flag;
			_id = __id;
			_PlanId = __PlanId;
			_SpecSecNo = __SpecSecNo;
			_BrIficNo = __BrIficNo;
			_is_exported = __is_exported;
			_is_visible = __is_visible;
		}
	
		/// <summary>
		/// Builds this type's sort table under its full name. Entries registered for the base type
		/// are copied in first, then this type's own keys are written, overwriting any inherited
		/// key of the same name. A bare or '+' name maps to the ascending comparer and a '-' prefix
		/// to the descending one, so '-sel_flag' puts selected rows first.
		/// </summary>
		static GE06SSLogData() { 
			GenericComparer.comparersByType["brivodex.br.ge06.sql.GE06SSLogData"]  = new System.Collections.Hashtable();
			var tmp  = (System.Collections.Hashtable) GenericComparer.comparersByType["brivodex.br.ge06.sql.GE06SSLogData"];
	
			var tmp2  = new GE06SSLogData();
			var tmp3  = (System.Collections.Hashtable) GenericComparer.comparersByType[tmp2.GetType().BaseType.FullName];
			if (tmp3 != null) {
				var htEnumerator = tmp3.GetEnumerator();
				while (htEnumerator.MoveNext()) {
					tmp[htEnumerator.Key] = htEnumerator.Value;
				}
				
			}
	
			tmp["sel_flag"]   = new GE06SSLogData_sel_flag_ASC_Comparer();
			tmp["+sel_flag"]  = new GE06SSLogData_sel_flag_ASC_Comparer();
			tmp["-sel_flag"]  = new GE06SSLogData_sel_flag_DESC_Comparer();
			tmp["id"]   = new GE06SSLogData_id_ASC_Comparer();
			tmp["+id"]  = new GE06SSLogData_id_ASC_Comparer();
			tmp["-id"]  = new GE06SSLogData_id_DESC_Comparer();
			tmp["PlanId"]   = new GE06SSLogData_PlanId_ASC_Comparer();
			tmp["+PlanId"]  = new GE06SSLogData_PlanId_ASC_Comparer();
			tmp["-PlanId"]  = new GE06SSLogData_PlanId_DESC_Comparer();
			tmp["SpecSecNo"]   = new GE06SSLogData_SpecSecNo_ASC_Comparer();
			tmp["+SpecSecNo"]  = new GE06SSLogData_SpecSecNo_ASC_Comparer();
			tmp["-SpecSecNo"]  = new GE06SSLogData_SpecSecNo_DESC_Comparer();
			tmp["BrIficNo"]   = new GE06SSLogData_BrIficNo_ASC_Comparer();
			tmp["+BrIficNo"]  = new GE06SSLogData_BrIficNo_ASC_Comparer();
			tmp["-BrIficNo"]  = new GE06SSLogData_BrIficNo_DESC_Comparer();
			tmp["is_exported"]   = new GE06SSLogData_is_exported_ASC_Comparer();
			tmp["+is_exported"]  = new GE06SSLogData_is_exported_ASC_Comparer();
			tmp["-is_exported"]  = new GE06SSLogData_is_exported_DESC_Comparer();
			tmp["is_visible"]   = new GE06SSLogData_is_visible_ASC_Comparer();
			tmp["+is_visible"]  = new GE06SSLogData_is_visible_ASC_Comparer();
			tmp["-is_visible"]  = new GE06SSLogData_is_visible_DESC_Comparer();
		}

		public bool sel_flag {
			get { return _sel_flag; }
			set { _sel_flag = value; }
		}
	
		public int id {
			get { return _id; }
			set { _id = value; }
		}

		public int PlanId {
			get { return _PlanId; }
			set { _PlanId = value; }
		}

		public string SpecSecNo {
			get { return _SpecSecNo; }
			set { _SpecSecNo = value; }
		}

		public string BrIficNo {
			get { return _BrIficNo; }
			set { _BrIficNo = value; }
		}

		public string is_exported {
			get { return _is_exported; }
			set { _is_exported = value; }
		}

		public string is_visible {
			get { return _is_visible; }
			set { _is_visible = value; }
		}

	}
	
	/// <summary>
	/// bool.CompareTo orders false before true, so ascending puts unselected rows first. The DESC
	/// variant negates the result.
	/// </summary>
	public class GE06SSLogData_sel_flag_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((GE06SSLogData)x).sel_flag.CompareTo(((GE06SSLogData)y).sel_flag);
		}
	}

	public class GE06SSLogData_sel_flag_DESC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return -((GE06SSLogData)x).sel_flag.CompareTo(((GE06SSLogData)y).sel_flag);
		}
	}
	
	public class GE06SSLogData_id_ASC_Comparer : System.Collections.IComparer
	{
		public int Compare(object x, object y) 
		{
			return ((GE06SSLogData)x).id.CompareTo(((GE06SSLogData)y).id);
		}
	}
}
