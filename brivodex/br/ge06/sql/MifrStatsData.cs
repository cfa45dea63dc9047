/*
 * Holds a record of an id, two strings, a selection flag and five integer counts as a plain
 * mutable object, and makes it sortable by property name. The static constructor registers a
 * Hashtable from sort key to IComparer under this class's full name in
 * GenericComparer.comparersByType. Ascending comparers go under "name" and "+name", and descending
 * ones under "-name". Each comparer class casts both arguments to MifrStatsData and compares one
 * property. The DESC variants reverse the ASC order, and null strings come first in ascending
 * order.
 */
#region Using directives

using System;
using System.Collections;

using brivodex.br.ge06.data;


#endregion

namespace brivodex.br.ge06.sql {
	public class MifrStatsData : ISelectFlaggable {


		/// <summary>
		/// Backing fields with no validation; adm and mifr may be null, which their comparers
		/// handle, while the ints default to 0.
		/// </summary>
		protected bool		_sel_flag;
		protected int		_id;
		protected String		_adm;
		protected String		_mifr;
		protected int		_no_rec;
		protected int		_no_part1;
		protected int		_no_part2;
		protected int		_no_part2B;
		protected int		_no_part3;




		public MifrStatsData() {}



		/// <summary>
		/// Copies each argument into its field; the parameterless constructor instead leaves the
		/// strings null, the counts 0 and sel_flag false.
		/// </summary>
		public MifrStatsData(bool __sel_flag ,int __id ,String __adm ,String __mifr ,int __no_rec ,int __no_part1 ,int __no_part2 ,int __no_part2B ,int __no_part3) {
			this._sel_flag=__sel_flag;
			this._id=__id;
			this._adm=__adm;
			this._mifr=__mifr;
			this._no_rec=__no_rec;
			this._no_part1=__no_part1;
			this._no_part2=__no_part2;
			this._no_part2B=__no_part2B;
			this._no_part3=__no_part3;
		}


