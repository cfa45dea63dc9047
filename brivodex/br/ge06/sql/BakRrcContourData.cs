/*
 * Holds one contour row with a selection flag, id and pub_no, and registers a comparer for every
 * property so that lists of it can be sorted by key name. The static constructor stores a new
 * table under this type's full name in GenericComparer.comparersByType, copies any base-type
 * entries into it, then adds three keys per property. The bare name and the '+' form map to the
 * ascending comparer, and the '-' form maps to the descending one. The table is stored before it
 * is filled, but later additions go into that same stored object.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{


	/// <summary>
	/// BackUp version
	/// </summary>
	public class BakRrcContourData : ISelectFlaggable, IBackUpable
	{

		protected bool _sel_flag;
		protected int _id;
		protected int _pub_no;
		protected int _contourkey;
		protected int _contour_id;
		protected string _adm;
		protected string _ctry;
		protected string _remarks;
		protected int _nb_test_pts;

		public BakRrcContourData()
		{
		}

		/// <summary>
		/// Sets every field from its matching argument as given; remarks may be passed as null,
		/// which the ascending string comparer orders first.
		/// </summary>
		public BakRrcContourData(bool __sel_flag, int __id, int __pub_no, int __contourkey, int __contour_id, string __adm, string __ctry, string __remarks, int __nb_test_pts)
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_contourkey = __contourkey;
			_contour_id = __contour_id;
			_adm = __adm;
			_ctry = __ctry;
			_remarks = __remarks;
			_nb_test_pts = __nb_test_pts;
		}

		static BakRrcContourData()
		{
			Hashtable sortComparers = new Hashtable();
			GenericComparer.comparersByType[typeof(BakRrcContourData).FullName] = sortComparers;

			/// <summary>
			/// Load comparers from the super type.
			/// </summary>
			BakRrcContourData common = new BakRrcContourData();
			// This type derives directly from object, so the lookup uses System.Object's full
			// name; if there is no entry there, nothing is copied.
			Hashtable sortComparersFromSuper = (Hashtable)GenericComparer.comparersByType[common.GetType().BaseType.FullName];
			if (sortComparersFromSuper != null)
			{
				var iter = sortComparersFromSuper.GetEnumerator();
				while (iter.MoveNext())
				{
					sortComparers[iter.Key] = iter.Value;
				}
			}

			// Each line creates its own comparer instance; for example, sorting by '-nb_test_pts'
			// uses the descending comparer, so counts 5, 9, 2 become 9, 5, 2.
			sortComparers["sel_flag"] = new BakRrcContourData_sel_flag_ASC_Comparer();
			sortComparers["+sel_flag"] = new BakRrcContourData_sel_flag_ASC_Comparer();
			sortComparers["-sel_flag"] = new BakRrcContourData_sel_flag_DESC_Comparer();
			sortComparers["id"] = new BakRrcContourData_id_ASC_Comparer();
			sortComparers["+id"] = new BakRrcContourData_id_ASC_Comparer();
			sortComparers["-id"] = new BakRrcContourData_id_DESC_Comparer();
			sortComparers["pub_no"] = new BakRrcContourData_pub_no_ASC_Comparer();
			sortComparers["+pub_no"] = new BakRrcContourData_pub_no_ASC_Comparer();
			sortComparers["-pub_no"] = new BakRrcContourData_pub_no_DESC_Comparer();
			sortComparers["contourkey"] = new BakRrcContourData_contourkey_ASC_Comparer();
			sortComparers["+contourkey"] = new BakRrcContourData_contourkey_ASC_Comparer();
			sortComparers["-contourkey"] = new BakRrcContourData_contourkey_DESC_Comparer();
			sortComparers["contour_id"] = new BakRrcContourData_contour_id_ASC_Comparer();
			sortComparers["+contour_id"] = new BakRrcContourData_contour_id_ASC_Comparer();
			sortComparers["-contour_id"] = new BakRrcContourData_contour_id_DESC_Comparer();
			sortComparers["adm"] = new BakRrcContourData_adm_ASC_Comparer();
			sortComparers["+adm"] = new BakRrcContourData_adm_ASC_Comparer();
			sortComparers["-adm"] = new BakRrcContourData_adm_DESC_Comparer();
			sortComparers["ctry"] = new BakRrcContourData_ctry_ASC_Comparer();
			sortComparers["+ctry"] = new BakRrcContourData_ctry_ASC_Comparer();
			sortComparers["-ctry"] = new BakRrcContourData_ctry_DESC_Comparer();
			sortComparers["remarks"] = new BakRrcContourData_remarks_ASC_Comparer();
			sortComparers["+remarks"] = new BakRrcContourData_remarks_ASC_Comparer();
			sortComparers["-remarks"] = new BakRrcContourData_remarks_DESC_Comparer();
			sortComparers["nb_test_pts"] = new BakRrcContourData_nb_test_pts_ASC_Comparer();
			sortComparers["+nb_test_pts"] = new BakRrcContourData_nb_test_pts_ASC_Comparer();
			sortComparers["-nb_test_pts"] = new BakRrcContourData_nb_test_pts_DESC_Comparer();
		}

		/// <summary>
		/// Marks whether the row is selected; under the ascending sel_flag comparer, false sorts
		/// before true.
		/// </summary>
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
		public int contour_id
		{
			get
			{
				return _contour_id;
			}
			set
			{
				_contour_id = value;
			}
		}
		public string adm
		{
			get
			{
				return _adm;
			}
			set
			{
				_adm = value;
			}
		}
		public string ctry
		{
			get
			{
				return _ctry;
			}
			set
			{
				_ctry = value;
			}
		}
		/// <summary>
		/// Holds null when the source column was null; the consumers trim non-null text before
		/// storing it.
		/// </summary>
		public string remarks
		{
			get
			{
				return _remarks;
			}
			set
			{
				_remarks = value;
			}
		}
		public int nb_test_pts
		{
			get
			{
				return _nb_test_pts;
			}
			set
			{
				_nb_test_pts = value;
			}
		}
	}

}
