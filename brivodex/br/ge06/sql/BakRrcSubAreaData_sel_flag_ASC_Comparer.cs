/*
 * Orders BakRrcSubAreaData rows by sel_flag with unselected (false) rows first, since bool orders
 * false below true.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcSubAreaData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((BakRrcSubAreaData)x).sel_flag.CompareTo(((BakRrcSubAreaData)y).sel_flag);
		}
	}

}
