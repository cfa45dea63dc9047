/*
 * Reads coordination rows into CoordData items and makes those items sortable by property name.
 * CoordConsumer fills terrakey, adm, coord_prov, coord_st, src_status, decl_affct and d_coord_st
 * from a 7-column select-list at a caller-supplied offset. It leaves sel_flag and id at their
 * defaults. When CoordData is first used, its static constructor registers a table in
 * GenericComparer.comparersByType under the type's full name. The table maps "name" and "+name" to
 * an ascending comparer and "-name" to a descending comparer for each property. Each comparer
 * casts both arguments to CoordData. The string comparers place nulls first when ascending and
 * last when descending.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Hashtable = System.Collections.Hashtable;
using brivodex.br.ge06.utils;

/**
 * This class represents the expected results for a <code>SELECT</code>
 * statement when iterating over a discrete set of database entities.
 * Most <code>Consumer</code> classes will result in the creation of a 
 * <code>DataClass</code> instance being added to the entity's set.
 **/

namespace brivodex.br.ge06.sql
{
	public class CoordConsumer: ReaderConsumer<CoordData>, IReaderConsumer<CoordData>
	{
        #region IReaderConsumer Members

        /// <summary>
        /// Alias c must be the coordination table in the calling query. The seven columns are read
        /// by AddRow at offset+0 to offset+6 in this order.
        /// </summary>
        public override string FieldsForSQL
		{
			get
			{
                return @" c.terrakey , 
 c.adm , 
 c.coord_prov , 
 c.coord_st , 
 c.src_status , 
 c.decl_affct , 
 c.d_coord_st ";
			}
		}

		public override int FieldCount
		{
			get
			{
				// This is the number of columns in FieldsForSQL.
				return 7;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			CoordData item = new CoordData();
			
			item.terrakey = (int)rdr.GetValue(0+offset);
			item.adm = ((string)rdr.GetValue(1+offset)).Trim() ;
			item.coord_prov = ((string)rdr.GetValue(2+offset)).Trim() ;
			item.coord_st = ((string)rdr.GetValue(3+offset)).Trim() ;
			item.src_status = ((string)rdr.GetValue(4+offset)).Trim() ;
			{
				// When decl_affct is null, the field stays null. The decl_affct comparers then
				// sort that item before any text when ascending.
				object val = rdr.GetValue(5+offset);
				if (!IsNull(val))
				{
					item.decl_affct = ((string)val).Trim();
				}
				
			}
			{
				object val = rdr.GetValue(6+offset);
				if (!IsNull(val))
				{
					// ToShortDateString formats with the current culture, so the _noNull text
					// depends on the thread's culture settings.
					item.d_coord_st = (DateTime)val;
					item.d_coord_st_noNull = item.d_coord_st.ToShortDateString();
				}
				else
				{
					// new DateTime() is DateTime.MinValue, so an item with no date sorts before
					// every real date in the d_coord_st comparers. Its display text is empty.
					item.d_coord_st = new DateTime();
					item.d_coord_st_noNull = "";
				}
			}
			rows.Add(item);
		}

        #endregion
    }

	/// <summary>
	/// A row holder used by CoordConsumer. It exposes sel_flag and id, which AddRow never sets,
	/// alongside the database columns.
	/// </summary>
	public class CoordData: ITerrakeyable, ISelectFlaggable
	{
		public CoordData()
		{
		}
	
