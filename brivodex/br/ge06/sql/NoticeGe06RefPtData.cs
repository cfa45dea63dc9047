/*
 * Holds one reference point for a groupkey, with double-precision lon_dec and lat_dec. The first
 * time the type is used, it registers ascending and descending comparers for the three fields in
 * GenericComparer's shared per-type table, so lists can be sorted by field-name strings.
 */
using System;
using brivodex.br.ge06.utils;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06RefPtData {
		protected int _groupkey;
		protected System.Double _lon_dec;
		protected System.Double _lat_dec;


		
		public NoticeGe06RefPtData() {
			// The parameterless constructor starts both coordinates at NegativeInfinity, so an
			// unset point sorts before real coordinates and after NaN in ascending order; the
			// three-argument constructor overwrites both.
			_lon_dec 		 = System.Double.NegativeInfinity;
			_lat_dec 		 = System.Double.NegativeInfinity;
		}
		public NoticeGe06RefPtData(int __groupkey, System.Double __lon_dec, System.Double __lat_dec) {
			_groupkey		 = __groupkey;		
			_lon_dec		 = __lon_dec;		
			_lat_dec		 = __lat_dec;		
		}


		/// <summary>
		/// This runs once, before the first instance is created or a static member is used; the
		/// table holds nothing for this type name before that moment.
		/// </summary>
		static NoticeGe06RefPtData(){
			Hashtable localComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeGe06RefPtData"] = localComparers;		
			NoticeGe06RefPtData tmpInstance = new NoticeGe06RefPtData();
			// Entries stored under the base type's full name, System.Object, are copied in first
			// if any exist; the nine keys below then override any duplicate names.
			Hashtable ownerComparers = (Hashtable)GenericComparer.comparersByType[tmpInstance.GetType().BaseType.FullName];
			if(ownerComparers != null) {
				IDictionaryEnumerator enu = ownerComparers.GetEnumerator();
				while(enu.MoveNext()){
					localComparers[enu.Key] = enu.Value;
				}
			}

			// The bare name and "+name" both give ascending order, and "-name" gives descending
			// order.
			localComparers["groupkey"] = new NoticeGe06RefPtData_groupkey_ASC_Comparer();
			localComparers["+groupkey"] = new NoticeGe06RefPtData_groupkey_ASC_Comparer();
			localComparers["-groupkey"] = new NoticeGe06RefPtData_groupkey_DESC_Comparer();
			localComparers["lon_dec"] = new NoticeGe06RefPtData_lon_dec_ASC_Comparer();
			localComparers["+lon_dec"] = new NoticeGe06RefPtData_lon_dec_ASC_Comparer();
			localComparers["-lon_dec"] = new NoticeGe06RefPtData_lon_dec_DESC_Comparer();
			localComparers["lat_dec"] = new NoticeGe06RefPtData_lat_dec_ASC_Comparer();
			localComparers["+lat_dec"] = new NoticeGe06RefPtData_lat_dec_ASC_Comparer();
			localComparers["-lat_dec"] = new NoticeGe06RefPtData_lat_dec_DESC_Comparer();
		}


		 
		 

		public int groupkey {
			get {
                return _groupkey;
			}

			set {
                _groupkey = value;
			}
		} 
		public System.Double lon_dec {
			get {
                return _lon_dec;
			}

			set {
                _lon_dec = value;
			}
		} 
		public System.Double lat_dec {
			get {
                return _lat_dec;
			}

			set {
                _lat_dec = value;
			}
		} 
	}
}
