/*
 * Defines BakRrcRmksData, a mutable record of sel_flag, id, pub_no, terrakey and three remark
 * strings, together with an ascending and a descending IComparer per property. BakRrcRmksConsumer
 * fills terrakey and the remarks from a data reader. The static constructor then makes these
 * comparers findable by sort key through GenericComparer.comparersByType, keyed by the full class
 * name. Comparers cast their arguments directly to BakRrcRmksData, so any other element type makes
 * a sort throw. The string comparers order nulls first ascending and last descending, and use
 * String.CompareTo for the rest.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class BakRrcRmksData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// bool.CompareTo puts false before true, so rows with sel_flag false come first in
			// ascending order.
			return ((BakRrcRmksData) x).sel_flag.CompareTo(((BakRrcRmksData) y).sel_flag);
		}
	}

	public class BakRrcRmksData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakRrcRmksData) x).sel_flag.CompareTo(((BakRrcRmksData) y).sel_flag) );
		}
	}

	public class BakRrcRmksData_id_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakRrcRmksData) x).id.CompareTo(((BakRrcRmksData) y).id);
		}
	}

	public class BakRrcRmksData_id_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakRrcRmksData) x).id.CompareTo(((BakRrcRmksData) y).id) );
		}
	}

	public class BakRrcRmksData_pub_no_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// pub_no is an int, so ordering is numeric, e.g. 2 before 10, not as text.
			return ((BakRrcRmksData) x).pub_no.CompareTo(((BakRrcRmksData) y).pub_no);
		}
	}

	public class BakRrcRmksData_pub_no_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakRrcRmksData) x).pub_no.CompareTo(((BakRrcRmksData) y).pub_no) );
		}
	}

	public class BakRrcRmksData_terrakey_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakRrcRmksData) x).terrakey.CompareTo(((BakRrcRmksData) y).terrakey);
		}
	}

	public class BakRrcRmksData_terrakey_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakRrcRmksData) x).terrakey.CompareTo(((BakRrcRmksData) y).terrakey) );
		}
	}

	public class BakRrcRmksData_remark_1_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			// Two null remark_1 values compare equal; a single null sorts ahead of any text.
			// BakRrcRmksConsumer leaves a remark null when the column is a database null, so such
			// rows group at the start.
			if(tx.remark_1 == null && ty.remark_1 == null) return 0;
			if(tx.remark_1 == null) return -1;
			if(ty.remark_1 == null) return 1;
			// String.CompareTo is culture-sensitive, so the order of remark text follows the
			// current culture rather than raw character codes.
			return tx.remark_1.CompareTo(ty.remark_1);
		}
	}

	public class BakRrcRmksData_remark_1_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			if(tx.remark_1 == null && ty.remark_1 == null) return 0;
			if(tx.remark_1 == null) return 1;
			if(ty.remark_1 == null) return -1;
			// Null signs and the comparison result are both flipped, giving the exact reverse of
			// the ascending comparer, with nulls last.
			return -( tx.remark_1.CompareTo(ty.remark_1) );
		}
	}

	public class BakRrcRmksData_remark_2_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			if(tx.remark_2 == null && ty.remark_2 == null) return 0;
			if(tx.remark_2 == null) return -1;
			if(ty.remark_2 == null) return 1;
			return tx.remark_2.CompareTo(ty.remark_2);
		}
	}

	public class BakRrcRmksData_remark_2_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			if(tx.remark_2 == null && ty.remark_2 == null) return 0;
			if(tx.remark_2 == null) return 1;
			if(ty.remark_2 == null) return -1;
			return -( tx.remark_2.CompareTo(ty.remark_2) );
		}
	}

	public class BakRrcRmksData_remark_3_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			if(tx.remark_3 == null && ty.remark_3 == null) return 0;
			if(tx.remark_3 == null) return -1;
			if(ty.remark_3 == null) return 1;
			return tx.remark_3.CompareTo(ty.remark_3);
		}
	}

	public class BakRrcRmksData_remark_3_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			BakRrcRmksData tx = (BakRrcRmksData) x;
			BakRrcRmksData ty = (BakRrcRmksData) y;
			if(tx.remark_3 == null && ty.remark_3 == null) return 0;
			if(tx.remark_3 == null) return 1;
			if(ty.remark_3 == null) return -1;
			return -( tx.remark_3.CompareTo(ty.remark_3) );
		}
	}




	/// <summary>
	/// Plain data holder with one protected backing field per property, so a derived class can
	/// reach the fields directly.
	/// </summary>
	public class BakRrcRmksData : ITerrakeyable, ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		protected int _id;
		protected int _pub_no;
		protected int _terrakey;
		protected string _remark_1;
		protected string _remark_2;
		protected string _remark_3;
		
		/// <summary>
		/// Leaves sel_flag false, the ints 0 and all three remarks null; BakRrcRmksConsumer starts
		/// from this state.
		/// </summary>
		public BakRrcRmksData() {}
		
		/// <summary>
		/// Stores the remarks as given; unlike the consumer path, no trimming happens here.
		/// </summary>
		public BakRrcRmksData(bool __sel_flag, int __id, int __pub_no, int __terrakey, string __remark_1, string __remark_2, string __remark_3) {
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._pub_no = __pub_no;
			this._terrakey = __terrakey;
			this._remark_1 = __remark_1;
			this._remark_2 = __remark_2;
			this._remark_3 = __remark_3;
		}
		
		/// <summary>
		/// Runs once, before the first instance or static member use. A lookup in comparersByType
		/// for this class's name finds nothing until the type has been touched.
		/// </summary>
		static BakRrcRmksData() {
			Hashtable itemTable;
			itemTable = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakRrcRmksData"] = itemTable;
			
			//Extended classes must also contain the comparers for the base class
			BakRrcRmksData tmpObj = new BakRrcRmksData();
			// The class extends no other class, so this looks up System.Object's full name; any
			// table stored there is merged in before this class's keys.
			Hashtable tmpItemTable = (Hashtable) GenericComparer.comparersByType[tmpObj.GetType().BaseType.FullName];
			if (tmpItemTable != null) {
				IDictionaryEnumerator e = tmpItemTable.GetEnumerator();
				while(e.MoveNext()) {
					itemTable[e.Key] = e.Value;
				}
			}
			// Each property has three keys: the bare name and "+name" for ascending, "-name" for
			// descending. Because they are assigned after the merge, they replace any copied base
			// entry with the same key.
			itemTable["sel_flag"] = new BakRrcRmksData_sel_flag_ASC_Comparer();
			itemTable["+sel_flag"] = new BakRrcRmksData_sel_flag_ASC_Comparer();
			itemTable["-sel_flag"] = new BakRrcRmksData_sel_flag_DESC_Comparer();
			itemTable["id"] = new BakRrcRmksData_id_ASC_Comparer();
			itemTable["+id"] = new BakRrcRmksData_id_ASC_Comparer();
			itemTable["-id"] = new BakRrcRmksData_id_DESC_Comparer();
			itemTable["pub_no"] = new BakRrcRmksData_pub_no_ASC_Comparer();
			itemTable["+pub_no"] = new BakRrcRmksData_pub_no_ASC_Comparer();
			itemTable["-pub_no"] = new BakRrcRmksData_pub_no_DESC_Comparer();
			itemTable["terrakey"] = new BakRrcRmksData_terrakey_ASC_Comparer();
			itemTable["+terrakey"] = new BakRrcRmksData_terrakey_ASC_Comparer();
			itemTable["-terrakey"] = new BakRrcRmksData_terrakey_DESC_Comparer();
			// e.g. "-remark_1" sorts text from high to low with null remarks last, and "remark_1"
			// sorts the reverse with nulls first.
			itemTable["remark_1"] = new BakRrcRmksData_remark_1_ASC_Comparer();
			itemTable["+remark_1"] = new BakRrcRmksData_remark_1_ASC_Comparer();
			itemTable["-remark_1"] = new BakRrcRmksData_remark_1_DESC_Comparer();
			itemTable["remark_2"] = new BakRrcRmksData_remark_2_ASC_Comparer();
			itemTable["+remark_2"] = new BakRrcRmksData_remark_2_ASC_Comparer();
			itemTable["-remark_2"] = new BakRrcRmksData_remark_2_DESC_Comparer();
			itemTable["remark_3"] = new BakRrcRmksData_remark_3_ASC_Comparer();
			itemTable["+remark_3"] = new BakRrcRmksData_remark_3_ASC_Comparer();
			itemTable["-remark_3"] = new BakRrcRmksData_remark_3_DESC_Comparer();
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
		/// <summary>
		/// The setter stores any value unchanged, including null or untrimmed text.
		/// </summary>
		public string remark_1 {
			get { return _remark_1; }
			set { _remark_1 = value; }
		}
		public string remark_2 {
			get { return _remark_2; }
			set { _remark_2 = value; }
		}
		public string remark_3 {
			get { return _remark_3; }
			set { _remark_3 = value; }
		}

	}

}
