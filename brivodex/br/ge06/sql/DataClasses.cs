/*
 * Turns database rows into record objects and supplies one IComparer class per record field and
 * sort direction. Each consumer pairs a SQL column list with a column count, and its AddRow reads
 * exactly that many columns, starting at a caller-given offset, into a new record appended to the
 * inherited rows collection. CircData's static constructor registers its comparers in
 * GenericComparer.comparersByType under the type's full name. They are keyed by field name, with
 * an optional "+" or "-" prefix, after any entries registered for the base type are copied in. The
 * string comparers place nulls first when ascending and last when descending.
 */
using System;
using System.Collections;
using System.Data;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Orders AntDiagData records by attn using that field's own CompareTo. Both arguments must be
	/// AntDiagData, or the cast throws InvalidCastException, and a null argument throws on the
	/// member access.
	/// </summary>
	public class AntDiagData_attn_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((AntDiagData)x).attn.CompareTo(((AntDiagData)y).attn);
		}
	}

	/// <summary>
	/// Descending counterpart of the attn comparer: it negates the ascending result, so a pair that
	/// compares as -1 ascending yields +1 here.
	/// </summary>
	public class AntDiagData_attn_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((AntDiagData)x).attn.CompareTo(((AntDiagData)y).attn));
		}
	}
        //Reader consumer

	public class CircConsumer : ReaderConsumer<CircData>
	{
		/// <summary>
		/// The columns are read by position, so their order here must match the offsets used in
		/// AddRow: circ_no at 0, d_pub at 1, pub_status at 2, src_update at 3 and d_updated at 4.
		/// Every column comes from the table aliased t in the enclosing query.
		/// </summary>
		public override String FieldsForSQL
		{
			get
			{
				return " t.circ_no ,  t.d_pub ,  t.pub_status ,  t.src_update ,  t.d_updated ";
			}
		}
		
		/// <summary>
		/// Must equal the number of columns listed in FieldsForSQL and read in AddRow; adding a
		/// column means changing all three together.
		/// </summary>
		public override int FieldCount
		{
			get
			{
				return 5 ;
			}
		}

		/// <summary>
		/// Reads columns offset through offset+4 of the current reader row; with offset 3, circ_no
		/// comes from column 3 and d_updated from column 7. Every column is cast directly, so a
		/// DBNull in any of them throws InvalidCastException instead of producing a default value.
		/// id and sel_flag are never set here and stay 0 and false.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			CircData row = new CircData();

			// Unboxing needs the boxed value to be exactly Int32; a provider that returns Int64 or
			// decimal for this column makes the cast throw.
			row.circ_no = (System.Int32) rdr.GetValue( offset + 0 );
			row.d_pub = (System.DateTime) rdr.GetValue( offset + 1 );
			// Trim removes padding such as that of fixed-width character columns, so the stored
			// strings compare and display without trailing blanks.
			row.pub_status = ((System.String) rdr.GetValue( offset + 2 )).Trim();
			row.src_update = ((System.String) rdr.GetValue( offset + 3 )).Trim();
			row.d_updated = (System.DateTime) rdr.GetValue( offset + 4 );

			// rows is inherited from ReaderConsumer; each call appends exactly one record, in
			// reader order.
			rows.Add( row );
		}
	}

	/// <summary>
	/// Holds one row with a selection flag, through ISelectFlaggable, and an id that the consumer
	/// above leaves at 0. Every property is a plain get/set over a protected field, so subclasses
	/// can reach the fields directly.
	/// </summary>
	public class CircData : ISelectFlaggable
	{
		protected bool _sel_flag;
		protected int _id;
		protected int _circ_no;
		protected DateTime _d_pub;
		protected string _pub_status;
		protected string _src_update;
		protected DateTime _d_updated;

		public CircData()
		{
		}
		/// <summary>
		/// Sets all seven fields in one step, for records built in code rather than through
		/// CircConsumer.AddRow, which uses the empty constructor and the setters.
		/// </summary>
		public CircData( bool __sel_flag, int __id, int __circ_no, DateTime __d_pub, String __pub_status, String __src_update, DateTime __d_updated )
		{
			this._sel_flag = __sel_flag;
			this._id = __id;
			this._circ_no = __circ_no;
			this._d_pub = __d_pub;
			this._pub_status = __pub_status;
			this._src_update = __src_update;
			this._d_updated = __d_updated;
		}

		public bool sel_flag
		{
			get
			{
				return this._sel_flag;
			}
			set
			{
				this._sel_flag = value;
			}
		}

		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public int circ_no
		{
			get
			{
				return this._circ_no;
			}
			set
			{
				this._circ_no = value;
			}
		}

		public DateTime d_pub
		{
			get
			{
				return this._d_pub;
			}
			set
			{
				this._d_pub = value;
			}
		}

		public String pub_status
		{
			get
			{
				return this._pub_status;
			}
			set
			{
				this._pub_status = value;
			}
		}

		public String src_update
		{
			get
			{
				return this._src_update;
			}
			set
			{
				this._src_update = value;
			}
		}

		public DateTime d_updated
		{
			get
			{
				return this._d_updated;
			}
			set
			{
				this._d_updated = value;
			}
		}
		
		/// <summary>
		/// Runs once, before CircData is first used, and fills the shared sort table that
		/// GenericComparer looks up by type name. Inherited entries are copied first and the own
		/// entries are written afterwards, so an own key such as "id" replaces a base-type comparer
		/// of the same key.
		/// </summary>
		static CircData()
		{
			Hashtable sortFields = new Hashtable(); 
			// The table is registered before it is filled. Because the registry holds the same
			// Hashtable reference, the entries added below are still visible through it.
			GenericComparer.comparersByType[typeof(CircData).FullName] = sortFields;
			CircData dummy = new CircData();
			// Looks up entries for the base type by its full name. When nothing is registered for
			// that name the lookup returns null and the copy is skipped.
			Hashtable supperClassSortFields = (Hashtable) GenericComparer.comparersByType[dummy.GetType().BaseType.FullName];
			if (supperClassSortFields != null)
			{
				IDictionaryEnumerator e =  supperClassSortFields.GetEnumerator();
				while (e.MoveNext())
				{
					sortFields[e.Key] = e.Value;
				}
			}
			// A bare field name and the "+" form both select ascending order, and the "-" form
			// selects descending; for example "-d_pub" sorts newest publication date first.
			sortFields["sel_flag"] = new CircData_sel_flag_ASC_Comparer();
			sortFields["+sel_flag"] = new CircData_sel_flag_ASC_Comparer();
			sortFields["-sel_flag"] = new CircData_sel_flag_DESC_Comparer();
			sortFields["id"] = new CircData_id_ASC_Comparer();
			sortFields["+id"] = new CircData_id_ASC_Comparer();
			sortFields["-id"] = new CircData_id_DESC_Comparer();
			sortFields["circ_no"] = new CircData_circ_no_ASC_Comparer();
			sortFields["+circ_no"] = new CircData_circ_no_ASC_Comparer();
			sortFields["-circ_no"] = new CircData_circ_no_DESC_Comparer();
			sortFields["d_pub"] = new CircData_d_pub_ASC_Comparer();
			sortFields["+d_pub"] = new CircData_d_pub_ASC_Comparer();
			sortFields["-d_pub"] = new CircData_d_pub_DESC_Comparer();
			sortFields["pub_status"] = new CircData_pub_status_ASC_Comparer();
			sortFields["+pub_status"] = new CircData_pub_status_ASC_Comparer();
			sortFields["-pub_status"] = new CircData_pub_status_DESC_Comparer();
			sortFields["src_update"] = new CircData_src_update_ASC_Comparer();
			sortFields["+src_update"] = new CircData_src_update_ASC_Comparer();
			sortFields["-src_update"] = new CircData_src_update_DESC_Comparer();
			sortFields["d_updated"] = new CircData_d_updated_ASC_Comparer();
			sortFields["+d_updated"] = new CircData_d_updated_ASC_Comparer();
			sortFields["-d_updated"] = new CircData_d_updated_DESC_Comparer();
			
		}
	}

	/// <summary>
	/// sel_flag uses Boolean.CompareTo, which ranks false before true, so ascending puts unselected
	/// records first.
	/// </summary>
	public class CircData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((CircData)x).sel_flag.CompareTo(((CircData)y).sel_flag);
		}
	}

	public class CircData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((CircData)x).sel_flag.CompareTo(((CircData)y).sel_flag));
		}
	}

	public class CircData_id_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((CircData)x).id.CompareTo(((CircData)y).id);
		}
	}

	public class CircData_id_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((CircData)x).id.CompareTo(((CircData)y).id));
		}
	}

	public class CircData_circ_no_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((CircData)x).circ_no.CompareTo(((CircData)y).circ_no);
		}
	}

	public class CircData_circ_no_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((CircData)x).circ_no.CompareTo(((CircData)y).circ_no));
		}
	}

	/// <summary>
	/// DateTime.CompareTo compares the tick values, so an earlier d_pub sorts first in ascending
	/// order.
	/// </summary>
	public class CircData_d_pub_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			return A.d_pub.CompareTo(B.d_pub);
		}
	}

	public class CircData_d_pub_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			return -(A.d_pub.CompareTo(B.d_pub));
		}
	}

	/// <summary>
	/// Handles null strings before calling CompareTo, which would otherwise throw on a null
	/// receiver. Two nulls are equal, and a null sorts before any string, so the values null, "B"
	/// and "A" sort as null, "A", "B".
	/// </summary>
	public class CircData_pub_status_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			if (A.pub_status == null && B.pub_status == null)
			{
				return 0;
			}
			else if (A.pub_status == null)
			{
				return -1;
			}
			else if (B.pub_status == null)
			{
				return +1;
			}
			else
			{
				// String.CompareTo compares by the current culture, so the resulting order can
				// depend on the thread's culture settings.
				return A.pub_status.CompareTo(B.pub_status);
			}
		}
	}

	/// <summary>
	/// Mirrors the ascending rule: nulls go after every string and non-null values are reversed, so
	/// null, "B" and "A" sort as "B", "A", null.
	/// </summary>
	public class CircData_pub_status_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			if (A.pub_status == null && B.pub_status == null)
			{
				return 0;
			}
			else if (A.pub_status == null)
			{
				return +1;
			}
			else if (B.pub_status == null)
			{
				return -1;
			}
			else
			{
				return -(A.pub_status.CompareTo(B.pub_status));
			}
		}
	}

	/// <summary>
	/// Same null-first ordering as pub_status, applied to src_update; records from CircConsumer
	/// always hold a trimmed, non-null value here.
	/// </summary>
	public class CircData_src_update_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			if (A.src_update == null && B.src_update == null)
			{
				return 0;
			}
			else if (A.src_update == null)
			{
				return -1;
			}
			else if (B.src_update == null)
			{
				return +1;
			}
			else
			{
				return A.src_update.CompareTo(B.src_update);
			}
		}
	}

	public class CircData_src_update_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			if (A.src_update == null && B.src_update == null)
			{
				return 0;
			}
			else if (A.src_update == null)
			{
				return +1;
			}
			else if (B.src_update == null)
			{
				return -1;
			}
			else
			{
				return -(A.src_update.CompareTo(B.src_update));
			}
		}
	}

	/// <summary>
	/// Orders by d_updated. Like d_pub, the value is a non-nullable DateTime, so no null handling
	/// is needed.
	/// </summary>
	public class CircData_d_updated_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			return A.d_updated.CompareTo(B.d_updated);
		}
	}

	public class CircData_d_updated_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			CircData A = (CircData)x;
			CircData B = (CircData)y;
			return -(A.d_updated.CompareTo(B.d_updated));
		}
	}
        //Reader consumer

	public class DigitalOutputConsumer : ReaderConsumer<DigitalOutputData>
	{
		/// <summary>
		/// The twelve columns come from three aliases: t for the main row, g for allot_name and z
		/// for the channel or frequency-block values. Positions matter: allot_name must stay
		/// directly after site_name, because AddRow reads it as the fallback at offset+6.
		/// </summary>
		public override String FieldsForSQL
		{
			get
			{
				return " t.terrakey ,  t.adm ,  t.adm_ref_id ,  t.ctry ,  t.notice_typ ,  t.site_name ,  g.allot_name ,  t.sfn_id ,  t.assoc_allot_id ,  z.ch_or_freq_block ,  z.avail_ch_or_freq_block ,  z.assigned_ch_or_freq_block ";
			}
		}
		
		/// <summary>
		/// Must match the twelve columns listed in FieldsForSQL and the highest offset read in
		/// AddRow, which is offset+11.
		/// </summary>
		public override int FieldCount
		{
			get
			{
				return 12 ;
			}
		}

		/// <summary>
		/// Columns 0 to 4 and 9 are cast directly and must not be DBNull. The others are checked
		/// with IsNull first, and a null leaves the matching property unset. Columns 5 and 6 are
		/// merged into the single site_or_allot_name property.
		/// </summary>
		public override void AddRow( IDataReader rdr, int offset )
		{
			DigitalOutputData row = new DigitalOutputData();

			row.terrakey = (System.Int32) rdr.GetValue( offset + 0 );
			row.adm = ((System.String) rdr.GetValue( offset + 1 )).Trim();
			row.adm_ref_id = ((System.String) rdr.GetValue( offset + 2 )).Trim();
			row.ctry = ((System.String) rdr.GetValue( offset + 3 )).Trim();
			row.notice_typ = ((System.String) rdr.GetValue( offset + 4 )).Trim();

			// site_name is trimmed before the emptiness test, so a value made only of blanks
			// counts as empty and falls through to allot_name.
			object site_name = rdr.GetValue( offset + 5 );
			if (!( DigitalOutputConsumer.IsNull(site_name) ))
			{
				site_name = ((System.String) site_name).Trim();
			}
			// Example: site_name " ABC " becomes "ABC" and is used. If site_name is "   " or null,
			// the allot_name column is tried instead.
			if (!( DigitalOutputConsumer.IsNull(site_name) ) && !( ((System.String)site_name) == ""))
			{
				row.site_or_allot_name = (System.String) site_name;
			}
			else
			{
				// offset + 5 + 1 is the g.allot_name column. Unlike site_name, this value is not
				// trimmed before the empty test or the assignment.
				object allot_name = rdr.GetValue( offset + 5 + 1 );
				// When allot_name is also null or empty, site_or_allot_name is not assigned and
				// keeps whatever value a new DigitalOutputData starts with.
				if (!( DigitalOutputConsumer.IsNull(allot_name) ) && !( ((System.String)allot_name) == ""))
				{
					row.site_or_allot_name = (System.String) allot_name;
				}
			}

			// sfn_id, assoc_allot_id, avail_ch_or_freq_block and assigned_ch_or_freq_block may be
			// absent in the result. Each is trimmed only when present.
			object sfn_id = rdr.GetValue( offset + 7 );
			if (!( DigitalOutputConsumer.IsNull(sfn_id) ))
			{
				row.sfn_id = ((System.String) sfn_id).Trim();
			}

			object assoc_allot_id = rdr.GetValue( offset + 8 );
			if (!( DigitalOutputConsumer.IsNull(assoc_allot_id) ))
			{
				row.assoc_allot_id = ((System.String) assoc_allot_id).Trim();
			}

			// ch_or_freq_block is treated as always present; a DBNull here throws
			// InvalidCastException and no row is added.
			row.ch_or_freq_block = ((System.String) rdr.GetValue( offset + 9 )).Trim();

			object avail_ch_or_freq_block = rdr.GetValue( offset + 10 );
			if (!( DigitalOutputConsumer.IsNull(avail_ch_or_freq_block) ))
			{
				row.avail_ch_or_freq_block = ((System.String) avail_ch_or_freq_block).Trim();
			}

			object assigned_ch_or_freq_block = rdr.GetValue( offset + 11 );
			if (!( DigitalOutputConsumer.IsNull(assigned_ch_or_freq_block) ))
			{
				row.assigned_ch_or_freq_block = ((System.String) assigned_ch_or_freq_block).Trim();
			}

			// The row is appended only after all twelve columns are read, so an exception partway
			// through adds nothing for that reader row.
			rows.Add( row );
		}
	}
}
//Comparer classes

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Comparers for DigitalOutputData follow the same pattern as those for CircData: value fields
	/// compare directly, and string fields place nulls first when ascending and last when
	/// descending.
	/// </summary>
	public class DigitalOutputData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((DigitalOutputData)x).sel_flag.CompareTo(((DigitalOutputData)y).sel_flag);
		}
	}

	public class DigitalOutputData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((DigitalOutputData)x).sel_flag.CompareTo(((DigitalOutputData)y).sel_flag));
		}
	}

	/// <summary>
	/// id is compared as an int. DigitalOutputConsumer never sets it, so rows read through that
	/// consumer all compare equal here.
	/// </summary>
	public class DigitalOutputData_id_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((DigitalOutputData)x).id.CompareTo(((DigitalOutputData)y).id);
		}
	}

	public class DigitalOutputData_id_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((DigitalOutputData)x).id.CompareTo(((DigitalOutputData)y).id));
		}
	}

	/// <summary>
	/// terrakey is read from the first column as an Int32, so this comparer orders by that integer
	/// key.
	/// </summary>
	public class DigitalOutputData_terrakey_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return((DigitalOutputData)x).terrakey.CompareTo(((DigitalOutputData)y).terrakey);
		}
	}

	public class DigitalOutputData_terrakey_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			return -(((DigitalOutputData)x).terrakey.CompareTo(((DigitalOutputData)y).terrakey));
		}
	}

	/// <summary>
	/// adm is always non-null and trimmed for consumer-built rows. The null branches matter for
	/// records whose adm was never assigned.
	/// </summary>
	public class DigitalOutputData_adm_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.adm == null && B.adm == null)
			{
				return 0;
			}
			else if (A.adm == null)
			{
				return -1;
			}
			else if (B.adm == null)
			{
				return +1;
			}
			else
			{
				return A.adm.CompareTo(B.adm);
			}
		}
	}

	public class DigitalOutputData_adm_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.adm == null && B.adm == null)
			{
				return 0;
			}
			else if (A.adm == null)
			{
				return +1;
			}
			else if (B.adm == null)
			{
				return -1;
			}
			else
			{
				return -(A.adm.CompareTo(B.adm));
			}
		}
	}

	/// <summary>
	/// Orders by ctry with the same null-first rule, using a culture-sensitive comparison of the
	/// strings.
	/// </summary>
	public class DigitalOutputData_ctry_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.ctry == null && B.ctry == null)
			{
				return 0;
			}
			else if (A.ctry == null)
			{
				return -1;
			}
			else if (B.ctry == null)
			{
				return +1;
			}
			else
			{
				return A.ctry.CompareTo(B.ctry);
			}
		}
	}

	public class DigitalOutputData_ctry_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.ctry == null && B.ctry == null)
			{
				return 0;
			}
			else if (A.ctry == null)
			{
				return +1;
			}
			else if (B.ctry == null)
			{
				return -1;
			}
			else
			{
				return -(A.ctry.CompareTo(B.ctry));
			}
		}
	}

	/// <summary>
	/// adm_ref_id is compared as text, so "10" sorts before "9" even when both hold digits.
	/// </summary>
	public class DigitalOutputData_adm_ref_id_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.adm_ref_id == null && B.adm_ref_id == null)
			{
				return 0;
			}
			else if (A.adm_ref_id == null)
			{
				return -1;
			}
			else if (B.adm_ref_id == null)
			{
				return +1;
			}
			else
			{
				return A.adm_ref_id.CompareTo(B.adm_ref_id);
			}
		}
	}

	public class DigitalOutputData_adm_ref_id_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.adm_ref_id == null && B.adm_ref_id == null)
			{
				return 0;
			}
			else if (A.adm_ref_id == null)
			{
				return +1;
			}
			else if (B.adm_ref_id == null)
			{
				return -1;
			}
			else
			{
				return -(A.adm_ref_id.CompareTo(B.adm_ref_id));
			}
		}
	}

	/// <summary>
	/// sfn_id is often left null by the consumer, so ascending order groups the records without one
	/// at the front.
	/// </summary>
	public class DigitalOutputData_sfn_id_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.sfn_id == null && B.sfn_id == null)
			{
				return 0;
			}
			else if (A.sfn_id == null)
			{
				return -1;
			}
			else if (B.sfn_id == null)
			{
				return +1;
			}
			else
			{
				return A.sfn_id.CompareTo(B.sfn_id);
			}
		}
	}

	public class DigitalOutputData_sfn_id_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.sfn_id == null && B.sfn_id == null)
			{
				return 0;
			}
			else if (A.sfn_id == null)
			{
				return +1;
			}
			else if (B.sfn_id == null)
			{
				return -1;
			}
			else
			{
				return -(A.sfn_id.CompareTo(B.sfn_id));
			}
		}
	}

	/// <summary>
	/// assoc_allot_id is left null when its column is DBNull, and ascending order puts those
	/// records first.
	/// </summary>
	public class DigitalOutputData_assoc_allot_id_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.assoc_allot_id == null && B.assoc_allot_id == null)
			{
				return 0;
			}
			else if (A.assoc_allot_id == null)
			{
				return -1;
			}
			else if (B.assoc_allot_id == null)
			{
				return +1;
			}
			else
			{
				return A.assoc_allot_id.CompareTo(B.assoc_allot_id);
			}
		}
	}

	public class DigitalOutputData_assoc_allot_id_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.assoc_allot_id == null && B.assoc_allot_id == null)
			{
				return 0;
			}
			else if (A.assoc_allot_id == null)
			{
				return +1;
			}
			else if (B.assoc_allot_id == null)
			{
				return -1;
			}
			else
			{
				return -(A.assoc_allot_id.CompareTo(B.assoc_allot_id));
			}
		}
	}

	/// <summary>
	/// notice_typ is a required column, cast directly and trimmed, so consumer-built rows reach the
	/// final CompareTo branch.
	/// </summary>
	public class DigitalOutputData_notice_typ_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.notice_typ == null && B.notice_typ == null)
			{
				return 0;
			}
			else if (A.notice_typ == null)
			{
				return -1;
			}
			else if (B.notice_typ == null)
			{
				return +1;
			}
			else
			{
				return A.notice_typ.CompareTo(B.notice_typ);
			}
		}
	}

	public class DigitalOutputData_notice_typ_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.notice_typ == null && B.notice_typ == null)
			{
				return 0;
			}
			else if (A.notice_typ == null)
			{
				return +1;
			}
			else if (B.notice_typ == null)
			{
				return -1;
			}
			else
			{
				return -(A.notice_typ.CompareTo(B.notice_typ));
			}
		}
	}

	/// <summary>
	/// Sorts on the merged name: the trimmed site name when one exists, otherwise the allotment
	/// name, and null when neither was usable.
	/// </summary>
	public class DigitalOutputData_site_or_allot_name_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.site_or_allot_name == null && B.site_or_allot_name == null)
			{
				return 0;
			}
			else if (A.site_or_allot_name == null)
			{
				return -1;
			}
			else if (B.site_or_allot_name == null)
			{
				return +1;
			}
			else
			{
				return A.site_or_allot_name.CompareTo(B.site_or_allot_name);
			}
		}
	}

	public class DigitalOutputData_site_or_allot_name_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.site_or_allot_name == null && B.site_or_allot_name == null)
			{
				return 0;
			}
			else if (A.site_or_allot_name == null)
			{
				return +1;
			}
			else if (B.site_or_allot_name == null)
			{
				return -1;
			}
			else
			{
				return -(A.site_or_allot_name.CompareTo(B.site_or_allot_name));
			}
		}
	}

	/// <summary>
	/// Compares the channel or frequency-block text as strings, not as numbers.
	/// </summary>
	public class DigitalOutputData_ch_or_freq_block_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.ch_or_freq_block == null && B.ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.ch_or_freq_block == null)
			{
				return -1;
			}
			else if (B.ch_or_freq_block == null)
			{
				return +1;
			}
			else
			{
				return A.ch_or_freq_block.CompareTo(B.ch_or_freq_block);
			}
		}
	}

	public class DigitalOutputData_ch_or_freq_block_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.ch_or_freq_block == null && B.ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.ch_or_freq_block == null)
			{
				return +1;
			}
			else if (B.ch_or_freq_block == null)
			{
				return -1;
			}
			else
			{
				return -(A.ch_or_freq_block.CompareTo(B.ch_or_freq_block));
			}
		}
	}

	/// <summary>
	/// avail_ch_or_freq_block is optional, so null values lead in ascending order and trail in
	/// descending order.
	/// </summary>
	public class DigitalOutputData_avail_ch_or_freq_block_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.avail_ch_or_freq_block == null && B.avail_ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.avail_ch_or_freq_block == null)
			{
				return -1;
			}
			else if (B.avail_ch_or_freq_block == null)
			{
				return +1;
			}
			else
			{
				return A.avail_ch_or_freq_block.CompareTo(B.avail_ch_or_freq_block);
			}
		}
	}

	public class DigitalOutputData_avail_ch_or_freq_block_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.avail_ch_or_freq_block == null && B.avail_ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.avail_ch_or_freq_block == null)
			{
				return +1;
			}
			else if (B.avail_ch_or_freq_block == null)
			{
				return -1;
			}
			else
			{
				return -(A.avail_ch_or_freq_block.CompareTo(B.avail_ch_or_freq_block));
			}
		}
	}

	/// <summary>
	/// The same null handling applies to assigned_ch_or_freq_block, the last column read by AddRow.
	/// </summary>
	public class DigitalOutputData_assigned_ch_or_freq_block_ASC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.assigned_ch_or_freq_block == null && B.assigned_ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.assigned_ch_or_freq_block == null)
			{
				return -1;
			}
			else if (B.assigned_ch_or_freq_block == null)
			{
				return +1;
			}
			else
			{
				return A.assigned_ch_or_freq_block.CompareTo(B.assigned_ch_or_freq_block);
			}
		}
	}

	public class DigitalOutputData_assigned_ch_or_freq_block_DESC_Comparer : IComparer
	{
		public int Compare( object x , object y  )
		{
			DigitalOutputData A = (DigitalOutputData)x;
			DigitalOutputData B = (DigitalOutputData)y;
			if (A.assigned_ch_or_freq_block == null && B.assigned_ch_or_freq_block == null)
			{
				return 0;
			}
			else if (A.assigned_ch_or_freq_block == null)
			{
				return +1;
			}
			else if (B.assigned_ch_or_freq_block == null)
			{
				return -1;
			}
			else
			{
				return -(A.assigned_ch_or_freq_block.CompareTo(B.assigned_ch_or_freq_block));
			}
		}
	}
}
