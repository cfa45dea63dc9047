/*
 * Orders BakFmtvTerraGx1Data rows by assgn_code descending by negating CompareTo; a null
 * assgn_code sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_assgn_code_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.assgn_code==null) && (b.assgn_code==null)) return 0;
				if (a.assgn_code==null) return 1;
				if (b.assgn_code==null) return -1;
				return (-1)*(a.assgn_code.CompareTo(b.assgn_code));
				}
    }
}
