/*
 * Sorts NoticeGe06RefPtData points by groupkey in ascending order with Int32.CompareTo, which
 * places points of the same group next to one another.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	//My Comparer for groupkey of NoticeGe06RefPt
	public class NoticeGe06RefPtData_groupkey_ASC_Comparer : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			return ((NoticeGe06RefPtData)x).groupkey.CompareTo(((NoticeGe06RefPtData)y).groupkey);
	        }

		#endregion
	}
}
