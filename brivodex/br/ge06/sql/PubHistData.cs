/*
 * Holds one row made of terrakey, pub_no, pub_prefix, pub_part, addendum and corrigendum, plus a
 * selection flag and an id. Addendum and corrigendum each carry an int together with a string
 * form, and int.MinValue in the int marks a missing value. The static constructor runs once,
 * before the first instance is created or a static member is used; it stores a Hashtable of
 * comparers under the type's full name in GenericComparer.comparersByType, keyed by property name
 * with an optional "+" or "-" prefix for direction.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Description of PubHistData.
	/// </summary>
	public class PubHistData :
		ITerrakeyable,
		ISelectFlaggable,
		IBackUpable
	{
		
		#region Customizations

        #endregion
		
		#region Attributes
		
		protected bool _sel_flag;
		protected int _id;
		protected int _terrakey;
		protected int _pub_no;
		protected string _pub_prefix;
		protected string _pub_part;
		/// <summary>
		/// The _noNull strings hold the display form of the matching int, and are empty when the
		/// value is missing; each setter changes only its own field, so code that changes addendum
		/// must also set addendum_noNull.
		/// </summary>
		protected string _addendum_noNull;
		/// <summary>
		/// int.MinValue is the same marker the consumer stores for a NULL column. Because it is the
		/// smallest int, rows without an addendum sort first under the ascending comparer.
		/// </summary>
		protected int _addendum = int.MinValue;
		protected string _corrigendum_noNull;
		protected int _corrigendum = int.MinValue;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Leaves addendum and corrigendum at int.MinValue through the field initializers, and
		/// leaves every string null.
		/// </summary>
		public PubHistData() {}

		/// <summary>
		/// The parameter order puts each int before its string form, the reverse of the field
		/// order, so positional calls must follow this list.
		/// </summary>
		public PubHistData(
			bool __sel_flag
			, int __id
			, int __terrakey
			, int __pub_no
			, string __pub_prefix
			, string __pub_part
			, int __addendum
			, string __addendum_noNull
			, int __corrigendum
			, string __corrigendum_noNull
			)
		{
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._terrakey = __terrakey;
			this._pub_no = __pub_no;
			this._pub_prefix = __pub_prefix;
			this._pub_part = __pub_part;
			this._addendum = __addendum;
			this._addendum_noNull = __addendum_noNull;
			this._corrigendum = __corrigendum;
			this._corrigendum_noNull = __corrigendum_noNull;
			
		}

		#endregion

		#region Final properties
		
		#region IDRecords Interface

		public bool sel_flag
		{
			get { return _sel_flag; }	
			set { _sel_flag = value; }
		}
		public int id
		{
			get { return _id; }	
			set { _id = value; }
		}
		
			
		#endregion
		
		#region ITerrakeyable Interface

		public int terrakey
		{
			get { return _terrakey; }	
			set { _terrakey = value; }
		}

		#endregion

		public int pub_no
		{
			get { return _pub_no; }	
			set { _pub_no = value; }
		}
		public string pub_prefix
		{
			get { return _pub_prefix; }	
			set { _pub_prefix = value; }
		}
		public string pub_part
		{
			get { return _pub_part; }	
			set { _pub_part = value; }
		}
		public string addendum_noNull
		{
			get { return _addendum_noNull; }	
			set { _addendum_noNull = value; }
		}
		public int addendum
		{
			get { return _addendum; }	
			set { _addendum = value; }
		}
		public string corrigendum_noNull
		{
			get { return _corrigendum_noNull; }	
			set { _corrigendum_noNull = value; }
		}
		public int corrigendum
		{
			get { return _corrigendum; }	
			set { _corrigendum = value; }
		}

		#endregion

		#region IBackups Interface

		
		#endregion
		
		#region Customized Properties
		
		
		#endregion


		#region  Static initializer - Comparers for properties

		static PubHistData()
        {
            Hashtable comparers = new Hashtable();
            // The table is stored before it is filled; because it is the same object, any lookup
            // made after this constructor finishes sees every entry.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.PubHistData"] = comparers;

            PubHistData dummy = new PubHistData();
            // Entries registered under the base type's full name are copied first, so the
            // assignments below replace any inherited entry that has the same key.
            Hashtable superComparers = (Hashtable) GenericComparer.comparersByType[dummy.GetType().BaseType.FullName];
			if (superComparers != null)
            {
                IDictionaryEnumerator i = superComparers.GetEnumerator();
                while (i.MoveNext())
                {
                    comparers[i.Key] = i.Value;
                }
            }

            // Each property gets three keys: the bare name and "+name" map to the ascending
            // comparer, and "-name" maps to the descending one.
            comparers["sel_flag"] = new PubHistData_sel_flag_ASC_Comparer();
            comparers["+sel_flag"] = new PubHistData_sel_flag_ASC_Comparer();
            comparers["-sel_flag"] = new PubHistData_sel_flag_DESC_Comparer();
            comparers["id"] = new PubHistData_id_ASC_Comparer();
            comparers["+id"] = new PubHistData_id_ASC_Comparer();
            comparers["-id"] = new PubHistData_id_DESC_Comparer();
            comparers["terrakey"] = new PubHistData_terrakey_ASC_Comparer();
            comparers["+terrakey"] = new PubHistData_terrakey_ASC_Comparer();
            comparers["-terrakey"] = new PubHistData_terrakey_DESC_Comparer();
            comparers["pub_no"] = new PubHistData_pub_no_ASC_Comparer();
            comparers["+pub_no"] = new PubHistData_pub_no_ASC_Comparer();
            comparers["-pub_no"] = new PubHistData_pub_no_DESC_Comparer();
            comparers["pub_prefix"] = new PubHistData_pub_prefix_ASC_Comparer();
            comparers["+pub_prefix"] = new PubHistData_pub_prefix_ASC_Comparer();
            comparers["-pub_prefix"] = new PubHistData_pub_prefix_DESC_Comparer();
            comparers["pub_part"] = new PubHistData_pub_part_ASC_Comparer();
            comparers["+pub_part"] = new PubHistData_pub_part_ASC_Comparer();
            comparers["-pub_part"] = new PubHistData_pub_part_DESC_Comparer();
            // These compare the raw int, so missing values stored as int.MinValue come first with
            // "addendum" and last with "-addendum"; the same holds for corrigendum.
            comparers["addendum"] = new PubHistData_addendum_ASC_Comparer();
            comparers["+addendum"] = new PubHistData_addendum_ASC_Comparer();
            comparers["-addendum"] = new PubHistData_addendum_DESC_Comparer();
            comparers["corrigendum"] = new PubHistData_corrigendum_ASC_Comparer();
            comparers["+corrigendum"] = new PubHistData_corrigendum_ASC_Comparer();
            comparers["-corrigendum"] = new PubHistData_corrigendum_DESC_Comparer();

        }

        #endregion//Comparers

	}
}
