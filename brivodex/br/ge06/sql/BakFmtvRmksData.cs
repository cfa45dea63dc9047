/*
 * Holds one remark row plus sel_flag, id and pub_no. Its static constructor registers a table of
 * named sort comparers in GenericComparer.comparersByType under this type's full name. Each field
 * name maps to an ascending comparer, whether bare or with a + prefix, and with a - prefix it maps
 * to a descending one, so callers can choose a sort order by string.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class BakFmtvRmksData: ITerrakeyable,ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		public bool sel_flag { get {return _sel_flag;} set{_sel_flag = value;}}

		protected int _id;
		public int id { get {return _id;} set{_id = value;}}

		protected int _pub_no;
		public int pub_no { get {return _pub_no;} set{_pub_no = value;}}

		protected int _terrakey;
		public int terrakey { get {return _terrakey;} set{_terrakey = value;}}

		protected string _rmk_type;
		public string rmk_type { get {return _rmk_type;} set{_rmk_type = value;}}

		protected int _rmk_seq_no;
		public int rmk_seq_no { get {return _rmk_seq_no;} set{_rmk_seq_no = value;}}

		protected string _rmk_code;
		public string rmk_code { get {return _rmk_code;} set{_rmk_code = value;}}

		protected string _rmk_text;
		public string rmk_text { get {return _rmk_text;} set{_rmk_text = value;}}

		/// <summary>
		/// Leaves strings null and ints 0. BakFmtvRmksConsumer fills only terrakey and the rmk_
		/// fields, so rows it builds keep these defaults for id, pub_no and sel_flag.
		/// </summary>
		public BakFmtvRmksData(){
		}

		public BakFmtvRmksData(bool __sel_flag, int __id, int __pub_no, int __terrakey, string __rmk_type, int __rmk_seq_no, string __rmk_code, string __rmk_text){
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_terrakey = __terrakey;
			_rmk_type = __rmk_type;
			_rmk_seq_no = __rmk_seq_no;
			_rmk_code = __rmk_code;
			_rmk_text = __rmk_text;
		}

		/// <summary>
		/// Runs once, before the first instance is made or a static member is used. A lookup by the
		/// name string alone does not trigger it, so the table exists only after the type has been
		/// touched.
		/// </summary>
		static BakFmtvRmksData(){
			Hashtable dictComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvRmksData"] = dictComparers;
			
			BakFmtvRmksData typedObj = new BakFmtvRmksData();
			// No base class is declared, so BaseType is System.Object and only entries registered
			// under that name are copied. Keys set below overwrite any copied key with the same
			// name.
			Hashtable bases = (Hashtable)GenericComparer.comparersByType[typedObj.GetType().BaseType.FullName];
			if (bases != null){
				IDictionaryEnumerator itbases = bases.GetEnumerator();
				while (itbases.MoveNext()){
					dictComparers[itbases.Key] = itbases.Value;
				}
			}
			// Each key gets its own comparer instance. For example, "-rmk_seq_no" returns a
			// positive value when x has the smaller sequence number, so higher numbers come first.
			dictComparers["sel_flag"] = new BakFmtvRmksData_sel_flag_ASC_Comparer();
			dictComparers["+sel_flag"] = new BakFmtvRmksData_sel_flag_ASC_Comparer();
			dictComparers["-sel_flag"] = new BakFmtvRmksData_sel_flag_DESC_Comparer();
			dictComparers["id"] = new BakFmtvRmksData_id_ASC_Comparer();
			dictComparers["+id"] = new BakFmtvRmksData_id_ASC_Comparer();
			dictComparers["-id"] = new BakFmtvRmksData_id_DESC_Comparer();
			dictComparers["pub_no"] = new BakFmtvRmksData_pub_no_ASC_Comparer();
			dictComparers["+pub_no"] = new BakFmtvRmksData_pub_no_ASC_Comparer();
			dictComparers["-pub_no"] = new BakFmtvRmksData_pub_no_DESC_Comparer();
			dictComparers["terrakey"] = new BakFmtvRmksData_terrakey_ASC_Comparer();
			dictComparers["+terrakey"] = new BakFmtvRmksData_terrakey_ASC_Comparer();
			dictComparers["-terrakey"] = new BakFmtvRmksData_terrakey_DESC_Comparer();
			dictComparers["rmk_type"] = new BakFmtvRmksData_rmk_type_ASC_Comparer();
			dictComparers["+rmk_type"] = new BakFmtvRmksData_rmk_type_ASC_Comparer();
			dictComparers["-rmk_type"] = new BakFmtvRmksData_rmk_type_DESC_Comparer();
			dictComparers["rmk_seq_no"] = new BakFmtvRmksData_rmk_seq_no_ASC_Comparer();
			dictComparers["+rmk_seq_no"] = new BakFmtvRmksData_rmk_seq_no_ASC_Comparer();
			dictComparers["-rmk_seq_no"] = new BakFmtvRmksData_rmk_seq_no_DESC_Comparer();
			dictComparers["rmk_code"] = new BakFmtvRmksData_rmk_code_ASC_Comparer();
			dictComparers["+rmk_code"] = new BakFmtvRmksData_rmk_code_ASC_Comparer();
			dictComparers["-rmk_code"] = new BakFmtvRmksData_rmk_code_DESC_Comparer();
			dictComparers["rmk_text"] = new BakFmtvRmksData_rmk_text_ASC_Comparer();
			dictComparers["+rmk_text"] = new BakFmtvRmksData_rmk_text_ASC_Comparer();
			dictComparers["-rmk_text"] = new BakFmtvRmksData_rmk_text_DESC_Comparer();
		}
	}
}
