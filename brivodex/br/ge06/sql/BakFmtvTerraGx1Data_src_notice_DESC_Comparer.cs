/*
 * Orders BakFmtvTerraGx1Data rows by src_notice descending by negating CompareTo; a null
 * src_notice sorts after every value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_src_notice_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
				BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
				BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.src_notice==null) && (b.src_notice==null)) return 0;
				if (a.src_notice==null) return 1;
				if (b.src_notice==null) return -1;
				return (-1)*(a.src_notice.CompareTo(b.src_notice));
				}
    }
}
