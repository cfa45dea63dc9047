/*
 * Holds one groupkey and adm pair. Its static constructor registers a comparer table under this
 * type's full name in GenericComparer.comparersByType. A bare name or a "+" prefix maps to an
 * ascending comparer, and a "-" prefix maps to a descending comparer.
 */
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmIn1000Data {

		protected int _groupkey;
		protected string _adm;

		public NoticeGe06AdmIn1000Data () {
		}

		public NoticeGe06AdmIn1000Data (int __groupkey,string __adm) {
			_groupkey = __groupkey;
			_adm = __adm;
		}

		/// <summary>
		/// Runs once, before the type is first used. The Hashtable is registered first and filled
		/// afterwards, and because the registry holds that same object, the later entries show up
		/// there too.
		/// </summary>
		static NoticeGe06AdmIn1000Data() {

			Hashtable comparers = new Hashtable();
			GenericComparer.comparersByType[
			  new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data().GetType().FullName] = comparers;

			NoticeGe06AdmIn1000Data dummy = 
			  new NoticeGe06AdmIn1000Data();
			// BaseType is System.Object here, so parent entries are copied only if a table exists
			// under that name. The assignments below overwrite any copied key with the same name.
			Hashtable parentComparers = (Hashtable)GenericComparer.comparersByType[
				dummy.GetType().BaseType.FullName];
			if (parentComparers != null) {
			  IDictionaryEnumerator ike = parentComparers.GetEnumerator();
			  while (ike.MoveNext()) {
	                    comparers[ike.Key] = ike.Value;
			  }
			}

		// For example, "-adm" selects the descending adm comparer, while "adm" and "+adm" both
		// select ascending ones.
		comparers["groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_groupkey_ASC_Comparer();
		comparers["+groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_groupkey_ASC_Comparer();
		comparers["-groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_groupkey_DESC_Comparer();
		comparers["adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_adm_ASC_Comparer();
		comparers["+adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_adm_ASC_Comparer();
		comparers["-adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmIn1000Data_adm_DESC_Comparer();

		}

		public int groupkey { 
			get { return _groupkey; }
			set { _groupkey = value; }
		}

		public string adm { 
			get { return _adm; }
			set { _adm = value; }
		}


	}

}
