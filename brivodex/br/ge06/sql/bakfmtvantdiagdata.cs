/*
 * Defines BakFmtvAntDiagData, a mutable record holding sel_flag, id, pub_no, terrakey, azm, polar
 * and attn, together with an ascending and a descending IComparer for each property. The static
 * constructor builds a Hashtable of these comparers keyed by sort strings. It stores the table in
 * GenericComparer.comparersByType under the class's full name, so code holding only a type name
 * and a key such as "-azm" can pick a comparer. Entries found for the base type are copied in
 * first and then overwritten by this class's own keys. Every comparer casts its arguments
 * directly, so a list with other element types makes the sort throw.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class BakFmtvAntDiagData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// bool.CompareTo ranks false below true, so an ascending sort lists rows with sel_flag
			// false first.
			return ((BakFmtvAntDiagData) x).sel_flag.CompareTo(((BakFmtvAntDiagData) y).sel_flag);
		}
	}

	public class BakFmtvAntDiagData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).sel_flag.CompareTo(((BakFmtvAntDiagData) y).sel_flag) );
		}
	}

	public class BakFmtvAntDiagData_id_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntDiagData) x).id.CompareTo(((BakFmtvAntDiagData) y).id);
		}
	}

	public class BakFmtvAntDiagData_id_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).id.CompareTo(((BakFmtvAntDiagData) y).id) );
		}
	}

	public class BakFmtvAntDiagData_pub_no_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntDiagData) x).pub_no.CompareTo(((BakFmtvAntDiagData) y).pub_no);
		}
	}

	public class BakFmtvAntDiagData_pub_no_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).pub_no.CompareTo(((BakFmtvAntDiagData) y).pub_no) );
		}
	}

	public class BakFmtvAntDiagData_terrakey_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntDiagData) x).terrakey.CompareTo(((BakFmtvAntDiagData) y).terrakey);
		}
	}

	public class BakFmtvAntDiagData_terrakey_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).terrakey.CompareTo(((BakFmtvAntDiagData) y).terrakey) );
		}
	}

	public class BakFmtvAntDiagData_azm_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// double.CompareTo ranks NaN below every other value, including negative infinity, so
			// NaN azm values sort first ascending and last descending.
			return ((BakFmtvAntDiagData) x).azm.CompareTo(((BakFmtvAntDiagData) y).azm);
		}
	}

	public class BakFmtvAntDiagData_azm_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).azm.CompareTo(((BakFmtvAntDiagData) y).azm) );
		}
	}

	public class BakFmtvAntDiagData_polar_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvAntDiagData tx = (BakFmtvAntDiagData) x;
			BakFmtvAntDiagData ty = (BakFmtvAntDiagData) y;
			// Nulls sort first ascending; two null polar values compare equal.
			if(tx.polar == null && ty.polar == null) return 0;
			if(tx.polar == null) return -1;
			if(ty.polar == null) return 1;
			// String.CompareTo uses the current culture, so the relative order of polar values can
			// differ between machines with different culture settings.
			return tx.polar.CompareTo(ty.polar);
		}
	}

	public class BakFmtvAntDiagData_polar_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakFmtvAntDiagData tx = (BakFmtvAntDiagData) x;
			BakFmtvAntDiagData ty = (BakFmtvAntDiagData) y;
			if(tx.polar == null && ty.polar == null) return 0;
			if(tx.polar == null) return 1;
			if(ty.polar == null) return -1;
			// Negating the culture comparison and flipping the null signs puts nulls last, e.g. x
			// null and y "H" returns 1.
			return -( tx.polar.CompareTo(ty.polar) );
		}
	}

	public class BakFmtvAntDiagData_attn_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntDiagData) x).attn.CompareTo(((BakFmtvAntDiagData) y).attn);
		}
	}

	public class BakFmtvAntDiagData_attn_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntDiagData) x).attn.CompareTo(((BakFmtvAntDiagData) y).attn) );
		}
	}




	public class BakFmtvAntDiagData : ITerrakeyable, ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		protected int _id;
		protected int _pub_no;
		protected int _terrakey;
		protected double _azm;
		protected string _polar;
		protected double _attn;
		
		public BakFmtvAntDiagData() {}
		
		/// <summary>
		/// Copies every argument unchecked; the parameterless constructor instead leaves false, 0,
		/// 0.0 and a null polar.
		/// </summary>
		public BakFmtvAntDiagData(bool __sel_flag, int __id, int __pub_no, int __terrakey, double __azm, string __polar, double __attn) {
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._pub_no = __pub_no;
			this._terrakey = __terrakey;
			this._azm = __azm;
			this._polar = __polar;
			this._attn = __attn;
		}
		
		/// <summary>
		/// Runs once, before the first instance is created or a static member is used. Until this
		/// type has been touched, comparersByType has no entry for it.
		/// </summary>
		static BakFmtvAntDiagData() {
			Hashtable itemTable;
			itemTable = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvAntDiagData"] = itemTable;
			
			//Extended classes must also contain the comparers for the base class
			BakFmtvAntDiagData tmpObj = new BakFmtvAntDiagData();
			// The class declares only interfaces, so BaseType is System.Object; a table is found
			// only if something registered one under that name, and whatever it holds is copied in
			// before this class's own keys.
			Hashtable tmpItemTable = (Hashtable) GenericComparer.comparersByType[tmpObj.GetType().BaseType.FullName];
			if (tmpItemTable != null) {
				IDictionaryEnumerator e = tmpItemTable.GetEnumerator();
				while(e.MoveNext()) {
					itemTable[e.Key] = e.Value;
				}
			}
			// Each property gets three keys: the bare name and "+name" map to ascending and
			// "-name" to descending. Because these assignments run after the copy, they replace
			// any base entry with the same key; e.g. "-attn" sorts attn from high to low.
			itemTable["sel_flag"] = new BakFmtvAntDiagData_sel_flag_ASC_Comparer();
			itemTable["+sel_flag"] = new BakFmtvAntDiagData_sel_flag_ASC_Comparer();
			itemTable["-sel_flag"] = new BakFmtvAntDiagData_sel_flag_DESC_Comparer();
			itemTable["id"] = new BakFmtvAntDiagData_id_ASC_Comparer();
			itemTable["+id"] = new BakFmtvAntDiagData_id_ASC_Comparer();
			itemTable["-id"] = new BakFmtvAntDiagData_id_DESC_Comparer();
			itemTable["pub_no"] = new BakFmtvAntDiagData_pub_no_ASC_Comparer();
			itemTable["+pub_no"] = new BakFmtvAntDiagData_pub_no_ASC_Comparer();
			itemTable["-pub_no"] = new BakFmtvAntDiagData_pub_no_DESC_Comparer();
			itemTable["terrakey"] = new BakFmtvAntDiagData_terrakey_ASC_Comparer();
			itemTable["+terrakey"] = new BakFmtvAntDiagData_terrakey_ASC_Comparer();
			itemTable["-terrakey"] = new BakFmtvAntDiagData_terrakey_DESC_Comparer();
			itemTable["azm"] = new BakFmtvAntDiagData_azm_ASC_Comparer();
			itemTable["+azm"] = new BakFmtvAntDiagData_azm_ASC_Comparer();
			itemTable["-azm"] = new BakFmtvAntDiagData_azm_DESC_Comparer();
			itemTable["polar"] = new BakFmtvAntDiagData_polar_ASC_Comparer();
			itemTable["+polar"] = new BakFmtvAntDiagData_polar_ASC_Comparer();
			itemTable["-polar"] = new BakFmtvAntDiagData_polar_DESC_Comparer();
			itemTable["attn"] = new BakFmtvAntDiagData_attn_ASC_Comparer();
			itemTable["+attn"] = new BakFmtvAntDiagData_attn_ASC_Comparer();
			itemTable["-attn"] = new BakFmtvAntDiagData_attn_DESC_Comparer();
		}
		
		public bool sel_flag {
			get { return _sel_flag; }
			set { _sel_flag = value; }
		}
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		public int pub_no {
			get { return _pub_no; }
			set { _pub_no = value; }
		}
		public int terrakey {
			get { return _terrakey; }
			set { _terrakey = value; }
		}
		public double azm {
			get { return _azm; }
			set { _azm = value; }
		}
		public string polar {
			get { return _polar; }
			set { _polar = value; }
		}
		public double attn {
			get { return _attn; }
			set { _attn = value; }
		}

	}

}
