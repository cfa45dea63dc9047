/*
 * Sorts NoticeGe06NoticeGroupData rows by terrakey in ascending order with Int32.CompareTo; an
 * argument of any other type throws InvalidCastException.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for terrakey of NoticeGe06NoticeGroup
	public class NoticeGe06NoticeGroupData_terrakey_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06NoticeGroupData)x).terrakey.CompareTo(((NoticeGe06NoticeGroupData)y).terrakey);
	        }

		#endregion
	}
}
