/*
 * Orders BakCoordData rows by pub_no, smallest first; registered under the 'pub_no' and '+pub_no'
 * keys.
 */
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class BakCoordData_pub_no_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((BakCoordData)x).pub_no.CompareTo(((BakCoordData)y).pub_no);
		}
	}

}
