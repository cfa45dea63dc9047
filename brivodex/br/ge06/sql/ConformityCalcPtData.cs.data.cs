/*
 * Holds one conformity calculation point as plain properties and registers named comparers so that
 * lists of these points can be sorted by any property. Each float that may be missing defaults to
 * negative infinity and has a companion _noNull string for display; the consumer fills both. The
 * static constructor runs once, before the type is first used. It stores a table under the type's
 * full name in GenericComparer.comparersByType, where a key such as "dist" or "+dist" finds an
 * ascending comparer and "-dist" a descending one. Each comparer casts both arguments to this type
 * and compares one property with CompareTo.
 */
using System;
using System.Collections;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.sql 
{
	public class ConformityCalcPtData :  ISelectFlaggable 
	{

		// class members

		protected bool _sel_flag;
		/// <summary>
		/// The consumer does not read this from the table, so it stays 0 unless set through the
		/// constructor or the property.
		/// </summary>
		protected int _id;
		/// <summary>
		/// Read from the table by the consumer. Its comparers order it as a plain int.
		/// </summary>
		protected int _groupkey;
		/// <summary>
		/// Has no marker default, so an unset value reads as 0, not negative infinity.
		/// </summary>
		protected float _dist;
		protected float _azm;
		/// <summary>
		/// Negative infinity marks a missing value. It sorts below every real number, so points
		/// with unset coordinates come first in ascending order.
		/// </summary>
		protected float _lon_dec = Single.NegativeInfinity;
		/// <summary>
		/// Text form of lon_dec. It stays null until assigned, unlike the float, which has a marker
		/// default.
		/// </summary>
		protected string _lon_dec_noNull;
		protected float _lat_dec = Single.NegativeInfinity;
		protected string _lat_dec_noNull;
		/// <summary>
		/// This is the same marker the consumer writes for a database null. A default-constructed
		/// point and a point read with a null impl_fs therefore compare equal on this field.
		/// </summary>
		protected float _impl_fs = Single.NegativeInfinity;
		protected string _impl_fs_noNull;
		protected float _envelope_fs = Single.NegativeInfinity;
		protected string _envelope_fs_noNull;
		protected float _delta_fs = Single.NegativeInfinity;
		protected string _delta_fs_noNull;
		/// <summary>
		/// The _h and _v variants follow the same marker and text-pair rule as impl_fs, envelope_fs
		/// and delta_fs.
		/// </summary>
		protected float _impl_fs_h = Single.NegativeInfinity;
		protected string _impl_fs_h_noNull;
		protected float _envelope_fs_h = Single.NegativeInfinity;
		protected string _envelope_fs_h_noNull;
		protected float _delta_fs_h = Single.NegativeInfinity;
		protected string _delta_fs_h_noNull;
		protected float _impl_fs_v = Single.NegativeInfinity;
		protected string _impl_fs_v_noNull;
		protected float _envelope_fs_v = Single.NegativeInfinity;
		protected string _envelope_fs_v_noNull;
		protected float _delta_fs_v = Single.NegativeInfinity;
		protected string _delta_fs_v_noNull;
		/// <summary>
		/// The consumer stores this trimmed. It compares as a string.
		/// </summary>
		protected string _system_type;
		/// <summary>
		/// Defaults to 0, not the marker. The consumer casts it directly, so a database null never
		/// reaches it.
		/// </summary>
		protected float _rx_ant_hgt;

		// end class members

		// class constructor
		public ConformityCalcPtData () 
		{

		}

		// class constructor with fields
		public ConformityCalcPtData 
			(
			bool __sel_flag
			, int __id
			, int __groupkey
			, float __dist
			, float __azm
			, float __lon_dec
			, string __lon_dec_noNull
			, float __lat_dec
			, string __lat_dec_noNull
			, float __impl_fs
			, string __impl_fs_noNull
			, float __envelope_fs
			, string __envelope_fs_noNull
			, float __delta_fs
			, string __delta_fs_noNull
			, float __impl_fs_h
			, string __impl_fs_h_noNull
			, float __envelope_fs_h
			, string __envelope_fs_h_noNull
			, float __delta_fs_h
			, string __delta_fs_h_noNull
			, float __impl_fs_v
			, string __impl_fs_v_noNull
			, float __envelope_fs_v
			, string __envelope_fs_v_noNull
			, float __delta_fs_v
			, string __delta_fs_v_noNull
			, string __system_type
			, float __rx_ant_hgt
			) 
		{
			// Stores every argument as given. Nothing ties a _noNull string to its float, so
			// callers must keep each pair consistent themselves.
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._groupkey = __groupkey;
			this._dist = __dist;
			this._azm = __azm;
			this._lon_dec = __lon_dec;
			this._lon_dec_noNull = __lon_dec_noNull;
			this._lat_dec = __lat_dec;
			this._lat_dec_noNull = __lat_dec_noNull;
			this._impl_fs = __impl_fs;
			this._impl_fs_noNull = __impl_fs_noNull;
			this._envelope_fs = __envelope_fs;
			this._envelope_fs_noNull = __envelope_fs_noNull;
			this._delta_fs = __delta_fs;
			this._delta_fs_noNull = __delta_fs_noNull;
			this._impl_fs_h = __impl_fs_h;
			this._impl_fs_h_noNull = __impl_fs_h_noNull;
			this._envelope_fs_h = __envelope_fs_h;
			this._envelope_fs_h_noNull = __envelope_fs_h_noNull;
			this._delta_fs_h = __delta_fs_h;
			this._delta_fs_h_noNull = __delta_fs_h_noNull;
			this._impl_fs_v = __impl_fs_v;
			this._impl_fs_v_noNull = __impl_fs_v_noNull;
			this._envelope_fs_v = __envelope_fs_v;
			this._envelope_fs_v_noNull = __envelope_fs_v_noNull;
			this._delta_fs_v = __delta_fs_v;
			this._delta_fs_v_noNull = __delta_fs_v_noNull;
			this._system_type = __system_type;
			this._rx_ant_hgt = __rx_ant_hgt;
		}

		/// <summary>
		/// Fills the comparer registry entry for this type once per application domain, before the
		/// first instance or static member is used.
		/// </summary>
		static ConformityCalcPtData() 
		{
			// The table is registered before it is filled. It is the same object, so the registry
			// sees every entry added below.
			Hashtable this_comparers = new Hashtable();
			GenericComparer.comparersByType[ "brivodex.br.ge06.sql.ConformityCalcPtData" ] = this_comparers;

			// ask the base class for its comparers
			ConformityCalcPtData dummy = new ConformityCalcPtData();
			// The dummy instance only supplies the base type's full name. This class derives
			// directly from Object, so the lookup finds whatever, if anything, is registered under
			// that name.
			Hashtable base_class_comparers = 
				(Hashtable) GenericComparer.comparersByType[ dummy.GetType().BaseType.FullName ];

			// A missing base entry is skipped. Copied entries go in first, so the assignments
			// below replace any base comparer with the same key.
			if (base_class_comparers != null) 
			{
				System.Collections.IDictionaryEnumerator base_enumerator = base_class_comparers.GetEnumerator();
				while (base_enumerator.MoveNext()) 
				{
					// Copies references, so this type and its base share the same comparer
					// instances.
					this_comparers[ base_enumerator.Key ] = base_enumerator.Value;
				}
			}

			// plug-in this class' comparers
			this_comparers[ "sel_flag" ] = new ConformityCalcPtData_sel_flag_ASC_Comparer();
			// The bare and plus-prefixed keys use the same ascending comparer class, but each key
			// gets its own new instance.
			this_comparers[ "+sel_flag" ] = new ConformityCalcPtData_sel_flag_ASC_Comparer();
			// The minus prefix selects the descending comparer for the same property.
			this_comparers[ "-sel_flag" ] = new ConformityCalcPtData_sel_flag_DESC_Comparer();
			this_comparers[ "id" ] = new ConformityCalcPtData_id_ASC_Comparer();
			this_comparers[ "+id" ] = new ConformityCalcPtData_id_ASC_Comparer();
			this_comparers[ "-id" ] = new ConformityCalcPtData_id_DESC_Comparer();
			this_comparers[ "groupkey" ] = new ConformityCalcPtData_groupkey_ASC_Comparer();
			this_comparers[ "+groupkey" ] = new ConformityCalcPtData_groupkey_ASC_Comparer();
			this_comparers[ "-groupkey" ] = new ConformityCalcPtData_groupkey_DESC_Comparer();
			this_comparers[ "dist" ] = new ConformityCalcPtData_dist_ASC_Comparer();
			this_comparers[ "+dist" ] = new ConformityCalcPtData_dist_ASC_Comparer();
			this_comparers[ "-dist" ] = new ConformityCalcPtData_dist_DESC_Comparer();
			this_comparers[ "azm" ] = new ConformityCalcPtData_azm_ASC_Comparer();
			this_comparers[ "+azm" ] = new ConformityCalcPtData_azm_ASC_Comparer();
			this_comparers[ "-azm" ] = new ConformityCalcPtData_azm_DESC_Comparer();
			this_comparers[ "lon_dec" ] = new ConformityCalcPtData_lon_dec_ASC_Comparer();
			this_comparers[ "+lon_dec" ] = new ConformityCalcPtData_lon_dec_ASC_Comparer();
			this_comparers[ "-lon_dec" ] = new ConformityCalcPtData_lon_dec_DESC_Comparer();
			this_comparers[ "lat_dec" ] = new ConformityCalcPtData_lat_dec_ASC_Comparer();
			this_comparers[ "+lat_dec" ] = new ConformityCalcPtData_lat_dec_ASC_Comparer();
			this_comparers[ "-lat_dec" ] = new ConformityCalcPtData_lat_dec_DESC_Comparer();
			// For the nullable field-strength values, ascending puts missing values (negative
			// infinity) first and descending puts them last.
			this_comparers[ "impl_fs" ] = new ConformityCalcPtData_impl_fs_ASC_Comparer();
			this_comparers[ "+impl_fs" ] = new ConformityCalcPtData_impl_fs_ASC_Comparer();
			this_comparers[ "-impl_fs" ] = new ConformityCalcPtData_impl_fs_DESC_Comparer();
			this_comparers[ "envelope_fs" ] = new ConformityCalcPtData_envelope_fs_ASC_Comparer();
			this_comparers[ "+envelope_fs" ] = new ConformityCalcPtData_envelope_fs_ASC_Comparer();
			this_comparers[ "-envelope_fs" ] = new ConformityCalcPtData_envelope_fs_DESC_Comparer();
			this_comparers[ "delta_fs" ] = new ConformityCalcPtData_delta_fs_ASC_Comparer();
			this_comparers[ "+delta_fs" ] = new ConformityCalcPtData_delta_fs_ASC_Comparer();
			this_comparers[ "-delta_fs" ] = new ConformityCalcPtData_delta_fs_DESC_Comparer();
			this_comparers[ "impl_fs_h" ] = new ConformityCalcPtData_impl_fs_h_ASC_Comparer();
			this_comparers[ "+impl_fs_h" ] = new ConformityCalcPtData_impl_fs_h_ASC_Comparer();
			this_comparers[ "-impl_fs_h" ] = new ConformityCalcPtData_impl_fs_h_DESC_Comparer();
			this_comparers[ "envelope_fs_h" ] = new ConformityCalcPtData_envelope_fs_h_ASC_Comparer();
			this_comparers[ "+envelope_fs_h" ] = new ConformityCalcPtData_envelope_fs_h_ASC_Comparer();
			this_comparers[ "-envelope_fs_h" ] = new ConformityCalcPtData_envelope_fs_h_DESC_Comparer();
			this_comparers[ "delta_fs_h" ] = new ConformityCalcPtData_delta_fs_h_ASC_Comparer();
			this_comparers[ "+delta_fs_h" ] = new ConformityCalcPtData_delta_fs_h_ASC_Comparer();
			this_comparers[ "-delta_fs_h" ] = new ConformityCalcPtData_delta_fs_h_DESC_Comparer();
			this_comparers[ "impl_fs_v" ] = new ConformityCalcPtData_impl_fs_v_ASC_Comparer();
			this_comparers[ "+impl_fs_v" ] = new ConformityCalcPtData_impl_fs_v_ASC_Comparer();
			this_comparers[ "-impl_fs_v" ] = new ConformityCalcPtData_impl_fs_v_DESC_Comparer();
			this_comparers[ "envelope_fs_v" ] = new ConformityCalcPtData_envelope_fs_v_ASC_Comparer();
			this_comparers[ "+envelope_fs_v" ] = new ConformityCalcPtData_envelope_fs_v_ASC_Comparer();
			this_comparers[ "-envelope_fs_v" ] = new ConformityCalcPtData_envelope_fs_v_DESC_Comparer();
			this_comparers[ "delta_fs_v" ] = new ConformityCalcPtData_delta_fs_v_ASC_Comparer();
			this_comparers[ "+delta_fs_v" ] = new ConformityCalcPtData_delta_fs_v_ASC_Comparer();
			this_comparers[ "-delta_fs_v" ] = new ConformityCalcPtData_delta_fs_v_DESC_Comparer();
			this_comparers[ "system_type" ] = new ConformityCalcPtData_system_type_ASC_Comparer();
			this_comparers[ "+system_type" ] = new ConformityCalcPtData_system_type_ASC_Comparer();
			this_comparers[ "-system_type" ] = new ConformityCalcPtData_system_type_DESC_Comparer();
			// rx_ant_hgt is never negative infinity by default, so an unset height sorts as 0.
			this_comparers[ "rx_ant_hgt" ] = new ConformityCalcPtData_rx_ant_hgt_ASC_Comparer();
			this_comparers[ "+rx_ant_hgt" ] = new ConformityCalcPtData_rx_ant_hgt_ASC_Comparer();
			this_comparers[ "-rx_ant_hgt" ] = new ConformityCalcPtData_rx_ant_hgt_DESC_Comparer();

		} // end static constructor
		// class properties
		public bool sel_flag {
			get {
				return this._sel_flag;
			}
			set {
				this._sel_flag  = value; 
			}	
		}

		public int id {
			get {
				return this._id;
			}
			set {
				this._id  = value; 
			}	
		}

		public int groupkey {
			get {
				return this._groupkey;
			}
			set {
				this._groupkey  = value; 
			}	
		}

		public float dist {
			get {
				return this._dist;
			}
			set {
				this._dist  = value; 
			}	
		}

		public float azm {
			get {
				return this._azm;
			}
			set {
				this._azm  = value; 
			}	
		}

		/// <summary>
		/// Setting the float does not update lon_dec_noNull. The two stay in step only because the
		/// consumer sets both.
		/// </summary>
		public float lon_dec {
			get {
				return this._lon_dec;
			}
			set {
				this._lon_dec  = value; 
			}	
		}

		public string lon_dec_noNull {
			get {
				return this._lon_dec_noNull;
			}
			set {
				this._lon_dec_noNull  = value; 
			}	
		}

		public float lat_dec {
			get {
				return this._lat_dec;
			}
			set {
				this._lat_dec  = value; 
			}	
		}

		public string lat_dec_noNull {
			get {
				return this._lat_dec_noNull;
			}
			set {
				this._lat_dec_noNull  = value; 
			}	
		}

		/// <summary>
		/// Same rule as the coordinates: assigning impl_fs leaves impl_fs_noNull unchanged.
		/// </summary>
		public float impl_fs {
			get {
				return this._impl_fs;
			}
			set {
				this._impl_fs  = value; 
			}	
		}

		public string impl_fs_noNull {
			get {
				return this._impl_fs_noNull;
			}
			set {
				this._impl_fs_noNull  = value; 
			}	
		}

		public float envelope_fs {
			get {
				return this._envelope_fs;
			}
			set {
				this._envelope_fs  = value; 
			}	
		}

		public string envelope_fs_noNull {
			get {
				return this._envelope_fs_noNull;
			}
			set {
				this._envelope_fs_noNull  = value; 
			}	
		}

		public float delta_fs {
			get {
				return this._delta_fs;
			}
			set {
				this._delta_fs  = value; 
			}	
		}

		public string delta_fs_noNull {
			get {
				return this._delta_fs_noNull;
			}
			set {
				this._delta_fs_noNull  = value; 
			}	
		}

		public float impl_fs_h {
			get {
				return this._impl_fs_h;
			}
			set {
				this._impl_fs_h  = value; 
			}	
		}

		public string impl_fs_h_noNull {
			get {
				return this._impl_fs_h_noNull;
			}
			set {
				this._impl_fs_h_noNull  = value; 
			}	
		}

		public float envelope_fs_h {
			get {
				return this._envelope_fs_h;
			}
			set {
				this._envelope_fs_h  = value; 
			}	
		}

		public string envelope_fs_h_noNull {
			get {
				return this._envelope_fs_h_noNull;
			}
			set {
				this._envelope_fs_h_noNull  = value; 
			}	
		}

		public float delta_fs_h {
			get {
				return this._delta_fs_h;
			}
			set {
				this._delta_fs_h  = value; 
			}	
		}

		public string delta_fs_h_noNull {
			get {
				return this._delta_fs_h_noNull;
			}
			set {
				this._delta_fs_h_noNull  = value; 
			}	
		}

		public float impl_fs_v {
			get {
				return this._impl_fs_v;
			}
			set {
				this._impl_fs_v  = value; 
			}	
		}

		public string impl_fs_v_noNull {
			get {
				return this._impl_fs_v_noNull;
			}
			set {
				this._impl_fs_v_noNull  = value; 
			}	
		}

		public float envelope_fs_v {
			get {
				return this._envelope_fs_v;
			}
			set {
				this._envelope_fs_v  = value; 
			}	
		}

		public string envelope_fs_v_noNull {
			get {
				return this._envelope_fs_v_noNull;
			}
			set {
				this._envelope_fs_v_noNull  = value; 
			}	
		}

		public float delta_fs_v {
			get {
				return this._delta_fs_v;
			}
			set {
				this._delta_fs_v  = value; 
			}	
		}

		public string delta_fs_v_noNull {
			get {
				return this._delta_fs_v_noNull;
			}
			set {
				this._delta_fs_v_noNull  = value; 
			}	
		}

		public string system_type {
			get {
				return this._system_type;
			}
			set {
				this._system_type  = value; 
			}	
		}

		public float rx_ant_hgt {
			get {
				return this._rx_ant_hgt;
			}
			set {
				this._rx_ant_hgt  = value; 
			}	
		}

		// end class properties
	} // end class ConformityCalcPtData

	// IComparer for _sel_flag
	public class ConformityCalcPtData_sel_flag_ASC_Comparer : IComparer 
	{
		/// <summary>
		/// Either cast throws InvalidCastException if an item is of another type. In ascending
		/// order false sorts before true.
		/// </summary>
		public int Compare(Object x, Object y) 
		{
			return ((ConformityCalcPtData) x).sel_flag.CompareTo(((ConformityCalcPtData) y).sel_flag);
		}
	}

	public class ConformityCalcPtData_sel_flag_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Negating CompareTo reverses the order, so true comes before false.
			return -((ConformityCalcPtData) x).sel_flag.CompareTo(((ConformityCalcPtData) y).sel_flag);
		}
	}

	// IComparer for id
	public class ConformityCalcPtData_id_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Equal ids return 0, so the sort decides the order of ties.
			return ((ConformityCalcPtData) x).id.CompareTo(((ConformityCalcPtData) y).id);
		}
	}

	public class ConformityCalcPtData_id_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Reverses the ascending id order by negation. Int CompareTo never returns
			// int.MinValue, so the negation cannot overflow.
			return -((ConformityCalcPtData) x).id.CompareTo(((ConformityCalcPtData) y).id);
		}
	}

	// IComparer for groupkey
	public class ConformityCalcPtData_groupkey_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Points with equal groupkey compare as equal, so they end up adjacent after sorting.
			return ((ConformityCalcPtData) x).groupkey.CompareTo(((ConformityCalcPtData) y).groupkey);
		}
	}

	public class ConformityCalcPtData_groupkey_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((ConformityCalcPtData) x).groupkey.CompareTo(((ConformityCalcPtData) y).groupkey);
		}
	}

	// IComparer for dist
	public class ConformityCalcPtData_dist_ASC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			// Float CompareTo places NaN below negative infinity and treats two NaN values as
			// equal, which keeps the order consistent while sorting.
			return ((ConformityCalcPtData) x).dist.CompareTo(((ConformityCalcPtData) y).dist);
		}
	}
}
