/*
 * Orders BakRrcContourData rows by sel_flag with selected (true) rows first, by negating the bool
 * comparison.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakRrcContourData)x).sel_flag.CompareTo(((BakRrcContourData)y).sel_flag);
		}
	}

}
