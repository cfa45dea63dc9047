/*
 * Holds one contour point with its geom_contourkey, azm, lon_dec and lat_dec. The first time the
 * type is used, it places comparers for each field into GenericComparer's shared table, keyed by
 * its full type name, so lists can be sorted by field-name strings. Rows are filled through the
 * setters by NoticeGe06GeomContourPtConsumer, or all at once through the four-argument
 * constructor.
 */
using System;
using brivodex.br.ge06.utils;
using System.Collections;

namespace brivodex.br.ge06.sql {
	public class NoticeGe06GeomContourPtData {
		protected int _geom_contourkey;
		/// <summary>
		/// float and System.Single are the same type, so azm, lon_dec and lat_dec all compare with
		/// Single.CompareTo.
		/// </summary>
		protected float _azm;
		protected System.Single _lon_dec;
		protected System.Single _lat_dec;


		
		public NoticeGe06GeomContourPtData() {
			// Coordinates start at NegativeInfinity, so a point whose lon_dec or lat_dec is never
			// set sorts before every real coordinate and after NaN in ascending order.
			_lon_dec 		 = System.Single.NegativeInfinity;
			_lat_dec 		 = System.Single.NegativeInfinity;
		}
		/// <summary>
		/// This constructor sets every field from its arguments, so the NegativeInfinity defaults
		/// apply only to the parameterless constructor.
		/// </summary>
		public NoticeGe06GeomContourPtData(int __geom_contourkey, float __azm, System.Single __lon_dec, System.Single __lat_dec) {
			_geom_contourkey		 = __geom_contourkey;		
			_azm		 = __azm;		
			_lon_dec		 = __lon_dec;		
			_lat_dec		 = __lat_dec;		
		}


		/// <summary>
		/// This runs once, before the type is first used, and calls the parameterless constructor
		/// only to read the base type name; comparers for this type are not in the table before
		/// that moment.
		/// </summary>
		static NoticeGe06GeomContourPtData(){
			Hashtable localComparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeGe06GeomContourPtData"] = localComparers;		
			NoticeGe06GeomContourPtData tmpInstance = new NoticeGe06GeomContourPtData();
			// The base type is System.Object, so any comparers already registered under
			// "System.Object" are copied first, and the entries set below replace any with the
			// same key.
			Hashtable ownerComparers = (Hashtable)GenericComparer.comparersByType[tmpInstance.GetType().BaseType.FullName];
			if(ownerComparers != null) {
				IDictionaryEnumerator enu = ownerComparers.GetEnumerator();
				while(enu.MoveNext()){
					localComparers[enu.Key] = enu.Value;
				}
			}

			// The bare name and "+name" both map to ascending comparers, and "-name" maps to a
			// descending one; GenericComparer.comparersByType holds four fields times three keys,
			// which makes twelve entries.
			localComparers["geom_contourkey"] = new NoticeGe06GeomContourPtData_geom_contourkey_ASC_Comparer();
			localComparers["+geom_contourkey"] = new NoticeGe06GeomContourPtData_geom_contourkey_ASC_Comparer();
			localComparers["-geom_contourkey"] = new NoticeGe06GeomContourPtData_geom_contourkey_DESC_Comparer();
			localComparers["azm"] = new NoticeGe06GeomContourPtData_azm_ASC_Comparer();
			localComparers["+azm"] = new NoticeGe06GeomContourPtData_azm_ASC_Comparer();
			localComparers["-azm"] = new NoticeGe06GeomContourPtData_azm_DESC_Comparer();
			localComparers["lon_dec"] = new NoticeGe06GeomContourPtData_lon_dec_ASC_Comparer();
			localComparers["+lon_dec"] = new NoticeGe06GeomContourPtData_lon_dec_ASC_Comparer();
			localComparers["-lon_dec"] = new NoticeGe06GeomContourPtData_lon_dec_DESC_Comparer();
			localComparers["lat_dec"] = new NoticeGe06GeomContourPtData_lat_dec_ASC_Comparer();
			localComparers["+lat_dec"] = new NoticeGe06GeomContourPtData_lat_dec_ASC_Comparer();
			localComparers["-lat_dec"] = new NoticeGe06GeomContourPtData_lat_dec_DESC_Comparer();
		}


		 
		 

		public int geom_contourkey {
			get {
                return _geom_contourkey;
			}

			set {
                _geom_contourkey = value;
			}
		} 
		public float azm {
			get {
                return _azm;
			}

			set {
                _azm = value;
			}
		} 
		public System.Single lon_dec {
			get {
                return _lon_dec;
			}

			set {
                _lon_dec = value;
			}
		} 
		public System.Single lat_dec {
			get {
                return _lat_dec;
			}

			set {
                _lat_dec = value;
			}
		} 
	}
}
