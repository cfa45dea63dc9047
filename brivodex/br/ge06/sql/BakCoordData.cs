/*
 * A coordinate row with an added pub_no, plus the setup that registers its sort comparers by key.
 * The static constructor puts a new table under this type's full name in
 * GenericComparer.comparersByType, copies the base type's entries into it, then adds the pub_no
 * keys.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// </summary>
	public class BakCoordData : CoordData, IBackUpable
	{

		protected int _pub_no;

		public BakCoordData()
		{
		}

		public BakCoordData(int __pub_no, bool __sel_flag, int __id, int __terrakey, string __adm, string __coord_prov, string __coord_st, string __src_status, System.DateTime __d_coord_st, string __d_coord_st_noNull, string __decl_affct)
		{
			_pub_no = __pub_no;
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_coord_prov = __coord_prov;
			_coord_st = __coord_st;
			_src_status = __src_status;
			_d_coord_st = __d_coord_st;
			_d_coord_st_noNull = __d_coord_st_noNull;
			_decl_affct = __decl_affct;
		}

		static BakCoordData()
		{
			Hashtable sortComparers = new Hashtable();
			GenericComparer.comparersByType[typeof(BakCoordData).FullName] = sortComparers;

			/// <summary>
			/// Load comparers from the super type.
			/// </summary>
			BakCoordData common = new BakCoordData();
			// Creating an instance first runs the base type's static constructor, if it has one,
			// before this lookup; if there is no entry, only the keys added below are present.
			Hashtable sortComparersFromSuper = (Hashtable)GenericComparer.comparersByType[common.GetType().BaseType.FullName];
			if (sortComparersFromSuper != null)
			{
				var iter = sortComparersFromSuper.GetEnumerator();
				while (iter.MoveNext())
				{
					sortComparers[iter.Key] = iter.Value;
				}
			}

			// These are added after the copy, so they override same-named base entries; the bare
			// and '+' keys sort ascending, '-' descending.
			sortComparers["pub_no"] = new BakCoordData_pub_no_ASC_Comparer();
			sortComparers["+pub_no"] = new BakCoordData_pub_no_ASC_Comparer();
			sortComparers["-pub_no"] = new BakCoordData_pub_no_DESC_Comparer();
		}

		public int pub_no
		{
			get
			{
				return _pub_no;
			}
			set
			{
				_pub_no = value;
			}
		}
	}

}
