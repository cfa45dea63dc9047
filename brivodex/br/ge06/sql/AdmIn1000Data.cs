/*
 * Holds one row of group key and adm text with a selection flag and id, and registers named
 * comparers for sorting lists of such rows. Its static constructor runs once and fills a
 * Hashtable. In it, the bare or plus-prefixed field name maps to an ascending comparer and the
 * minus-prefixed name maps to a descending one. The table is stored in
 * GenericComparer.comparersByType under the full type name.
 */
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class AdmIn1000Data : ISelectFlaggable {
	    	
		public AdmIn1000Data() {}
	    	
		public AdmIn1000Data(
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
	    	
	        static AdmIn1000Data() {
			Hashtable comparers;
			var comparersType = brivodex.br.ge06.utils.GenericComparer.comparersByType;

			comparers = new Hashtable();
			// The table is registered before it is filled, so a lookup by type name sees the same
			// table that the lines below complete.
			comparersType["brivodex.br.ge06.sql.AdmIn1000Data"] = comparers;

			var obj = new AdmIn1000Data();
			// Inherits any comparers registered for the base type, System.Object here; entries
			// added below replace inherited ones with the same key.
			var baseComparers = (Hashtable)comparersType[obj.GetType().BaseType.FullName];

			if(baseComparers != null){

				var baseEnum = baseComparers.GetEnumerator();

				while(baseEnum.MoveNext()) {
					comparers[baseEnum.Key] = baseEnum.Value;
				}

			}

			comparers["sel_flag"]            = new AdmIn1000Data_sel_flag_ASC_Comparer();
			comparers["+sel_flag"]            = new AdmIn1000Data_sel_flag_ASC_Comparer();
			comparers["-sel_flag"]            = new AdmIn1000Data_sel_flag_DESC_Comparer();

			comparers["id"]            = new AdmIn1000Data_id_ASC_Comparer();
			comparers["+id"]            = new AdmIn1000Data_id_ASC_Comparer();
			comparers["-id"]            = new AdmIn1000Data_id_DESC_Comparer();

			comparers["adm"]            = new AdmIn1000Data_adm_ASC_Comparer();
			comparers["+adm"]            = new AdmIn1000Data_adm_ASC_Comparer();
			comparers["-adm"]            = new AdmIn1000Data_adm_DESC_Comparer();

			comparers["groupkey"]            = new AdmIn1000Data_groupkey_ASC_Comparer();
			comparers["+groupkey"]            = new AdmIn1000Data_groupkey_ASC_Comparer();
			comparers["-groupkey"]            = new AdmIn1000Data_groupkey_DESC_Comparer();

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