		/// <summary>
		/// Runs once, before the first instance is created or any static member is accessed, so
		/// this type's comparers are absent from comparersByType until MifrStatsData has been
		/// touched.
		/// </summary>
		static MifrStatsData() {
			Hashtable child_comparers = new Hashtable();
			brivodex.br.ge06.utils.GenericComparer.comparersByType [ "brivodex.br.ge06.sql.MifrStatsData" ] = child_comparers;
			MifrStatsData tmp_obj = new MifrStatsData();
			// The temporary instance only supplies the base type, whose full name keys the
			// parent's comparer table if one was registered.
			Hashtable parent_comparers = ((Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType [ tmp_obj.GetType().BaseType.FullName ] );
			if (parent_comparers != null) {
				//copy hereditary comparers
				IDictionaryEnumerator en = parent_comparers.GetEnumerator();
				while(en.MoveNext()) {
					child_comparers [ en.Key ] = en.Value;
				}
			}


			// Keys are case-sensitive, so "no_part2B" must be written with its capital B; "name"
			// and "+name" get separate instances of the same ascending comparer.
			child_comparers [ "sel_flag" ] = new MifrStatsData_sel_flag_ASC_Comparer();
			child_comparers [ "+sel_flag" ] = new MifrStatsData_sel_flag_ASC_Comparer();
			child_comparers [ "-sel_flag" ] = new MifrStatsData_sel_flag_DESC_Comparer();
			child_comparers [ "id" ] = new MifrStatsData_id_ASC_Comparer();
			child_comparers [ "+id" ] = new MifrStatsData_id_ASC_Comparer();
			child_comparers [ "-id" ] = new MifrStatsData_id_DESC_Comparer();
			child_comparers [ "adm" ] = new MifrStatsData_adm_ASC_Comparer();
			child_comparers [ "+adm" ] = new MifrStatsData_adm_ASC_Comparer();
			child_comparers [ "-adm" ] = new MifrStatsData_adm_DESC_Comparer();
			child_comparers [ "mifr" ] = new MifrStatsData_mifr_ASC_Comparer();
			child_comparers [ "+mifr" ] = new MifrStatsData_mifr_ASC_Comparer();
			child_comparers [ "-mifr" ] = new MifrStatsData_mifr_DESC_Comparer();
			child_comparers [ "no_rec" ] = new MifrStatsData_no_rec_ASC_Comparer();
			child_comparers [ "+no_rec" ] = new MifrStatsData_no_rec_ASC_Comparer();
			child_comparers [ "-no_rec" ] = new MifrStatsData_no_rec_DESC_Comparer();
			child_comparers [ "no_part1" ] = new MifrStatsData_no_part1_ASC_Comparer();
			child_comparers [ "+no_part1" ] = new MifrStatsData_no_part1_ASC_Comparer();
			child_comparers [ "-no_part1" ] = new MifrStatsData_no_part1_DESC_Comparer();
			child_comparers [ "no_part2" ] = new MifrStatsData_no_part2_ASC_Comparer();
			child_comparers [ "+no_part2" ] = new MifrStatsData_no_part2_ASC_Comparer();
			child_comparers [ "-no_part2" ] = new MifrStatsData_no_part2_DESC_Comparer();
			child_comparers [ "no_part2B" ] = new MifrStatsData_no_part2B_ASC_Comparer();
			child_comparers [ "+no_part2B" ] = new MifrStatsData_no_part2B_ASC_Comparer();
			child_comparers [ "-no_part2B" ] = new MifrStatsData_no_part2B_DESC_Comparer();
			child_comparers [ "no_part3" ] = new MifrStatsData_no_part3_ASC_Comparer();
			child_comparers [ "+no_part3" ] = new MifrStatsData_no_part3_ASC_Comparer();
			child_comparers [ "-no_part3" ] = new MifrStatsData_no_part3_DESC_Comparer();


		}



		/// <summary>
		/// Plain pass-through properties; the comparers read values through these rather than
		/// through the fields.
		/// </summary>
		public bool sel_flag {
			get {
			    return _sel_flag;
			}
			set {
			    _sel_flag = value;
			}
		}
		public int id {
			get {
			    return _id;
			}
			set {
			    _id = value;
			}
		}
		public String adm {
			get {
			    return _adm;
			}
			set {
			    _adm = value;
			}
		}
		public String mifr {
			get {
			    return _mifr;
			}
			set {
			    _mifr = value;
			}
		}
		public int no_rec {
			get {
			    return _no_rec;
			}
			set {
			    _no_rec = value;
			}
		}
		public int no_part1 {
			get {
			    return _no_part1;
			}
			set {
			    _no_part1 = value;
			}
		}
		public int no_part2 {
			get {
			    return _no_part2;
			}
			set {
			    _no_part2 = value;
			}
		}
		public int no_part2B {
			get {
			    return _no_part2B;
			}
			set {
			    _no_part2B = value;
			}
		}
		public int no_part3 {
			get {
			    return _no_part3;
			}
			set {
			    _no_part3 = value;
			}
		}

	}

