/*
 * Sorts NoticeGe06NoticeGroupData rows by groupkey in descending order by negating
 * Int32.CompareTo; rows with an equal groupkey still return 0.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for groupkey of NoticeGe06NoticeGroup
	public class NoticeGe06NoticeGroupData_groupkey_DESC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return -((NoticeGe06NoticeGroupData)x).groupkey.CompareTo(((NoticeGe06NoticeGroupData)y).groupkey);
	        }

		#endregion
	}
}
