/*
 * Holds one row made of circ_no and d_pub, plus a selection flag and an id, and registers
 * comparers so that lists of these rows can be sorted by property name. The static constructor
 * runs once, before the first instance is created or a static member is used, and stores its
 * Hashtable under the type's full name in GenericComparer.comparersByType. Each property can be
 * looked up by its bare name or with a "+" prefix for ascending order, and with a "-" prefix for
 * descending order.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Description of PubCurrentCircData.
	/// </summary>
	public class PubCurrentCircData :
		ISelectFlaggable
	{
		
		#region Customizations
		#endregion
		
		#region Attributes
		
		/// <summary>
		/// The parameterless constructor leaves these at their defaults: false, 0, 0 and
		/// DateTime.MinValue.
		/// </summary>
		protected bool _sel_flag;
		protected int _id;
		protected int _circ_no;
		protected DateTime _d_pub;
		
		#endregion

		#region Constructors
		
		public PubCurrentCircData() {}

		public PubCurrentCircData(
			bool __sel_flag
			, int __id
			, int __circ_no
			, DateTime __d_pub
			)
		{
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._circ_no = __circ_no;
			this._d_pub = __d_pub;
			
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

		

		#endregion

		public int circ_no
		{
			get { return _circ_no; }	
			set { _circ_no = value; }
		}
		public DateTime d_pub
		{
			get { return _d_pub; }	
			set { _d_pub = value; }
		}
		

		#endregion

		#region IBackups Interface

		
		#endregion
		
		#region Customized Properties
		
		
		#endregion


		#region  Static initializer - Comparers for properties

		static PubCurrentCircData()
        {
            Hashtable comparers = new Hashtable();
            // The table is stored before it is filled; because it is the same object, any lookup
            // made after this constructor finishes sees every entry.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.PubCurrentCircData"] = comparers;

            PubCurrentCircData dummy = new PubCurrentCircData();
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

            // For example, "d_pub" and "+d_pub" both sort the earliest d_pub first, while "-d_pub"
            // picks the DESC comparer and puts the latest first.
            comparers["sel_flag"] = new PubCurrentCircData_sel_flag_ASC_Comparer();
            comparers["+sel_flag"] = new PubCurrentCircData_sel_flag_ASC_Comparer();
            comparers["-sel_flag"] = new PubCurrentCircData_sel_flag_DESC_Comparer();
            comparers["id"] = new PubCurrentCircData_id_ASC_Comparer();
            comparers["+id"] = new PubCurrentCircData_id_ASC_Comparer();
            comparers["-id"] = new PubCurrentCircData_id_DESC_Comparer();
            comparers["circ_no"] = new PubCurrentCircData_circ_no_ASC_Comparer();
            comparers["+circ_no"] = new PubCurrentCircData_circ_no_ASC_Comparer();
            comparers["-circ_no"] = new PubCurrentCircData_circ_no_DESC_Comparer();
            comparers["d_pub"] = new PubCurrentCircData_d_pub_ASC_Comparer();
            comparers["+d_pub"] = new PubCurrentCircData_d_pub_ASC_Comparer();
            comparers["-d_pub"] = new PubCurrentCircData_d_pub_DESC_Comparer();

        }

        #endregion//Comparers

	}
}
