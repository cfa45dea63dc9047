/*
 * Holds one row with groupkey, dist and geom_contourkey. The first time the type is used, it
 * registers comparers for each field under its full type name in GenericComparer's shared table,
 * so rows can be sorted by passing a field name as a string. The consumer fills each row through
 * the property setters.
 */
using System;
using brivodex.br.ge06.utils;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06GeomContourData {
		protected int _groupkey;
		protected System.Single _dist;
		/// <summary>
		/// This stays at int.MinValue if the parameterless constructor is used and the field is
		/// never set, so such a row sorts before every real key in ascending order.
		/// </summary>
		protected int _geom_contourkey = int.MinValue;


		
		public NoticeGe06GeomContourData() {
		}
		public NoticeGe06GeomContourData(int __groupkey, System.Single __dist, int __geom_contourkey) {
			_groupkey		 = __groupkey;		
			_dist		 = __dist;		
			_geom_contourkey		 = __geom_contourkey;		
		}


		/// <summary>
		/// This runs once, before the first instance is created or a static member is used; until
		/// then, a lookup for this type name in comparersByType finds nothing.
		/// </summary>
		static NoticeGe06GeomContourData(){
			Hashtable localComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeGe06GeomContourData"] = localComparers;		
			NoticeGe06GeomContourData tmpInstance = new NoticeGe06GeomContourData();
			// Comparers stored under the base type's full name (System.Object here) are copied
			// first, if any exist, so the keys set below override any inherited key with the same
			// name.
			Hashtable ownerComparers = (Hashtable)GenericComparer.comparersByType[tmpInstance.GetType().BaseType.FullName];
			if(ownerComparers != null) {
				IDictionaryEnumerator enu = ownerComparers.GetEnumerator();
				while(enu.MoveNext()){
					localComparers[enu.Key] = enu.Value;
				}
			}

			// Each field gets three keys: the bare name and "+name" sort ascending, and "-name"
			// sorts descending. Each key gets its own comparer instance.
			localComparers["groupkey"] = new NoticeGe06GeomContourData_groupkey_ASC_Comparer();
			localComparers["+groupkey"] = new NoticeGe06GeomContourData_groupkey_ASC_Comparer();
			localComparers["-groupkey"] = new NoticeGe06GeomContourData_groupkey_DESC_Comparer();
			localComparers["dist"] = new NoticeGe06GeomContourData_dist_ASC_Comparer();
			localComparers["+dist"] = new NoticeGe06GeomContourData_dist_ASC_Comparer();
			localComparers["-dist"] = new NoticeGe06GeomContourData_dist_DESC_Comparer();
			localComparers["geom_contourkey"] = new NoticeGe06GeomContourData_geom_contourkey_ASC_Comparer();
			localComparers["+geom_contourkey"] = new NoticeGe06GeomContourData_geom_contourkey_ASC_Comparer();
			localComparers["-geom_contourkey"] = new NoticeGe06GeomContourData_geom_contourkey_DESC_Comparer();
		}


		 
		 

		public int groupkey {
			get {
                return _groupkey;
			}

			set {
                _groupkey = value;
			}
		} 
		public System.Single dist {
			get {
                return _dist;
			}

			set {
                _dist = value;
			}
		} 
		public int geom_contourkey {
			get {
                return _geom_contourkey;
			}

			set {
                _geom_contourkey = value;
			}
		} 
	}
}
