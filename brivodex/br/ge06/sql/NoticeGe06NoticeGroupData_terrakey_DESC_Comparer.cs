/*
 * Sorts NoticeGe06NoticeGroupData rows by terrakey in descending order by negating
 * Int32.CompareTo; rows with an equal terrakey still return 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for terrakey of NoticeGe06NoticeGroup
	public class NoticeGe06NoticeGroupData_terrakey_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06NoticeGroupData)x).terrakey.CompareTo(((NoticeGe06NoticeGroupData)y).terrakey);
	        }

		#endregion
	}
}
