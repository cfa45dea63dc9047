/*
 * Holds an fs_contourkey and terrakey_os pair of integers. Its static constructor registers a
 * table of named comparers under this type's full name in GenericComparer.comparersByType, so
 * sorting code can choose one by field name. A bare name or a "+" prefix gives ascending order,
 * and a "-" prefix gives descending order.
 */
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06AffectedOsData {

		protected int _fs_contourkey;
		protected int _terrakey_os;

		public NoticeGe06AffectedOsData () {
		}

		public NoticeGe06AffectedOsData (int __fs_contourkey,int __terrakey_os) {
			_fs_contourkey = __fs_contourkey;
			_terrakey_os = __terrakey_os;
		}

		/// <summary>
		/// Runs once, before the type is first used. The new table is placed in the registry before
		/// any entries are added. Because the registry keeps a reference to that same Hashtable,
		/// the entries added afterwards are visible through it.
		/// </summary>
		static NoticeGe06AffectedOsData() {

			Hashtable comparers = new Hashtable();
			GenericComparer.comparersByType[
			  new brivodex.br.ge06.sql.NoticeGe06AffectedOsData().GetType().FullName] = comparers;

			NoticeGe06AffectedOsData dummy = 
			  new NoticeGe06AffectedOsData();
			// With no declared base class, BaseType is System.Object, so entries are copied only
			// if a table was registered under that name. The assignments that follow overwrite
			// copied keys that have the same names.
			Hashtable parentComparers = (Hashtable)GenericComparer.comparersByType[
				dummy.GetType().BaseType.FullName];
			if (parentComparers != null) {
			  IDictionaryEnumerator ike = parentComparers.GetEnumerator();
			  while (ike.MoveNext()) {
	                    comparers[ike.Key] = ike.Value;
			  }
			}

		// For example, "fs_contourkey" and "+fs_contourkey" each get their own ascending instance,
		// and "-fs_contourkey" gets the descending one.
		comparers["fs_contourkey"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_fs_contourkey_ASC_Comparer();
		comparers["+fs_contourkey"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_fs_contourkey_ASC_Comparer();
		comparers["-fs_contourkey"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_fs_contourkey_DESC_Comparer();
		comparers["terrakey_os"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_terrakey_os_ASC_Comparer();
		comparers["+terrakey_os"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_terrakey_os_ASC_Comparer();
		comparers["-terrakey_os"] = new brivodex.br.ge06.sql.NoticeGe06AffectedOsData_terrakey_os_DESC_Comparer();

		}

		public int fs_contourkey { 
			get { return _fs_contourkey; }
			set { _fs_contourkey = value; }
		}

		public int terrakey_os { 
			get { return _terrakey_os; }
			set { _terrakey_os = value; }
		}


	}

}
