/*
 * Orders BakRrcContourData rows by contourkey, largest first, by negating the integer comparison.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakRrcContourData_contourkey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakRrcContourData)x).contourkey.CompareTo(((BakRrcContourData)y).contourkey);
		}
	}

}
