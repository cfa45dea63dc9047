/*
 * Supplies one IComparer per DigitalPlanData field and sort direction, so a non-generic collection
 * of plan records can be ordered by a single column, for example by passing an instance to
 * ArrayList.Sort or Array.Sort. Each Compare casts both arguments to DigitalPlanData and delegates
 * to the chosen field's own CompareTo. Where a field is checked for null, ascending comparers put
 * null before every value and descending comparers put it after, so each descending comparer is
 * the exact mirror of its ascending partner. No class holds state, so one instance can be reused
 * for any number of sorts.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	#region Comparers
	#region stage
	/// <summary>
	/// Orders records by stage, smallest first, with records whose stage is null placed ahead of
	/// all others.
	/// </summary>
	public class DigitalPlanData_stage_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			// The cast throws InvalidCastException for anything that is not a DigitalPlanData. A
			// null argument gets past the cast but throws NullReferenceException on the field
			// read, so the collection being sorted must hold only non-null plan records.
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			// The null tests must run before CompareTo, because calling CompareTo on a null field
			// would throw. Two nulls return 0, so the sort treats them as a tie.
			if (h1.stage == null && h2.stage == null) return 0;
			// Only x being null reaches here, so x ranks first: stage values null and "B" give -1,
			// and null sorts before "B".
			if (h1.stage == null) return -1;
			if (h2.stage == null) return +1;
			return h1.stage.CompareTo(h2.stage);
		}
	}
	/// <summary>
	/// Reverses the ascending stage comparer, null handling included, so records with a null stage
	/// end up last.
	/// </summary>
	public class DigitalPlanData_stage_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.stage == null && h2.stage == null) return 0;
			// The signs are swapped from the ascending version. Sorting the values A, null and B,
			// where B is greater than A, gives B, A, null.
			if (h1.stage == null) return +1;
			if (h2.stage == null) return -1;
			// Negation flips the sign of the field comparison: a CompareTo result of -1 becomes
			// +1, and 0 stays 0, so equal stages still tie.
			return -h1.stage.CompareTo(h2.stage);
		}
	}
	#endregion
	
	#region mod_type
	/// <summary>
	/// Ascending on mod_type, following the same null-first pattern as the stage comparer.
	/// </summary>
	public class DigitalPlanData_mod_type_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			// Each branch returns a fixed ±1 rather than a computed difference, which keeps the
			// result consistent when the arguments are swapped, as sorting requires.
			if (h1.mod_type == null && h2.mod_type == null) return 0;
			if (h1.mod_type == null) return -1;
			if (h2.mod_type == null) return +1;
			return h1.mod_type.CompareTo(h2.mod_type);
		}
	}
	/// <summary>
	/// Descending on mod_type, where a null value counts as lower than any value and so sorts to
	/// the end.
	/// </summary>
	public class DigitalPlanData_mod_type_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.mod_type == null && h2.mod_type == null) return 0;
			if (h1.mod_type == null) return +1;
			if (h2.mod_type == null) return -1;
			return -h1.mod_type.CompareTo(h2.mod_type);
		}
	}
	#endregion
	
	#region is_public
	/// <summary>
	/// Reads is_public straight from each cast argument without a null guard, so the order is
	/// exactly what the field type's CompareTo gives.
	/// </summary>
	public class DigitalPlanData_is_public_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			// When the two values are equal the result is 0. Array.Sort is not stable, so records
			// that tie may come out in any relative order.
			return (((DigitalPlanData)x).is_public.CompareTo(((DigitalPlanData)y).is_public));
		}
	}
	/// <summary>
	/// Descending is_public, built by negating the ascending result rather than swapping the
	/// arguments. Both approaches flip the sign.
	/// </summary>
	public class DigitalPlanData_is_public_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).is_public.CompareTo(((DigitalPlanData)y).is_public));
		}
	}
	#endregion
	
	#region is_resub
	/// <summary>
	/// Ascending on is_resub, delegating straight to the field's CompareTo.
	/// </summary>
	public class DigitalPlanData_is_resub_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).is_resub.CompareTo(((DigitalPlanData)y).is_resub));
		}
	}
	/// <summary>
	/// Descending on is_resub: a comparison result of +1 for x over y becomes -1, so x moves ahead
	/// of y.
	/// </summary>
	public class DigitalPlanData_is_resub_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).is_resub.CompareTo(((DigitalPlanData)y).is_resub));
		}
	}
	#endregion
	
	#region d_adm_ntc
	/// <summary>
	/// Ascending on d_adm_ntc. Unlike the null-guarded comparers, this one calls CompareTo on the
	/// field without testing it first.
	/// </summary>
	public class DigitalPlanData_d_adm_ntc_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			// The result is passed through unchanged, so its sign and size are whatever the
			// field's CompareTo returns.
			return h1.d_adm_ntc.CompareTo(h2.d_adm_ntc);
		}
	}
	/// <summary>
	/// Descending d_adm_ntc: the later value sorts first because the sign of the comparison is
	/// flipped.
	/// </summary>
	public class DigitalPlanData_d_adm_ntc_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return -h1.d_adm_ntc.CompareTo(h2.d_adm_ntc);
		}
	}
	#endregion
	
	#region d_inuse
	/// <summary>
	/// Ascending on d_inuse, with the same direct field comparison as d_adm_ntc.
	/// </summary>
	public class DigitalPlanData_d_inuse_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return h1.d_inuse.CompareTo(h2.d_inuse);
		}
	}
	/// <summary>
	/// Descending on d_inuse: a pair that compares at -1 in ascending order returns +1 here.
	/// </summary>
	public class DigitalPlanData_d_inuse_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return -h1.d_inuse.CompareTo(h2.d_inuse);
		}
	}
	#endregion
	
	#region is_digital
	/// <summary>
	/// Ascending on is_digital, comparing the two field values directly.
	/// </summary>
	public class DigitalPlanData_is_digital_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).is_digital.CompareTo(((DigitalPlanData)y).is_digital));
		}
	}
	/// <summary>
	/// Descending on is_digital, the negated form of the ascending comparer.
	/// </summary>
	public class DigitalPlanData_is_digital_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).is_digital.CompareTo(((DigitalPlanData)y).is_digital));
		}
	}
	#endregion
	
	#region d_expiry
	/// <summary>
	/// Ascending on d_expiry, so the smallest value comes first.
	/// </summary>
	public class DigitalPlanData_d_expiry_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return h1.d_expiry.CompareTo(h2.d_expiry);
		}
	}
	/// <summary>
	/// Descending on d_expiry, so the largest value comes first. Ties still return 0.
	/// </summary>
	public class DigitalPlanData_d_expiry_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return -h1.d_expiry.CompareTo(h2.d_expiry);
		}
	}
	#endregion
	
	#region region
	/// <summary>
	/// Ascending on region, with nulls placed before every non-null region.
	/// </summary>
	public class DigitalPlanData_region_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			// Both null returns 0 before either single-null test runs, so each branch below sees
			// exactly one null side.
			if (h1.region == null && h2.region == null) return 0;
			if (h1.region == null) return -1;
			if (h2.region == null) return +1;
			return h1.region.CompareTo(h2.region);
		}
	}
	/// <summary>
	/// Descending on region, sending records with a null region to the end.
	/// </summary>
	public class DigitalPlanData_region_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.region == null && h2.region == null) return 0;
			if (h1.region == null) return +1;
			if (h2.region == null) return -1;
			return -h1.region.CompareTo(h2.region);
		}
	}
	#endregion
	
	#region offset_khz
	/// <summary>
	/// Ascending on offset_khz, compared through the field's CompareTo.
	/// </summary>
	public class DigitalPlanData_offset_khz_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			// Using CompareTo instead of subtracting the two values keeps the result within the
			// -1, 0, +1 style range expected from Compare.
			return (((DigitalPlanData)x).offset_khz.CompareTo(((DigitalPlanData)y).offset_khz));
		}
	}
	/// <summary>
	/// Descending on offset_khz: if x is 3 and y is 5, CompareTo gives a negative result, negation
	/// makes it positive, and 5 sorts ahead of 3.
	/// </summary>
	public class DigitalPlanData_offset_khz_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).offset_khz.CompareTo(((DigitalPlanData)y).offset_khz));
		}
	}
	#endregion
	
	#region stn_cls
	/// <summary>
	/// Ascending on stn_cls, with null values sorted first.
	/// </summary>
	public class DigitalPlanData_stn_cls_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.stn_cls == null && h2.stn_cls == null) return 0;
			if (h1.stn_cls == null) return -1;
			if (h2.stn_cls == null) return +1;
			return h1.stn_cls.CompareTo(h2.stn_cls);
		}
	}
	/// <summary>
	/// Descending on stn_cls, with null values sorted last.
	/// </summary>
	public class DigitalPlanData_stn_cls_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.stn_cls == null && h2.stn_cls == null) return 0;
			if (h1.stn_cls == null) return +1;
			if (h2.stn_cls == null) return -1;
			return -h1.stn_cls.CompareTo(h2.stn_cls);
		}
	}
	#endregion
	
	#region tran_sys
	/// <summary>
	/// Ascending on tran_sys, following the null-guarded pattern.
	/// </summary>
	public class DigitalPlanData_tran_sys_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.tran_sys == null && h2.tran_sys == null) return 0;
			if (h1.tran_sys == null) return -1;
			if (h2.tran_sys == null) return +1;
			return h1.tran_sys.CompareTo(h2.tran_sys);
		}
	}
	/// <summary>
	/// Descending on tran_sys. Null on the right returns -1, so the non-null x stays ahead of it.
	/// </summary>
	public class DigitalPlanData_tran_sys_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.tran_sys == null && h2.tran_sys == null) return 0;
			if (h1.tran_sys == null) return +1;
			if (h2.tran_sys == null) return -1;
			return -h1.tran_sys.CompareTo(h2.tran_sys);
		}
	}
	#endregion
	
	#region bdwdth
	/// <summary>
	/// Ascending on bdwdth, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_bdwdth_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).bdwdth.CompareTo(((DigitalPlanData)y).bdwdth));
		}
	}
	/// <summary>
	/// Descending on bdwdth, the negation of the ascending result.
	/// </summary>
	public class DigitalPlanData_bdwdth_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).bdwdth.CompareTo(((DigitalPlanData)y).bdwdth));
		}
	}
	#endregion
	
	#region hgt_agl
	/// <summary>
	/// Ascending on hgt_agl, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_hgt_agl_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).hgt_agl.CompareTo(((DigitalPlanData)y).hgt_agl));
		}
	}
	/// <summary>
	/// Descending on hgt_agl: the greater height comes first.
	/// </summary>
	public class DigitalPlanData_hgt_agl_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).hgt_agl.CompareTo(((DigitalPlanData)y).hgt_agl));
		}
	}
	#endregion
	
	#region eff_hgtmax
	/// <summary>
	/// Ascending on eff_hgtmax through the field's CompareTo.
	/// </summary>
	public class DigitalPlanData_eff_hgtmax_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).eff_hgtmax.CompareTo(((DigitalPlanData)y).eff_hgtmax));
		}
	}
	/// <summary>
	/// Descending on eff_hgtmax, the negated ascending comparison.
	/// </summary>
	public class DigitalPlanData_eff_hgtmax_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).eff_hgtmax.CompareTo(((DigitalPlanData)y).eff_hgtmax));
		}
	}
	#endregion
	
	#region erp_h_kw
	/// <summary>
	/// Ascending on erp_h_kw. For floating-point types, CompareTo places NaN below every number, so
	/// such entries sort first.
	/// </summary>
	public class DigitalPlanData_erp_h_kw_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).erp_h_kw.CompareTo(((DigitalPlanData)y).erp_h_kw));
		}
	}
	/// <summary>
	/// Descending on erp_h_kw, which reverses that order, including where any NaN lands.
	/// </summary>
	public class DigitalPlanData_erp_h_kw_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).erp_h_kw.CompareTo(((DigitalPlanData)y).erp_h_kw));
		}
	}
	#endregion
	
	#region erp_v_kw
	/// <summary>
	/// Ascending on erp_v_kw, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_erp_v_kw_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).erp_v_kw.CompareTo(((DigitalPlanData)y).erp_v_kw));
		}
	}
	/// <summary>
	/// Descending on erp_v_kw, with the largest value first.
	/// </summary>
	public class DigitalPlanData_erp_v_kw_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).erp_v_kw.CompareTo(((DigitalPlanData)y).erp_v_kw));
		}
	}
	#endregion
	
	#region erp_beam_tilt_dbw
	/// <summary>
	/// Ascending on erp_beam_tilt_dbw, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_erp_beam_tilt_dbw_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).erp_beam_tilt_dbw.CompareTo(((DigitalPlanData)y).erp_beam_tilt_dbw));
		}
	}
	/// <summary>
	/// Descending on erp_beam_tilt_dbw, the negation of the ascending comparer.
	/// </summary>
	public class DigitalPlanData_erp_beam_tilt_dbw_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).erp_beam_tilt_dbw.CompareTo(((DigitalPlanData)y).erp_beam_tilt_dbw));
		}
	}
	#endregion
	
	#region beam_tilt_angle
	/// <summary>
	/// Ascending on beam_tilt_angle: for example, a value of 1 sorts before 2.
	/// </summary>
	public class DigitalPlanData_beam_tilt_angle_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).beam_tilt_angle.CompareTo(((DigitalPlanData)y).beam_tilt_angle));
		}
	}
	/// <summary>
	/// Descending on beam_tilt_angle: 2 now sorts before 1.
	/// </summary>
	public class DigitalPlanData_beam_tilt_angle_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).beam_tilt_angle.CompareTo(((DigitalPlanData)y).beam_tilt_angle));
		}
	}
	#endregion
	
	#region polar
	/// <summary>
	/// Ascending on polar, with null values first.
	/// </summary>
	public class DigitalPlanData_polar_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.polar == null && h2.polar == null) return 0;
			if (h1.polar == null) return -1;
			if (h2.polar == null) return +1;
			return h1.polar.CompareTo(h2.polar);
		}
	}
	/// <summary>
	/// Descending on polar, with null values last.
	/// </summary>
	public class DigitalPlanData_polar_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.polar == null && h2.polar == null) return 0;
			if (h1.polar == null) return +1;
			if (h2.polar == null) return -1;
			return -h1.polar.CompareTo(h2.polar);
		}
	}
	#endregion
	
	#region ant_dir
	/// <summary>
	/// Ascending on ant_dir, with the null tests guarding the CompareTo call.
	/// </summary>
	public class DigitalPlanData_ant_dir_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.ant_dir == null && h2.ant_dir == null) return 0;
			if (h1.ant_dir == null) return -1;
			if (h2.ant_dir == null) return +1;
			return h1.ant_dir.CompareTo(h2.ant_dir);
		}
	}
	/// <summary>
	/// Descending on ant_dir. This is the mirror image of the ascending comparer, so nulls come
	/// last.
	/// </summary>
	public class DigitalPlanData_ant_dir_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.ant_dir == null && h2.ant_dir == null) return 0;
			if (h1.ant_dir == null) return +1;
			if (h2.ant_dir == null) return -1;
			return -h1.ant_dir.CompareTo(h2.ant_dir);
		}
	}
	#endregion
	
	#region site_alt
	/// <summary>
	/// Ascending on site_alt, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_site_alt_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).site_alt.CompareTo(((DigitalPlanData)y).site_alt));
		}
	}
	/// <summary>
	/// Descending on site_alt, with the highest value first.
	/// </summary>
	public class DigitalPlanData_site_alt_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).site_alt.CompareTo(((DigitalPlanData)y).site_alt));
		}
	}
	#endregion
	
	#region src_notice
	/// <summary>
	/// Ascending on src_notice, with null values ranked lowest.
	/// </summary>
	public class DigitalPlanData_src_notice_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.src_notice == null && h2.src_notice == null) return 0;
			if (h1.src_notice == null) return -1;
			if (h2.src_notice == null) return +1;
			return h1.src_notice.CompareTo(h2.src_notice);
		}
	}
	/// <summary>
	/// Descending on src_notice, with null values ranked after every value.
	/// </summary>
	public class DigitalPlanData_src_notice_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.src_notice == null && h2.src_notice == null) return 0;
			if (h1.src_notice == null) return +1;
			if (h2.src_notice == null) return -1;
			return -h1.src_notice.CompareTo(h2.src_notice);
		}
	}
	#endregion
	
	#region is_pub_req
	/// <summary>
	/// Ascending on is_pub_req, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_is_pub_req_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).is_pub_req.CompareTo(((DigitalPlanData)y).is_pub_req));
		}
	}
	/// <summary>
	/// Descending on is_pub_req, the negated comparison.
	/// </summary>
	public class DigitalPlanData_is_pub_req_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).is_pub_req.CompareTo(((DigitalPlanData)y).is_pub_req));
		}
	}
	#endregion
	
	#region d_pub_req
	/// <summary>
	/// Ascending on d_pub_req, compared without a null test.
	/// </summary>
	public class DigitalPlanData_d_pub_req_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return h1.d_pub_req.CompareTo(h2.d_pub_req);
		}
	}
	/// <summary>
	/// Descending on d_pub_req, with the latest value first.
	/// </summary>
	public class DigitalPlanData_d_pub_req_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			return -h1.d_pub_req.CompareTo(h2.d_pub_req);
		}
	}
	#endregion
	
	#region freq_min
	/// <summary>
	/// Ascending on freq_min. Combined with freq_max below, this lets a caller sort by either edge
	/// of a range.
	/// </summary>
	public class DigitalPlanData_freq_min_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).freq_min.CompareTo(((DigitalPlanData)y).freq_min));
		}
	}
	/// <summary>
	/// Descending on freq_min, which reverses the ascending order.
	/// </summary>
	public class DigitalPlanData_freq_min_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).freq_min.CompareTo(((DigitalPlanData)y).freq_min));
		}
	}
	#endregion
	
	#region freq_max
	/// <summary>
	/// Ascending on freq_max, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_freq_max_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).freq_max.CompareTo(((DigitalPlanData)y).freq_max));
		}
	}
	/// <summary>
	/// Descending on freq_max, the negated comparison.
	/// </summary>
	public class DigitalPlanData_freq_max_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).freq_max.CompareTo(((DigitalPlanData)y).freq_max));
		}
	}
	#endregion
	
	#region plan_entry
	/// <summary>
	/// Ascending on plan_entry, with nulls first.
	/// </summary>
	public class DigitalPlanData_plan_entry_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.plan_entry == null && h2.plan_entry == null) return 0;
			if (h1.plan_entry == null) return -1;
			if (h2.plan_entry == null) return +1;
			return h1.plan_entry.CompareTo(h2.plan_entry);
		}
	}
	/// <summary>
	/// Descending on plan_entry, with nulls last.
	/// </summary>
	public class DigitalPlanData_plan_entry_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.plan_entry == null && h2.plan_entry == null) return 0;
			if (h1.plan_entry == null) return +1;
			if (h2.plan_entry == null) return -1;
			return -h1.plan_entry.CompareTo(h2.plan_entry);
		}
	}
	#endregion
	
	#region assgn_code
	/// <summary>
	/// Ascending on assgn_code, with null values placed ahead of all others.
	/// </summary>
	public class DigitalPlanData_assgn_code_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.assgn_code == null && h2.assgn_code == null) return 0;
			if (h1.assgn_code == null) return -1;
			if (h2.assgn_code == null) return +1;
			return h1.assgn_code.CompareTo(h2.assgn_code);
		}
	}
	/// <summary>
	/// Descending on assgn_code, with null values moved to the end.
	/// </summary>
	public class DigitalPlanData_assgn_code_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.assgn_code == null && h2.assgn_code == null) return 0;
			if (h1.assgn_code == null) return +1;
			if (h2.assgn_code == null) return -1;
			return -h1.assgn_code.CompareTo(h2.assgn_code);
		}
	}
	#endregion
	
	#region are_rmk_conds_met
	/// <summary>
	/// Ascending on are_rmk_conds_met, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_are_rmk_conds_met_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).are_rmk_conds_met.CompareTo(((DigitalPlanData)y).are_rmk_conds_met));
		}
	}
	/// <summary>
	/// Descending on are_rmk_conds_met, the negated comparison.
	/// </summary>
	public class DigitalPlanData_are_rmk_conds_met_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).are_rmk_conds_met.CompareTo(((DigitalPlanData)y).are_rmk_conds_met));
		}
	}
	#endregion
	
	#region has_signed_commitment
	/// <summary>
	/// Ascending on has_signed_commitment, comparing the field values directly.
	/// </summary>
	public class DigitalPlanData_has_signed_commitment_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (((DigitalPlanData)x).has_signed_commitment.CompareTo(((DigitalPlanData)y).has_signed_commitment));
		}
	}
	/// <summary>
	/// Descending on has_signed_commitment, so records that tie compare equal and every other pair
	/// is reversed.
	/// </summary>
	public class DigitalPlanData_has_signed_commitment_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			return (-((DigitalPlanData)x).has_signed_commitment.CompareTo(((DigitalPlanData)y).has_signed_commitment));
		}
	}
	#endregion
	
	#region rx_mode
	/// <summary>
	/// Ascending on rx_mode, guarded against null on either side.
	/// </summary>
	public class DigitalPlanData_rx_mode_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.rx_mode == null && h2.rx_mode == null) return 0;
			if (h1.rx_mode == null) return -1;
			if (h2.rx_mode == null) return +1;
			return h1.rx_mode.CompareTo(h2.rx_mode);
		}
	}
	/// <summary>
	/// Descending on rx_mode, where null sorts after every non-null value.
	/// </summary>
	public class DigitalPlanData_rx_mode_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.rx_mode == null && h2.rx_mode == null) return 0;
			if (h1.rx_mode == null) return +1;
			if (h2.rx_mode == null) return -1;
			return -h1.rx_mode.CompareTo(h2.rx_mode);
		}
	}
	#endregion
	
	#region ref_plan_cfg
	/// <summary>
	/// Ascending on ref_plan_cfg, with nulls first.
	/// </summary>
	public class DigitalPlanData_ref_plan_cfg_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.ref_plan_cfg == null && h2.ref_plan_cfg == null) return 0;
			if (h1.ref_plan_cfg == null) return -1;
			if (h2.ref_plan_cfg == null) return +1;
			return h1.ref_plan_cfg.CompareTo(h2.ref_plan_cfg);
		}
	}
	/// <summary>
	/// Descending on ref_plan_cfg, with nulls last.
	/// </summary>
	public class DigitalPlanData_ref_plan_cfg_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.ref_plan_cfg == null && h2.ref_plan_cfg == null) return 0;
			if (h1.ref_plan_cfg == null) return +1;
			if (h2.ref_plan_cfg == null) return -1;
			return -h1.ref_plan_cfg.CompareTo(h2.ref_plan_cfg);
		}
	}
	#endregion
	
	#region spect_mask
	/// <summary>
	/// Ascending on spect_mask, following the null-first pattern.
	/// </summary>
	public class DigitalPlanData_spect_mask_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.spect_mask == null && h2.spect_mask == null) return 0;
			if (h1.spect_mask == null) return -1;
			if (h2.spect_mask == null) return +1;
			return h1.spect_mask.CompareTo(h2.spect_mask);
		}
	}
	/// <summary>
	/// Descending on spect_mask, following the null-last pattern.
	/// </summary>
	public class DigitalPlanData_spect_mask_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.spect_mask == null && h2.spect_mask == null) return 0;
			if (h1.spect_mask == null) return +1;
			if (h2.spect_mask == null) return -1;
			return -h1.spect_mask.CompareTo(h2.spect_mask);
		}
	}
	#endregion
	
	#region freq_stabl
	/// <summary>
	/// Ascending on freq_stabl, with null values first.
	/// </summary>
	public class DigitalPlanData_freq_stabl_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.freq_stabl == null && h2.freq_stabl == null) return 0;
			if (h1.freq_stabl == null) return -1;
			if (h2.freq_stabl == null) return +1;
			return h1.freq_stabl.CompareTo(h2.freq_stabl);
		}
	}
	/// <summary>
	/// Descending on freq_stabl, with null values last.
	/// </summary>
	public class DigitalPlanData_freq_stabl_DESC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.freq_stabl == null && h2.freq_stabl == null) return 0;
			if (h1.freq_stabl == null) return +1;
			if (h2.freq_stabl == null) return -1;
			return -h1.freq_stabl.CompareTo(h2.freq_stabl);
		}
	}
	#endregion
	
	#region color
	/// <summary>
	/// Ascending on color, with null colors placed first and the rest ordered by the field's
	/// CompareTo.
	/// </summary>
	public class DigitalPlanData_color_ASC_Comparer : IComparer  
	{
		public int Compare( Object x, Object y )  
		{
			DigitalPlanData h1 = (DigitalPlanData)x;
			DigitalPlanData h2 = (DigitalPlanData)y;
			if (h1.color == null && h2.color == null) return 0;
			if (h1.color == null) return -1;
			if (h2.color == null) return +1;
			return h1.color.CompareTo(h2.color);
		}
	}
	#endregion
	#endregion
}
