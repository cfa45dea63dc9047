/*
 * Maps rows from four contour views into typed objects and makes those objects sortable by
 * property name. Each consumer supplies a column list and a column count. Its AddRow then reads
 * that many columns from the reader's current row, starting at a given offset, casts each value
 * and appends one object to rows. Each data class has a static constructor that stores a Hashtable
 * of IComparer instances in GenericComparer.comparersByType under the class's full name. The keys
 * are property names, optionally prefixed with + or -. The comparer classes cast both arguments to
 * their data type and compare a single property.
 */
using System;
using System.Data;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	//
	// SQL for the predefined view "fs_contour":
	// -----------------------------------------
	//
	// CREATE VIEW fs_contour ( groupkey, system_type, rx_ant_hgt, tfs, 
	//        fs_contourkey)
	// AS SELECT b.groupkey, a.system_type, b.rx_ant_hgt, b.tfs,  
	//       b.fs_contourkey
	// FROM system_data a, station_data b
	// WHERE (a.key = b.sysho_key)
	//
	public class FSContourConsumer: ReaderConsumer<FSContourData>
	{
		/// <summary>
		/// Builds " t.groupkey ,  t.system_type ,  t.rx_ant_hgt ,  t.tfs ,  t.fs_contourkey " by
		/// concatenation. Every column is qualified with alias t, so whatever query this is spliced
		/// into has to name its source t. The order here is the order AddRow reads the values.
		/// </summary>
		public override string FieldsForSQL 
		  	{ get { return " t." + "groupkey" + 
			         " , " + " t." + "system_type" + 
			         " , " + " t." + "rx_ant_hgt" + 
			         " , " + " t." + "tfs" + 
			         " , " + " t." + "fs_contourkey "; } }

		/// <summary>
		/// Has to equal both the number of columns in FieldsForSQL and the number AddRow reads. A
		/// mismatch would shift the positions of any columns that come after these in the same
		/// reader row.
		/// </summary>
		public override int   FieldCount { get { return 5; } }
	
		/// <summary>
		/// Reads five consecutive columns starting at offset, so offset 3 reads indexes 3 through
		/// 7. Each value is unboxed with a cast to its exact type. A DBNull, or a value the
		/// provider returns as another type (for example a 64-bit integer for groupkey), throws
		/// InvalidCastException, and then no row is added. sel_flag and id are not filled here, so
		/// they stay false and 0.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			FSContourData obj = new FSContourData();

			obj.groupkey = (System.Int32) rdr.GetValue(offset);
			// Trim strips leading and trailing whitespace, so "AB  " is stored as "AB" and the
			// system_type comparers see the trimmed value. A DBNull here fails at the string cast
			// before Trim is reached.
			obj.system_type = ((string) rdr.GetValue(1+offset)).Trim();
			// rx_ant_hgt is read before tfs to follow FieldsForSQL, although the full constructor
			// takes tfs first.
			obj.rx_ant_hgt = (System.Single) rdr.GetValue(2+offset);
			obj.tfs = (System.Single) rdr.GetValue(3+offset);
			obj.fs_contourkey = (System.Int32) rdr.GetValue(4+offset);

			rows.Add( obj );
		}
	}

	/// <summary>
	/// Row object for the fs_contour view. Each public property wraps a protected field, so derived
	/// classes can reach the storage directly.
	/// </summary>
	public class FSContourData: ISelectFlaggable
	{
		/// <summary>
		/// sel_flag and id are not columns of the view and are only set through these setters or
		/// the full constructor.
		/// </summary>
		protected bool _sel_flag; public bool sel_flag { get { return _sel_flag; } set { _sel_flag = value; } }

		protected int _id; public int id { get { return _id; } set { _id = value; } }

		protected int _groupkey; public int groupkey { get { return _groupkey; } set { _groupkey = value; } }

		protected string _system_type; public string system_type { get { return _system_type; } set { _system_type = value; } }

		protected int _fs_contourkey; public int fs_contourkey { get { return _fs_contourkey; } set { _fs_contourkey = value; } }

		protected float _tfs; public float tfs { get { return _tfs; } set { _tfs = value; } }

		protected float _rx_ant_hgt; public float rx_ant_hgt { get { return _rx_ant_hgt; } set { _rx_ant_hgt = value; } }

		public FSContourData() {}
		/// <summary>
		/// The parameter order differs from the select list, since tfs comes before rx_ant_hgt
		/// here. Positional callers have to follow this order, not the column order.
		/// </summary>
		public FSContourData( bool __sel_flag, int __id, int __groupkey, 
		   string __system_type, int __fs_contourkey, 
		   float __tfs, float __rx_ant_hgt )
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_groupkey = __groupkey;
			_system_type = __system_type;
			_fs_contourkey = __fs_contourkey;
			_tfs = __tfs;
			_rx_ant_hgt = __rx_ant_hgt;
		}
		/// <summary>
		/// Runs once, before the first instance is created or a static member is used. Until then,
		/// comparersByType holds no table for this type. The table is stored before it is filled,
		/// so a lookup made while it is being filled already gets this same Hashtable.
		/// </summary>
		static FSContourData()
		{
		   Hashtable typedHash = new Hashtable();
		   GenericComparer.comparersByType["brivodex.br.ge06.sql.FSContourData"] = typedHash;

		   //
		   // cascade all hash entries from base class to derived class
		   //
		   FSContourData base_obj = new FSContourData();

 		   // This class extends no other class, so BaseType is System.Object and the lookup is for
 		   // a table stored under "System.Object". A null result means there is nothing to
 		   // inherit.
 		   Hashtable hfAllSuper = (Hashtable) GenericComparer.comparersByType[base_obj.GetType().BaseType.FullName];
		   if ( hfAllSuper != null )
		   {
 		      // The inherited entries are copied before the assignments below, so any key this
 		      // type defines overwrites an inherited entry with the same key.
 		      IDictionaryEnumerator _Enum = hfAllSuper.GetEnumerator();

		      while ( _Enum.MoveNext() )
		      {
			  typedHash[_Enum.Key] = _Enum.Value;
		      }
		   }

		   // Each property gets three keys. The bare name and "+name" give ascending order, and
		   // "-name" gives descending. For example, groupkeys 2, 7 and 5 sorted with "-groupkey"
		   // come out 7, 5, 2. Every key gets its own comparer instance.
		   typedHash["sel_flag"] = new FSContourData_sel_flag_ASC_Comparer();
		   typedHash["+sel_flag"] = new FSContourData_sel_flag_ASC_Comparer();
		   typedHash["-sel_flag"] = new FSContourData_sel_flag_DESC_Comparer();
		   typedHash["id"] = new FSContourData_id_ASC_Comparer();
		   typedHash["+id"] = new FSContourData_id_ASC_Comparer();
		   typedHash["-id"] = new FSContourData_id_DESC_Comparer();
		   typedHash["groupkey"] = new FSContourData_groupkey_ASC_Comparer();
		   typedHash["+groupkey"] = new FSContourData_groupkey_ASC_Comparer();
		   typedHash["-groupkey"] = new FSContourData_groupkey_DESC_Comparer();
		   typedHash["system_type"] = new FSContourData_system_type_ASC_Comparer();
		   typedHash["+system_type"] = new FSContourData_system_type_ASC_Comparer();
		   typedHash["-system_type"] = new FSContourData_system_type_DESC_Comparer();
		   typedHash["fs_contourkey"] = new FSContourData_fs_contourkey_ASC_Comparer();
		   typedHash["+fs_contourkey"] = new FSContourData_fs_contourkey_ASC_Comparer();
		   typedHash["-fs_contourkey"] = new FSContourData_fs_contourkey_DESC_Comparer();
		   typedHash["tfs"] = new FSContourData_tfs_ASC_Comparer();
		   typedHash["+tfs"] = new FSContourData_tfs_ASC_Comparer();
		   typedHash["-tfs"] = new FSContourData_tfs_DESC_Comparer();
		   typedHash["rx_ant_hgt"] = new FSContourData_rx_ant_hgt_ASC_Comparer();
		   typedHash["+rx_ant_hgt"] = new FSContourData_rx_ant_hgt_ASC_Comparer();
		   typedHash["-rx_ant_hgt"] = new FSContourData_rx_ant_hgt_DESC_Comparer();
		}
	}

	/// <summary>
	/// Both arguments are cast to FSContourData, so passing objects of any other type throws
	/// InvalidCastException. Boolean CompareTo orders false before true.
	/// </summary>
	public class FSContourData_sel_flag_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((FSContourData) x).sel_flag.CompareTo( ((FSContourData) y).sel_flag ) ); }
	}
	public class FSContourData_sel_flag_DESC_Comparer : IComparer 
	{
		/// <summary>
		/// Negating the ascending result reverses the order, so selected (true) rows sort before
		/// unselected ones.
		/// </summary>
		public int Compare( object x, object y ) { return( -((FSContourData) x).sel_flag.CompareTo( ((FSContourData) y).sel_flag ) ); }
	}
	public class FSContourData_id_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((FSContourData) x).id.CompareTo( ((FSContourData) y).id ) ); }
	}
	public class FSContourData_id_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((FSContourData) x).id.CompareTo( ((FSContourData) y).id ) ); }
	}
	public class FSContourData_groupkey_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((FSContourData) x).groupkey.CompareTo( ((FSContourData) y).groupkey ) ); }
	}
	public class FSContourData_groupkey_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((FSContourData) x).groupkey.CompareTo( ((FSContourData) y).groupkey ) ); }
	}
	public class FSContourData_system_type_ASC_Comparer : IComparer 
	{
		/// <summary>
		/// Null-safe: two nulls compare equal, and a null sorts before any string. Non-null strings
		/// use String.CompareTo, which compares by the current culture rather than ordinally.
		/// </summary>
		public int Compare( object x, object y ) { FSContourData xx = (FSContourData) x; FSContourData yy = (FSContourData) y; if ( xx.system_type == null && yy.system_type == null ) return( 0 ); if ( xx.system_type == null ) return( -1 ); if ( yy.system_type == null ) return( 1 ); return( xx.system_type.CompareTo( yy.system_type ) ); }
	}
	public class FSContourData_system_type_DESC_Comparer : IComparer 
	{
		/// <summary>
		/// Null checks mirror the ascending comparer with the signs swapped, so nulls end up last
		/// here. Non-null strings use the negated culture comparison.
		/// </summary>
		public int Compare( object x, object y ) { FSContourData xx = (FSContourData) x; FSContourData yy = (FSContourData) y; if ( xx.system_type == null && yy.system_type == null ) return( 0 ); if ( xx.system_type == null ) return( 1 ); if ( yy.system_type == null ) return( -1 ); return( -xx.system_type.CompareTo( yy.system_type ) ); }
	}
	public class FSContourData_fs_contourkey_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((FSContourData) x).fs_contourkey.CompareTo( ((FSContourData) y).fs_contourkey ) ); }
	}
	public class FSContourData_fs_contourkey_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((FSContourData) x).fs_contourkey.CompareTo( ((FSContourData) y).fs_contourkey ) ); }
	}
	public class FSContourData_tfs_ASC_Comparer : IComparer 
	{
		/// <summary>
		/// Single.CompareTo treats NaN as smaller than every other value, including negative
		/// infinity. So NaN values sort first here and last in the descending comparer.
		/// </summary>
		public int Compare( object x, object y ) { return( ((FSContourData) x).tfs.CompareTo( ((FSContourData) y).tfs ) ); }
	}
	public class FSContourData_tfs_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((FSContourData) x).tfs.CompareTo( ((FSContourData) y).tfs ) ); }
	}
	public class FSContourData_rx_ant_hgt_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((FSContourData) x).rx_ant_hgt.CompareTo( ((FSContourData) y).rx_ant_hgt ) ); }
	}
	public class FSContourData_rx_ant_hgt_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((FSContourData) x).rx_ant_hgt.CompareTo( ((FSContourData) y).rx_ant_hgt ) ); }
	}
	
	//
	// SQL for the predefined view "geom_contour":
	// -------------------------------------------
	//
	// CREATE VIEW geom_contour ( groupkey, dist, geom_contourkey)
	// AS SELECT groupkey, geo_max_dist, geom_contourkey
	// FROM geom_contour_data
	//
	public class GeomContourConsumer: ReaderConsumer<GeomContourData>
	{
		/// <summary>
		/// Three columns, all qualified with alias t, read in this order by AddRow.
		/// </summary>
		public override string FieldsForSQL 
		  	{ get { return " t." + "groupkey" + 
			         " , " + " t." + "dist" + 
			         " , " + " t." + "geom_contourkey "; } }

		/// <summary>
		/// Has to match the three columns listed above and the three reads in AddRow.
		/// </summary>
		public override int   FieldCount { get { return 3; } }
	
		/// <summary>
		/// Reads offset, offset+1 and offset+2 with the same exact-type unboxing rules as
		/// FSContourConsumer.AddRow. sel_flag and id are left at their defaults.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			GeomContourData obj = new GeomContourData();

			obj.groupkey = (System.Int32) rdr.GetValue(offset);
			obj.dist = (System.Single) rdr.GetValue(1+offset);
			obj.geom_contourkey = (System.Int32) rdr.GetValue(2+offset);

			rows.Add( obj );
		}
	}
	
	/// <summary>
	/// Row object for the geom_contour view, with the same property pattern as FSContourData.
	/// </summary>
	public class GeomContourData: ISelectFlaggable
	{
		protected bool _sel_flag; public bool sel_flag { get { return _sel_flag; } set { _sel_flag = value; } }

		protected int _id; public int id { get { return _id; } set { _id = value; } }

		protected int _groupkey; public int groupkey { get { return _groupkey; } set { _groupkey = value; } }

		protected float _dist; public float dist { get { return _dist; } set { _dist = value; } }

		protected int _geom_contourkey; public int geom_contourkey { get { return _geom_contourkey; } set { _geom_contourkey = value; } }

		public GeomContourData() {}
		/// <summary>
		/// Here the parameter order follows the select list, after sel_flag and id.
		/// </summary>
		public GeomContourData( bool __sel_flag, int __id, int __groupkey, 
		   float __dist, int __geom_contourkey )
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_groupkey = __groupkey;
			_dist = __dist;
			_geom_contourkey = __geom_contourkey;
		}
		/// <summary>
		/// Same registration pattern as FSContourData, under this type's full name. Each key is
		/// only present once this type has been touched.
		/// </summary>
		static GeomContourData()
		{
		   Hashtable typedHash = new Hashtable();
		   GenericComparer.comparersByType["brivodex.br.ge06.sql.GeomContourData"] = typedHash;

		   //
		   // cascade all hash entries from base class to derived class
		   //
		   GeomContourData base_obj = new GeomContourData();

 		   Hashtable hfAllSuper = (Hashtable) GenericComparer.comparersByType[base_obj.GetType().BaseType.FullName];
		   if ( hfAllSuper != null )
		   {
 		      IDictionaryEnumerator _Enum = hfAllSuper.GetEnumerator();

		      while ( _Enum.MoveNext() )
		      {
			  typedHash[_Enum.Key] = _Enum.Value;
		      }
		   }

		   typedHash["sel_flag"] = new GeomContourData_sel_flag_ASC_Comparer();
		   typedHash["+sel_flag"] = new GeomContourData_sel_flag_ASC_Comparer();
		   typedHash["-sel_flag"] = new GeomContourData_sel_flag_DESC_Comparer();
		   typedHash["id"] = new GeomContourData_id_ASC_Comparer();
		   typedHash["+id"] = new GeomContourData_id_ASC_Comparer();
		   typedHash["-id"] = new GeomContourData_id_DESC_Comparer();
		   typedHash["groupkey"] = new GeomContourData_groupkey_ASC_Comparer();
		   typedHash["+groupkey"] = new GeomContourData_groupkey_ASC_Comparer();
		   typedHash["-groupkey"] = new GeomContourData_groupkey_DESC_Comparer();
		   // Sorting by "-dist" puts the largest first, so 3, 12.5 and 8 come out 12.5, 8, 3.
		   typedHash["dist"] = new GeomContourData_dist_ASC_Comparer();
		   typedHash["+dist"] = new GeomContourData_dist_ASC_Comparer();
		   typedHash["-dist"] = new GeomContourData_dist_DESC_Comparer();
		   typedHash["geom_contourkey"] = new GeomContourData_geom_contourkey_ASC_Comparer();
		   typedHash["+geom_contourkey"] = new GeomContourData_geom_contourkey_ASC_Comparer();
		   typedHash["-geom_contourkey"] = new GeomContourData_geom_contourkey_DESC_Comparer();
		}
	}

	public class GeomContourData_sel_flag_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourData) x).sel_flag.CompareTo( ((GeomContourData) y).sel_flag ) ); }
	}
	public class GeomContourData_sel_flag_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourData) x).sel_flag.CompareTo( ((GeomContourData) y).sel_flag ) ); }
	}
	public class GeomContourData_id_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourData) x).id.CompareTo( ((GeomContourData) y).id ) ); }
	}
	public class GeomContourData_id_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourData) x).id.CompareTo( ((GeomContourData) y).id ) ); }
	}
	public class GeomContourData_groupkey_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourData) x).groupkey.CompareTo( ((GeomContourData) y).groupkey ) ); }
	}
	public class GeomContourData_groupkey_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourData) x).groupkey.CompareTo( ((GeomContourData) y).groupkey ) ); }
	}
	public class GeomContourData_dist_ASC_Comparer : IComparer 
	{
		/// <summary>
		/// Float comparison, with NaN sorting before every other value in ascending order.
		/// </summary>
		public int Compare( object x, object y ) { return( ((GeomContourData) x).dist.CompareTo( ((GeomContourData) y).dist ) ); }
	}
	public class GeomContourData_dist_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourData) x).dist.CompareTo( ((GeomContourData) y).dist ) ); }
	}
	public class GeomContourData_geom_contourkey_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourData) x).geom_contourkey.CompareTo( ((GeomContourData) y).geom_contourkey ) ); }
	}
	public class GeomContourData_geom_contourkey_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourData) x).geom_contourkey.CompareTo( ((GeomContourData) y).geom_contourkey ) ); }
	}
	
	//
	// SQL for the predefined view "geom_contour_pt":
	// ----------------------------------------------
	//
	// CREATE VIEW geom_contour_pt (geom_contourkey, azm, lon_dec, lat_dec)
	// AS select r.geom_contourkey, r.height, l.lon, l.lat
	// from location_info l, geom_contour_data r
	// where degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) 
	//    * cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat)
	//)
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude))))))) >= 0 and 
	// degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) 
	//    * cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat)
	//)
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude)))))))  - (sin(radians(r.latitude - l.lat)) * 
	//    sin(radians(r.latitude - l.lat)) / r.dist) 
	//       >= 0 and
	// degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) * 
	//    cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat))
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude)))))))  + (sin(radians(r.latitude - l.lat)) * 
	//    sin(radians(r.latitude - l.lat)) / r.dist) 
	//       >= 0
	//
	public class GeomContourPtConsumer: ReaderConsumer<GeomContourPtData>
	{
		/// <summary>
		/// Lists lat_dec before lon_dec, the reverse of the view's column declaration. Columns are
		/// picked by name, so in AddRow index offset+2 is latitude and offset+3 is longitude.
		/// </summary>
		public override string FieldsForSQL 
		  	{ get { return " t." + "geom_contourkey" + 
			         " , " + " t." + "azm" + 
			         " , " + " t." + "lat_dec" + 
			         " , " + " t." + "lon_dec "; } }

		/// <summary>
		/// Has to equal the four columns above.
		/// </summary>
		public override int   FieldCount { get { return 4; } }
	
		/// <summary>
		/// After each coordinate is read, a string made from it is stored in the matching _noNull
		/// property. The second argument is false for the latitude value and true for the longitude
		/// value. A DBNull coordinate throws at its float cast, so no string is formed for it.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			GeomContourPtData obj = new GeomContourPtData();

			obj.geom_contourkey = (System.Int32) rdr.GetValue(offset);
			obj.azm = (System.Single) rdr.GetValue(1+offset);
			obj.lat_dec = (System.Single) rdr.GetValue(2+offset);
                	// The string is made right after the cast, from the float just stored, so the
                	// two properties agree for rows built here.
                	obj.lat_dec_noNull = cf.FormatCoordinate( (double) obj.lat_dec, false );
			obj.lon_dec = (System.Single) rdr.GetValue(3+offset);
                	obj.lon_dec_noNull = cf.FormatCoordinate( (double) obj.lon_dec, true );

			rows.Add( obj );
		}
	}

	/// <summary>
	/// Row object for the geom_contour_pt view. Alongside the float coordinates it holds a string
	/// for each one.
	/// </summary>
	public class GeomContourPtData: ISelectFlaggable
	{
		protected bool _sel_flag; public bool sel_flag { get { return _sel_flag; } set { _sel_flag = value; } }

		protected int _id; public int id { get { return _id; } set { _id = value; } }

		protected int _geom_contourkey; public int geom_contourkey { get { return _geom_contourkey; } set { _geom_contourkey = value; } }

		protected float _azm; public float azm { get { return _azm; } set { _azm = value; } }

		protected string _lon_dec_noNull; public string lon_dec_noNull { get { return _lon_dec_noNull; } set { _lon_dec_noNull = value; } }
		/// <summary>
		/// Starts at negative infinity instead of 0, so an unset longitude differs from a real 0.
		/// In ascending order it sorts before every finite value.
		/// </summary>
		protected float  _lon_dec = float.NegativeInfinity;         public float  lon_dec         { get { return _lon_dec;         } set { _lon_dec         = value; } }

		protected string _lat_dec_noNull; public string lat_dec_noNull { get { return _lat_dec_noNull; } set { _lat_dec_noNull = value; } }
		/// <summary>
		/// Same default as longitude, so an unset latitude also sorts before every finite value.
		/// </summary>
		protected float  _lat_dec        = float.NegativeInfinity; public float  lat_dec        { get { return _lat_dec;        } set { _lat_dec        = value; } }

		public GeomContourPtData() {}
		/// <summary>
		/// Longitude and its string come before latitude here, unlike the select list. The strings
		/// are stored exactly as given and are not derived from the floats.
		/// </summary>
		public GeomContourPtData( bool __sel_flag, int __id, int __geom_contourkey, 
		   float __azm, float __lon_dec, string __lon_dec_noNull , float __lat_dec, string __lat_dec_noNull )
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_geom_contourkey = __geom_contourkey;
			_azm = __azm;
			_lon_dec = __lon_dec;
			_lon_dec_noNull = __lon_dec_noNull;
			_lat_dec = __lat_dec;
			_lat_dec_noNull = __lat_dec_noNull;
		}
		/// <summary>
		/// Same pattern as the other data classes. No comparer is registered here for the _noNull
		/// string properties.
		/// </summary>
		static GeomContourPtData()
		{
		   Hashtable typedHash = new Hashtable();
		   GenericComparer.comparersByType["brivodex.br.ge06.sql.GeomContourPtData"] = typedHash;

		   //
		   // cascade all hash entries from base class to derived class
		   //
		   GeomContourPtData base_obj = new GeomContourPtData();

 		   Hashtable hfAllSuper = (Hashtable) GenericComparer.comparersByType[base_obj.GetType().BaseType.FullName];
		   if ( hfAllSuper != null )
		   {
 		      IDictionaryEnumerator _Enum = hfAllSuper.GetEnumerator();

		      while ( _Enum.MoveNext() )
		      {
			  typedHash[_Enum.Key] = _Enum.Value;
		      }
		   }

		   typedHash["sel_flag"] = new GeomContourPtData_sel_flag_ASC_Comparer();
		   typedHash["+sel_flag"] = new GeomContourPtData_sel_flag_ASC_Comparer();
		   typedHash["-sel_flag"] = new GeomContourPtData_sel_flag_DESC_Comparer();
		   typedHash["id"] = new GeomContourPtData_id_ASC_Comparer();
		   typedHash["+id"] = new GeomContourPtData_id_ASC_Comparer();
		   typedHash["-id"] = new GeomContourPtData_id_DESC_Comparer();
		   typedHash["geom_contourkey"] = new GeomContourPtData_geom_contourkey_ASC_Comparer();
		   typedHash["+geom_contourkey"] = new GeomContourPtData_geom_contourkey_ASC_Comparer();
		   typedHash["-geom_contourkey"] = new GeomContourPtData_geom_contourkey_DESC_Comparer();
		   typedHash["azm"] = new GeomContourPtData_azm_ASC_Comparer();
		   typedHash["+azm"] = new GeomContourPtData_azm_ASC_Comparer();
		   typedHash["-azm"] = new GeomContourPtData_azm_DESC_Comparer();
		   // Longitude is sorted by its float value, not by its formatted string.
		   typedHash["lon_dec"] = new GeomContourPtData_lon_dec_ASC_Comparer();
		   typedHash["+lon_dec"] = new GeomContourPtData_lon_dec_ASC_Comparer();
		   typedHash["-lon_dec"] = new GeomContourPtData_lon_dec_DESC_Comparer();
		   typedHash["lat_dec"] = new GeomContourPtData_lat_dec_ASC_Comparer();
		   typedHash["+lat_dec"] = new GeomContourPtData_lat_dec_ASC_Comparer();
		   typedHash["-lat_dec"] = new GeomContourPtData_lat_dec_DESC_Comparer();
		}
	}

	public class GeomContourPtData_sel_flag_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).sel_flag.CompareTo( ((GeomContourPtData) y).sel_flag ) ); }
	}
	public class GeomContourPtData_sel_flag_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).sel_flag.CompareTo( ((GeomContourPtData) y).sel_flag ) ); }
	}
	public class GeomContourPtData_id_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).id.CompareTo( ((GeomContourPtData) y).id ) ); }
	}
	public class GeomContourPtData_id_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).id.CompareTo( ((GeomContourPtData) y).id ) ); }
	}
	public class GeomContourPtData_geom_contourkey_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).geom_contourkey.CompareTo( ((GeomContourPtData) y).geom_contourkey ) ); }
	}
	public class GeomContourPtData_geom_contourkey_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).geom_contourkey.CompareTo( ((GeomContourPtData) y).geom_contourkey ) ); }
	}
	public class GeomContourPtData_azm_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).azm.CompareTo( ((GeomContourPtData) y).azm ) ); }
	}
	public class GeomContourPtData_azm_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).azm.CompareTo( ((GeomContourPtData) y).azm ) ); }
	}
	public class GeomContourPtData_lon_dec_ASC_Comparer : IComparer 
	{
		/// <summary>
		/// An object whose longitude was never set keeps negative infinity and sorts first in
		/// ascending order.
		/// </summary>
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).lon_dec.CompareTo( ((GeomContourPtData) y).lon_dec ) ); }
	}
	public class GeomContourPtData_lon_dec_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).lon_dec.CompareTo( ((GeomContourPtData) y).lon_dec ) ); }
	}
	public class GeomContourPtData_lat_dec_ASC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( ((GeomContourPtData) x).lat_dec.CompareTo( ((GeomContourPtData) y).lat_dec ) ); }
	}
	public class GeomContourPtData_lat_dec_DESC_Comparer : IComparer 
	{
		public int Compare( object x, object y ) { return( -((GeomContourPtData) x).lat_dec.CompareTo( ((GeomContourPtData) y).lat_dec ) ); }
	}
	
	//
	// SQL for the predefined view "fs_contour_pt":
	// --------------------------------------------
	//
	// CREATE VIEW fs_contour_pt (azm, fs_contourkey, lon_dec, lat_dec, fs, dist)
	//
	// AS select r.azm, r.fs_contourkey, l.lon, l.lat, r.fs, r.outer_dist
	// from location_info l, fs_contour_data r
	// where degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) 
	//    * cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat)
	//)
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude))))))) >= 0 and 
	// degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) 
	//    * cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat)
	//)
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude)))))))  - (sin(radians(r.latitude - l.lat)) * 
	//    sin(radians(r.latitude - l.lat)) /r.outer_dist) >= 0 and
	// degrees(atan2((sin(radians(l.lon) - radians(r.longitude)) * 
	//    cos(radians(l.lat))), (cos(radians(r.latitude)) * sin(radians(l.lat))
	//    - (sin(radians(r.latitude)) * (cos(radians(l.lat)) * cos(radians(l.lon
	//) 
	//    - radians(r.longitude))))))) + (sin(radians(r.latitude - l.lat)) * 
	//    sin(radians(r.latitude - l.lat)) / r.outer_dist) >= 0;
	//
	public class FSContourPtConsumer: ReaderConsumer<FSContourPtData>
	{
		/// <summary>
		/// Six columns, again with lat_dec before lon_dec. AddRow reads them in this order.
		/// </summary>
		public override string FieldsForSQL 
		  	{ get { return " t." + "azm" + 
			         " , " + " t." + "fs_contourkey" + 
			         " , " + " t." + "lat_dec" + 
			         " , " + " t." + "lon_dec" + 
			         " , " + " t." + "fs" + 
			         " , " + " t." + "dist "; } }

		/// <summary>
		/// Has to equal the six columns above. The last index read is offset+5.
		/// </summary>
		public override int   FieldCount { get { return 6; } }
	
		/// <summary>
		/// Follows the GeomContourPtConsumer reading pattern: each coordinate is cast and then
		/// turned into its string. fs and dist are then read at offset+4 and offset+5.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			FSContourPtData obj = new FSContourPtData();

			obj.azm = (System.Single) rdr.GetValue(offset);
			obj.fs_contourkey = (System.Int32) rdr.GetValue(1+offset);
			obj.lat_dec = (System.Single) rdr.GetValue(2+offset);
                	// False is passed for the latitude value, as in GeomContourPtConsumer.
                	obj.lat_dec_noNull = cf.FormatCoordinate( (double) obj.lat_dec, false );
			obj.lon_dec = (System.Single) rdr.GetValue(3+offset);
                	obj.lon_dec_noNull = cf.FormatCoordinate( (double) obj.lon_dec, true );
			obj.fs = (System.Single) rdr.GetValue(4+offset);
			// This is the last column. Any columns after offset+5 in the same reader row are left
			// for other consumers.
			obj.dist = (System.Single) rdr.GetValue(5+offset);

			rows.Add( obj );
		}
	}
}
