/*
 * Supplies the per-field IComparer classes that BakFmtvRmksData's static constructor registers
 * under its sort keys. Ints and the bool use the property's CompareTo directly. The string fields
 * rmk_type, rmk_code and rmk_text first settle nulls, which are lowest in ascending and highest in
 * descending order, then fall back to culture-sensitive string.CompareTo. Each DESC class mirrors
 * its ASC partner.
 */
namespace brivodex.br.ge06.sql{

	using System;
	using System.Collections;

	
	/// <summary>
	/// Implements default IComparer for BakFmtvRmksData
	/// </summary>
	/// <param name="x">The first object to compare.</param>
	/// <param name="y">The second object to compare.</param>
	/// <returns>Negative value if the first argument is less than the second, zero if they are equal and a positive value if the first argument is greater.</returns>
	public class BakFmtvRmksData_sel_flag_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// false sorts before true, so unselected rows lead. Casting a foreign type throws
			// InvalidCastException, and a null argument throws NullReferenceException.
			return ((BakFmtvRmksData)x).sel_flag.CompareTo(((BakFmtvRmksData)y).sel_flag);
		}
	}
	
	public class BakFmtvRmksData_sel_flag_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// Comparing true with false yields -1 here, so selected rows come first.
			return -((BakFmtvRmksData)x).sel_flag.CompareTo(((BakFmtvRmksData)y).sel_flag);
		}
	}
	
	public class BakFmtvRmksData_id_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakFmtvRmksData)x).id.CompareTo(((BakFmtvRmksData)y).id);
		}
	}
	
	public class BakFmtvRmksData_id_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakFmtvRmksData)x).id.CompareTo(((BakFmtvRmksData)y).id);
		}
	}
	
	public class BakFmtvRmksData_pub_no_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return ((BakFmtvRmksData)x).pub_no.CompareTo(((BakFmtvRmksData)y).pub_no);
		}
	}
	
	public class BakFmtvRmksData_pub_no_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakFmtvRmksData)x).pub_no.CompareTo(((BakFmtvRmksData)y).pub_no);
		}
	}
	
	public class BakFmtvRmksData_terrakey_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// terrakey 10 against 20 returns -1, so the lower key sorts first; the DESC class
			// below returns 1 for the same pair.
			return ((BakFmtvRmksData)x).terrakey.CompareTo(((BakFmtvRmksData)y).terrakey);
		}
	}
	
	public class BakFmtvRmksData_terrakey_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakFmtvRmksData)x).terrakey.CompareTo(((BakFmtvRmksData)y).terrakey);
		}
	}
	
	
	public class BakFmtvRmksData_rmk_type_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_type == null && b.rmk_type == null) return 0;
			// The consumer trims rmk_type, so stored values carry no surrounding white space. A
			// null sorts before any string, including an empty one.
			if(a.rmk_type == null) return -1;
			if(b.rmk_type == null) return 1;
			return a.rmk_type.CompareTo(b.rmk_type);
		}
	}
	
	public class BakFmtvRmksData_rmk_type_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_type == null && b.rmk_type == null) return 0;
			// Nulls move to the end in descending order because the null results are swapped, not
			// derived by negation.
			if(a.rmk_type == null) return 1;
			if(b.rmk_type == null) return -1;
			return -a.rmk_type.CompareTo(b.rmk_type);
		}
	}
	
	public class BakFmtvRmksData_rmk_seq_no_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			// Sequence numbers compare numerically, so 2 sorts before 10, unlike a text compare of
			// "2" and "10".
			return ((BakFmtvRmksData)x).rmk_seq_no.CompareTo(((BakFmtvRmksData)y).rmk_seq_no);
		}
	}
	
	public class BakFmtvRmksData_rmk_seq_no_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			return -((BakFmtvRmksData)x).rmk_seq_no.CompareTo(((BakFmtvRmksData)y).rmk_seq_no);
		}
	}
	
	
	public class BakFmtvRmksData_rmk_code_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_code == null && b.rmk_code == null) return 0;
			// A null rmk_code, which the consumer leaves for a null column, sorts first. An empty
			// string sorts after null but before any non-empty code.
			if(a.rmk_code == null) return -1;
			if(b.rmk_code == null) return 1;
			return a.rmk_code.CompareTo(b.rmk_code);
		}
	}
	
	public class BakFmtvRmksData_rmk_code_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_code == null && b.rmk_code == null) return 0;
			// Nulls go last, and for "X" against "A" the negated CompareTo is negative, so "X"
			// comes first.
			if(a.rmk_code == null) return 1;
			if(b.rmk_code == null) return -1;
			return -a.rmk_code.CompareTo(b.rmk_code);
		}
	}
	
	
	public class BakFmtvRmksData_rmk_text_ASC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_text == null && b.rmk_text == null) return 0;
			if(a.rmk_text == null) return -1;
			if(b.rmk_text == null) return 1;
			// Same null-first rule as rmk_code, applied to the remark text.
			return a.rmk_text.CompareTo(b.rmk_text);
		}
	}
	
	public class BakFmtvRmksData_rmk_text_DESC_Comparer: IComparer {
		public int Compare(Object x, Object y){
			BakFmtvRmksData a = (BakFmtvRmksData)x;
			BakFmtvRmksData b = (BakFmtvRmksData)y;
			if(a.rmk_text == null && b.rmk_text == null) return 0;
			if(a.rmk_text == null) return 1;
			if(b.rmk_text == null) return -1;
			// Mirror of the ascending text order, with rows lacking text last.
			return -a.rmk_text.CompareTo(b.rmk_text);
		}
	}
	
}
