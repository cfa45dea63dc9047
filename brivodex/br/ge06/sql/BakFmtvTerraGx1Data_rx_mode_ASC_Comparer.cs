/*
 * Orders BakFmtvTerraGx1Data rows by rx_mode ascending for IComparer sorts; a null rx_mode sorts
 * first, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_rx_mode_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
			BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
			BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.rx_mode==null) && (b.rx_mode==null)) return 0;
				if (a.rx_mode==null) return -1;
				if (b.rx_mode==null) return 1;
				return (a.rx_mode.CompareTo(b.rx_mode));
				}
    }
}
