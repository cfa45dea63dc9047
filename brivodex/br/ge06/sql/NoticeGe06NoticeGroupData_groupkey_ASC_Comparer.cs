/*
 * Sorts NoticeGe06NoticeGroupData rows by groupkey in ascending order with Int32.CompareTo; an
 * argument of any other type throws InvalidCastException.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for groupkey of NoticeGe06NoticeGroup
	public class NoticeGe06NoticeGroupData_groupkey_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06NoticeGroupData)x).groupkey.CompareTo(((NoticeGe06NoticeGroupData)y).groupkey);
	        }

		#endregion
	}
}
