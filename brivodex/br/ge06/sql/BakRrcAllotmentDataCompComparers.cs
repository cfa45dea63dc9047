/*
 * Supplies per-field IComparer classes for BakRrcAllotmentData, each casting both arguments to
 * that type and comparing one property. The DESC forms negate the ASC result. These are the
 * objects the data class's static constructor stores under its sort keys, for any sort that
 * accepts a non-generic IComparer.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql {
	/// <summary>
	/// Implements default IComparer for BakRrcAllotmentData
	/// </summary>
	/// <param name="x">The first object to compare.</param>
	/// <param name="y">The second object to compare.</param>
	/// <returns>Negative value if the first argument is less than the second, zero if they are equal and a positive value if the first argument is greater.</returns>
	public class BakRrcAllotmentData_sel_flag_ASC_Comparer: IComparer {
		/// <summary>
		/// false orders before true. A null argument throws NullReferenceException, and an object
		/// of another type throws InvalidCastException.
		/// </summary>
		public int Compare(Object x, Object y){
			return ((BakRrcAllotmentData)x).sel_flag.CompareTo(((BakRrcAllotmentData)y).sel_flag);
		}
	}
	
	public class BakRrcAllotmentData_sel_flag_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// Negating the result puts selected rows first: comparing true with false gives -1
			// here.
			return -((BakRrcAllotmentData)x).sel_flag.CompareTo(((BakRrcAllotmentData)y).sel_flag);
		}
	}
	
	public class BakRrcAllotmentData_id_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// id 3 against id 7 gives -1, so the lower id sorts first.
			return ((BakRrcAllotmentData)x).id.CompareTo(((BakRrcAllotmentData)y).id);
		}
	}
	
	public class BakRrcAllotmentData_id_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcAllotmentData)x).id.CompareTo(((BakRrcAllotmentData)y).id);
		}
	}
	
	public class BakRrcAllotmentData_pub_no_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakRrcAllotmentData)x).pub_no.CompareTo(((BakRrcAllotmentData)y).pub_no);
		}
	}
	
	public class BakRrcAllotmentData_pub_no_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcAllotmentData)x).pub_no.CompareTo(((BakRrcAllotmentData)y).pub_no);
		}
	}
	
	public class BakRrcAllotmentData_terrakey_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakRrcAllotmentData)x).terrakey.CompareTo(((BakRrcAllotmentData)y).terrakey);
		}
	}
	
	public class BakRrcAllotmentData_terrakey_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcAllotmentData)x).terrakey.CompareTo(((BakRrcAllotmentData)y).terrakey);
		}
	}
	
	public class BakRrcAllotmentData_allotkey_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakRrcAllotmentData)x).allotkey.CompareTo(((BakRrcAllotmentData)y).allotkey);
		}
	}
	
	public class BakRrcAllotmentData_allotkey_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcAllotmentData)x).allotkey.CompareTo(((BakRrcAllotmentData)y).allotkey);
		}
	}
	
	public class BakRrcAllotmentData_allot_name_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcAllotmentData a = (BakRrcAllotmentData)x;
			BakRrcAllotmentData b = (BakRrcAllotmentData)y;
			// Null names sort before any string, and two nulls are equal, so a mixed list starts
			// with its unnamed rows. Non-null names compare with string.CompareTo, which uses the
			// current culture.
			if(a.allot_name == null && b.allot_name == null) return 0;
			if(a.allot_name == null) return -1;
			if(b.allot_name == null) return 1;
			return a.allot_name.CompareTo(b.allot_name);
		}
	}
}
