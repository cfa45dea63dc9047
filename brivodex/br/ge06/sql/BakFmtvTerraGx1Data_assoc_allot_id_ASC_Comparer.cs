/*
 * Orders BakFmtvTerraGx1Data rows by assoc_allot_id ascending for IComparer sorts; a null
 * assoc_allot_id sorts before any value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_assoc_allot_id_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
			BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
			BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.assoc_allot_id==null) && (b.assoc_allot_id==null)) return 0;
				if (a.assoc_allot_id==null) return -1;
				if (b.assoc_allot_id==null) return 1;
				return (a.assoc_allot_id.CompareTo(b.assoc_allot_id));
				}
    }
}
