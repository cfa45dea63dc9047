/*
 * Supplies ascending and descending IComparer pairs that each order DigitalCompatibilityData
 * objects by one field. Every DESC comparer reverses its ASC partner. dist, nfs, margin and
 * overlap_mhz are doubles compared with Double.CompareTo, so the sentinels set by the consumers
 * decide where missing values land. The null-checked fields place nulls before any value ascending
 * and after any value descending. Both arguments must be DigitalCompatibilityData instances, or
 * the casts throw InvalidCastException.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using brivodex.br.ge06.utils;


namespace brivodex.br.ge06.sql
{
    public class DigitalCompatibilityData_dist_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            // Rows whose distance column was null hold 0.0 and tie with a real zero distance.
            return ((DigitalCompatibilityData)x).dist.CompareTo(((DigitalCompatibilityData)y).dist);
        }
    }

    public class DigitalCompatibilityData_dist_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            // Negating the result reverses the order. For distances 3 and 7, the ASC comparer
            // returns -1 and this one returns 1, so 7 comes first.
            return -((DigitalCompatibilityData)x).dist.CompareTo(((DigitalCompatibilityData)y).dist);
        }
    }

    public class DigitalCompatibilityData_nfs_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            return ((DigitalCompatibilityData)x).nfs.CompareTo(((DigitalCompatibilityData)y).nfs);
        }
    }

    public class DigitalCompatibilityData_nfs_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            return -((DigitalCompatibilityData)x).nfs.CompareTo(((DigitalCompatibilityData)y).nfs);
        }
    }

    public class DigitalCompatibilityData_margin_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            // Null margins were stored as positive infinity, so they sort last here and first
            // under the DESC comparer.
            return ((DigitalCompatibilityData)x).margin.CompareTo(((DigitalCompatibilityData)y).margin);
        }
    }

    public class DigitalCompatibilityData_margin_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            return -((DigitalCompatibilityData)x).margin.CompareTo(((DigitalCompatibilityData)y).margin);
        }
    }

    public class DigitalCompatibilityData_overlap_mhz_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            // Null overlaps were stored as negative infinity, so they sort first here and last
            // under the DESC comparer.
            return ((DigitalCompatibilityData)x).overlap_mhz.CompareTo(((DigitalCompatibilityData)y).overlap_mhz);
        }
    }

    public class DigitalCompatibilityData_overlap_mhz_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            return -((DigitalCompatibilityData)x).overlap_mhz.CompareTo(((DigitalCompatibilityData)y).overlap_mhz);
        }
    }

    public class DigitalCompatibilityData_freq_assgn_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            // freq_assgn is compared with its own CompareTo, so its type's ordering applies
            // unchanged.
            return ((DigitalCompatibilityData)x).freq_assgn.CompareTo(((DigitalCompatibilityData)y).freq_assgn);
        }
    }

    public class DigitalCompatibilityData_freq_assgn_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            return -((DigitalCompatibilityData)x).freq_assgn.CompareTo(((DigitalCompatibilityData)y).freq_assgn);
        }
    }
    public class DigitalCompatibilityData_ch_dig_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            // Two nulls tie, and a null ch_dig ranks below any value, so entries with a null
            // ch_dig come first.
            if (d1.ch_dig == null && d2.ch_dig == null) return 0;
            if (d1.ch_dig == null) return -1;
            if (d2.ch_dig == null) return 1;

            // ch_dig holds trimmed text, so it is compared as text rather than as a number: "10"
            // sorts before "9" because '1' precedes '9'.
            return d1.ch_dig.CompareTo(d2.ch_dig);
        }
    }

    public class DigitalCompatibilityData_ch_dig_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            // The null cases are mirrored here, so entries with a null ch_dig come last in
            // descending order.
            if (d1.ch_dig == null && d2.ch_dig == null) return 0;
            if (d1.ch_dig == null) return 1;
            if (d2.ch_dig == null) return -1;

            return -d1.ch_dig.CompareTo(d2.ch_dig);
        }
    }

    public class DigitalCompatibilityData_ch_dig2_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            // ch_dig2 follows the same null rule as ch_dig: nulls tie with each other and rank
            // lowest.
            if (d1.ch_dig2 == null && d2.ch_dig2 == null) return 0;
            if (d1.ch_dig2 == null) return -1;
            if (d2.ch_dig2 == null) return 1;

            return d1.ch_dig2.CompareTo(d2.ch_dig2);
        }
    }

    public class DigitalCompatibilityData_ch_dig2_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            if (d1.ch_dig2 == null && d2.ch_dig2 == null) return 0;
            if (d1.ch_dig2 == null) return 1;
            if (d2.ch_dig2 == null) return -1;

            return -d1.ch_dig2.CompareTo(d2.ch_dig2);
        }
    }

    public class DigitalCompatibilityData_tv_chan_ASC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            // tv_chan follows the same rule: nulls rank below any value, and non-null values use
            // the field's own CompareTo.
            if (d1.tv_chan == null && d2.tv_chan == null) return 0;
            if (d1.tv_chan == null) return -1;
            if (d2.tv_chan == null) return 1;

            return d1.tv_chan.CompareTo(d2.tv_chan);
        }
    }

    public class DigitalCompatibilityData_tv_chan_DESC_Comparer : IComparer
    {

        public int Compare(object x, object y)
        {
            DigitalCompatibilityData d1 = (DigitalCompatibilityData)x;
            DigitalCompatibilityData d2 = (DigitalCompatibilityData)y;

            if (d1.tv_chan == null && d2.tv_chan == null) return 0;
            if (d1.tv_chan == null) return 1;
            if (d2.tv_chan == null) return -1;

            return -d1.tv_chan.CompareTo(d2.tv_chan);
        }
    }
}
