/*
 * Supplies a pair of non-generic IComparer classes for many DigitalPlanData fields, one sorting by
 * that field ascending and one descending, so a list of plan rows can be ordered by whichever
 * column is picked. Every Compare casts both arguments to DigitalPlanData and reads only the one
 * field its class names, then returns that field's CompareTo result, negated in the DESC class.
 * Some pairs test the field for null before comparing: ascending puts a null field before any
 * value, and the descending class mirrors this so nulls come last. The classes keep no state, so
 * one instance can serve any number of sorts. Rows that tie on the chosen field compare as 0, and
 * nothing here breaks such ties by a second field.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql {
	/// <summary>
	/// Orders by sel_flag from low to high. Being a plain IComparer, an instance can be handed to
	/// ArrayList.Sort(IComparer) or Array.Sort(Array, IComparer), which take the non-generic
	/// interface.
	/// </summary>
	public class DigitalPlanData_sel_flag_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			// The casts mean an argument of any other type throws InvalidCastException. Unlike the
			// adm pair further down, sel_flag gets no null test before CompareTo is called on it.
			return ((DigitalPlanData)x).sel_flag.CompareTo(((DigitalPlanData)y).sel_flag);
		}
	}
	/// <summary>
	/// Exact reverse of the ASC class above: a row that sorts before another there sorts after it
	/// here.
	/// </summary>
	public class DigitalPlanData_sel_flag_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			// The unary minus flips the sign of CompareTo. If x's sel_flag compared as smaller
			// (negative, x first), the result becomes positive and x is placed after y.
			return -((DigitalPlanData)x).sel_flag.CompareTo(((DigitalPlanData)y).sel_flag);
		}
	}
	/// <summary>
	/// Ascending by id. With ids 3 and 7, comparing 3 against 7 gives a negative result, so the row
	/// with id 3 is placed first.
	/// </summary>
	public class DigitalPlanData_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).id.CompareTo(((DigitalPlanData)y).id);
		}
	}
	/// <summary>
	/// Descending by id. For the same ids 3 and 7, the negated result is positive, so the row with
	/// id 7 comes first.
	/// </summary>
	public class DigitalPlanData_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).id.CompareTo(((DigitalPlanData)y).id);
		}
	}
	/// <summary>
	/// Ascending by terrakey using that field's own CompareTo. Two rows with equal terrakey return
	/// 0, and an unstable sort such as Array.Sort may then leave them in either order.
	/// </summary>
	public class DigitalPlanData_terrakey_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).terrakey.CompareTo(((DigitalPlanData)y).terrakey);
		}
	}
	/// <summary>
	/// Descending by terrakey; ties still return 0, because negating 0 leaves 0.
	/// </summary>
	public class DigitalPlanData_terrakey_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).terrakey.CompareTo(((DigitalPlanData)y).terrakey);
		}
	}
	/// <summary>
	/// First null-aware comparer. The null tests run before any CompareTo call, so CompareTo is
	/// only ever invoked on a non-null adm.
	/// </summary>
	public class DigitalPlanData_adm_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			// Two null adm values count as equal. Returning 0 here keeps the rule symmetric:
			// swapping x and y still gives 0.
			if ((a.adm == null) && (b.adm == null)) {
				return 0;
			} else if (a.adm == null) {
				// Only x lacks adm, so x is reported as smaller; nulls lead in ascending order.
				return -1;
			} else if (b.adm == null) {
				// Only y lacks adm, so y goes first. Traced example: adm values null, "B", "A"
				// sort as null, "A", "B".
				return 1;
			} else {
				// Both values are present, so the ordinary comparison of the two adm values
				// decides.
				return a.adm.CompareTo(b.adm);
			}
		}
	}
	/// <summary>
	/// Descending by adm with nulls last. The values null, "B", "A" sort as "B", "A", null, the
	/// mirror of the ASC result.
	/// </summary>
	public class DigitalPlanData_adm_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			// Both null still gives 0; reversing the order leaves ties as ties.
			if ((a.adm == null) && (b.adm == null)) {
				return 0;
			} else if (a.adm == null) {
				// A null adm on x now counts as larger, so rows without adm sink to the end.
				return 1;
			} else if (b.adm == null) {
				// The null cases swap their signs against the ASC class instead of negating a
				// shared result, yet the effect is the same full reversal.
				return -1;
			} else {
				// The negation is reached only after both nulls have been ruled out, so it applies
				// to real values only.
				return -a.adm.CompareTo(b.adm);
			}
		}
	}
	/// <summary>
	/// Null-first ascending order on ctry, built the same way as the adm comparer.
	/// </summary>
	public class DigitalPlanData_ctry_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			// The order of the tests matters: the both-null case must come first, or a pair of
			// nulls would fall into the single-null branches and compare as unequal.
			if ((a.ctry == null) && (b.ctry == null)) {
				return 0;
			} else if (a.ctry == null) {
				return -1;
			} else if (b.ctry == null) {
				return 1;
			} else {
				return a.ctry.CompareTo(b.ctry);
			}
		}
	}
	/// <summary>
	/// Descending by ctry; a row with a null ctry returns 1 against any row that has one and so
	/// comes after it.
	/// </summary>
	public class DigitalPlanData_ctry_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.ctry == null) && (b.ctry == null)) {
				return 0;
			} else if (a.ctry == null) {
				return 1;
			} else if (b.ctry == null) {
				return -1;
			} else {
				return -a.ctry.CompareTo(b.ctry);
			}
		}
	}
	/// <summary>
	/// Ascending by adm_ref_id with nulls first. With values null and "X" on two rows, the null row
	/// returns -1 and leads.
	/// </summary>
	public class DigitalPlanData_adm_ref_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.adm_ref_id == null) && (b.adm_ref_id == null)) {
				return 0;
			} else if (a.adm_ref_id == null) {
				return -1;
			} else if (b.adm_ref_id == null) {
				return 1;
			} else {
				return a.adm_ref_id.CompareTo(b.adm_ref_id);
			}
		}
	}
	/// <summary>
	/// Descending by adm_ref_id; the same two rows give 1 for the null row, which then trails "X".
	/// </summary>
	public class DigitalPlanData_adm_ref_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.adm_ref_id == null) && (b.adm_ref_id == null)) {
				return 0;
			} else if (a.adm_ref_id == null) {
				return 1;
			} else if (b.adm_ref_id == null) {
				return -1;
			} else {
				return -a.adm_ref_id.CompareTo(b.adm_ref_id);
			}
		}
	}
	/// <summary>
	/// Ascending by plan_adm_ref_id; a null field sorts ahead of every set value.
	/// </summary>
	public class DigitalPlanData_plan_adm_ref_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.plan_adm_ref_id == null) && (b.plan_adm_ref_id == null)) {
				return 0;
			} else if (a.plan_adm_ref_id == null) {
				return -1;
			} else if (b.plan_adm_ref_id == null) {
				return 1;
			} else {
				return a.plan_adm_ref_id.CompareTo(b.plan_adm_ref_id);
			}
		}
	}
	/// <summary>
	/// Descending by plan_adm_ref_id with unset values at the end.
	/// </summary>
	public class DigitalPlanData_plan_adm_ref_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.plan_adm_ref_id == null) && (b.plan_adm_ref_id == null)) {
				return 0;
			} else if (a.plan_adm_ref_id == null) {
				return 1;
			} else if (b.plan_adm_ref_id == null) {
				return -1;
			} else {
				return -a.plan_adm_ref_id.CompareTo(b.plan_adm_ref_id);
			}
		}
	}
	/// <summary>
	/// Ascending by sfn_id; rows without an sfn_id gather at the front as one block that compares
	/// as equal.
	/// </summary>
	public class DigitalPlanData_sfn_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.sfn_id == null) && (b.sfn_id == null)) {
				return 0;
			} else if (a.sfn_id == null) {
				return -1;
			} else if (b.sfn_id == null) {
				return 1;
			} else {
				return a.sfn_id.CompareTo(b.sfn_id);
			}
		}
	}
	/// <summary>
	/// Descending by sfn_id; the block of null sfn_id rows moves to the back.
	/// </summary>
	public class DigitalPlanData_sfn_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.sfn_id == null) && (b.sfn_id == null)) {
				return 0;
			} else if (a.sfn_id == null) {
				return 1;
			} else if (b.sfn_id == null) {
				return -1;
			} else {
				return -a.sfn_id.CompareTo(b.sfn_id);
			}
		}
	}
	/// <summary>
	/// Ascending by assoc_allot_id, nulls first.
	/// </summary>
	public class DigitalPlanData_assoc_allot_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.assoc_allot_id == null) && (b.assoc_allot_id == null)) {
				return 0;
			} else if (a.assoc_allot_id == null) {
				return -1;
			} else if (b.assoc_allot_id == null) {
				return 1;
			} else {
				return a.assoc_allot_id.CompareTo(b.assoc_allot_id);
			}
		}
	}
	/// <summary>
	/// Descending by assoc_allot_id, nulls last.
	/// </summary>
	public class DigitalPlanData_assoc_allot_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.assoc_allot_id == null) && (b.assoc_allot_id == null)) {
				return 0;
			} else if (a.assoc_allot_id == null) {
				return 1;
			} else if (b.assoc_allot_id == null) {
				return -1;
			} else {
				return -a.assoc_allot_id.CompareTo(b.assoc_allot_id);
			}
		}
	}
	/// <summary>
	/// Ascending by notice_typ, nulls first; equal non-null values return 0.
	/// </summary>
	public class DigitalPlanData_notice_typ_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.notice_typ == null) && (b.notice_typ == null)) {
				return 0;
			} else if (a.notice_typ == null) {
				return -1;
			} else if (b.notice_typ == null) {
				return 1;
			} else {
				return a.notice_typ.CompareTo(b.notice_typ);
			}
		}
	}
	/// <summary>
	/// Descending by notice_typ, nulls last.
	/// </summary>
	public class DigitalPlanData_notice_typ_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.notice_typ == null) && (b.notice_typ == null)) {
				return 0;
			} else if (a.notice_typ == null) {
				return 1;
			} else if (b.notice_typ == null) {
				return -1;
			} else {
				return -a.notice_typ.CompareTo(b.notice_typ);
			}
		}
	}
	/// <summary>
	/// Ascending by site_or_allot_name; the ordering of two present names is whatever that field's
	/// CompareTo gives.
	/// </summary>
	public class DigitalPlanData_site_or_allot_name_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.site_or_allot_name == null) && (b.site_or_allot_name == null)) {
				return 0;
			} else if (a.site_or_allot_name == null) {
				return -1;
			} else if (b.site_or_allot_name == null) {
				return 1;
			} else {
				return a.site_or_allot_name.CompareTo(b.site_or_allot_name);
			}
		}
	}
	/// <summary>
	/// Descending by site_or_allot_name; rows with no name come after all named rows.
	/// </summary>
	public class DigitalPlanData_site_or_allot_name_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.site_or_allot_name == null) && (b.site_or_allot_name == null)) {
				return 0;
			} else if (a.site_or_allot_name == null) {
				return 1;
			} else if (b.site_or_allot_name == null) {
				return -1;
			} else {
				return -a.site_or_allot_name.CompareTo(b.site_or_allot_name);
			}
		}
	}
	/// <summary>
	/// Ascending by tv_chan, with rows lacking tv_chan first.
	/// </summary>
	public class DigitalPlanData_tv_chan_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.tv_chan == null) && (b.tv_chan == null)) {
				return 0;
			} else if (a.tv_chan == null) {
				return -1;
			} else if (b.tv_chan == null) {
				return 1;
			} else {
				return a.tv_chan.CompareTo(b.tv_chan);
			}
		}
	}
	/// <summary>
	/// Descending by tv_chan, with rows lacking tv_chan last.
	/// </summary>
	public class DigitalPlanData_tv_chan_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.tv_chan == null) && (b.tv_chan == null)) {
				return 0;
			} else if (a.tv_chan == null) {
				return 1;
			} else if (b.tv_chan == null) {
				return -1;
			} else {
				return -a.tv_chan.CompareTo(b.tv_chan);
			}
		}
	}
	/// <summary>
	/// Ascending by freq_block, nulls first.
	/// </summary>
	public class DigitalPlanData_freq_block_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.freq_block == null) && (b.freq_block == null)) {
				return 0;
			} else if (a.freq_block == null) {
				return -1;
			} else if (b.freq_block == null) {
				return 1;
			} else {
				return a.freq_block.CompareTo(b.freq_block);
			}
		}
	}
	/// <summary>
	/// Descending by freq_block, nulls last.
	/// </summary>
	public class DigitalPlanData_freq_block_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.freq_block == null) && (b.freq_block == null)) {
				return 0;
			} else if (a.freq_block == null) {
				return 1;
			} else if (b.freq_block == null) {
				return -1;
			} else {
				return -a.freq_block.CompareTo(b.freq_block);
			}
		}
	}
	/// <summary>
	/// Ascending by fragment, nulls first.
	/// </summary>
	public class DigitalPlanData_fragment_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.fragment == null) && (b.fragment == null)) {
				return 0;
			} else if (a.fragment == null) {
				return -1;
			} else if (b.fragment == null) {
				return 1;
			} else {
				return a.fragment.CompareTo(b.fragment);
			}
		}
	}
	/// <summary>
	/// Descending by fragment, nulls last.
	/// </summary>
	public class DigitalPlanData_fragment_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.fragment == null) && (b.fragment == null)) {
				return 0;
			} else if (a.fragment == null) {
				return 1;
			} else if (b.fragment == null) {
				return -1;
			} else {
				return -a.fragment.CompareTo(b.fragment);
			}
		}
	}
	/// <summary>
	/// Ascending by remark_1; rows without a remark come before rows with one.
	/// </summary>
	public class DigitalPlanData_remark_1_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_1 == null) && (b.remark_1 == null)) {
				return 0;
			} else if (a.remark_1 == null) {
				return -1;
			} else if (b.remark_1 == null) {
				return 1;
			} else {
				return a.remark_1.CompareTo(b.remark_1);
			}
		}
	}
	/// <summary>
	/// Descending by remark_1; rows without a remark come last.
	/// </summary>
	public class DigitalPlanData_remark_1_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_1 == null) && (b.remark_1 == null)) {
				return 0;
			} else if (a.remark_1 == null) {
				return 1;
			} else if (b.remark_1 == null) {
				return -1;
			} else {
				return -a.remark_1.CompareTo(b.remark_1);
			}
		}
	}
	/// <summary>
	/// Ascending by remark_2, nulls first.
	/// </summary>
	public class DigitalPlanData_remark_2_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_2 == null) && (b.remark_2 == null)) {
				return 0;
			} else if (a.remark_2 == null) {
				return -1;
			} else if (b.remark_2 == null) {
				return 1;
			} else {
				return a.remark_2.CompareTo(b.remark_2);
			}
		}
	}
	/// <summary>
	/// Descending by remark_2, nulls last.
	/// </summary>
	public class DigitalPlanData_remark_2_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_2 == null) && (b.remark_2 == null)) {
				return 0;
			} else if (a.remark_2 == null) {
				return 1;
			} else if (b.remark_2 == null) {
				return -1;
			} else {
				return -a.remark_2.CompareTo(b.remark_2);
			}
		}
	}
	/// <summary>
	/// Ascending by remark_3, nulls first.
	/// </summary>
	public class DigitalPlanData_remark_3_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_3 == null) && (b.remark_3 == null)) {
				return 0;
			} else if (a.remark_3 == null) {
				return -1;
			} else if (b.remark_3 == null) {
				return 1;
			} else {
				return a.remark_3.CompareTo(b.remark_3);
			}
		}
	}
	/// <summary>
	/// Descending by remark_3, nulls last.
	/// </summary>
	public class DigitalPlanData_remark_3_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.remark_3 == null) && (b.remark_3 == null)) {
				return 0;
			} else if (a.remark_3 == null) {
				return 1;
			} else if (b.remark_3 == null) {
				return -1;
			} else {
				return -a.remark_3.CompareTo(b.remark_3);
			}
		}
	}
	/// <summary>
	/// Back to the direct form, with no null test: freq_assgn is compared straight away through its
	/// own CompareTo.
	/// </summary>
	public class DigitalPlanData_freq_assgn_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).freq_assgn.CompareTo(((DigitalPlanData)y).freq_assgn);
		}
	}
	/// <summary>
	/// Descending by freq_assgn through a negated CompareTo.
	/// </summary>
	public class DigitalPlanData_freq_assgn_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).freq_assgn.CompareTo(((DigitalPlanData)y).freq_assgn);
		}
	}
	/// <summary>
	/// Ascending by erp_h_dbw, compared directly.
	/// </summary>
	public class DigitalPlanData_erp_h_dbw_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).erp_h_dbw.CompareTo(((DigitalPlanData)y).erp_h_dbw);
		}
	}
	/// <summary>
	/// Descending by erp_h_dbw; larger values come first.
	/// </summary>
	public class DigitalPlanData_erp_h_dbw_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).erp_h_dbw.CompareTo(((DigitalPlanData)y).erp_h_dbw);
		}
	}
	/// <summary>
	/// Ascending by erp_v_dbw, compared directly.
	/// </summary>
	public class DigitalPlanData_erp_v_dbw_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).erp_v_dbw.CompareTo(((DigitalPlanData)y).erp_v_dbw);
		}
	}
	/// <summary>
	/// Descending by erp_v_dbw; larger values come first.
	/// </summary>
	public class DigitalPlanData_erp_v_dbw_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).erp_v_dbw.CompareTo(((DigitalPlanData)y).erp_v_dbw);
		}
	}
	/// <summary>
	/// Ascending by longitude. Only longitude is compared, so rows at equal longitude but different
	/// latitude tie at 0.
	/// </summary>
	public class DigitalPlanData_longitude_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).longitude.CompareTo(((DigitalPlanData)y).longitude);
		}
	}
	/// <summary>
	/// Descending by longitude.
	/// </summary>
	public class DigitalPlanData_longitude_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).longitude.CompareTo(((DigitalPlanData)y).longitude);
		}
	}
	/// <summary>
	/// Ascending by latitude, compared alone, with no tie-break on longitude.
	/// </summary>
	public class DigitalPlanData_latitude_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).latitude.CompareTo(((DigitalPlanData)y).latitude);
		}
	}
	/// <summary>
	/// Descending by latitude.
	/// </summary>
	public class DigitalPlanData_latitude_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).latitude.CompareTo(((DigitalPlanData)y).latitude);
		}
	}
	/// <summary>
	/// Ascending by target, compared directly.
	/// </summary>
	public class DigitalPlanData_target_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).target.CompareTo(((DigitalPlanData)y).target);
		}
	}
	/// <summary>
	/// Descending by target.
	/// </summary>
	public class DigitalPlanData_target_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).target.CompareTo(((DigitalPlanData)y).target);
		}
	}
	/// <summary>
	/// Ascending by is_notice, compared directly through that field's CompareTo.
	/// </summary>
	public class DigitalPlanData_is_notice_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).is_notice.CompareTo(((DigitalPlanData)y).is_notice);
		}
	}
	/// <summary>
	/// Descending by is_notice.
	/// </summary>
	public class DigitalPlanData_is_notice_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).is_notice.CompareTo(((DigitalPlanData)y).is_notice);
		}
	}
	/// <summary>
	/// Ascending by nb_sub_areas. For counts 2 and 5, comparing 2 against 5 is negative, so the row
	/// with 2 comes first.
	/// </summary>
	public class DigitalPlanData_nb_sub_areas_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).nb_sub_areas.CompareTo(((DigitalPlanData)y).nb_sub_areas);
		}
	}
	/// <summary>
	/// Descending by nb_sub_areas; the same rows give a positive result, so the row with 5 comes
	/// first.
	/// </summary>
	public class DigitalPlanData_nb_sub_areas_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).nb_sub_areas.CompareTo(((DigitalPlanData)y).nb_sub_areas);
		}
	}
	/// <summary>
	/// Ascending by allot_geo_area with the null-first rule.
	/// </summary>
	public class DigitalPlanData_allot_geo_area_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.allot_geo_area == null) && (b.allot_geo_area == null)) {
				return 0;
			} else if (a.allot_geo_area == null) {
				return -1;
			} else if (b.allot_geo_area == null) {
				return 1;
			} else {
				return a.allot_geo_area.CompareTo(b.allot_geo_area);
			}
		}
	}
	/// <summary>
	/// Descending by allot_geo_area with nulls last.
	/// </summary>
	public class DigitalPlanData_allot_geo_area_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.allot_geo_area == null) && (b.allot_geo_area == null)) {
				return 0;
			} else if (a.allot_geo_area == null) {
				return 1;
			} else if (b.allot_geo_area == null) {
				return -1;
			} else {
				return -a.allot_geo_area.CompareTo(b.allot_geo_area);
			}
		}
	}
	/// <summary>
	/// Ascending by allotkey, compared directly.
	/// </summary>
	public class DigitalPlanData_allotkey_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return ((DigitalPlanData)x).allotkey.CompareTo(((DigitalPlanData)y).allotkey);
		}
	}
	/// <summary>
	/// Descending by allotkey.
	/// </summary>
	public class DigitalPlanData_allotkey_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			return -((DigitalPlanData)x).allotkey.CompareTo(((DigitalPlanData)y).allotkey);
		}
	}
	/// <summary>
	/// Ascending by d_rcv. The cast copies go into locals a and b, but with no null test this
	/// behaves like the one-line comparers.
	/// </summary>
	public class DigitalPlanData_d_rcv_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return a.d_rcv.CompareTo(b.d_rcv);
		}
	}
	/// <summary>
	/// Descending by d_rcv through the negated comparison.
	/// </summary>
	public class DigitalPlanData_d_rcv_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return -a.d_rcv.CompareTo(b.d_rcv);
		}
	}
	/// <summary>
	/// Ascending by intent, nulls first.
	/// </summary>
	public class DigitalPlanData_intent_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.intent == null) && (b.intent == null)) {
				return 0;
			} else if (a.intent == null) {
				return -1;
			} else if (b.intent == null) {
				return 1;
			} else {
				return a.intent.CompareTo(b.intent);
			}
		}
	}
	/// <summary>
	/// Descending by intent, nulls last.
	/// </summary>
	public class DigitalPlanData_intent_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.intent == null) && (b.intent == null)) {
				return 0;
			} else if (a.intent == null) {
				return 1;
			} else if (b.intent == null) {
				return -1;
			} else {
				return -a.intent.CompareTo(b.intent);
			}
		}
	}
	/// <summary>
	/// Ascending by assgn_id, nulls first.
	/// </summary>
	public class DigitalPlanData_assgn_id_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.assgn_id == null) && (b.assgn_id == null)) {
				return 0;
			} else if (a.assgn_id == null) {
				return -1;
			} else if (b.assgn_id == null) {
				return 1;
			} else {
				return a.assgn_id.CompareTo(b.assgn_id);
			}
		}
	}
	/// <summary>
	/// Descending by assgn_id, nulls last.
	/// </summary>
	public class DigitalPlanData_assgn_id_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.assgn_id == null) && (b.assgn_id == null)) {
				return 0;
			} else if (a.assgn_id == null) {
				return 1;
			} else if (b.assgn_id == null) {
				return -1;
			} else {
				return -a.assgn_id.CompareTo(b.assgn_id);
			}
		}
	}
	/// <summary>
	/// Ascending by d_recog, compared directly with no null test.
	/// </summary>
	public class DigitalPlanData_d_recog_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return a.d_recog.CompareTo(b.d_recog);
		}
	}
	/// <summary>
	/// Descending by d_recog.
	/// </summary>
	public class DigitalPlanData_d_recog_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return -a.d_recog.CompareTo(b.d_recog);
		}
	}
	/// <summary>
	/// Ascending by d_updated, compared directly.
	/// </summary>
	public class DigitalPlanData_d_updated_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return a.d_updated.CompareTo(b.d_updated);
		}
	}
	/// <summary>
	/// Descending by d_updated.
	/// </summary>
	public class DigitalPlanData_d_updated_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			return -a.d_updated.CompareTo(b.d_updated);
		}
	}
	/// <summary>
	/// Ascending by src_update, the last null-aware pair: rows with no src_update come first.
	/// </summary>
	public class DigitalPlanData_src_update_ASC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.src_update == null) && (b.src_update == null)) {
				return 0;
			} else if (a.src_update == null) {
				return -1;
			} else if (b.src_update == null) {
				return 1;
			} else {
				return a.src_update.CompareTo(b.src_update);
			}
		}
	}
	/// <summary>
	/// Descending by src_update; rows with no src_update come last, mirroring the ASC class
	/// exactly.
	/// </summary>
	public class DigitalPlanData_src_update_DESC_Comparer : IComparer {
		public int Compare(object x, object y) {
			DigitalPlanData a = (DigitalPlanData) x;
			DigitalPlanData b = (DigitalPlanData) y;
			if ((a.src_update == null) && (b.src_update == null)) {
				return 0;
			} else if (a.src_update == null) {
				return 1;
			} else if (b.src_update == null) {
				return -1;
			} else {
				return -a.src_update.CompareTo(b.src_update);
			}
		}
	}
}
