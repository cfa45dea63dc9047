/*
 * Holds one row with a group key, decimal latitude and longitude plus a string form of each, a
 * selection flag and an id, and registers named comparers for sorting lists of such rows. The
 * static constructor runs once and builds a Hashtable. In it, the bare or plus-prefixed field name
 * maps to an ascending comparer and the minus-prefixed name maps to a descending one. The table is
 * stored in GenericComparer.comparersByType under the full type name. The string forms get no
 * comparer.
 */
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class RefPtData : ISelectFlaggable {
	    	
		public RefPtData() {}
	    	
		public RefPtData(
			bool __sel_flag, 
			int __id, 
			int __groupkey, 
			double __lon_dec, 
			string __lon_dec_noNull, 
			double __lat_dec, 
			string __lat_dec_noNull 
		) {
			_sel_flag = __sel_flag;
			_id = __id;
			_groupkey = __groupkey;
			_lon_dec = __lon_dec;
			_lon_dec_noNull = __lon_dec_noNull;
			_lat_dec = __lat_dec;
			_lat_dec_noNull = __lat_dec_noNull;
		}
	    	
	        static RefPtData() {
			Hashtable comparers;
			var comparersType = brivodex.br.ge06.utils.GenericComparer.comparersByType;

			comparers = new Hashtable();
			comparersType["brivodex.br.ge06.sql.RefPtData"] = comparers;

			var obj = new RefPtData();
			// Copies any comparers registered for the base type, System.Object here, so shared
			// keys exist first; the entries below overwrite any duplicate keys.
			var baseComparers = (Hashtable)comparersType[obj.GetType().BaseType.FullName];

			if(baseComparers != null){

				var baseEnum = baseComparers.GetEnumerator();

				while(baseEnum.MoveNext()) {
					comparers[baseEnum.Key] = baseEnum.Value;
				}

			}

			comparers["sel_flag"]            = new RefPtData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"]            = new RefPtData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"]            = new RefPtData_sel_flag_DESC_Comparer();

			comparers["id"]            = new RefPtData_id_ASC_Comparer();
			comparers["+id"]            = new RefPtData_id_ASC_Comparer();
			comparers["-id"]            = new RefPtData_id_DESC_Comparer();

			comparers["groupkey"]            = new RefPtData_groupkey_ASC_Comparer();
			comparers["+groupkey"]            = new RefPtData_groupkey_ASC_Comparer();
			comparers["-groupkey"]            = new RefPtData_groupkey_DESC_Comparer();

			comparers["lon_dec"]            = new RefPtData_lon_dec_ASC_Comparer();
			comparers["+lon_dec"]            = new RefPtData_lon_dec_ASC_Comparer();
			comparers["-lon_dec"]            = new RefPtData_lon_dec_DESC_Comparer();

			comparers["lat_dec"]            = new RefPtData_lat_dec_ASC_Comparer();
			comparers["+lat_dec"]            = new RefPtData_lat_dec_ASC_Comparer();
			comparers["-lat_dec"]            = new RefPtData_lat_dec_DESC_Comparer();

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
	    	protected int _groupkey;
		public int groupkey {
			get { return(_groupkey); }
			set { _groupkey = value; }
		}
	    	protected string _lon_dec_noNull;
		public string lon_dec_noNull {
			get { return(_lon_dec_noNull); }
			set { _lon_dec_noNull = value; }
		}
	    	/// <summary>
	    	/// Starts at negative infinity rather than 0, so a coordinate never set by AddRow or a
	    	/// constructor can be told apart from a real 0.0. It also sorts before every finite
	    	/// coordinate in the ascending comparers.
	    	/// </summary>
	    	protected double _lon_dec = double.NegativeInfinity;
		public double lon_dec {
			get { return(_lon_dec); }
			set { _lon_dec = value; }
		}
	    	protected string _lat_dec_noNull;
		public string lat_dec_noNull {
			get { return(_lat_dec_noNull); }
			set { _lat_dec_noNull = value; }
		}
	    	/// <summary>
	    	/// Uses the same negative-infinity default as lon_dec.
	    	/// </summary>
	    	protected double _lat_dec = double.NegativeInfinity;
		public double lat_dec {
			get { return(_lat_dec); }
			set { _lat_dec = value; }
		}
	}
}
