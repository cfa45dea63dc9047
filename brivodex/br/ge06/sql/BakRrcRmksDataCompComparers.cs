/*
 * Supplies the per-field IComparer classes that BakRrcRmksData's static constructor stores under
 * its sort keys. The int and bool comparers call CompareTo on the property of both arguments, and
 * the string comparers settle nulls first. Each DESC class mirrors its ASC partner by swapping the
 * null results and negating the CompareTo.
 */
namespace brivodex.br.ge06.sql{

	using System;
	using System.Collections;

	
	/// <summary>
	/// Implements default IComparer for BakRrcRmksData
	/// </summary>
	/// <param name="x">The first object to compare.</param>
	/// <param name="y">The second object to compare.</param>
	/// <returns>Negative value if the first argument is less than the second, zero if they are equal and a positive value if the first argument is greater.</returns>
	public class BakRrcRmksData_sel_flag_ASC_Comparer: IComparer {
		/// <summary>
		/// false sorts before true. A null argument throws NullReferenceException, and a
		/// non-BakRrcRmksData argument throws InvalidCastException.
		/// </summary>
		public int Compare(Object x, Object y){
			return ((BakRrcRmksData)x).sel_flag.CompareTo(((BakRrcRmksData)y).sel_flag);
		}
	}
	
	public class BakRrcRmksData_sel_flag_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcRmksData)x).sel_flag.CompareTo(((BakRrcRmksData)y).sel_flag);
		}
	}
	
	public class BakRrcRmksData_id_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// For id 5 against id 9 this returns -1, so the smaller id comes first.
			return ((BakRrcRmksData)x).id.CompareTo(((BakRrcRmksData)y).id);
		}
	}
	
	public class BakRrcRmksData_id_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// The DESC version of that pair returns 1, putting id 9 before id 5.
			return -((BakRrcRmksData)x).id.CompareTo(((BakRrcRmksData)y).id);
		}
	}
	
	public class BakRrcRmksData_pub_no_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakRrcRmksData)x).pub_no.CompareTo(((BakRrcRmksData)y).pub_no);
		}
	}
	
	public class BakRrcRmksData_pub_no_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcRmksData)x).pub_no.CompareTo(((BakRrcRmksData)y).pub_no);
		}
	}
	
	public class BakRrcRmksData_terrakey_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakRrcRmksData)x).terrakey.CompareTo(((BakRrcRmksData)y).terrakey);
		}
	}
	
	public class BakRrcRmksData_terrakey_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakRrcRmksData)x).terrakey.CompareTo(((BakRrcRmksData)y).terrakey);
		}
	}
	
	
	public class BakRrcRmksData_remark_1_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			// Two nulls are equal and a null is less than any string, so ascending order puts rows
			// without remark_1 first.
			if(a.remark_1 == null && b.remark_1 == null) return 0;
			if(a.remark_1 == null) return -1;
			if(b.remark_1 == null) return 1;
			// Non-null values use string.CompareTo, a culture-sensitive comparison under the
			// current culture, so the order can differ from ordinal order.
			return a.remark_1.CompareTo(b.remark_1);
		}
	}
	
	public class BakRrcRmksData_remark_1_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			if(a.remark_1 == null && b.remark_1 == null) return 0;
			// The null results are swapped rather than negated from the ASC form, so nulls go last
			// here. For "B" against "A", the negated CompareTo gives a negative value and "B"
			// comes first.
			if(a.remark_1 == null) return 1;
			if(b.remark_1 == null) return -1;
			return -a.remark_1.CompareTo(b.remark_1);
		}
	}
	
	
	public class BakRrcRmksData_remark_2_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			if(a.remark_2 == null && b.remark_2 == null) return 0;
			if(a.remark_2 == null) return -1;
			if(b.remark_2 == null) return 1;
			// Same rules as remark_1, applied to remark_2.
			return a.remark_2.CompareTo(b.remark_2);
		}
	}
	
	public class BakRrcRmksData_remark_2_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			if(a.remark_2 == null && b.remark_2 == null) return 0;
			if(a.remark_2 == null) return 1;
			if(b.remark_2 == null) return -1;
			return -a.remark_2.CompareTo(b.remark_2);
		}
	}
	
	
	public class BakRrcRmksData_remark_3_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			if(a.remark_3 == null && b.remark_3 == null) return 0;
			if(a.remark_3 == null) return -1;
			if(b.remark_3 == null) return 1;
			// Same rules applied to remark_3; for example, "abc" against null returns 1.
			return a.remark_3.CompareTo(b.remark_3);
		}
	}
	
	public class BakRrcRmksData_remark_3_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakRrcRmksData a = (BakRrcRmksData)x;
			BakRrcRmksData b = (BakRrcRmksData)y;
			if(a.remark_3 == null && b.remark_3 == null) return 0;
			if(a.remark_3 == null) return 1;
			if(b.remark_3 == null) return -1;
			return -a.remark_3.CompareTo(b.remark_3);
		}
	}
	
}
