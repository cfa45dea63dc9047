/*
 * Holds one allotment row plus sel_flag, id and pub_no, and its static constructor registers named
 * sort comparers in GenericComparer.comparersByType under this type's full name. nb_sub_areas
 * keeps int.MinValue to mean no value, and nb_sub_areas_noNull carries the matching text, which is
 * empty in that case, so the two must be updated together. Each field name, bare or with +,
 * selects an ascending comparer, and with - it selects a descending one.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class BakRrcAllotmentData: ITerrakeyable,ISelectFlaggable, IBackUpable {
		protected bool _sel_flag;
		public bool sel_flag { get {return _sel_flag;} set{_sel_flag = value;}}

		protected int _id;
		public int id { get {return _id;} set{_id = value;}}

		protected int _pub_no;
		public int pub_no { get {return _pub_no;} set{_pub_no = value;}}

		protected int _terrakey;
		public int terrakey { get {return _terrakey;} set{_terrakey = value;}}

		protected int _allotkey;
		public int allotkey { get {return _allotkey;} set{_allotkey = value;}}

		protected string _allot_name;
		public string allot_name { get {return _allot_name;} set{_allot_name = value;}}

		protected string _geo_area;
		public string geo_area { get {return _geo_area;} set{_geo_area = value;}}

		/// <summary>
		/// Text form of nb_sub_areas as the consumer writes it: the number's ToString, or an empty
		/// string when the column was null.
		/// </summary>
		protected string _nb_sub_areas_noNull;
		public string nb_sub_areas_noNull { get {return _nb_sub_areas_noNull;} set{_nb_sub_areas_noNull = value;}}

		/// <summary>
		/// Starts at int.MinValue so a default-constructed row matches the consumer's marker for a
		/// null count. A real stored value of int.MinValue cannot be told apart from it.
		/// </summary>
		protected int _nb_sub_areas = int.MinValue;
		public int nb_sub_areas { get {return _nb_sub_areas;} set{_nb_sub_areas = value;}}

		protected string _typ_ref_netwk;
		public string typ_ref_netwk { get {return _typ_ref_netwk;} set{_typ_ref_netwk = value;}}

		public BakRrcAllotmentData(){
		}

		/// <summary>
		/// nb_sub_areas comes before nb_sub_areas_noNull in the parameter list, the reverse of
		/// their field order. Neither is derived from the other here, so callers must pass matching
		/// values.
		/// </summary>
		public BakRrcAllotmentData(bool __sel_flag, int __id, int __pub_no, int __terrakey, int __allotkey, string __allot_name, string __geo_area, int __nb_sub_areas, string __nb_sub_areas_noNull, string __typ_ref_netwk){
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_terrakey = __terrakey;
			_allotkey = __allotkey;
			_allot_name = __allot_name;
			_geo_area = __geo_area;
			_nb_sub_areas = __nb_sub_areas;
			_nb_sub_areas_noNull = __nb_sub_areas_noNull;
			_typ_ref_netwk = __typ_ref_netwk;
		}

		/// <summary>
		/// Runs once on first use of the type, not on a lookup by name, so the table under this
		/// name appears only after the type has been touched.
		/// </summary>
		static BakRrcAllotmentData(){
			Hashtable dictComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakRrcAllotmentData"] = dictComparers;
			
			BakRrcAllotmentData typedObj = new BakRrcAllotmentData();
			// BaseType is System.Object because no base class is declared, so only entries under
			// that name are copied before the keys below overwrite duplicates.
			Hashtable bases = (Hashtable)GenericComparer.comparersByType[typedObj.GetType().BaseType.FullName];
			if (bases != null){
				IDictionaryEnumerator itbases = bases.GetEnumerator();
				while (itbases.MoveNext()){
					dictComparers[itbases.Key] = itbases.Value;
				}
			}
			// Bare and + keys resolve to the same ascending class, each as a separate instance.
			dictComparers["sel_flag"] = new BakRrcAllotmentData_sel_flag_ASC_Comparer();
			dictComparers["+sel_flag"] = new BakRrcAllotmentData_sel_flag_ASC_Comparer();
			dictComparers["-sel_flag"] = new BakRrcAllotmentData_sel_flag_DESC_Comparer();
			dictComparers["id"] = new BakRrcAllotmentData_id_ASC_Comparer();
			dictComparers["+id"] = new BakRrcAllotmentData_id_ASC_Comparer();
			dictComparers["-id"] = new BakRrcAllotmentData_id_DESC_Comparer();
			dictComparers["pub_no"] = new BakRrcAllotmentData_pub_no_ASC_Comparer();
			dictComparers["+pub_no"] = new BakRrcAllotmentData_pub_no_ASC_Comparer();
			dictComparers["-pub_no"] = new BakRrcAllotmentData_pub_no_DESC_Comparer();
			dictComparers["terrakey"] = new BakRrcAllotmentData_terrakey_ASC_Comparer();
			dictComparers["+terrakey"] = new BakRrcAllotmentData_terrakey_ASC_Comparer();
			dictComparers["-terrakey"] = new BakRrcAllotmentData_terrakey_DESC_Comparer();
			dictComparers["allotkey"] = new BakRrcAllotmentData_allotkey_ASC_Comparer();
			dictComparers["+allotkey"] = new BakRrcAllotmentData_allotkey_ASC_Comparer();
			dictComparers["-allotkey"] = new BakRrcAllotmentData_allotkey_DESC_Comparer();
			dictComparers["allot_name"] = new BakRrcAllotmentData_allot_name_ASC_Comparer();
			dictComparers["+allot_name"] = new BakRrcAllotmentData_allot_name_ASC_Comparer();
			dictComparers["-allot_name"] = new BakRrcAllotmentData_allot_name_DESC_Comparer();
			dictComparers["geo_area"] = new BakRrcAllotmentData_geo_area_ASC_Comparer();
			dictComparers["+geo_area"] = new BakRrcAllotmentData_geo_area_ASC_Comparer();
			dictComparers["-geo_area"] = new BakRrcAllotmentData_geo_area_DESC_Comparer();
			dictComparers["nb_sub_areas"] = new BakRrcAllotmentData_nb_sub_areas_ASC_Comparer();
			dictComparers["+nb_sub_areas"] = new BakRrcAllotmentData_nb_sub_areas_ASC_Comparer();
			dictComparers["-nb_sub_areas"] = new BakRrcAllotmentData_nb_sub_areas_DESC_Comparer();
			dictComparers["typ_ref_netwk"] = new BakRrcAllotmentData_typ_ref_netwk_ASC_Comparer();
			dictComparers["+typ_ref_netwk"] = new BakRrcAllotmentData_typ_ref_netwk_ASC_Comparer();
			dictComparers["-typ_ref_netwk"] = new BakRrcAllotmentData_typ_ref_netwk_DESC_Comparer();
		}
	}
}
