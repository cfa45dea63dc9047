/*
 * Holds one link between an allotkey and a contourkey, with a selection flag, id and pub_no, and
 * registers sort comparers for all five properties. Its static constructor stores a new table
 * under this type's full name in GenericComparer.comparersByType and copies any base-type entries
 * into it. It then adds the bare, '+' and '-' keys for each property; the first two sort ascending
 * and the last sorts descending.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// BackUp version
	/// </summary>
	public class BakRrcSubAreaData : ISelectFlaggable, IBackUpable
	{

		protected bool _sel_flag;
		protected int _id;
		protected int _pub_no;
		protected int _allotkey;
		protected int _contourkey;

		public BakRrcSubAreaData()
		{
		}

		/// <summary>
		/// Copies each argument into its field unchanged.
		/// </summary>
		public BakRrcSubAreaData(bool __sel_flag, int __id, int __pub_no, int __allotkey, int __contourkey)
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_allotkey = __allotkey;
			_contourkey = __contourkey;
		}

		static BakRrcSubAreaData()
		{
			Hashtable sortComparers = new Hashtable();
			GenericComparer.comparersByType[typeof(BakRrcSubAreaData).FullName] = sortComparers;

			/// <summary>
			/// Load comparers from the super type.
			/// </summary>
			BakRrcSubAreaData common = new BakRrcSubAreaData();
			// The base type here is object, so this reads the System.Object entry and copies only
			// if one exists.
			Hashtable sortComparersFromSuper = (Hashtable)GenericComparer.comparersByType[common.GetType().BaseType.FullName];
			if (sortComparersFromSuper != null)
			{
				var iter = sortComparersFromSuper.GetEnumerator();
				while (iter.MoveNext())
				{
					sortComparers[iter.Key] = iter.Value;
				}
			}

			// Keys added after the copy override any same-named base entry; for example,
			// '-allotkey' sorts allotkeys 3, 7, 1 as 7, 3, 1.
			sortComparers["sel_flag"] = new BakRrcSubAreaData_sel_flag_ASC_Comparer();
			sortComparers["+sel_flag"] = new BakRrcSubAreaData_sel_flag_ASC_Comparer();
			sortComparers["-sel_flag"] = new BakRrcSubAreaData_sel_flag_DESC_Comparer();
			sortComparers["id"] = new BakRrcSubAreaData_id_ASC_Comparer();
			sortComparers["+id"] = new BakRrcSubAreaData_id_ASC_Comparer();
			sortComparers["-id"] = new BakRrcSubAreaData_id_DESC_Comparer();
			sortComparers["pub_no"] = new BakRrcSubAreaData_pub_no_ASC_Comparer();
			sortComparers["+pub_no"] = new BakRrcSubAreaData_pub_no_ASC_Comparer();
			sortComparers["-pub_no"] = new BakRrcSubAreaData_pub_no_DESC_Comparer();
			sortComparers["allotkey"] = new BakRrcSubAreaData_allotkey_ASC_Comparer();
			sortComparers["+allotkey"] = new BakRrcSubAreaData_allotkey_ASC_Comparer();
			sortComparers["-allotkey"] = new BakRrcSubAreaData_allotkey_DESC_Comparer();
			sortComparers["contourkey"] = new BakRrcSubAreaData_contourkey_ASC_Comparer();
			sortComparers["+contourkey"] = new BakRrcSubAreaData_contourkey_ASC_Comparer();
			sortComparers["-contourkey"] = new BakRrcSubAreaData_contourkey_DESC_Comparer();
		}

		public bool sel_flag
		{
			get
			{
				return _sel_flag;
			}
			set
			{
				_sel_flag = value;
			}
		}
		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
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
		public int allotkey
		{
			get
			{
				return _allotkey;
			}
			set
			{
				_allotkey = value;
			}
		}
		public int contourkey
		{
			get
			{
				return _contourkey;
			}
			set
			{
				_contourkey = value;
			}
		}
	}

}
