using brivodex.br.ge06.utils;
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_terrakey_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Descending order by terrakey. Negating the int CompareTo result reverses the ascending
		/// order, and equal keys still compare as 0.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			return -((NoticeFmtvStatusData)x).terrakey.CompareTo(((NoticeFmtvStatusData)y).terrakey);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_status_typ_ASC_Comparer : IComparer
	{
		/// <summary>
		/// Ascending order by status_typ, with null placed before any value. Two nulls compare
		/// equal, so they keep no order between them.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			if (xCasted.status_typ == null && yCasted.status_typ == null) {
				return  0;
			}
			// A null on the left sorts first, so rows without a status_typ lead in ascending
			// order.
			if (xCasted.status_typ == null) {
				return -1;
			}
			if (yCasted.status_typ == null) {
				return  1;
			}
			return xCasted.status_typ.CompareTo(yCasted.status_typ);
			
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_status_typ_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Descending order by status_typ. Nulls go last here, so they are not simply the reverse
		/// of the ascending comparer's null handling.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			if (xCasted.status_typ == null && yCasted.status_typ == null) {
				return  0;
			}
			// A null on the left sorts after any value, keeping rows without a status_typ at the
			// end in descending order too.
			if (xCasted.status_typ == null) {
				return  1;
			}
			if (yCasted.status_typ == null) {
				return -1;
			}
			// Both sides are non-null at this point, so negating gives the reverse of the
			// ascending string order.
			return -xCasted.status_typ.CompareTo(yCasted.status_typ);
			
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_status_ASC_Comparer : IComparer
	{
		/// <summary>
		/// Ascending order by status, with nulls first. Same pattern as status_typ.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			if (xCasted.status == null && yCasted.status == null) {
				return  0;
			}
			if (xCasted.status == null) {
				return -1;
			}
			if (yCasted.status == null) {
				return  1;
			}
			return xCasted.status.CompareTo(yCasted.status);
			
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_status_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Descending order by status, with nulls last rather than first.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			if (xCasted.status == null && yCasted.status == null) {
				return  0;
			}
			if (xCasted.status == null) {
				return  1;
			}
			if (yCasted.status == null) {
				return -1;
			}
			return -xCasted.status.CompareTo(yCasted.status);
			
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_d_status_eff_ASC_Comparer : IComparer
	{
		/// <summary>
		/// No null check is made on d_status_eff. Its CompareTo is called directly on the left
		/// value.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			return xCasted.d_status_eff.CompareTo(yCasted.d_status_eff);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvStatusData_d_status_eff_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Descending order by d_status_eff, made by negating the ascending result.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvStatusData xCasted = (NoticeFmtvStatusData)x;
			NoticeFmtvStatusData yCasted = (NoticeFmtvStatusData)y;
			return -xCasted.d_status_eff.CompareTo(yCasted.d_status_eff);
		}
	}
}
