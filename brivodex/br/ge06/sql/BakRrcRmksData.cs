/*
 * Holds one remark row with four Vector fields and three string fields plus sel_flag, id and
 * pub_no. Its static constructor registers named sort comparers in GenericComparer.comparersByType
 * under this type's full name. The table offers ascending and descending comparers for the int,
 * bool and string fields, reached by the bare name or with a + or - prefix. No keys are added for
 * the Vector fields.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class BakRrcRmksData: ITerrakeyable,ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		public bool sel_flag { get {return _sel_flag;} set{_sel_flag = value;}}

		protected int _id;
		public int id { get {return _id;} set{_id = value;}}

		protected int _pub_no;
		public int pub_no { get {return _pub_no;} set{_pub_no = value;}}

		protected int _terrakey;
		public int terrakey { get {return _terrakey;} set{_terrakey = value;}}

		protected Vector _remark_0_8;
		public Vector remark_0_8 { get {return _remark_0_8;} set{_remark_0_8 = value;}}

		protected Vector _remark_0_96;
		public Vector remark_0_96 { get {return _remark_0_96;} set{_remark_0_96 = value;}}

		protected Vector _remark_1_2;
		public Vector remark_1_2 { get {return _remark_1_2;} set{_remark_1_2 = value;}}

		protected Vector _remark_6;
		public Vector remark_6 { get {return _remark_6;} set{_remark_6 = value;}}

		/// <summary>
		/// BakRrcRmksConsumer does not set remark_1 to remark_3, so rows it builds leave them null,
		/// which the ascending comparers sort as lowest.
		/// </summary>
		protected string _remark_1;
		public string remark_1 { get {return _remark_1;} set{_remark_1 = value;}}

		protected string _remark_2;
		public string remark_2 { get {return _remark_2;} set{_remark_2 = value;}}

		protected string _remark_3;
		public string remark_3 { get {return _remark_3;} set{_remark_3 = value;}}

		public BakRrcRmksData(){
		}

		/// <summary>
		/// Stores the given Vector references as passed. Null is allowed and matches what the
		/// consumer leaves for a null column.
		/// </summary>
		public BakRrcRmksData(bool __sel_flag, int __id, int __pub_no, int __terrakey, Vector __remark_0_8, Vector __remark_0_96, Vector __remark_1_2, Vector __remark_6, string __remark_1, string __remark_2, string __remark_3){
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_terrakey = __terrakey;
			_remark_0_8 = __remark_0_8;
			_remark_0_96 = __remark_0_96;
			_remark_1_2 = __remark_1_2;
			_remark_6 = __remark_6;
			_remark_1 = __remark_1;
			_remark_2 = __remark_2;
			_remark_3 = __remark_3;
		}

		/// <summary>
		/// Runs once on first use of the type, so the table under this name exists only after an
		/// instance is created or a static member is touched.
		/// </summary>
		static BakRrcRmksData(){
			Hashtable dictComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakRrcRmksData"] = dictComparers;
			
			BakRrcRmksData typedObj = new BakRrcRmksData();
			// With no declared base class, BaseType is System.Object, so only entries under that
			// name are inherited. The keys set below replace any with the same name.
			Hashtable bases = (Hashtable)GenericComparer.comparersByType[typedObj.GetType().BaseType.FullName];
			if (bases != null){
				IDictionaryEnumerator itbases = bases.GetEnumerator();
				while (itbases.MoveNext()){
					dictComparers[itbases.Key] = itbases.Value;
				}
			}
			dictComparers["sel_flag"] = new BakRrcRmksData_sel_flag_ASC_Comparer();
			dictComparers["+sel_flag"] = new BakRrcRmksData_sel_flag_ASC_Comparer();
			dictComparers["-sel_flag"] = new BakRrcRmksData_sel_flag_DESC_Comparer();
			dictComparers["id"] = new BakRrcRmksData_id_ASC_Comparer();
			dictComparers["+id"] = new BakRrcRmksData_id_ASC_Comparer();
			dictComparers["-id"] = new BakRrcRmksData_id_DESC_Comparer();
			dictComparers["pub_no"] = new BakRrcRmksData_pub_no_ASC_Comparer();
			dictComparers["+pub_no"] = new BakRrcRmksData_pub_no_ASC_Comparer();
			dictComparers["-pub_no"] = new BakRrcRmksData_pub_no_DESC_Comparer();
			dictComparers["terrakey"] = new BakRrcRmksData_terrakey_ASC_Comparer();
			dictComparers["+terrakey"] = new BakRrcRmksData_terrakey_ASC_Comparer();
			dictComparers["-terrakey"] = new BakRrcRmksData_terrakey_DESC_Comparer();
			// Under "remark_1", a row with null sorts before one with "A"; "-remark_1" reverses
			// that and puts nulls last.
			dictComparers["remark_1"] = new BakRrcRmksData_remark_1_ASC_Comparer();
			dictComparers["+remark_1"] = new BakRrcRmksData_remark_1_ASC_Comparer();
			dictComparers["-remark_1"] = new BakRrcRmksData_remark_1_DESC_Comparer();
			dictComparers["remark_2"] = new BakRrcRmksData_remark_2_ASC_Comparer();
			dictComparers["+remark_2"] = new BakRrcRmksData_remark_2_ASC_Comparer();
			dictComparers["-remark_2"] = new BakRrcRmksData_remark_2_DESC_Comparer();
			dictComparers["remark_3"] = new BakRrcRmksData_remark_3_ASC_Comparer();
			dictComparers["+remark_3"] = new BakRrcRmksData_remark_3_ASC_Comparer();
			dictComparers["-remark_3"] = new BakRrcRmksData_remark_3_DESC_Comparer();
		}
	}
}