		/// <summary>
		/// Copies each argument into its field, including sel_flag and id, which the reader path
		/// leaves at false and 0.
		/// </summary>
		public CoordData(bool __sel_flag, int __id, int __terrakey, string __adm, string __coord_prov, string __coord_st, string __src_status, System.DateTime __d_coord_st, string __d_coord_st_noNull, string __decl_affct)
		{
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

        #region properties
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

		public int terrakey
		{
			get
			{
				return _terrakey;
			}
			set
			{
				_terrakey = value;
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

		public string coord_prov
		{
			get
			{
				return _coord_prov;
			}
			set
			{
				_coord_prov = value;
			}
		}

		public string coord_st
		{
			get
			{
				return _coord_st;
			}
			set
			{
				_coord_st = value;
			}
		}

		public string src_status
		{
			get
			{
				return _src_status;
			}
			set
			{
				_src_status = value;
			}
		}

		/// <summary>
		/// Holds the display form of d_coord_st. CoordConsumer sets it to the short date, or to ""
		/// when the date is null.
		/// </summary>
		public string d_coord_st_noNull
		{
			get
			{
				return _d_coord_st_noNull;
			}
			set
			{
				_d_coord_st_noNull = value;
			}
		}

		public System.DateTime d_coord_st
		{
			get
			{
				return _d_coord_st;
			}
			set
			{
				_d_coord_st = value;
			}
		}

		public string decl_affct
		{
			get
			{
				return _decl_affct;
			}
			set
			{
				_decl_affct = value;
			}
		}
       #endregion

       /// <summary>
       /// Runs once, before the first use of CoordData. It fills a comparer table that is keyed by
       /// property name and stored under the key "brivodex.br.ge06.sql.CoordData".
       /// </summary>
       static CoordData()
       {
            Hashtable comparers = new Hashtable();
            // The empty table is stored before it is filled, and the entries added below land in
            // that same instance.
            GenericComparer.comparersByType["brivodex.br.ge06.sql.CoordData"] = comparers;

            // This instance exists only so its runtime type can be used to find the base type's
            // name.
            CoordData rec = new brivodex.br.ge06.sql.CoordData();

            // locate comparers
            Hashtable superComparers = GenericComparer.comparersByType[rec.GetType().BaseType.FullName] as Hashtable;

            if(superComparers != null)
            { // if there's a superclass to inherit from
                IDictionaryEnumerator enu = superComparers.GetEnumerator();
                while(enu != null && enu.MoveNext())
                {
                    // Inherited entries are copied first, so the CoordData entries assigned below
                    // replace any base entry with the same key.
                    comparers[enu.Key] = enu.Value;
                }
            }

            // The bare name and "+" both select ascending order, and "-" selects descending, for
            // example "-terrakey" sorts larger keys first.
            comparers["sel_flag"] = new CoordData_sel_flag_ASC_Comparer();

            comparers["+sel_flag"] = new CoordData_sel_flag_ASC_Comparer();

            comparers["-sel_flag"] = new CoordData_sel_flag_DESC_Comparer();

            comparers["id"] = new CoordData_id_ASC_Comparer();

            comparers["+id"] = new CoordData_id_ASC_Comparer();

            comparers["-id"] = new CoordData_id_DESC_Comparer();

            comparers["terrakey"] = new CoordData_terrakey_ASC_Comparer();

            comparers["+terrakey"] = new CoordData_terrakey_ASC_Comparer();

            comparers["-terrakey"] = new CoordData_terrakey_DESC_Comparer();

            comparers["adm"] = new CoordData_adm_ASC_Comparer();

            comparers["+adm"] = new CoordData_adm_ASC_Comparer();

            comparers["-adm"] = new CoordData_adm_DESC_Comparer();

            comparers["coord_prov"] = new CoordData_coord_prov_ASC_Comparer();

            comparers["+coord_prov"] = new CoordData_coord_prov_ASC_Comparer();

            comparers["-coord_prov"] = new CoordData_coord_prov_DESC_Comparer();

            comparers["coord_st"] = new CoordData_coord_st_ASC_Comparer();

            comparers["+coord_st"] = new CoordData_coord_st_ASC_Comparer();

            comparers["-coord_st"] = new CoordData_coord_st_DESC_Comparer();

            comparers["src_status"] = new CoordData_src_status_ASC_Comparer();

            comparers["+src_status"] = new CoordData_src_status_ASC_Comparer();

            comparers["-src_status"] = new CoordData_src_status_DESC_Comparer();

            comparers["d_coord_st"] = new CoordData_d_coord_st_ASC_Comparer();

            comparers["+d_coord_st"] = new CoordData_d_coord_st_ASC_Comparer();

            comparers["-d_coord_st"] = new CoordData_d_coord_st_DESC_Comparer();

            comparers["decl_affct"] = new CoordData_decl_affct_ASC_Comparer();

            comparers["+decl_affct"] = new CoordData_decl_affct_ASC_Comparer();

            comparers["-decl_affct"] = new CoordData_decl_affct_DESC_Comparer();
        }

     
		protected bool _sel_flag;

		protected int _id;

		protected int _terrakey;

		protected string _adm;

		protected string _coord_prov;

		protected string _coord_st;

		protected string _src_status;

		protected string _d_coord_st_noNull;

		protected System.DateTime _d_coord_st;

		protected string _decl_affct;
		
	}

	public class CoordData_sel_flag_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			// Both arguments are cast to CoordData, so sorting a list that holds any other type
			// throws an InvalidCastException.
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// bool.CompareTo orders false before true, so unselected items come first.
			return r.sel_flag.CompareTo(s.sel_flag);
		}
	}

	public class CoordData_sel_flag_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// Negates the ascending result. Because bool.CompareTo returns -1, 0 or 1, the
			// negation gives exactly the reverse order.
			return -(r.sel_flag.CompareTo(s.sel_flag));
		}
	}

