/*
 * Orders BakRrcSubAreaData rows by their integer allotkey, smallest first.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcSubAreaData_allotkey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((BakRrcSubAreaData)x).allotkey.CompareTo(((BakRrcSubAreaData)y).allotkey);
		}
	}

}