	/// <summary>
	/// Orders false before true. As with every comparer here, a non-MifrStatsData argument throws
	/// InvalidCastException and a null one throws NullReferenceException.
	/// </summary>
	public class MifrStatsData_sel_flag_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).sel_flag.CompareTo( ( ( MifrStatsData ) y ).sel_flag );
	    }
	}

	/// <summary>
	/// Negating the ascending result puts true before false.
	/// </summary>
	public class MifrStatsData_sel_flag_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).sel_flag.CompareTo( ( ( MifrStatsData ) y ).sel_flag );
	    }
	}



	public class MifrStatsData_id_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).id.CompareTo( ( ( MifrStatsData ) y ).id );
	    }
	}

	public class MifrStatsData_id_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).id.CompareTo( ( ( MifrStatsData ) y ).id );
	    }
	}



	/// <summary>
	/// A null adm sorts before every non-null one, and two nulls are equal: "b", null, "a" sorts to
	/// null, "a", "b". Non-null strings use String.CompareTo, which follows the current culture.
	/// </summary>
	public class MifrStatsData_adm_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			MifrStatsData a = ( MifrStatsData ) x; 
			MifrStatsData b = ( MifrStatsData ) y; 
			if (a.adm == null && b.adm == null) {
			    return 0;
			}
			if (a.adm == null) {//nulls go down
			    return -1;
			}
			if (b.adm == null) {
			    return 1;
			}
			return a.adm.CompareTo(b.adm);


	    }
	}

	/// <summary>
	/// Mirror image of the ascending comparer: nulls go after all non-null values and the string
	/// result is negated, so the same example sorts to "b", "a", null.
	/// </summary>
	public class MifrStatsData_adm_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			MifrStatsData a = ( MifrStatsData ) x; 
			MifrStatsData b = ( MifrStatsData ) y; 
			if (a.adm == null && b.adm == null) {
			    return 0;
			}
			if (a.adm == null) {//nulls go down
			    return 1;
			}
			if (b.adm == null) {
			    return -1;
			}
			return - a.adm.CompareTo(b.adm);


	    }
	}



	/// <summary>
	/// Same null-first, culture-sensitive ordering as the adm comparer, applied to mifr.
	/// </summary>
	public class MifrStatsData_mifr_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			MifrStatsData a = ( MifrStatsData ) x; 
			MifrStatsData b = ( MifrStatsData ) y; 
			if (a.mifr == null && b.mifr == null) {
			    return 0;
			}
			if (a.mifr == null) {//nulls go down
			    return -1;
			}
			if (b.mifr == null) {
			    return 1;
			}
			return a.mifr.CompareTo(b.mifr);


	    }
	}

	/// <summary>
	/// Descending mifr order with nulls last, mirroring the adm DESC comparer.
	/// </summary>
	public class MifrStatsData_mifr_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			MifrStatsData a = ( MifrStatsData ) x; 
			MifrStatsData b = ( MifrStatsData ) y; 
			if (a.mifr == null && b.mifr == null) {
			    return 0;
			}
			if (a.mifr == null) {//nulls go down
			    return 1;
			}
			if (b.mifr == null) {
			    return -1;
			}
			return - a.mifr.CompareTo(b.mifr);


	    }
	}



	/// <summary>
	/// Plain numeric order. Equal counts return 0, and because Array.Sort and ArrayList.Sort are
	/// not stable, such rows may change places.
	/// </summary>
	public class MifrStatsData_no_rec_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).no_rec.CompareTo( ( ( MifrStatsData ) y ).no_rec );
	    }
	}

	/// <summary>
	/// Negated, so the largest no_rec comes first.
	/// </summary>
	public class MifrStatsData_no_rec_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).no_rec.CompareTo( ( ( MifrStatsData ) y ).no_rec );
	    }
	}



	/// <summary>
	/// The remaining count comparers repeat the no_rec pattern; this one sorts ascending by
	/// no_part1.
	/// </summary>
	public class MifrStatsData_no_part1_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).no_part1.CompareTo( ( ( MifrStatsData ) y ).no_part1 );
	    }
	}

	public class MifrStatsData_no_part1_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).no_part1.CompareTo( ( ( MifrStatsData ) y ).no_part1 );
	    }
	}



	public class MifrStatsData_no_part2_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).no_part2.CompareTo( ( ( MifrStatsData ) y ).no_part2 );
	    }
	}

	public class MifrStatsData_no_part2_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).no_part2.CompareTo( ( ( MifrStatsData ) y ).no_part2 );
	    }
	}



	/// <summary>
	/// Ascending by no_part2B; its keys carry the capital B of the property name.
	/// </summary>
	public class MifrStatsData_no_part2B_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).no_part2B.CompareTo( ( ( MifrStatsData ) y ).no_part2B );
	    }
	}

	public class MifrStatsData_no_part2B_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).no_part2B.CompareTo( ( ( MifrStatsData ) y ).no_part2B );
	    }
	}



	public class MifrStatsData_no_part3_ASC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return ( ( MifrStatsData ) x ).no_part3.CompareTo( ( ( MifrStatsData ) y ).no_part3 );
	    }
	}

	/// <summary>
	/// Descending by no_part3, the last key set registered by the static constructor.
	/// </summary>
	public class MifrStatsData_no_part3_DESC_Comparer : IComparer {
	    public int Compare(object x, object y) {
			return - ( ( MifrStatsData ) x ).no_part3.CompareTo( ( ( MifrStatsData ) y ).no_part3 );
	    }
	}




}
