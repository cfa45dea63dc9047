/*
 * Pairs a groupkey with a terrakey. The first time the type is used, it registers comparers for
 * both fields in GenericComparer's shared table under its full type name, so rows can be sorted by
 * field-name strings.
 */
using brivodex.br.ge06.utils;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06NoticeGroupData {
		protected int _groupkey;
		protected int _terrakey;


		
		public NoticeGe06NoticeGroupData() {
		}
		public NoticeGe06NoticeGroupData(int __groupkey, int __terrakey) {
			_groupkey		 = __groupkey;		
			_terrakey		 = __terrakey;		
		}


		/// <summary>
		/// This runs once, just before the first instance or static access, so these comparers are
		/// in the table only after the type has been touched.
		/// </summary>
		static NoticeGe06NoticeGroupData(){
			Hashtable localComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeGe06NoticeGroupData"] = localComparers;		
			NoticeGe06NoticeGroupData tmpInstance = new NoticeGe06NoticeGroupData();
			// Comparers found under the base type's full name, System.Object, are copied first if
			// any exist; the six keys below then replace any that share a name.
			Hashtable ownerComparers = (Hashtable)GenericComparer.comparersByType[tmpInstance.GetType().BaseType.FullName];
			if(ownerComparers != null) {
				IDictionaryEnumerator enu = ownerComparers.GetEnumerator();
				while(enu.MoveNext()){
					localComparers[enu.Key] = enu.Value;
				}
			}

			// For example, "terrakey" and "+terrakey" sort ascending, and "-terrakey" sorts
			// descending.
			localComparers["groupkey"] = new NoticeGe06NoticeGroupData_groupkey_ASC_Comparer();
			localComparers["+groupkey"] = new NoticeGe06NoticeGroupData_groupkey_ASC_Comparer();
			localComparers["-groupkey"] = new NoticeGe06NoticeGroupData_groupkey_DESC_Comparer();
			localComparers["terrakey"] = new NoticeGe06NoticeGroupData_terrakey_ASC_Comparer();
			localComparers["+terrakey"] = new NoticeGe06NoticeGroupData_terrakey_ASC_Comparer();
			localComparers["-terrakey"] = new NoticeGe06NoticeGroupData_terrakey_DESC_Comparer();
		}


		 
		 

		public int groupkey {
			get {
                return _groupkey;
			}

			set {
                _groupkey = value;
			}
		} 
		public int terrakey {
			get {
                return _terrakey;
			}

			set {
                _terrakey = value;
			}
		} 
	}
}
