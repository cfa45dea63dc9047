/*
 * Defines BakFmtvAntHgtData, a mutable record of sel_flag, id, pub_no, terrakey, azm and eff_hgt,
 * plus an ascending and a descending IComparer per property. On first use of the type, its static
 * constructor registers a Hashtable mapping sort keys to those comparers in
 * GenericComparer.comparersByType, under the full class name. A caller can then sort by a key
 * string instead of naming a comparer class. Comparers cast both arguments unchecked, so only
 * lists of this type can be sorted with them.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {

	public class BakFmtvAntHgtData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// false sorts before true, so ascending order lists rows with sel_flag false first and
			// descending reverses that.
			return ((BakFmtvAntHgtData) x).sel_flag.CompareTo(((BakFmtvAntHgtData) y).sel_flag);
		}
	}

	public class BakFmtvAntHgtData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntHgtData) x).sel_flag.CompareTo(((BakFmtvAntHgtData) y).sel_flag) );
		}
	}

	public class BakFmtvAntHgtData_id_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntHgtData) x).id.CompareTo(((BakFmtvAntHgtData) y).id);
		}
	}

	public class BakFmtvAntHgtData_id_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntHgtData) x).id.CompareTo(((BakFmtvAntHgtData) y).id) );
		}
	}

	public class BakFmtvAntHgtData_pub_no_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntHgtData) x).pub_no.CompareTo(((BakFmtvAntHgtData) y).pub_no);
		}
	}

	public class BakFmtvAntHgtData_pub_no_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntHgtData) x).pub_no.CompareTo(((BakFmtvAntHgtData) y).pub_no) );
		}
	}

	public class BakFmtvAntHgtData_terrakey_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return ((BakFmtvAntHgtData) x).terrakey.CompareTo(((BakFmtvAntHgtData) y).terrakey);
		}
	}

	public class BakFmtvAntHgtData_terrakey_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntHgtData) x).terrakey.CompareTo(((BakFmtvAntHgtData) y).terrakey) );
		}
	}

	public class BakFmtvAntHgtData_azm_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// NaN azm values rank below all others under double.CompareTo, so they lead ascending
			// and trail descending sorts.
			return ((BakFmtvAntHgtData) x).azm.CompareTo(((BakFmtvAntHgtData) y).azm);
		}
	}

	public class BakFmtvAntHgtData_azm_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			return -( ((BakFmtvAntHgtData) x).azm.CompareTo(((BakFmtvAntHgtData) y).azm) );
		}
	}

	public class BakFmtvAntHgtData_eff_hgt_ASC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// eff_hgt is an int, so the comparison is plain numeric, e.g. 30 before 150 ascending.
			return ((BakFmtvAntHgtData) x).eff_hgt.CompareTo(((BakFmtvAntHgtData) y).eff_hgt);
		}
	}

	public class BakFmtvAntHgtData_eff_hgt_DESC_Comparer : IComparer {
		public int Compare(Object x, Object y) {
			// Negation flips the sign of int.CompareTo, which here yields -1, 0 or 1, so 150 sorts
			// before 30.
			return -( ((BakFmtvAntHgtData) x).eff_hgt.CompareTo(((BakFmtvAntHgtData) y).eff_hgt) );
		}
	}




	public class BakFmtvAntHgtData : ITerrakeyable, ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		protected int _id;
		protected int _pub_no;
		protected int _terrakey;
		protected double _azm;
		protected int _eff_hgt;
		
		public BakFmtvAntHgtData() {}
		
		/// <summary>
		/// Assigns each field as given with no validation; the parameterless form leaves every
		/// field at its default.
		/// </summary>
		public BakFmtvAntHgtData(bool __sel_flag, int __id, int __pub_no, int __terrakey, double __azm, int __eff_hgt) {
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._pub_no = __pub_no;
			this._terrakey = __terrakey;
			this._azm = __azm;
			this._eff_hgt = __eff_hgt;
		}
		
		/// <summary>
		/// Runs once, before first instance creation or static access, so the comparer table
		/// appears in comparersByType only after this type has been touched.
		/// </summary>
		static BakFmtvAntHgtData() {
			Hashtable itemTable;
			itemTable = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvAntHgtData"] = itemTable;
			
			//Extended classes must also contain the comparers for the base class
			BakFmtvAntHgtData tmpObj = new BakFmtvAntHgtData();
			// BaseType is System.Object here, since the class extends no other class; any table
			// registered under that name is copied first so its keys also work for this type.
			Hashtable tmpItemTable = (Hashtable) GenericComparer.comparersByType[tmpObj.GetType().BaseType.FullName];
			if (tmpItemTable != null) {
				IDictionaryEnumerator e = tmpItemTable.GetEnumerator();
				while(e.MoveNext()) {
					itemTable[e.Key] = e.Value;
				}
			}
			// Later assignments win: a base key with the same name is replaced by this class's
			// comparer. Bare and "+" keys are ascending, e.g. "eff_hgt" and "+eff_hgt" sort alike,
			// while "-eff_hgt" sorts high to low.
			itemTable["sel_flag"] = new BakFmtvAntHgtData_sel_flag_ASC_Comparer();
			itemTable["+sel_flag"] = new BakFmtvAntHgtData_sel_flag_ASC_Comparer();
			itemTable["-sel_flag"] = new BakFmtvAntHgtData_sel_flag_DESC_Comparer();
			itemTable["id"] = new BakFmtvAntHgtData_id_ASC_Comparer();
			itemTable["+id"] = new BakFmtvAntHgtData_id_ASC_Comparer();
			itemTable["-id"] = new BakFmtvAntHgtData_id_DESC_Comparer();
			itemTable["pub_no"] = new BakFmtvAntHgtData_pub_no_ASC_Comparer();
			itemTable["+pub_no"] = new BakFmtvAntHgtData_pub_no_ASC_Comparer();
			itemTable["-pub_no"] = new BakFmtvAntHgtData_pub_no_DESC_Comparer();
			itemTable["terrakey"] = new BakFmtvAntHgtData_terrakey_ASC_Comparer();
			itemTable["+terrakey"] = new BakFmtvAntHgtData_terrakey_ASC_Comparer();
			itemTable["-terrakey"] = new BakFmtvAntHgtData_terrakey_DESC_Comparer();
			itemTable["azm"] = new BakFmtvAntHgtData_azm_ASC_Comparer();
			itemTable["+azm"] = new BakFmtvAntHgtData_azm_ASC_Comparer();
			itemTable["-azm"] = new BakFmtvAntHgtData_azm_DESC_Comparer();
			itemTable["eff_hgt"] = new BakFmtvAntHgtData_eff_hgt_ASC_Comparer();
			itemTable["+eff_hgt"] = new BakFmtvAntHgtData_eff_hgt_ASC_Comparer();
			itemTable["-eff_hgt"] = new BakFmtvAntHgtData_eff_hgt_DESC_Comparer();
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
		public int eff_hgt {
			get { return _eff_hgt; }
			set { _eff_hgt = value; }
		}

	}

}
