/*
 * Maps database query rows into typed record objects and provides the named sort comparers used to
 * order lists of them. Each consumer supplies a column list for a SELECT, reports how many columns
 * it uses, and in AddRow reads those columns from an IDataReader starting at a given offset into a
 * new record, which it appends to the inherited rows collection. Each record type's static
 * constructor builds a Hashtable of comparers keyed by field name and stores it in
 * GenericComparer.comparersByType under the type's full name. The bare name or "+name" selects
 * ascending order and "-name" selects descending. Every comparer casts both arguments to its
 * record type, so mixed or null elements throw at the cast.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Descending order on dist: the ascending CompareTo result is negated, so larger values come
	/// first. Example: dist 5 against dist 3 gives CompareTo 1, which is negated to -1, so 5 is
	/// placed before 3.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_dist_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).dist.CompareTo(((NoticeGe06ConformityCalcPtData) y).dist);
		}
	}

	/// <summary>
	/// Comparers from here on come in ASC/DESC pairs, one pair per field. Each DESC body is its ASC
	/// body with the sign flipped, so the two orders are exact mirrors, and equal values compare as
	/// 0 in both.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_lon_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).lon_dec.CompareTo(((NoticeGe06ConformityCalcPtData) y).lon_dec);
		}
	}

	public class NoticeGe06ConformityCalcPtData_lon_dec_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).lon_dec.CompareTo(((NoticeGe06ConformityCalcPtData) y).lon_dec);
		}
	}

	public class NoticeGe06ConformityCalcPtData_lat_dec_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).lat_dec.CompareTo(((NoticeGe06ConformityCalcPtData) y).lat_dec);
		}
	}

	public class NoticeGe06ConformityCalcPtData_lat_dec_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).lat_dec.CompareTo(((NoticeGe06ConformityCalcPtData) y).lat_dec);
		}
	}

	/// <summary>
	/// Ascending on impl_fs through the field type's own CompareTo; the _h and _v variants that
	/// follow apply the same pattern to their own fields.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_impl_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).impl_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_impl_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).impl_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_impl_fs_h_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).impl_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_impl_fs_h_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).impl_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_impl_fs_v_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).impl_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs_v);
		}
	}

	public class NoticeGe06ConformityCalcPtData_impl_fs_v_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).impl_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).impl_fs_v);
		}
	}

	/// <summary>
	/// The envelope_fs comparers follow the same pair pattern, and so do the rx_ant_hgt and
	/// delta_fs comparers further down.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_envelope_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).envelope_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_envelope_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).envelope_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_envelope_fs_h_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).envelope_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_envelope_fs_h_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).envelope_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_envelope_fs_v_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).envelope_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs_v);
		}
	}

	public class NoticeGe06ConformityCalcPtData_envelope_fs_v_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).envelope_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).envelope_fs_v);
		}
	}

	public class NoticeGe06ConformityCalcPtData_rx_ant_hgt_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).rx_ant_hgt.CompareTo(((NoticeGe06ConformityCalcPtData) y).rx_ant_hgt);
		}
	}

	public class NoticeGe06ConformityCalcPtData_rx_ant_hgt_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).rx_ant_hgt.CompareTo(((NoticeGe06ConformityCalcPtData) y).rx_ant_hgt);
		}
	}

	/// <summary>
	/// Ascending on system_type with explicit null handling, because calling CompareTo on a null
	/// string would throw. Two nulls are equal, a null sorts before any string, and two non-null
	/// strings use string.CompareTo, which compares by the current culture rather than ordinally.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_system_type_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			NoticeGe06ConformityCalcPtData realx = (NoticeGe06ConformityCalcPtData) x;
			NoticeGe06ConformityCalcPtData realy = (NoticeGe06ConformityCalcPtData) y;
			if (realx.system_type == null && realy.system_type == null) return 0;
			if (realx.system_type == null) return -1;
			if (realy.system_type == null) return 1;
			return realx.system_type.CompareTo(realy.system_type);
		}
	}

	/// <summary>
	/// Mirror of the ascending comparer: nulls go last instead of first, and non-null strings are
	/// reversed. Example: "b", null, "a" sorts to "b", "a", null.
	/// </summary>
	public class NoticeGe06ConformityCalcPtData_system_type_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			NoticeGe06ConformityCalcPtData realx = (NoticeGe06ConformityCalcPtData) x;
			NoticeGe06ConformityCalcPtData realy = (NoticeGe06ConformityCalcPtData) y;
			if (realx.system_type == null && realy.system_type == null) return 0;
			if (realx.system_type == null) return 1;
			if (realy.system_type == null) return -1;
			return -realx.system_type.CompareTo(realy.system_type);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).delta_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).delta_fs.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_h_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).delta_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_h_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).delta_fs_h.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs_h);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_v_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityCalcPtData) x).delta_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs_v);
		}
	}

	public class NoticeGe06ConformityCalcPtData_delta_fs_v_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityCalcPtData) x).delta_fs_v.CompareTo(((NoticeGe06ConformityCalcPtData) y).delta_fs_v);
		}
	}

	/// <summary>
	/// Reads two integer key columns per row into NoticeGe06ConformityPotentiallyAffectedOsData
	/// records.
	/// </summary>
	public class NoticeGe06ConformityPotentiallyAffectedOsConsumer :
		ReaderConsumer<NoticeGe06ConformityPotentiallyAffectedOsData>
	{
		public override string FieldsForSQL
		{
			// Columns are qualified with the alias t, so the query that embeds this list must
			// alias its source as t. The order here fixes the reader ordinals that AddRow uses.
			get { return " t.fs_contourkey " + ", " + " t.terrakey_os "; }
		}

		public override int FieldCount
		{
			// Must equal the number of columns listed in FieldsForSQL, because AddRow reads
			// exactly this many consecutive ordinals starting at offset.
			get { return 2; }
		}

		/// <summary>
		/// offset is the reader ordinal of this consumer's first column. Example: with offset 3,
		/// fs_contourkey comes from ordinal 3 and terrakey_os from ordinal 4.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeGe06ConformityPotentiallyAffectedOsData dt = new NoticeGe06ConformityPotentiallyAffectedOsData();
			// This is an unboxing cast, so the reader must return a boxed Int32. A NULL column
			// arrives as DBNull, and a value of another numeric type such as Int64 is not
			// converted; both throw InvalidCastException.
			dt.fs_contourkey = (int) rdr.GetValue(0 + offset);
			dt.terrakey_os = (int) rdr.GetValue(1 + offset);
			// rows is inherited from ReaderConsumer; each call appends exactly one record.
			rows.Add(dt);
		}
	}

	/// <summary>
	/// Plain holder for one row. Both keys default to 0 when the parameterless constructor is used.
	/// </summary>
	public class NoticeGe06ConformityPotentiallyAffectedOsData
	{
		protected int _fs_contourkey;
		protected int _terrakey_os;

		public NoticeGe06ConformityPotentiallyAffectedOsData()
		{
		}

		public NoticeGe06ConformityPotentiallyAffectedOsData(int __fs_contourkey, int __terrakey_os)
		{
			_fs_contourkey = __fs_contourkey;
			_terrakey_os = __terrakey_os;
		}

		/// <summary>
		/// Runs once, before the first instance is created or a static member is accessed. Its
		/// comparers are therefore registered only after the type has been touched, and a lookup by
		/// type name before that finds nothing.
		/// </summary>
		static NoticeGe06ConformityPotentiallyAffectedOsData()
		{
			Hashtable comp = new Hashtable();
			// The table is registered before it is filled. Because the registry keeps this same
			// Hashtable reference, the entries added below are visible through it.
			GenericComparer.comparersByType[
				"brivodex.br.ge06.sql.NoticeGe06ConformityPotentiallyAffectedOsData"] = comp;
			// The throwaway instance exists only to reach GetType().BaseType. The class declares
			// no base, so this looks up the entry for System.Object, which is found only if
			// something has registered one.
			NoticeGe06ConformityPotentiallyAffectedOsData o = new NoticeGe06ConformityPotentiallyAffectedOsData();
			Hashtable baseComp = (Hashtable) GenericComparer.comparersByType[o.GetType().BaseType.FullName];
			if (baseComp != null)
			{
				IDictionaryEnumerator en = baseComp.GetEnumerator();
				while (en.MoveNext())
				{
					// Copies any inherited comparers first, so that the type's own entries added
					// below overwrite inherited keys with the same name.
					comp[en.Key] = en.Value;
				}
			}
			// Three keys per field: the bare name and "+name" both give ascending order, and
			// "-name" gives descending. Each key receives its own comparer instance.
			comp["fs_contourkey"] = new NoticeGe06ConformityPotentiallyAffectedOsData_fs_contourkey_ASC_Comparer();
			comp["+fs_contourkey"] = new NoticeGe06ConformityPotentiallyAffectedOsData_fs_contourkey_ASC_Comparer();
			comp["-fs_contourkey"] = new NoticeGe06ConformityPotentiallyAffectedOsData_fs_contourkey_DESC_Comparer();
			comp["terrakey_os"] = new NoticeGe06ConformityPotentiallyAffectedOsData_terrakey_os_ASC_Comparer();
			comp["+terrakey_os"] = new NoticeGe06ConformityPotentiallyAffectedOsData_terrakey_os_ASC_Comparer();
			comp["-terrakey_os"] = new NoticeGe06ConformityPotentiallyAffectedOsData_terrakey_os_DESC_Comparer();
		}

		public int fs_contourkey { get { return _fs_contourkey; } set { _fs_contourkey = value; } }
		public int terrakey_os { get { return _terrakey_os; } set { _terrakey_os = value; } }
	}

	public class NoticeGe06ConformityPotentiallyAffectedOsData_fs_contourkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityPotentiallyAffectedOsData) x).fs_contourkey.CompareTo(((NoticeGe06ConformityPotentiallyAffectedOsData) y).fs_contourkey);
		}
	}

	public class NoticeGe06ConformityPotentiallyAffectedOsData_fs_contourkey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityPotentiallyAffectedOsData) x).fs_contourkey.CompareTo(((NoticeGe06ConformityPotentiallyAffectedOsData) y).fs_contourkey);
		}
	}

	public class NoticeGe06ConformityPotentiallyAffectedOsData_terrakey_os_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06ConformityPotentiallyAffectedOsData) x).terrakey_os.CompareTo(((NoticeGe06ConformityPotentiallyAffectedOsData) y).terrakey_os);
		}
	}

	public class NoticeGe06ConformityPotentiallyAffectedOsData_terrakey_os_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06ConformityPotentiallyAffectedOsData) x).terrakey_os.CompareTo(((NoticeGe06ConformityPotentiallyAffectedOsData) y).terrakey_os);
		}
	}

	/// <summary>
	/// Reads five columns per row into NoticeGe06FsContourData records, following the same offset
	/// contract as the other consumers.
	/// </summary>
	public class NoticeGe06FsContourConsumer : ReaderConsumer<NoticeGe06FsContourData>
	{
		public override string FieldsForSQL
		{
			get { return " t.groupkey " + ", " + " t.system_type " + ", " + " t.fs_contourkey " + ", " + " t.tfs " + ", " + " t.rx_ant_hgt "; }
		}

		public override int FieldCount
		{
			// Must stay equal to the five columns in FieldsForSQL, for the same reason as in the
			// other consumers.
			get { return 5; }
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeGe06FsContourData dt = new NoticeGe06FsContourData();
			dt.groupkey = (int) rdr.GetValue(0 + offset);
			// Trim removes leading and trailing whitespace, for example the padding of a
			// fixed-width text column ("ABC   " becomes "ABC"). A NULL column arrives as DBNull,
			// which fails the string cast, so this path never stores a null system_type.
			dt.system_type = ((string) rdr.GetValue(1 + offset)).Trim();
			dt.fs_contourkey = (int) rdr.GetValue(2 + offset);
			// The float casts need a boxed Single; a column that the reader returns as Double
			// fails the cast instead of being narrowed.
			dt.tfs = (float) rdr.GetValue(3 + offset);
			dt.rx_ant_hgt = (float) rdr.GetValue(4 + offset);
			rows.Add(dt);
		}
	}

	/// <summary>
	/// Holds one contour record. The key and tfs start at sentinel minima rather than 0.
	/// </summary>
	public class NoticeGe06FsContourData
	{
		protected int _groupkey;
		protected string _system_type;
		/// <summary>
		/// Int32.MinValue here, and NegativeInfinity on _tfs, mean that a record built with the
		/// parameterless constructor and never assigned sorts before every real value under the
		/// ascending comparers. AddRow always overwrites both.
		/// </summary>
		protected int _fs_contourkey = Int32.MinValue;
		protected float _tfs = Single.NegativeInfinity;
		protected float _rx_ant_hgt;

		public NoticeGe06FsContourData()
		{
		}

		/// <summary>
		/// Assigns values as given, without the Trim that AddRow applies. A null system_type set
		/// here is handled by the null-aware comparers.
		/// </summary>
		public NoticeGe06FsContourData(int __groupkey, string __system_type, int __fs_contourkey, float __tfs, float __rx_ant_hgt)
		{
			_groupkey = __groupkey;
			_system_type = __system_type;
			_fs_contourkey = __fs_contourkey;
			_tfs = __tfs;
			_rx_ant_hgt = __rx_ant_hgt;
		}

		/// <summary>
		/// Same registration pattern as the other record types; five fields give fifteen keys in
		/// the table.
		/// </summary>
		static NoticeGe06FsContourData()
		{
			Hashtable comp = new Hashtable();
			GenericComparer.comparersByType[
				"brivodex.br.ge06.sql.NoticeGe06FsContourData"] = comp;
			NoticeGe06FsContourData o = new NoticeGe06FsContourData();
			Hashtable baseComp = (Hashtable) GenericComparer.comparersByType[o.GetType().BaseType.FullName];
			if (baseComp != null)
			{
				IDictionaryEnumerator en = baseComp.GetEnumerator();
				while (en.MoveNext())
				{
					comp[en.Key] = en.Value;
				}
			}
			comp["groupkey"] = new NoticeGe06FsContourData_groupkey_ASC_Comparer();
			comp["+groupkey"] = new NoticeGe06FsContourData_groupkey_ASC_Comparer();
			comp["-groupkey"] = new NoticeGe06FsContourData_groupkey_DESC_Comparer();
			// system_type is the only reference-typed field, so it is the only field whose
			// comparers must handle null.
			comp["system_type"] = new NoticeGe06FsContourData_system_type_ASC_Comparer();
			comp["+system_type"] = new NoticeGe06FsContourData_system_type_ASC_Comparer();
			comp["-system_type"] = new NoticeGe06FsContourData_system_type_DESC_Comparer();
			comp["fs_contourkey"] = new NoticeGe06FsContourData_fs_contourkey_ASC_Comparer();
			comp["+fs_contourkey"] = new NoticeGe06FsContourData_fs_contourkey_ASC_Comparer();
			comp["-fs_contourkey"] = new NoticeGe06FsContourData_fs_contourkey_DESC_Comparer();
			comp["tfs"] = new NoticeGe06FsContourData_tfs_ASC_Comparer();
			comp["+tfs"] = new NoticeGe06FsContourData_tfs_ASC_Comparer();
			comp["-tfs"] = new NoticeGe06FsContourData_tfs_DESC_Comparer();
			comp["rx_ant_hgt"] = new NoticeGe06FsContourData_rx_ant_hgt_ASC_Comparer();
			comp["+rx_ant_hgt"] = new NoticeGe06FsContourData_rx_ant_hgt_ASC_Comparer();
			comp["-rx_ant_hgt"] = new NoticeGe06FsContourData_rx_ant_hgt_DESC_Comparer();
		}

		public int groupkey { get { return _groupkey; } set { _groupkey = value; } }
		public string system_type { get { return _system_type; } set { _system_type = value; } }
		public int fs_contourkey { get { return _fs_contourkey; } set { _fs_contourkey = value; } }
		public float tfs { get { return _tfs; } set { _tfs = value; } }
		public float rx_ant_hgt { get { return _rx_ant_hgt; } set { _rx_ant_hgt = value; } }
	}

	public class NoticeGe06FsContourData_groupkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourData) x).groupkey.CompareTo(((NoticeGe06FsContourData) y).groupkey);
		}
	}

	public class NoticeGe06FsContourData_groupkey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourData) x).groupkey.CompareTo(((NoticeGe06FsContourData) y).groupkey);
		}
	}

	public class NoticeGe06FsContourData_system_type_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			NoticeGe06FsContourData realx = (NoticeGe06FsContourData) x;
			NoticeGe06FsContourData realy = (NoticeGe06FsContourData) y;
			// Two nulls are equal and a null sorts first; otherwise the comparison is
			// culture-sensitive through string.CompareTo.
			if (realx.system_type == null && realy.system_type == null) return 0;
			if (realx.system_type == null) return -1;
			if (realy.system_type == null) return 1;
			return realx.system_type.CompareTo(realy.system_type);
		}
	}

	public class NoticeGe06FsContourData_system_type_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			NoticeGe06FsContourData realx = (NoticeGe06FsContourData) x;
			NoticeGe06FsContourData realy = (NoticeGe06FsContourData) y;
			if (realx.system_type == null && realy.system_type == null) return 0;
			// Descending reverses both the null placement and the string order, so nulls end up
			// last.
			if (realx.system_type == null) return 1;
			if (realy.system_type == null) return -1;
			return -realx.system_type.CompareTo(realy.system_type);
		}
	}

	public class NoticeGe06FsContourData_fs_contourkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourData) x).fs_contourkey.CompareTo(((NoticeGe06FsContourData) y).fs_contourkey);
		}
	}

	public class NoticeGe06FsContourData_fs_contourkey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourData) x).fs_contourkey.CompareTo(((NoticeGe06FsContourData) y).fs_contourkey);
		}
	}

	/// <summary>
	/// float.CompareTo ranks NaN below every other value, including NegativeInfinity. The ascending
	/// order is therefore NaN, then the unset NegativeInfinity default, then real values.
	/// </summary>
	public class NoticeGe06FsContourData_tfs_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourData) x).tfs.CompareTo(((NoticeGe06FsContourData) y).tfs);
		}
	}

	/// <summary>
	/// Negating the result puts NaN and unset values last in descending order.
	/// </summary>
	public class NoticeGe06FsContourData_tfs_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourData) x).tfs.CompareTo(((NoticeGe06FsContourData) y).tfs);
		}
	}

	public class NoticeGe06FsContourData_rx_ant_hgt_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((NoticeGe06FsContourData) x).rx_ant_hgt.CompareTo(((NoticeGe06FsContourData) y).rx_ant_hgt);
		}
	}

	public class NoticeGe06FsContourData_rx_ant_hgt_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((NoticeGe06FsContourData) x).rx_ant_hgt.CompareTo(((NoticeGe06FsContourData) y).rx_ant_hgt);
		}
	}

	/// <summary>
	/// Reads six columns per row into NoticeGe06FsContourPtData records: the contour key, then five
	/// float values.
	/// </summary>
	public class NoticeGe06FsContourPtConsumer : ReaderConsumer<NoticeGe06FsContourPtData>
	{
		public override string FieldsForSQL
		{
			// The column order here must match the ordinals read in AddRow, from offset+0 through
			// offset+5.
			get { return " t.fs_contourkey " + ", " + " t.azm " + ", " + " t.lon_dec " + ", " + " t.lat_dec " + ", " + " t.fs " + ", " + " t.dist "; }
		}

		public override int FieldCount
		{
			get { return 6; }
		}

		/// <summary>
		/// Example: with offset 0, ordinals 0 to 5 fill fs_contourkey, azm, lon_dec, lat_dec, fs
		/// and dist in that order. Every float column must come back as a boxed Single and must not
		/// be NULL, or the cast throws.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeGe06FsContourPtData dt = new NoticeGe06FsContourPtData();
			dt.fs_contourkey = (int) rdr.GetValue(0 + offset);
			dt.azm = (float) rdr.GetValue(1 + offset);
			dt.lon_dec = (float) rdr.GetValue(2 + offset);
			dt.lat_dec = (float) rdr.GetValue(3 + offset);
			dt.fs = (float) rdr.GetValue(4 + offset);
			dt.dist = (float) rdr.GetValue(5 + offset);
			rows.Add(dt);
		}
	}

	/// <summary>
	/// Holds one contour point. Four float fields start at NegativeInfinity, while fs_contourkey
	/// and azm start at 0.
	/// </summary>
	public class NoticeGe06FsContourPtData
	{
		protected int _fs_contourkey;
		protected float _azm;
		/// <summary>
		/// The NegativeInfinity defaults sort unset points before every real coordinate, field
		/// strength and distance in ascending order; only NaN sorts lower.
		/// </summary>
		protected float _lon_dec = Single.NegativeInfinity;
		protected float _lat_dec = Single.NegativeInfinity;
		protected float _fs = Single.NegativeInfinity;
		protected float _dist = Single.NegativeInfinity;

		public NoticeGe06FsContourPtData()
		{
		}

		public NoticeGe06FsContourPtData(int __fs_contourkey, float __azm, float __lon_dec, float __lat_dec, float __fs, float __dist)
		{
			_fs_contourkey = __fs_contourkey;
			_azm = __azm;
			_lon_dec = __lon_dec;
			_lat_dec = __lat_dec;
			_fs = __fs;
			_dist = __dist;
		}

		/// <summary>
		/// Registers eighteen keys, three for each of the six fields, using the same
		/// copy-then-overwrite order as the other record types.
		/// </summary>
		static NoticeGe06FsContourPtData()
		{
			Hashtable comp = new Hashtable();
			GenericComparer.comparersByType[
				"brivodex.br.ge06.sql.NoticeGe06FsContourPtData"] = comp;
			NoticeGe06FsContourPtData o = new NoticeGe06FsContourPtData();
			// BaseType is System.Object here as well, so inherited entries appear only if a table
			// for that name exists.
			Hashtable baseComp = (Hashtable) GenericComparer.comparersByType[o.GetType().BaseType.FullName];
			if (baseComp != null)
			{
				IDictionaryEnumerator en = baseComp.GetEnumerator();
				while (en.MoveNext())
				{
					comp[en.Key] = en.Value;
				}
			}
			comp["fs_contourkey"] = new NoticeGe06FsContourPtData_fs_contourkey_ASC_Comparer();
			comp["+fs_contourkey"] = new NoticeGe06FsContourPtData_fs_contourkey_ASC_Comparer();
			comp["-fs_contourkey"] = new NoticeGe06FsContourPtData_fs_contourkey_DESC_Comparer();
			comp["azm"] = new NoticeGe06FsContourPtData_azm_ASC_Comparer();
			comp["+azm"] = new NoticeGe06FsContourPtData_azm_ASC_Comparer();
			comp["-azm"] = new NoticeGe06FsContourPtData_azm_DESC_Comparer();
			comp["lon_dec"] = new NoticeGe06FsContourPtData_lon_dec_ASC_Comparer();
			comp["+lon_dec"] = new NoticeGe06FsContourPtData_lon_dec_ASC_Comparer();
			comp["-lon_dec"] = new NoticeGe06FsContourPtData_lon_dec_DESC_Comparer();
			comp["lat_dec"] = new NoticeGe06FsContourPtData_lat_dec_ASC_Comparer();
			comp["+lat_dec"] = new NoticeGe06FsContourPtData_lat_dec_ASC_Comparer();
			comp["-lat_dec"] = new NoticeGe06FsContourPtData_lat_dec_DESC_Comparer();
			comp["fs"] = new NoticeGe06FsContourPtData_fs_ASC_Comparer();
			comp["+fs"] = new NoticeGe06FsContourPtData_fs_ASC_Comparer();
			comp["-fs"] = new NoticeGe06FsContourPtData_fs_DESC_Comparer();
			comp["dist"] = new NoticeGe06FsContourPtData_dist_ASC_Comparer();
			comp["+dist"] = new NoticeGe06FsContourPtData_dist_ASC_Comparer();
			comp["-dist"] = new NoticeGe06FsContourPtData_dist_DESC_Comparer();
		}

		public int fs_contourkey { get { return _fs_contourkey; } set { _fs_contourkey = value; } }
		public float azm { get { return _azm; } set { _azm = value; } }
		public float lon_dec { get { return _lon_dec; } set { _lon_dec = value; } }
		public float lat_dec { get { return _lat_dec; } set { _lat_dec = value; } }
		public float fs { get { return _fs; } set { _fs = value; } }
		public float dist { get { return _dist; } set { _dist = value; } }
	}
}
