/*
 * Provides ascending and descending IComparer implementations for GE06SSLogData; each casts both
 * arguments to GE06SSLogData and compares one property. For SpecSecNo, BrIficNo, is_exported and
 * is_visible, the comparers check for null first, placing nulls first when ascending and last when
 * descending. id and PlanId are compared directly, and each descending result is the negated
 * ascending comparison.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// When x's id compares below y's, CompareTo is negative and the negation makes it positive, so
	/// higher ids sort first.
	/// </summary>
	public class GE06SSLogData_id_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			return (-((GE06SSLogData)x).id.CompareTo(((GE06SSLogData)y).id));
		}
	}

	/// <summary>
	/// Both arguments must be GE06SSLogData; any other object fails the cast with
	/// InvalidCastException, and a null argument fails on the property access.
	/// </summary>
	public class GE06SSLogData_PlanId_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			return (((GE06SSLogData)x).PlanId.CompareTo(((GE06SSLogData)y).PlanId));
		}
	}

	public class GE06SSLogData_PlanId_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			return (-((GE06SSLogData)x).PlanId.CompareTo(((GE06SSLogData)y).PlanId));
		}
	}
	
	public class GE06SSLogData_SpecSecNo_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;

			// Two nulls are equal, and a single null ranks before any non-null value, so rows
			// without a SpecSecNo head an ascending sort.
			if (_x.SpecSecNo == null && _y.SpecSecNo == null)
				return (0);
			if (_x.SpecSecNo == null)
				return (-1);
			if (_y.SpecSecNo == null)
				return (1);

			return (_x.SpecSecNo.CompareTo(_y.SpecSecNo));
		}
	}

	public class GE06SSLogData_SpecSecNo_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;
			
			// The null cases return fixed signs rather than being negated, so nulls end up last
			// while non-null values are reversed.
			if (_x.SpecSecNo == null && _y.SpecSecNo == null)
				return (0);
			if (_x.SpecSecNo == null)
				return (1);
			if (_y.SpecSecNo == null)
				return (-1);
			
			return (-_x.SpecSecNo.CompareTo(_y.SpecSecNo));
		}
	}

	public class GE06SSLogData_BrIficNo_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;

			// Same rule as for SpecSecNo: a null BrIficNo compared with any set value returns -1,
			// placing it first.
			if (_x.BrIficNo == null && _y.BrIficNo == null)
				return (0);
			if (_x.BrIficNo == null)
				return (-1);
			if (_y.BrIficNo == null)
				return (1);

			return (_x.BrIficNo.CompareTo(_y.BrIficNo));
		}
	}

	public class GE06SSLogData_BrIficNo_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;
			
			if (_x.BrIficNo == null && _y.BrIficNo == null)
				return (0);
			if (_x.BrIficNo == null)
				return (1);
			if (_y.BrIficNo == null)
				return (-1);
			
			return (-_x.BrIficNo.CompareTo(_y.BrIficNo));
		}
	}

	public class GE06SSLogData_is_exported_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;

			// is_exported gets the same null checks as the other columns before its own CompareTo
			// is used.
			if (_x.is_exported == null && _y.is_exported == null)
				return (0);
			if (_x.is_exported == null)
				return (-1);
			if (_y.is_exported == null)
				return (1);

			return (_x.is_exported.CompareTo(_y.is_exported));
		}
	}

	public class GE06SSLogData_is_exported_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;
			
			if (_x.is_exported == null && _y.is_exported == null)
				return (0);
			if (_x.is_exported == null)
				return (1);
			if (_y.is_exported == null)
				return (-1);
			
			return (-_x.is_exported.CompareTo(_y.is_exported));
		}
	}
	
	public class GE06SSLogData_is_visible_ASC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;

			if (_x.is_visible == null && _y.is_visible == null)
				return (0);
			if (_x.is_visible == null)
				return (-1);
			if (_y.is_visible == null)
				return (1);

			return (_x.is_visible.CompareTo(_y.is_visible));
		}
	}

	/// <summary>
	/// Descending order by is_visible with nulls last: a null against any set value returns 1.
	/// </summary>
	public class GE06SSLogData_is_visible_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y) {
			GE06SSLogData _x = (GE06SSLogData) x;
			GE06SSLogData _y = (GE06SSLogData) y;
			
			if (_x.is_visible == null && _y.is_visible == null)
				return (0);
			if (_x.is_visible == null)
				return (1);
			if (_y.is_visible == null)
				return (-1);
			
			return (-_x.is_visible.CompareTo(_y.is_visible));
		}
	}
	
}
