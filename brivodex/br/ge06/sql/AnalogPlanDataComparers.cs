/*
 * Supplies one ascending and one descending IComparer per AnalogPlanData field, for the
 * non-generic sorts such as ArrayList.Sort or Array.Sort that take an IComparer. Each Compare
 * casts both objects to AnalogPlanData and reads a single field. For fields that can be null, it
 * settles the null cases before calling that field's own CompareTo. Each DESC class returns the
 * opposite of its ASC partner, for values and for null placement alike, so swapping the comparer
 * reverses the order exactly. The classes hold no fields, so one instance can be reused across
 * sorts.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// The AnalogPlanData comparers registered by AnalogPlanData's static constructor that have no
	/// file of their own, one ascending and one descending per field, written as the others are: a null
	/// string sorts first ascending and last descending; value fields compare directly.
	/// </summary>
	public class AnalogPlanData_adm_ASC_Comparer : IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Follows the IComparer contract: a negative result puts x before y, zero means equal, and
        /// a positive result puts x after y; only the sign matters to a sort.
        /// </summary>
        public int Compare(object x, object y) 
        {
            // Both casts require AnalogPlanData. Any other object type throws
            // InvalidCastException. A null element passes the cast but throws
            // NullReferenceException when its field is read below.
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // Both-null is tested first so that two missing values compare as equal. Without it,
            // the next branch would return -1 for the pair in either order, so Compare(a, b) and
            // Compare(b, a) would both mean "before", and a sort needs consistent answers.
            if (a.adm == null && b.adm == null)
            {
                return 0;
            }

            // Only a's field can be null here, because the both-null case has already returned; -1
            // puts the record without a value ahead of every record that has one.
            if (a.adm == null)
            {
                return -1;
            }

            // Mirror of the previous branch: b lacks a value and a has one, so a goes after b.
            if (b.adm == null)
            {
                return 1;
            }

            // Reached only when both fields are set, so CompareTo is never called on null; its
            // sign is passed through unchanged.
            return a.adm.CompareTo(b.adm);
        }

        #endregion
	}

	/// <summary>
	/// Same branches as the ASC class with every non-zero result reversed. For fields null, "X",
	/// "Y", ascending gives null, X, Y and this class gives Y, X, null.
	/// </summary>
	public class AnalogPlanData_adm_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.adm == null && b.adm == null)
            {
                return 0;
            }

            // Returns 1 where the ASC class returns -1, so records without a value move to the end
            // of a descending sort rather than staying at the front.
            if (a.adm == null)
            {
                return 1;
            }

            // b is the one without a value, so a goes first with -1, again the reverse of the
            // ascending answer.
            if (b.adm == null)
            {
                return -1;
            }

            // Negating the result flips the order. If a.adm sorts after b.adm, CompareTo is
            // positive, the negation is negative, and a comes first in the descending list.
            return -a.adm.CompareTo(b.adm);
        }

        #endregion
	}

	/// <summary>
	/// The null-first rule is applied to adm_ref_id alone; two records with equal adm_ref_id
	/// compare as 0 whatever their other fields hold.
	/// </summary>
	public class AnalogPlanData_adm_ref_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.adm_ref_id == null && b.adm_ref_id == null)
            {
                return 0;
            }

            if (a.adm_ref_id == null)
            {
                return -1;
            }

            if (b.adm_ref_id == null)
            {
                return 1;
            }

            // Only adm_ref_id decides the order, with no second key. Records that tie get 0, and
            // because Array.Sort and ArrayList.Sort are not stable, tied records may come out in
            // any order.
            return a.adm_ref_id.CompareTo(b.adm_ref_id);
        }

        #endregion
	}

	/// <summary>
	/// Reverses AnalogPlanData_adm_ref_id_ASC_Comparer, so records missing adm_ref_id come last.
	/// </summary>
	public class AnalogPlanData_adm_ref_id_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.adm_ref_id == null && b.adm_ref_id == null)
            {
                return 0;
            }

            if (a.adm_ref_id == null)
            {
                return 1;
            }

            if (b.adm_ref_id == null)
            {
                return -1;
            }

            // The minus applies to the whole CompareTo result. A 0 stays 0, so ties are still ties
            // in descending order.
            return -a.adm_ref_id.CompareTo(b.adm_ref_id);
        }

        #endregion
	}

	/// <summary>
	/// Orders by ant_dir with records lacking it first. Any two non-null values are ordered by
	/// ant_dir's own CompareTo.
	/// </summary>
	public class AnalogPlanData_ant_dir_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // Two records that both lack ant_dir are equal here, so they stay grouped together at
            // the front of the sorted list.
            if (a.ant_dir == null && b.ant_dir == null)
            {
                return 0;
            }

            if (a.ant_dir == null)
            {
                return -1;
            }

            if (b.ant_dir == null)
            {
                return 1;
            }

            return a.ant_dir.CompareTo(b.ant_dir);
        }

        #endregion
	}

	/// <summary>
	/// Descending ant_dir: records that have a value come first, and records without one follow at
	/// the end.
	/// </summary>
	public class AnalogPlanData_ant_dir_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.ant_dir == null && b.ant_dir == null)
            {
                return 0;
            }

            // a lacks ant_dir and b has it, so a goes after b; the ascending class answers -1 for
            // the same pair.
            if (a.ant_dir == null)
            {
                return 1;
            }

            if (b.ant_dir == null)
            {
                return -1;
            }

            return -a.ant_dir.CompareTo(b.ant_dir);
        }

        #endregion
	}

	/// <summary>
	/// Sorts on assgn_id with the same null handling as the other nullable fields; null assgn_id
	/// values all sit at the start.
	/// </summary>
	public class AnalogPlanData_assgn_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.assgn_id == null && b.assgn_id == null)
            {
                return 0;
            }

            if (a.assgn_id == null)
            {
                return -1;
            }

            if (b.assgn_id == null)
            {
                return 1;
            }

            // Both assgn_id values are present at this point, so the comparison cannot start from
            // a null field.
            return a.assgn_id.CompareTo(b.assgn_id);
        }

        #endregion
	}

	/// <summary>
	/// Exact reverse of the assgn_id ascending comparer, null placement included.
	/// </summary>
	public class AnalogPlanData_assgn_id_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.assgn_id == null && b.assgn_id == null)
            {
                return 0;
            }

            if (a.assgn_id == null)
            {
                return 1;
            }

            if (b.assgn_id == null)
            {
                return -1;
            }

            // Example: if a.assgn_id compares before b.assgn_id, CompareTo is negative, the minus
            // makes it positive, and a goes after b.
            return -a.assgn_id.CompareTo(b.assgn_id);
        }

        #endregion
	}

	/// <summary>
	/// Single-line form, with no null branch, used for fields the comparers treat as always holding
	/// a value.
	/// </summary>
	public class AnalogPlanData_bdwdth_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // The field is read straight from the cast, so there is no null guard on bdwdth. With
            // numeric values x = 6 and y = 8, CompareTo is negative and x sorts first.
            return ((AnalogPlanData) x).bdwdth.CompareTo(((AnalogPlanData) y).bdwdth);
        }

        #endregion
	}

	/// <summary>
	/// Descending bdwdth: the largest value first.
	/// </summary>
	public class AnalogPlanData_bdwdth_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // With numeric values x = 8 and y = 6, CompareTo returns a positive number, the minus
            // makes it negative, and x, the larger value, comes first.
            return -((AnalogPlanData) x).bdwdth.CompareTo(((AnalogPlanData) y).bdwdth);
        }

        #endregion
	}

	/// <summary>
	/// Orders records by ctry, with records that have no ctry ahead of all others.
	/// </summary>
	public class AnalogPlanData_ctry_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.ctry == null && b.ctry == null)
            {
                return 0;
            }

            if (a.ctry == null)
            {
                return -1;
            }

            if (b.ctry == null)
            {
                return 1;
            }

            // Non-null ctry values are ordered only by their own CompareTo; no other field breaks
            // ties.
            return a.ctry.CompareTo(b.ctry);
        }

        #endregion
	}

	/// <summary>
	/// Descending ctry, with records lacking ctry moved to the end.
	/// </summary>
	public class AnalogPlanData_ctry_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.ctry == null && b.ctry == null)
            {
                return 0;
            }

            if (a.ctry == null)
            {
                return 1;
            }

            if (b.ctry == null)
            {
                return -1;
            }

            // Tied ctry values give 0 here as in the ascending class, so only unequal values
            // change places when the direction is switched.
            return -a.ctry.CompareTo(b.ctry);
        }

        #endregion
	}

	/// <summary>
	/// Direct comparison of d_adm_ntc, with no null branch and no secondary key.
	/// </summary>
	public class AnalogPlanData_d_adm_ntc_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Equal d_adm_ntc values give 0, so records sharing that value keep no guaranteed
            // relative order after an unstable sort.
            return ((AnalogPlanData) x).d_adm_ntc.CompareTo(((AnalogPlanData) y).d_adm_ntc);
        }

        #endregion
	}

	/// <summary>
	/// Reverse of the ascending d_adm_ntc comparer.
	/// </summary>
	public class AnalogPlanData_d_adm_ntc_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Negation is the only difference from the ascending class, so the two comparers
            // always disagree in sign and agree on ties.
            return -((AnalogPlanData) x).d_adm_ntc.CompareTo(((AnalogPlanData) y).d_adm_ntc);
        }

        #endregion
	}

	/// <summary>
	/// Orders by d_expiry read directly from each record.
	/// </summary>
	public class AnalogPlanData_d_expiry_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // d_expiry's own CompareTo decides the order; this class adds nothing but the casts.
            return ((AnalogPlanData) x).d_expiry.CompareTo(((AnalogPlanData) y).d_expiry);
        }

        #endregion
	}

	/// <summary>
	/// Descending d_expiry: whatever sorts last in the ascending class comes first here.
	/// </summary>
	public class AnalogPlanData_d_expiry_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // A zero from CompareTo is unaffected by the minus, so records with the same d_expiry
            // are ties in both directions.
            return -((AnalogPlanData) x).d_expiry.CompareTo(((AnalogPlanData) y).d_expiry);
        }

        #endregion
	}

	/// <summary>
	/// Direct d_inuse comparison, built like the other single-line comparers.
	/// </summary>
	public class AnalogPlanData_d_inuse_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // There is no null check. This form relies on d_inuse always having a value that can
            // be compared.
            return ((AnalogPlanData) x).d_inuse.CompareTo(((AnalogPlanData) y).d_inuse);
        }

        #endregion
	}

	/// <summary>
	/// Reverse order of d_inuse, obtained by negating the ascending result.
	/// </summary>
	public class AnalogPlanData_d_inuse_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).d_inuse.CompareTo(((AnalogPlanData) y).d_inuse);
        }

        #endregion
	}

	/// <summary>
	/// Orders by d_rcv alone.
	/// </summary>
	public class AnalogPlanData_d_rcv_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Ties on d_rcv return 0. A caller needing a stable or multi-key order has to arrange
            // it outside this comparer.
            return ((AnalogPlanData) x).d_rcv.CompareTo(((AnalogPlanData) y).d_rcv);
        }

        #endregion
	}

	/// <summary>
	/// Descending d_rcv, the negation of the ascending comparison.
	/// </summary>
	public class AnalogPlanData_d_rcv_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).d_rcv.CompareTo(((AnalogPlanData) y).d_rcv);
        }

        #endregion
	}

	/// <summary>
	/// Orders by d_recog, compared directly.
	/// </summary>
	public class AnalogPlanData_d_recog_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).d_recog.CompareTo(((AnalogPlanData) y).d_recog);
        }

        #endregion
	}

	/// <summary>
	/// Descending d_recog: the ascending result with its sign flipped.
	/// </summary>
	public class AnalogPlanData_d_recog_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).d_recog.CompareTo(((AnalogPlanData) y).d_recog);
        }

        #endregion
	}

	/// <summary>
	/// Orders by eff_hgtmax read from each record.
	/// </summary>
	public class AnalogPlanData_eff_hgtmax_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // With numeric values x = 150 and y = 300, CompareTo is negative and x sorts before y.
            return ((AnalogPlanData) x).eff_hgtmax.CompareTo(((AnalogPlanData) y).eff_hgtmax);
        }

        #endregion
	}

	/// <summary>
	/// Descending eff_hgtmax, so the largest value leads.
	/// </summary>
	public class AnalogPlanData_eff_hgtmax_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).eff_hgtmax.CompareTo(((AnalogPlanData) y).eff_hgtmax);
        }

        #endregion
	}

	/// <summary>
	/// Orders by erp_h_dbw, with no null handling.
	/// </summary>
	public class AnalogPlanData_erp_h_dbw_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Only the sign of erp_h_dbw's CompareTo reaches the sort.
            return ((AnalogPlanData) x).erp_h_dbw.CompareTo(((AnalogPlanData) y).erp_h_dbw);
        }

        #endregion
	}

	/// <summary>
	/// Reverse of the erp_h_dbw ascending comparer.
	/// </summary>
	public class AnalogPlanData_erp_h_dbw_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).erp_h_dbw.CompareTo(((AnalogPlanData) y).erp_h_dbw);
        }

        #endregion
	}

	/// <summary>
	/// Orders by erp_v_dbw, built like the horizontal variant above.
	/// </summary>
	public class AnalogPlanData_erp_v_dbw_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).erp_v_dbw.CompareTo(((AnalogPlanData) y).erp_v_dbw);
        }

        #endregion
	}

	/// <summary>
	/// Descending erp_v_dbw: the negated ascending result.
	/// </summary>
	public class AnalogPlanData_erp_v_dbw_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).erp_v_dbw.CompareTo(((AnalogPlanData) y).erp_v_dbw);
        }

        #endregion
	}

	/// <summary>
	/// Orders by fragment, with records lacking a fragment placed first.
	/// </summary>
	public class AnalogPlanData_fragment_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            // The both-null check comes before the single-null checks, so two records without
            // fragment are equal rather than each sorting before the other.
            if (a.fragment == null && b.fragment == null)
            {
                return 0;
            }

            if (a.fragment == null)
            {
                return -1;
            }

            if (b.fragment == null)
            {
                return 1;
            }

            return a.fragment.CompareTo(b.fragment);
        }

        #endregion
	}

	/// <summary>
	/// Descending fragment; records without fragment end up last.
	/// </summary>
	public class AnalogPlanData_fragment_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.fragment == null && b.fragment == null)
            {
                return 0;
            }

            // Returns 1 so that a, which has no fragment, sorts after a record that has one.
            if (a.fragment == null)
            {
                return 1;
            }

            if (b.fragment == null)
            {
                return -1;
            }

            return -a.fragment.CompareTo(b.fragment);
        }

        #endregion
	}

	/// <summary>
	/// Orders by freq_assgn compared directly.
	/// </summary>
	public class AnalogPlanData_freq_assgn_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // With numeric values x = 474 and y = 482, CompareTo is negative and x comes first;
            // equal values return 0.
            return ((AnalogPlanData) x).freq_assgn.CompareTo(((AnalogPlanData) y).freq_assgn);
        }

        #endregion
	}

	/// <summary>
	/// Descending freq_assgn: the highest value first.
	/// </summary>
	public class AnalogPlanData_freq_assgn_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).freq_assgn.CompareTo(((AnalogPlanData) y).freq_assgn);
        }

        #endregion
	}

	/// <summary>
	/// Orders by hgt_agl read from each record.
	/// </summary>
	public class AnalogPlanData_hgt_agl_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // There is no null branch, so this relies on hgt_agl always having a comparable value.
            return ((AnalogPlanData) x).hgt_agl.CompareTo(((AnalogPlanData) y).hgt_agl);
        }

        #endregion
	}

	/// <summary>
	/// Reverse of the hgt_agl ascending comparer.
	/// </summary>
	public class AnalogPlanData_hgt_agl_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).hgt_agl.CompareTo(((AnalogPlanData) y).hgt_agl);
        }

        #endregion
	}

	/// <summary>
	/// Orders by id alone.
	/// </summary>
	public class AnalogPlanData_id_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // If id values are distinct across the records being sorted, no pair ties, so the
            // result does not depend on whether the sort is stable.
            return ((AnalogPlanData) x).id.CompareTo(((AnalogPlanData) y).id);
        }

        #endregion
	}

	/// <summary>
	/// Descending id, the negation of the ascending comparison.
	/// </summary>
	public class AnalogPlanData_id_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).id.CompareTo(((AnalogPlanData) y).id);
        }

        #endregion
	}

	/// <summary>
	/// Orders by intent, with records lacking intent first; it follows the same branch order as the
	/// other nullable fields.
	/// </summary>
	public class AnalogPlanData_intent_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.intent == null && b.intent == null)
            {
                return 0;
            }

            if (a.intent == null)
            {
                return -1;
            }

            if (b.intent == null)
            {
                return 1;
            }

            return a.intent.CompareTo(b.intent);
        }

        #endregion
	}

	/// <summary>
	/// Descending intent, with records lacking intent moved to the end rather than the front.
	/// </summary>
	public class AnalogPlanData_intent_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.intent == null && b.intent == null)
            {
                return 0;
            }

            if (a.intent == null)
            {
                return 1;
            }

            if (b.intent == null)
            {
                return -1;
            }

            return -a.intent.CompareTo(b.intent);
        }

        #endregion
	}

	/// <summary>
	/// Orders by is_digital using that field's own CompareTo.
	/// </summary>
	public class AnalogPlanData_is_digital_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Records with the same is_digital value tie at 0. Since one field has few distinct
            // values here, many records tie and keep no guaranteed relative order.
            return ((AnalogPlanData) x).is_digital.CompareTo(((AnalogPlanData) y).is_digital);
        }

        #endregion
	}

	/// <summary>
	/// Reverse of the is_digital ascending order.
	/// </summary>
	public class AnalogPlanData_is_digital_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).is_digital.CompareTo(((AnalogPlanData) y).is_digital);
        }

        #endregion
	}

	/// <summary>
	/// Orders by is_notice, compared directly.
	/// </summary>
	public class AnalogPlanData_is_notice_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).is_notice.CompareTo(((AnalogPlanData) y).is_notice);
        }

        #endregion
	}

	/// <summary>
	/// Descending is_notice: the ascending result with its sign flipped.
	/// </summary>
	public class AnalogPlanData_is_notice_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).is_notice.CompareTo(((AnalogPlanData) y).is_notice);
        }

        #endregion
	}

	/// <summary>
	/// Orders by is_public, compared directly.
	/// </summary>
	public class AnalogPlanData_is_public_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).is_public.CompareTo(((AnalogPlanData) y).is_public);
        }

        #endregion
	}

	/// <summary>
	/// Descending is_public, the negated ascending result.
	/// </summary>
	public class AnalogPlanData_is_public_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).is_public.CompareTo(((AnalogPlanData) y).is_public);
        }

        #endregion
	}

	/// <summary>
	/// Orders by is_resub, compared directly.
	/// </summary>
	public class AnalogPlanData_is_resub_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).is_resub.CompareTo(((AnalogPlanData) y).is_resub);
        }

        #endregion
	}

	/// <summary>
	/// Descending is_resub, the negated ascending result.
	/// </summary>
	public class AnalogPlanData_is_resub_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).is_resub.CompareTo(((AnalogPlanData) y).is_resub);
        }

        #endregion
	}

	/// <summary>
	/// Orders by latitude read from each record.
	/// </summary>
	public class AnalogPlanData_latitude_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // latitude's own CompareTo decides the order, so values that compare as equal leave
            // the two records tied.
            return ((AnalogPlanData) x).latitude.CompareTo(((AnalogPlanData) y).latitude);
        }

        #endregion
	}

	/// <summary>
	/// Descending latitude: the ascending result negated.
	/// </summary>
	public class AnalogPlanData_latitude_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).latitude.CompareTo(((AnalogPlanData) y).latitude);
        }

        #endregion
	}

	/// <summary>
	/// Orders by longitude, compared directly with no null handling.
	/// </summary>
	public class AnalogPlanData_longitude_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return ((AnalogPlanData) x).longitude.CompareTo(((AnalogPlanData) y).longitude);
        }

        #endregion
	}

	/// <summary>
	/// Descending longitude: whatever sorts first ascending comes last here.
	/// </summary>
	public class AnalogPlanData_longitude_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).longitude.CompareTo(((AnalogPlanData) y).longitude);
        }

        #endregion
	}

	/// <summary>
	/// Orders by mod_type, with records lacking mod_type first.
	/// </summary>
	public class AnalogPlanData_mod_type_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.mod_type == null && b.mod_type == null)
            {
                return 0;
            }

            if (a.mod_type == null)
            {
                return -1;
            }

            if (b.mod_type == null)
            {
                return 1;
            }

            // Reached only when both mod_type values are set, so CompareTo is always called on a
            // value.
            return a.mod_type.CompareTo(b.mod_type);
        }

        #endregion
	}

	/// <summary>
	/// Descending mod_type, with records lacking mod_type at the end.
	/// </summary>
	public class AnalogPlanData_mod_type_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.mod_type == null && b.mod_type == null)
            {
                return 0;
            }

            if (a.mod_type == null)
            {
                return 1;
            }

            if (b.mod_type == null)
            {
                return -1;
            }

            // The minus reverses only the comparison of present values; null placement is handled
            // by the explicit returns above.
            return -a.mod_type.CompareTo(b.mod_type);
        }

        #endregion
	}

	/// <summary>
	/// Orders by notice_typ, with missing values sorted ahead of all present ones.
	/// </summary>
	public class AnalogPlanData_notice_typ_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.notice_typ == null && b.notice_typ == null)
            {
                return 0;
            }

            if (a.notice_typ == null)
            {
                return -1;
            }

            if (b.notice_typ == null)
            {
                return 1;
            }

            return a.notice_typ.CompareTo(b.notice_typ);
        }

        #endregion
	}

	/// <summary>
	/// Descending notice_typ; missing values sort after all present ones.
	/// </summary>
	public class AnalogPlanData_notice_typ_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.notice_typ == null && b.notice_typ == null)
            {
                return 0;
            }

            if (a.notice_typ == null)
            {
                return 1;
            }

            if (b.notice_typ == null)
            {
                return -1;
            }

            return -a.notice_typ.CompareTo(b.notice_typ);
        }

        #endregion
	}

	/// <summary>
	/// Orders by polar, with records lacking polar first.
	/// </summary>
	public class AnalogPlanData_polar_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.polar == null && b.polar == null)
            {
                return 0;
            }

            if (a.polar == null)
            {
                return -1;
            }

            if (b.polar == null)
            {
                return 1;
            }

            return a.polar.CompareTo(b.polar);
        }

        #endregion
	}

	/// <summary>
	/// Descending polar, the mirror of the ascending class for both null and non-null values.
	/// </summary>
	public class AnalogPlanData_polar_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.polar == null && b.polar == null)
            {
                return 0;
            }

            if (a.polar == null)
            {
                return 1;
            }

            if (b.polar == null)
            {
                return -1;
            }

            return -a.polar.CompareTo(b.polar);
        }

        #endregion
	}

	/// <summary>
	/// Orders by region, with records lacking region first.
	/// </summary>
	public class AnalogPlanData_region_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.region == null && b.region == null)
            {
                return 0;
            }

            if (a.region == null)
            {
                return -1;
            }

            if (b.region == null)
            {
                return 1;
            }

            return a.region.CompareTo(b.region);
        }

        #endregion
	}

	/// <summary>
	/// Descending region; records lacking region come last.
	/// </summary>
	public class AnalogPlanData_region_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.region == null && b.region == null)
            {
                return 0;
            }

            if (a.region == null)
            {
                return 1;
            }

            if (b.region == null)
            {
                return -1;
            }

            return -a.region.CompareTo(b.region);
        }

        #endregion
	}

	/// <summary>
	/// Orders by sel_flag read directly.
	/// </summary>
	public class AnalogPlanData_sel_flag_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // Ties on sel_flag give 0, and there is no second key to separate such records.
            return ((AnalogPlanData) x).sel_flag.CompareTo(((AnalogPlanData) y).sel_flag);
        }

        #endregion
	}

	/// <summary>
	/// Descending sel_flag: the negation of the ascending comparison.
	/// </summary>
	public class AnalogPlanData_sel_flag_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).sel_flag.CompareTo(((AnalogPlanData) y).sel_flag);
        }

        #endregion
	}

	/// <summary>
	/// Orders by site_name, with unnamed records, whose site_name is null, at the start.
	/// </summary>
	public class AnalogPlanData_site_name_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.site_name == null && b.site_name == null)
            {
                return 0;
            }

            if (a.site_name == null)
            {
                return -1;
            }

            if (b.site_name == null)
            {
                return 1;
            }

            // Both names are present here, so the order is whatever site_name's own CompareTo
            // gives.
            return a.site_name.CompareTo(b.site_name);
        }

        #endregion
	}

	/// <summary>
	/// Descending site_name, with unnamed records at the end.
	/// </summary>
	public class AnalogPlanData_site_name_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.site_name == null && b.site_name == null)
            {
                return 0;
            }

            if (a.site_name == null)
            {
                return 1;
            }

            if (b.site_name == null)
            {
                return -1;
            }

            // Negating site_name's CompareTo turns the ascending order around; equal names still
            // compare as 0.
            return -a.site_name.CompareTo(b.site_name);
        }

        #endregion
	}

	/// <summary>
	/// Orders by stn_cls, with records lacking stn_cls first.
	/// </summary>
	public class AnalogPlanData_stn_cls_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.stn_cls == null && b.stn_cls == null)
            {
                return 0;
            }

            if (a.stn_cls == null)
            {
                return -1;
            }

            if (b.stn_cls == null)
            {
                return 1;
            }

            return a.stn_cls.CompareTo(b.stn_cls);
        }

        #endregion
	}

	/// <summary>
	/// Descending stn_cls; records lacking it follow all others.
	/// </summary>
	public class AnalogPlanData_stn_cls_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.stn_cls == null && b.stn_cls == null)
            {
                return 0;
            }

            if (a.stn_cls == null)
            {
                return 1;
            }

            if (b.stn_cls == null)
            {
                return -1;
            }

            return -a.stn_cls.CompareTo(b.stn_cls);
        }

        #endregion
	}

	/// <summary>
	/// Orders by target, compared directly.
	/// </summary>
	public class AnalogPlanData_target_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // There is no null branch, so target is expected to always hold a value that can be
            // compared.
            return ((AnalogPlanData) x).target.CompareTo(((AnalogPlanData) y).target);
        }

        #endregion
	}

	/// <summary>
	/// Descending target: the ascending result with its sign flipped.
	/// </summary>
	public class AnalogPlanData_target_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).target.CompareTo(((AnalogPlanData) y).target);
        }

        #endregion
	}

	/// <summary>
	/// Orders by terrakey, compared directly.
	/// </summary>
	public class AnalogPlanData_terrakey_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            // The comparison uses terrakey's own CompareTo, with no padding or text conversion, so
            // terrakey's own type decides the order.
            return ((AnalogPlanData) x).terrakey.CompareTo(((AnalogPlanData) y).terrakey);
        }

        #endregion
	}

	/// <summary>
	/// Descending terrakey, the negated ascending result.
	/// </summary>
	public class AnalogPlanData_terrakey_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            return -((AnalogPlanData) x).terrakey.CompareTo(((AnalogPlanData) y).terrakey);
        }

        #endregion
	}

	/// <summary>
	/// Orders by tran_sys, with records lacking tran_sys first.
	/// </summary>
	public class AnalogPlanData_tran_sys_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.tran_sys == null && b.tran_sys == null)
            {
                return 0;
            }

            if (a.tran_sys == null)
            {
                return -1;
            }

            if (b.tran_sys == null)
            {
                return 1;
            }

            return a.tran_sys.CompareTo(b.tran_sys);
        }

        #endregion
	}

	/// <summary>
	/// Descending tran_sys, with records lacking tran_sys last.
	/// </summary>
	public class AnalogPlanData_tran_sys_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.tran_sys == null && b.tran_sys == null)
            {
                return 0;
            }

            if (a.tran_sys == null)
            {
                return 1;
            }

            if (b.tran_sys == null)
            {
                return -1;
            }

            return -a.tran_sys.CompareTo(b.tran_sys);
        }

        #endregion
	}

	/// <summary>
	/// Orders by tv_chan, with records lacking tv_chan first.
	/// </summary>
	public class AnalogPlanData_tv_chan_ASC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.tv_chan == null && b.tv_chan == null)
            {
                return 0;
            }

            if (a.tv_chan == null)
            {
                return -1;
            }

            if (b.tv_chan == null)
            {
                return 1;
            }

            // tv_chan's own CompareTo decides the order of two present values; a caller wanting a
            // different order has to supply its own comparer.
            return a.tv_chan.CompareTo(b.tv_chan);
        }

        #endregion
	}

	/// <summary>
	/// Descending tv_chan, the exact reverse of the ascending class, null placement included.
	/// </summary>
	public class AnalogPlanData_tv_chan_DESC_Comparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y) 
        {
            AnalogPlanData  a = (AnalogPlanData) x;
            AnalogPlanData  b = (AnalogPlanData) y;

            if (a.tv_chan == null && b.tv_chan == null)
            {
                return 0;
            }

            if (a.tv_chan == null)
            {
                return 1;
            }

            if (b.tv_chan == null)
            {
                return -1;
            }

            // Example: if a.tv_chan sorts before b.tv_chan, CompareTo is negative, the minus makes
            // it positive, and a follows b in the descending list.
            return -a.tv_chan.CompareTo(b.tv_chan);
        }

        #endregion
	}
}
