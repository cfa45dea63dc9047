/*
 * Orders BakFmtvTerraGx1Data rows by freq_block ascending for IComparer sorts; a null freq_block
 * sorts before any value, and two nulls compare equal.
 */
using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{

	public class BakFmtvTerraGx1Data_freq_block_ASC_Comparer:IComparer {
		public int Compare(object x, object y)
				{
			BakFmtvTerraGx1Data a=(BakFmtvTerraGx1Data)x;
			BakFmtvTerraGx1Data b=(BakFmtvTerraGx1Data)y;

				if ((a.freq_block==null) && (b.freq_block==null)) return 0;
				if (a.freq_block==null) return -1;
				if (b.freq_block==null) return 1;
				return (a.freq_block.CompareTo(b.freq_block));
				}
    }
}
