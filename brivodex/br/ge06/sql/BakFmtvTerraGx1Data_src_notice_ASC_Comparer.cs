/*
 * Orders BakFmtvTerraGx1Data rows by src_notice ascending for IComparer sorts; a null src_notice
 * sorts before any value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_src_notice_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
			BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
			BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.src_notice==null) && (b.src_notice==null)) return 0;
				if (a.src_notice==null) return -1;
				if (b.src_notice==null) return 1;
				return (a.src_notice.CompareTo(b.src_notice));
				}
    }
}
