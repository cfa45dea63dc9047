/*
 * Supplies one non-generic IComparer per sortable NoticeFmtvTerraData member and direction, so a
 * list of those records can be ordered by a chosen member through any sort that accepts an
 * IComparer, such as Array.Sort or ArrayList.Sort. Each Compare casts both arguments to
 * NoticeFmtvTerraData and defers to the chosen member's own CompareTo, and DESC variants negate
 * that result to reverse the order. Members that can be null pass through a three-way null check
 * first: ASC comparers put nulls before every non-null value, DESC comparers put them after, and
 * two nulls count as equal. Other members go straight to CompareTo. None of the classes hold
 * state, so one instance can be reused for any number of sorts.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Orders records by fdg_observ from largest to smallest, with null fdg_observ values placed
	/// after every non-null one.
	/// </summary>
	public class NoticeFmtvTerraData_fdg_observ_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			// Both casts require NoticeFmtvTerraData arguments. Any other type makes the cast
			// throw InvalidCastException, and a null argument casts to null and then fails at the
			// first member access.
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// The null checks come before CompareTo, so CompareTo is only ever called on a
			// non-null value. If f1 is null and f2 holds 5, this returns 1 and f1 sorts later. If
			// f1 holds 5 and f2 is null, it returns -1. Two nulls return 0, and the sort may then
			// leave them in either order because Array.Sort is not stable.
			if(f1.fdg_observ==null && f2.fdg_observ==null) return 0;
			else if(f1.fdg_observ==null) return 1;
			else if(f2.fdg_observ==null) return -1;
			else return -(f1.fdg_observ.CompareTo(f2.fdg_observ));
		}
	}
	/// <summary>
	/// Orders records by d_recog ascending, taking the result of d_recog's CompareTo unchanged.
	/// </summary>
	public class NoticeFmtvTerraData_d_recog_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// There is no null branch here, so d_recog's own type decides every case, including
			// ties. The result's sign alone matters to the sort, not its size.
			return (f1.d_recog.CompareTo(f2.d_recog));
		}
	}
	/// <summary>
	/// Reverses the d_recog order so larger values come first.
	/// </summary>
	public class NoticeFmtvTerraData_d_recog_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// The minus sign flips the order. If f1.d_recog is the smaller value and CompareTo
			// gives -1, this returns 1, so f1 sorts after f2.
			return -(f1.d_recog.CompareTo(f2.d_recog));
		}
	}
	/// <summary>
	/// Orders by src_notice ascending, with null src_notice values first.
	/// </summary>
	public class NoticeFmtvTerraData_src_notice_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// This is the mirror of the DESC rule: a null on the left returns -1, so nulls lead.
			// Values B, null, A with A less than B sort to null, A, B.
			if(f1.src_notice==null && f2.src_notice==null) return 0;
			else if(f1.src_notice==null) return -1;
			else if(f2.src_notice==null) return 1;
			else return (f1.src_notice.CompareTo(f2.src_notice));
		}
	}
	/// <summary>
	/// Orders by src_notice descending, with nulls last, which is exactly the reverse of the ASC
	/// comparer's order.
	/// </summary>
	public class NoticeFmtvTerraData_src_notice_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// Nulls go last while non-null values run from largest down. A, null, B with A less
			// than B sorts to B, A, null, the exact reverse of the ASC result for the same input.
			if(f1.src_notice==null && f2.src_notice==null) return 0;
			else if(f1.src_notice==null) return 1;
			else if(f2.src_notice==null) return -1;
			else return -(f1.src_notice.CompareTo(f2.src_notice));
		}
	}
	/// <summary>
	/// Orders by d_updated ascending through its own CompareTo, with no null handling of its own.
	/// </summary>
	public class NoticeFmtvTerraData_d_updated_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// The sign of the result is passed through unchanged, so smaller d_updated values sort
			// first.
			return (f1.d_updated.CompareTo(f2.d_updated));
		}
	}
	/// <summary>
	/// Orders by d_updated descending by negating the ascending comparison.
	/// </summary>
	public class NoticeFmtvTerraData_d_updated_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// Negation turns -1 into 1 and 1 into -1 while leaving 0 as 0, so equal values stay
			// tied.
			return -(f1.d_updated.CompareTo(f2.d_updated));
		}
	}
	/// <summary>
	/// Orders by src_update ascending, with null values before all others.
	/// </summary>
	public class NoticeFmtvTerraData_src_update_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// A null src_update on f1 alone returns -1 so that nulls lead. CompareTo is reached
			// only when both values are non-null.
			if(f1.src_update==null && f2.src_update==null) return 0;
			else if(f1.src_update==null) return -1;
			else if(f2.src_update==null) return 1;
			else return (f1.src_update.CompareTo(f2.src_update));
		}
	}
	/// <summary>
	/// Orders by src_update descending, with nulls after all others.
	/// </summary>
	public class NoticeFmtvTerraData_src_update_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// Here a null on f1 alone returns 1, which places nulls last in descending order.
			if(f1.src_update==null && f2.src_update==null) return 0;
			else if(f1.src_update==null) return 1;
			else if(f2.src_update==null) return -1;
			else return -(f1.src_update.CompareTo(f2.src_update));
		}
	}
	/// <summary>
	/// Orders by stage ascending, with null stages first.
	/// </summary>
	public class NoticeFmtvTerraData_stage_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// The three-way null check keeps the ordering consistent for all pairs: null equals
			// null, null precedes any value, and a value follows null.
			if(f1.stage==null && f2.stage==null) return 0;
			else if(f1.stage==null) return -1;
			else if(f2.stage==null) return 1;
			else return (f1.stage.CompareTo(f2.stage));
		}
	}
	/// <summary>
	/// Orders by stage descending, with null stages last.
	/// </summary>
	public class NoticeFmtvTerraData_stage_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.stage==null && f2.stage==null) return 0;
			else if(f1.stage==null) return 1;
			else if(f2.stage==null) return -1;
			else return -(f1.stage.CompareTo(f2.stage));
		}
	}
	/// <summary>
	/// Orders by amend_type ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_amend_type_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.amend_type==null && f2.amend_type==null) return 0;
			else if(f1.amend_type==null) return -1;
			else if(f2.amend_type==null) return 1;
			else return (f1.amend_type.CompareTo(f2.amend_type));
		}
	}
	/// <summary>
	/// Orders by amend_type descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_amend_type_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.amend_type==null && f2.amend_type==null) return 0;
			else if(f1.amend_type==null) return 1;
			else if(f2.amend_type==null) return -1;
			else return -(f1.amend_type.CompareTo(f2.amend_type));
		}
	}
	/// <summary>
	/// Orders by is_notice ascending, with nulls first. Non-null values are ranked by is_notice's
	/// own CompareTo.
	/// </summary>
	public class NoticeFmtvTerraData_is_notice_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_notice==null && f2.is_notice==null) return 0;
			else if(f1.is_notice==null) return -1;
			else if(f2.is_notice==null) return 1;
			else return (f1.is_notice.CompareTo(f2.is_notice));
		}
	}
	/// <summary>
	/// Orders by is_notice descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_is_notice_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_notice==null && f2.is_notice==null) return 0;
			else if(f1.is_notice==null) return 1;
			else if(f2.is_notice==null) return -1;
			else return -(f1.is_notice.CompareTo(f2.is_notice));
		}
	}
	/// <summary>
	/// Orders by is_public ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_is_public_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_public==null && f2.is_public==null) return 0;
			else if(f1.is_public==null) return -1;
			else if(f2.is_public==null) return 1;
			else return (f1.is_public.CompareTo(f2.is_public));
		}
	}
	/// <summary>
	/// Orders by is_public descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_is_public_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_public==null && f2.is_public==null) return 0;
			else if(f1.is_public==null) return 1;
			else if(f2.is_public==null) return -1;
			else return -(f1.is_public.CompareTo(f2.is_public));
		}
	}
	/// <summary>
	/// Orders by is_resub ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_is_resub_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_resub==null && f2.is_resub==null) return 0;
			else if(f1.is_resub==null) return -1;
			else if(f2.is_resub==null) return 1;
			else return (f1.is_resub.CompareTo(f2.is_resub));
		}
	}
	/// <summary>
	/// Orders by is_resub descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_is_resub_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_resub==null && f2.is_resub==null) return 0;
			else if(f1.is_resub==null) return 1;
			else if(f2.is_resub==null) return -1;
            else return -(f1.is_resub.CompareTo(f2.is_resub));
		}
	}
	/// <summary>
	/// Orders by is_digital ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_is_digital_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_digital==null && f2.is_digital==null) return 0;
			else if(f1.is_digital==null) return -1;
			else if(f2.is_digital==null) return 1;
			else return (f1.is_digital.CompareTo(f2.is_digital));
		}
	}
	/// <summary>
	/// Orders by is_digital descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_is_digital_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_digital==null && f2.is_digital==null) return 0;
			else if(f1.is_digital==null) return 1;
			else if(f2.is_digital==null) return -1;
			else return -(f1.is_digital.CompareTo(f2.is_digital));
		}
	}
	/// <summary>
	/// Orders by is_pub_req ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_is_pub_req_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_pub_req==null && f2.is_pub_req==null) return 0;
			else if(f1.is_pub_req==null) return -1;
			else if(f2.is_pub_req==null) return 1;
			else return (f1.is_pub_req.CompareTo(f2.is_pub_req));
		}
	}
	/// <summary>
	/// Orders by is_pub_req descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_is_pub_req_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.is_pub_req==null && f2.is_pub_req==null) return 0;
			else if(f1.is_pub_req==null) return 1;
			else if(f2.is_pub_req==null) return -1;
			else return -(f1.is_pub_req.CompareTo(f2.is_pub_req));
		}
	}
	/// <summary>
	/// Orders by d_pub_req ascending using its own CompareTo, with no null branch.
	/// </summary>
	public class NoticeFmtvTerraData_d_pub_req_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// Whatever d_pub_req's CompareTo returns is taken as the result, so its type alone
			// decides ties.
			return (f1.d_pub_req.CompareTo(f2.d_pub_req));
		}
	}
	/// <summary>
	/// Orders by d_pub_req descending by negating the ascending comparison.
	/// </summary>
	public class NoticeFmtvTerraData_d_pub_req_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			return -(f1.d_pub_req.CompareTo(f2.d_pub_req));
		}
	}
	/// <summary>
	/// Orders by target ascending, comparing directly through target's CompareTo.
	/// </summary>
	public class NoticeFmtvTerraData_target_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
				// There is no null check here. The sort relies entirely on target's own
				// comparison.
				return (f1.target.CompareTo(f2.target));
		}
	}
	/// <summary>
	/// Orders by target descending, the negation of the ascending comparer.
	/// </summary>
	public class NoticeFmtvTerraData_target_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
				return -(f1.target.CompareTo(f2.target));
		}
	}
	/// <summary>
	/// Orders by plan_entry ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_plan_entry_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.plan_entry==null && f2.plan_entry==null) return 0;
			else if(f1.plan_entry==null) return -1;
			else if(f2.plan_entry==null) return 1;
			else return (f1.plan_entry.CompareTo(f2.plan_entry));
		}
	}
	/// <summary>
	/// Orders by plan_entry descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_plan_entry_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.plan_entry==null && f2.plan_entry==null) return 0;
			else if(f1.plan_entry==null) return 1;
			else if(f2.plan_entry==null) return -1;
			else return -(f1.plan_entry.CompareTo(f2.plan_entry));
		}
	}
	/// <summary>
	/// Orders by assgn_code ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_assgn_code_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assgn_code==null && f2.assgn_code==null) return 0;
			else if(f1.assgn_code==null) return -1;
			else if(f2.assgn_code==null) return 1;
			else return (f1.assgn_code.CompareTo(f2.assgn_code));
		}
	}
	/// <summary>
	/// Orders by assgn_code descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_assgn_code_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assgn_code==null && f2.assgn_code==null) return 0;
			else if(f1.assgn_code==null) return 1;
			else if(f2.assgn_code==null) return -1;
			else return -(f1.assgn_code.CompareTo(f2.assgn_code));
		}
	}
	/// <summary>
	/// Orders by are_rmk_conds_met ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_are_rmk_conds_met_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.are_rmk_conds_met==null && f2.are_rmk_conds_met==null) return 0;
			else if(f1.are_rmk_conds_met==null) return -1;
			else if(f2.are_rmk_conds_met==null) return 1;
			else return (f1.are_rmk_conds_met.CompareTo(f2.are_rmk_conds_met));
		}
	}
	/// <summary>
	/// Orders by are_rmk_conds_met descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_are_rmk_conds_met_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.are_rmk_conds_met==null && f2.are_rmk_conds_met==null) return 0;
			else if(f1.are_rmk_conds_met==null) return 1;
			else if(f2.are_rmk_conds_met==null) return -1;
			else return -(f1.are_rmk_conds_met.CompareTo(f2.are_rmk_conds_met));
		}
	}
	/// <summary>
	/// Orders by has_signed_commitment ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_has_signed_commitment_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.has_signed_commitment==null && f2.has_signed_commitment==null) return 0;
			else if(f1.has_signed_commitment==null) return -1;
			else if(f2.has_signed_commitment==null) return 1;
			else return (f1.has_signed_commitment.CompareTo(f2.has_signed_commitment));
		}
	}
	/// <summary>
	/// Orders by has_signed_commitment descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_has_signed_commitment_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.has_signed_commitment==null && f2.has_signed_commitment==null) return 0;
			else if(f1.has_signed_commitment==null) return 1;
			else if(f2.has_signed_commitment==null) return -1;
			else return -(f1.has_signed_commitment.CompareTo(f2.has_signed_commitment));
		}
	}
	/// <summary>
	/// Orders by sfn_id ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_sfn_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.sfn_id==null && f2.sfn_id==null) return 0;
			else if(f1.sfn_id==null) return -1;
			else if(f2.sfn_id==null) return 1;
			else return (f1.sfn_id.CompareTo(f2.sfn_id));
		}
	}
	/// <summary>
	/// Orders by sfn_id descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_sfn_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.sfn_id==null && f2.sfn_id==null) return 0;
			else if(f1.sfn_id==null) return 1;
			else if(f2.sfn_id==null) return -1;
			else return -(f1.sfn_id.CompareTo(f2.sfn_id));
		}
	}
	/// <summary>
	/// Orders by assoc_allot_id ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_assoc_allot_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assoc_allot_id==null && f2.assoc_allot_id==null) return 0;
			else if(f1.assoc_allot_id==null) return -1;
			else if(f2.assoc_allot_id==null) return 1;
			else return (f1.assoc_allot_id.CompareTo(f2.assoc_allot_id));
		}
	}
	/// <summary>
	/// Orders by assoc_allot_id descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_assoc_allot_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assoc_allot_id==null && f2.assoc_allot_id==null) return 0;
			else if(f1.assoc_allot_id==null) return 1;
			else if(f2.assoc_allot_id==null) return -1;
			else return -(f1.assoc_allot_id.CompareTo(f2.assoc_allot_id));
		}
	}
	/// <summary>
	/// Orders by assoc_allot_sfn_id ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_assoc_allot_sfn_id_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assoc_allot_sfn_id==null && f2.assoc_allot_sfn_id==null) return 0;
			else if(f1.assoc_allot_sfn_id==null) return -1;
			else if(f2.assoc_allot_sfn_id==null) return 1;
			else return (f1.assoc_allot_sfn_id.CompareTo(f2.assoc_allot_sfn_id));
		}
	}
	/// <summary>
	/// Orders by assoc_allot_sfn_id descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_assoc_allot_sfn_id_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.assoc_allot_sfn_id==null && f2.assoc_allot_sfn_id==null) return 0;
			else if(f1.assoc_allot_sfn_id==null) return 1;
			else if(f2.assoc_allot_sfn_id==null) return -1;
			else return -(f1.assoc_allot_sfn_id.CompareTo(f2.assoc_allot_sfn_id));
		}
	}
	/// <summary>
	/// Orders by spect_mask ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_spect_mask_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.spect_mask==null && f2.spect_mask==null) return 0;
			else if(f1.spect_mask==null) return -1;
			else if(f2.spect_mask==null) return 1;
			else return (f1.spect_mask.CompareTo(f2.spect_mask));
		}
	}
	/// <summary>
	/// Orders by spect_mask descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_spect_mask_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.spect_mask==null && f2.spect_mask==null) return 0;
			else if(f1.spect_mask==null) return 1;
			else if(f2.spect_mask==null) return -1;
			else return -(f1.spect_mask.CompareTo(f2.spect_mask));
		}
	}
	/// <summary>
	/// Orders by rx_mode ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_rx_mode_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.rx_mode==null && f2.rx_mode==null) return 0;
			else if(f1.rx_mode==null) return -1;
			else if(f2.rx_mode==null) return 1;
			else return (f1.rx_mode.CompareTo(f2.rx_mode));
		}
	}
	/// <summary>
	/// Orders by rx_mode descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_rx_mode_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.rx_mode==null && f2.rx_mode==null) return 0;
			else if(f1.rx_mode==null) return 1;
			else if(f2.rx_mode==null) return -1;
			else return -(f1.rx_mode.CompareTo(f2.rx_mode));
		}
	}
	/// <summary>
	/// Orders by ref_plan_cfg ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_ref_plan_cfg_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.ref_plan_cfg==null && f2.ref_plan_cfg==null) return 0;
			else if(f1.ref_plan_cfg==null) return -1;
			else if(f2.ref_plan_cfg==null) return 1;
			else return (f1.ref_plan_cfg.CompareTo(f2.ref_plan_cfg));
		}
	}
	/// <summary>
	/// Orders by ref_plan_cfg descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_ref_plan_cfg_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.ref_plan_cfg==null && f2.ref_plan_cfg==null) return 0;
			else if(f1.ref_plan_cfg==null) return 1;
			else if(f2.ref_plan_cfg==null) return -1;
			else return -(f1.ref_plan_cfg.CompareTo(f2.ref_plan_cfg));
		}
	}
	/// <summary>
	/// Orders by freq_block ascending, with nulls first.
	/// </summary>
	public class NoticeFmtvTerraData_freq_block_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.freq_block==null && f2.freq_block==null) return 0;
			else if(f1.freq_block==null) return -1;
			else if(f2.freq_block==null) return 1;
			else return (f1.freq_block.CompareTo(f2.freq_block));
		}
	}
	/// <summary>
	/// Orders by freq_block descending, with nulls last.
	/// </summary>
	public class NoticeFmtvTerraData_freq_block_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			if(f1.freq_block==null && f2.freq_block==null) return 0;
			else if(f1.freq_block==null) return 1;
			else if(f2.freq_block==null) return -1;
			else return -(f1.freq_block.CompareTo(f2.freq_block));
		}
	}
	/// <summary>
	/// Orders by pwr_dens ascending, passing its CompareTo result through unchanged.
	/// </summary>
	public class NoticeFmtvTerraData_pwr_dens_ASC_Comparer:IComparer
	{
		public int Compare(Object x, Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
				// Like the other direct comparers, this has no null branch, so pwr_dens's own
				// CompareTo fixes the order of every pair.
				return (f1.pwr_dens.CompareTo(f2.pwr_dens));
		}
	}
	/// <summary>
	/// Orders by pwr_dens descending. Larger values come first because the ascending result is
	/// negated.
	/// </summary>
	public class NoticeFmtvTerraData_pwr_dens_DESC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
				return -(f1.pwr_dens.CompareTo(f2.pwr_dens));
		}
	}
	/// <summary>
	/// Orders by pwr_dens_reference ascending, with nulls first. It checks for null, unlike the
	/// direct pwr_dens comparers.
	/// </summary>
	public class NoticeFmtvTerraData_pwr_dens_reference_ASC_Comparer:IComparer
	{
		public int Compare(Object x,Object y)
		{
			NoticeFmtvTerraData f1=(NoticeFmtvTerraData)x;
			NoticeFmtvTerraData f2=(NoticeFmtvTerraData)y;
			// A null pwr_dens_reference on f1 alone returns -1, so null references sort ahead of
			// all set ones, and two nulls tie at 0.
			if(f1.pwr_dens_reference==null && f2.pwr_dens_reference==null) return 0;
			else if(f1.pwr_dens_reference==null) return -1;
			else if(f2.pwr_dens_reference==null) return 1;
			else return (f1.pwr_dens_reference.CompareTo(f2.pwr_dens_reference));
		}
	}
}
