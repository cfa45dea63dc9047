/*
 * Holds one row of group key and adm text, plus a selection flag and id, and registers the
 * comparers used to sort lists of such rows by name. The static constructor runs once per type and
 * builds a Hashtable keyed by field name. In it, the bare or plus-prefixed name picks the
 * ascending comparer and the minus-prefixed name picks the descending one. The table is stored in
 * GenericComparer.comparersByType under the full type name.
 */
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadData : ISelectFlaggable {
	    	
		public AdmAffectedBroadData() {}
	    	
		public AdmAffectedBroadData(
			bool __sel_flag, 
			int __id, 
			string __adm, 
			int __groupkey 
		) {
			_sel_flag = __sel_flag;
			_id = __id;
			_adm = __adm;
			_groupkey = __groupkey;
		}
	    	
	        static AdmAffectedBroadData() {
			Hashtable comparers;
			var comparersType = brivodex.br.ge06.utils.GenericComparer.comparersByType;

			comparers = new Hashtable();
			comparersType["brivodex.br.ge06.sql.AdmAffectedBroadData"] = comparers;

			// The instance is used only to reach the base type.
			var obj = new AdmAffectedBroadData();
			// Copies any comparers already registered for the base type, which for this class is
			// System.Object, so inherited keys exist before the own entries below overwrite any
			// with the same name.
			var baseComparers = (Hashtable)comparersType[obj.GetType().BaseType.FullName];

			if(baseComparers != null){

				var baseEnum = baseComparers.GetEnumerator();

				while(baseEnum.MoveNext()) {
					comparers[baseEnum.Key] = baseEnum.Value;
				}

			}

			comparers["sel_flag"]            = new AdmAffectedBroadData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"]            = new AdmAffectedBroadData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"]            = new AdmAffectedBroadData_sel_flag_DESC_Comparer();

			comparers["id"]            = new AdmAffectedBroadData_id_ASC_Comparer();
			comparers["+id"]            = new AdmAffectedBroadData_id_ASC_Comparer();
			comparers["-id"]            = new AdmAffectedBroadData_id_DESC_Comparer();

			comparers["adm"]            = new AdmAffectedBroadData_adm_ASC_Comparer();
			comparers["+adm"]            = new AdmAffectedBroadData_adm_ASC_Comparer();
			comparers["-adm"]            = new AdmAffectedBroadData_adm_DESC_Comparer();

			comparers["groupkey"]            = new AdmAffectedBroadData_groupkey_ASC_Comparer();
			comparers["+groupkey"]            = new AdmAffectedBroadData_groupkey_ASC_Comparer();
			comparers["-groupkey"]            = new AdmAffectedBroadData_groupkey_DESC_Comparer();

		}
		
	    	protected bool _sel_flag;
		public bool sel_flag {
			get { return(_sel_flag); }
			set { _sel_flag = value; }
		}
	    	protected int _id;
		public int id {
			get { return(_id); }
			set { _id = value; }
		}
	    	protected string _adm;
		public string adm {
			get { return(_adm); }
			set { _adm = value; }
		}
	    	protected int _groupkey;
		public int groupkey {
			get { return(_groupkey); }
			set { _groupkey = value; }
		}
	}
}
