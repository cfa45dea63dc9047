/*
 * Orders BakFmtvTerraGx1Data rows by lat_ns descending via a negated CompareTo; a null lat_ns
 * sorts last, and two nulls tie.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_lat_ns_DESC_Comparer:IComparer {
		public int Compare(object x, object y)
		{
			BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
			BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;
				
				if ((a.lat_ns==null) && (b.lat_ns==null)) return 0;
				if (a.lat_ns==null) return 1;
				if (b.lat_ns==null) return -1;
				return (-1)*(a.lat_ns.CompareTo(b.lat_ns));
				}
    }
}
