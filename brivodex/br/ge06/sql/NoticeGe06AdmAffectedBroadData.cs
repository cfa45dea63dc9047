/*
 * Holds one groupkey and adm pair. Its static constructor builds a table of named comparers and
 * registers it with GenericComparer.comparersByType under this type's full name, so sorting code
 * can find a comparer by field name. A bare name or a "+" prefix picks ascending order, and a "-"
 * prefix picks descending order.
 */
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AdmAffectedBroadData {

		protected int _groupkey;
		protected string _adm;

		public NoticeGe06AdmAffectedBroadData () {
		}

		public NoticeGe06AdmAffectedBroadData (int __groupkey,string __adm) {
			_groupkey = __groupkey;
			_adm = __adm;
		}

		/// <summary>
		/// Runs once, before the type is first used. The table is stored in comparersByType before
		/// it is filled, and because that entry refers to the same Hashtable object, the entries
		/// added below are visible through it too.
		/// </summary>
		static NoticeGe06AdmAffectedBroadData() {

			Hashtable comparers = new Hashtable();
			GenericComparer.comparersByType[
			  new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData().GetType().FullName] = comparers;

			NoticeGe06AdmAffectedBroadData dummy = 
			  new NoticeGe06AdmAffectedBroadData();
			// The class declares no base, so BaseType is System.Object. Entries are copied only if
			// a table was registered under that name. Any copied key that has the same name as one
			// of the assignments below is overwritten by it.
			Hashtable parentComparers = (Hashtable)GenericComparer.comparersByType[
				dummy.GetType().BaseType.FullName];
			if (parentComparers != null) {
			  IDictionaryEnumerator ike = parentComparers.GetEnumerator();
			  while (ike.MoveNext()) {
	                    comparers[ike.Key] = ike.Value;
			  }
			}

		// For example, "groupkey" and "+groupkey" both get a separate ascending instance, while
		// "-groupkey" gets the descending one.
		comparers["groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_groupkey_ASC_Comparer();
		comparers["+groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_groupkey_ASC_Comparer();
		comparers["-groupkey"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_groupkey_DESC_Comparer();
		comparers["adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_adm_ASC_Comparer();
		comparers["+adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_adm_ASC_Comparer();
		comparers["-adm"] = new brivodex.br.ge06.sql.NoticeGe06AdmAffectedBroadData_adm_DESC_Comparer();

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