	public class CoordData_id_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// id is 0 for every item built by CoordConsumer, so this order only differs when ids
			// are set some other way.
			return r.id.CompareTo(s.id);
		}
	}

	public class CoordData_id_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			return -(r.id.CompareTo(s.id));
		}
	}

	public class CoordData_terrakey_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// For example, terrakeys 7 and 3 give 7.CompareTo(3) = 1, so the item with terrakey 3
			// comes first.
			return r.terrakey.CompareTo(s.terrakey);
		}
	}

	public class CoordData_terrakey_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			return -(r.terrakey.CompareTo(s.terrakey));
		}
	}

	public class CoordData_adm_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// Two null adm values compare equal, and a single null ranks below any string. For
			// example, [null, "B", "A"] sorts to [null, "A", "B"].
			if(r.adm == null && s.adm == null)
			{
				return 0;
			}
			if(r.adm == null)
			{
				return -1;
			}
			if(s.adm == null)
			{ 
				return 1;
			}
			// string.CompareTo compares using the current culture, not ordinal character codes.
			return r.adm.CompareTo(s.adm);
		}
	}

	public class CoordData_adm_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.adm == null && s.adm == null)
			{
				return 0;
			}
			// The null checks here are reversed rather than negated, so nulls come last. For
			// example, [null, "A", "B"] sorts to ["B", "A", null].
			if(r.adm == null)
			{
				return 1;
			}
			if(s.adm == null)
			{ 
				return -1;
			}
			return -(r.adm.CompareTo(s.adm));
		}
	}

	public class CoordData_coord_prov_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.coord_prov == null && s.coord_prov == null)
			{
				return 0;
			}
			if(r.coord_prov == null)
			{
				return -1;
			}
			if(s.coord_prov == null)
			{ 
				return 1;
			}
			// coord_prov is trimmed by AddRow and never null from the reader, so the null branches
			// apply only to items built or modified elsewhere.
			return r.coord_prov.CompareTo(s.coord_prov);
		}
	}

	public class CoordData_coord_prov_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.coord_prov == null && s.coord_prov == null)
			{
				return 0;
			}
			if(r.coord_prov == null)
			{
				return 1;
			}
			if(s.coord_prov == null)
			{ 
				return -1;
			}
			return -(r.coord_prov.CompareTo(s.coord_prov));
		}
	}

	public class CoordData_coord_st_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.coord_st == null && s.coord_st == null)
			{
				return 0;
			}
			if(r.coord_st == null)
			{
				return -1;
			}
			if(s.coord_st == null)
			{ 
				return 1;
			}
			// Trimming in AddRow means values that differ only in trailing padding compare equal
			// here.
			return r.coord_st.CompareTo(s.coord_st);
		}
	}

	public class CoordData_coord_st_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.coord_st == null && s.coord_st == null)
			{
				return 0;
			}
			if(r.coord_st == null)
			{
				return 1;
			}
			if(s.coord_st == null)
			{ 
				return -1;
			}
			// Negating the culture comparison reverses the order of non-null values only. Nulls
			// are still placed last by the checks above.
			return -(r.coord_st.CompareTo(s.coord_st));
		}
	}

	public class CoordData_src_status_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.src_status == null && s.src_status == null)
			{
				return 0;
			}
			if(r.src_status == null)
			{
				return -1;
			}
			if(s.src_status == null)
			{ 
				return 1;
			}
			// The same null-first ascending rule applies as for the other string properties.
			return r.src_status.CompareTo(s.src_status);
		}
	}

	public class CoordData_src_status_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.src_status == null && s.src_status == null)
			{
				return 0;
			}
			if(r.src_status == null)
			{
				return 1;
			}
			if(s.src_status == null)
			{ 
				return -1;
			}
			return -(r.src_status.CompareTo(s.src_status));
		}
	}

	public class CoordData_d_coord_st_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// DateTime.CompareTo compares ticks. A missing date, stored as MinValue, therefore
			// sorts first, for example before 1 Jan 2000.
			return r.d_coord_st.CompareTo(s.d_coord_st);
		}
	}

	public class CoordData_d_coord_st_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			// Descending puts real dates newest-first and items with no date last.
			return -(r.d_coord_st.CompareTo(s.d_coord_st));
		}
	}

	public class CoordData_decl_affct_ASC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.decl_affct == null && s.decl_affct == null)
			{
				return 0;
			}
			if(r.decl_affct == null)
			{
				return -1;
			}
			if(s.decl_affct == null)
			{ 
				return 1;
			}
			// decl_affct is the only nullable string the reader fills, so this is where null-first
			// ordering actually matters.
			return r.decl_affct.CompareTo(s.decl_affct);
		}
	}

	public class CoordData_decl_affct_DESC_Comparer: System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			brivodex.br.ge06.sql.CoordData r = (brivodex.br.ge06.sql.CoordData)x, s = (brivodex.br.ge06.sql.CoordData)y;
						
			if(r.decl_affct == null && s.decl_affct == null)
			{
				return 0;
			}
			if(r.decl_affct == null)
			{
				return 1;
			}
			if(s.decl_affct == null)
			{ 
				return -1;
			}
			// A null decl_affct sorts after every non-null value in this descending comparer.
			return -(r.decl_affct.CompareTo(s.decl_affct));
		}
	}
}
