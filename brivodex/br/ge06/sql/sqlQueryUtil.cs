using System;
using System.Collections;
using brivodex.br.ge06.utils;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// Aux class for sorting records
    /// Sorting after plp filter
    /// </summary>
    public class SortUtil
    {
        /// <summary>
        /// Constructor.  Not needed.
        /// </summary>
        public SortUtil()
        {
        }

        ///<summary>
        /// Prepare the order by of the report querry.
        /// The filter can look like:
        /// ORDER BY lat_dec DESC, long_dec, adm ( where combined fields by DESC and not)
        ///</summary>
        ///<param name="fields">The fields for the order by</param>
        ///<returns>
        /// The order by of the report querry
        ///</returns>
        public static string PrepareSortOrder(ArrayList fields)
        {
            // Returns "" when there are no sort fields, so callers can append the result without
            // checking.
            if (fields == null || fields.Count == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(" ORDER BY ");
            
            bool fl=true;
            // A leading '-' means descending and a leading '+' means ascending; with no prefix the
            // field is passed through unchanged. Example: {"-lat_dec","long_dec"} gives " ORDER BY
            // lat_dec DESC , long_dec".
            foreach(string iS in fields)
            {
                if (fl)
                {
                    fl = false;
                }
                else
                {
                    sb.Append(", ");
                }
                if (iS.StartsWith("-"))
                {
                    sb.Append(iS.Substring(1));
                    sb.Append(" DESC ");
                }
                else if (iS.StartsWith("+"))
                {
                    sb.Append(iS.Substring(1));
                }
                else
                {
                    sb.Append(iS);
                }

            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Aux class for sql query of plps
    /// </summary>
    public class FilterUtil
    {
        ///<summary>
        /// Filter for osuse3040.  Find the Frequency overlapping
        /// with Adjacent, only for CT-->Various and BT-->BT
        ///</summary>
        public const string TATUK_OS_FREQ_FILTER_WITH_ADJACENT =
            "(( freq_max >= {0} AND freq_max <= {1} ) OR "
            + " ( freq_min >=  {0} AND freq_min <= {1} ) OR "
            + " ( freq_min <=  {0} AND freq_max >= {1} ) OR "
            + " ( freq_min >=  {0} AND freq_max <= {1} ))"
            ;

        ///<summary>
        /// Filter for osuse3040
        /// Find the Frequency overlapping, sans Adjacent, only for CT-->Various and BT-->BT
        ///</summary>
        public const string TATUK_OS_FREQ_FILTER_SANS_ADJACENT =
            "(( freq_max > {0} AND freq_max <= {1} ) OR "
            + " ( freq_min >=  {0} AND freq_min < {1} ) OR "
            + " ( freq_min <=  {0} AND freq_max >= {1} ) OR "
            + " ( freq_min >=  {0} AND freq_max <= {1} ))"
            ;

        /// <summary>
        /// The values are unused; only key presence is tested. A character found here gets wrapped
        /// in [ ] as a LIKE character class.
        /// </summary>
        private static Hashtable specialChars;

        /// <summary>
        /// Static constructor
        /// </summary>
        static FilterUtil()
        {
            // for escapestringfieldfilter
            specialChars = new Hashtable();
            specialChars.Add('\n', 0);
            specialChars.Add('\t', 0);
            specialChars.Add('\r', 0);
            specialChars.Add('~', 0);
            specialChars.Add('(', 0);
            specialChars.Add(')', 0);
            specialChars.Add('#', 0);
            specialChars.Add('\\', 0);
            specialChars.Add('/', 0);
            specialChars.Add('=', 0);
            specialChars.Add('>', 0);
            specialChars.Add('<', 0);
            specialChars.Add('+', 0);
            specialChars.Add('-', 0);
            specialChars.Add('*', 0);
            specialChars.Add('%', 0);
            specialChars.Add('&', 0);
            specialChars.Add('|', 0);
            specialChars.Add('"', 0);
            specialChars.Add('[', 0);
            specialChars.Add(']', 0);
            specialChars.Add('^', 0);
        }
        /// <summary>
        /// Default constructor.  Not needed.
        /// </summary>
        public FilterUtil()
        {

        }

        /// <summary>
        /// Generate the filter clause base on the provided list of ids.
        /// Usually used for filtering with the allotments
        /// </summary>
        /// <param name="field">The field to be filterred</param>
        /// <param name="idxs">The collection of ids use to filter</param>
        /// <returns>The filter string in the sql command</returns>
        public static string PrepareIdxsFilterInclude(string field, ICollection idxs)
        {
            // With more than 4 ids an IN list is built; with 1 to 4, ORed equalities. An empty
            // collection returns "".
            StringBuilder sb = new StringBuilder();
            bool fl = true;
            int loopCounter = 0;
            if (idxs.Count > 4)
            {
                sb.Append(" (");
                sb.Append(field);
                sb.Append(" In (");
                foreach (int iS in idxs)
                {
                    // At most 501 ids go in one list; further ids start another In list.
                    if (loopCounter == 501)
                    {
                        sb.Append(") or ");
                        sb.Append(field);
                        sb.Append(" In (");
                        fl = true;
                        loopCounter = 0;
                    }
                    if (!fl)
                    {
                        sb.Append(",");
                    }
                    sb.Append(iS);
                    fl = false;
                    loopCounter++;
                }
                sb.Append(")) ");
            }
            else if (idxs.Count > 0)
            {
                sb.Append(" (");
                foreach (int iS in idxs)
                {
                    if (!fl)
                    {
                        sb.Append(" or ");
                    }
                    sb.Append(field);
                    sb.Append(" = ");
                    sb.Append(iS);
                    fl = false;
                }
                sb.Append(") ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Exclude.  This is for the allotment case
        /// Generate the filter clause base on the provided list of ids.
        /// Usually used for filtering with the allotments
        /// </summary>
        /// <param name="field">The field to be filterred</param>
        /// <param name="idxs">The collection of ids use to filter</param>
        /// <returns>The filter string in the sql command</returns>
        public static string PrepareIdxsFilterExclude(string field, ICollection idxs)
        {
            // The same shape as the include list, but with NOT IN or ANDed <>; an empty collection
            // returns "".
            StringBuilder sb = new StringBuilder();
            bool fl = true;

            int loopCounter = 0;
            if (idxs.Count > 4)
            {
                sb.Append(" (");
                sb.Append(field);
                sb.Append(" Not In (");
                foreach (int iS in idxs)
                {
                    // At most 501 ids go in one list; further ids start another Not In list.
                    if (loopCounter == 501)
                    {
                        sb.Append(") and ");
                        sb.Append(field);
                        sb.Append(" Not In (");
                        fl = true;
                        loopCounter = 0;
                    }
                    if (!fl)
                    {
                        sb.Append(",");
                    }
                    sb.Append(iS);
                    fl = false;
                    loopCounter++;
                }
                sb.Append(")) ");
            }
            else if (idxs.Count > 0)
            {
                sb.Append(" (");
                foreach (int iS in idxs)
                {
                    if (!fl)
                    {
                        sb.Append(" and ");
                    }
                    sb.Append(field);
                    sb.Append(" <> ");
                    sb.Append(iS);
                    fl = false;
                }
                sb.Append(") ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Generate the filter clause base on the TV UHF/VHF channel stored in Single and multi-channel
        /// fields of digital plans
        /// </summary>
        /// <param name="currCh">The list of integer of the Channel-index </param>
        /// <param name="xSingle">The single channel filter field</param>
        /// <param name="xMulti">The multi-channel filter field</param>
        /// <returns>The filter string in the sql command</returns>
        public static string PrepareSingleAndMultiChFilter(ArrayList currCh, string xSingle,
            string xMulti, string xMultiAll, bool isUHF)
        {
            StringBuilder sb = new StringBuilder();
            bool fl = true;
            // An empty channel list matches no record.
            if (currCh.Count == 0)
            {
                return " (1 = 0) ";
            }
            sb.Append(" (");
            foreach (int iS in currCh)
            {
                if (fl)
                {
                    fl = false;
                }
                else
                {
                    sb.Append(" or ");
                }
                sb.Append(" (");
                sb.Append(xSingle);
                sb.Append(" = ");
                sb.Append(iS);
                sb.Append(") ");
            }
            // only for digital. 
            if (xMulti != null && xMulti.Length > 0)
            {
                sb.Append(" or ");
                sb.Append(PrepareMultiChFilter(currCh, xMulti, xMultiAll, isUHF));
            }

            sb.Append(") ");
            return sb.ToString();
        }

        /// <summary>
        /// Generate the filter clause base on the TV UHF/VHF channel
        /// </summary>
        /// <param name="l">The list of integer of the Channel-index </param>
        /// <param name="x">The field of interest of the filtering </param>
        /// <returns>The filter string in the sql command</returns>
        public static string PrepareChannelFilter(ArrayList l, string x)
        {
            // The list must be non-empty and sorted ascending; l[0] throws on an empty list.
            int minTvCh = (int)l[0];
            if (l.Count == 1)
            {
                return string.Format(" ({0} = {1}) ", x, minTvCh);
            }
            int maxTvCh = (int)l[l.Count - 1];
            // With no duplicates, a count equal to the span means the channels are contiguous, so
            // a BETWEEN-style range is used. Example: 21,22,23 gives x >= 21 and x <= 23.
            if (l.Count == maxTvCh - minTvCh + 1)
            {
                return string.Format(" ({0} >= {1} and {0} <= {2}) ", x, minTvCh, maxTvCh);
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" (");
            sb.Append(x);
            sb.Append(" = ");
            sb.Append(minTvCh);
            for (int i = 1; i < l.Count; i++)
            {
                int ch1 = (int)l[i];
                sb.Append(" or ");
                sb.Append(x);
                sb.Append("  = ");
                sb.Append(ch1);
            }
            sb.Append(") ");
            return sb.ToString();
        }

        /// <summary>
        /// Generate the filter clause base on the TV UHF/VHF channel
        /// for multichannel digital plans
        /// </summary>
        /// <param name="currCh">The list of integer of the Channel-index </param>
        /// <param name="x">The field of interest of the filtering </param>
        /// <returns>The filter string in the sql command</returns>
        public static string PrepareMultiChFilter(ArrayList currCh, string x, string xAll, bool isUHF)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" (");
            // For UHF, records flagged as using all channels match regardless of the list.
            if (isUHF)
            {
                sb.Append(" (");
                sb.Append(xAll);
                sb.Append(" = 1) or ");
            }
            sb.Append(" ((");
            sb.Append(x);
            sb.Append(" = 1) and ( ");

            bool foundfirstCh = false;
            foreach (int iS in currCh)
            {
                if (!foundfirstCh)
                {
                    foundfirstCh = true;
                }
                else
                {
                    sb.Append(" or ");
                }
                sb.Append(" (");
                sb.Append(x);
                // The column name is the field name followed by the channel number, for example
                // multi_ac plus 25 gives multi_ac25.
                sb.Append(iS);
                sb.Append(" = 1) ");
            }
            sb.Append("))) ");
            return sb.ToString();
        }

        /// <summary>
        /// Concatenate parts of the filter with the proper 'and' string if the 
        /// are more parts needed
        /// </summary>
        /// <param name="part1">Previous part of the filter</param>
        /// <param name="part2">current part of the filter</param>
        /// <returns>Concatenated filter</returns>
        public static string ConcatFilter(string part1, string part2)
        {
            // An empty part is dropped, so no dangling "and" is produced.
            if (part1.Length > 0)
            {
                if (part2.Length > 0)
                {
                    return part1 + " and " + part2;
                }
                return part1;
            }
            return part2;
        }

        /// <summary>
        /// Escaping special characters
        /// Take care of the begining and ending wildcard
        /// </summary>
        /// <param name="filter">The string field to filter which
        /// can contain special characters, warrented escaping</param>
        /// <returns>The string field with the proper escape codes</returns>
        public static string EscapeStringFieldFilter(string filter)
        {
            char[] cc = filter.ToCharArray();
            StringBuilder sb = new StringBuilder();
            bool addTail = false;
            int i2 = 0;
            int length = cc.Length;
            // A leading * or % is kept as is, so it still works as a wildcard.
            if (filter.StartsWith("*") || filter.StartsWith("%"))
            {
                //already appended
                i2 = 1;
                sb.Append(cc[0]);
            }
            // SQL wildcard
            if (filter.EndsWith("*") || filter.EndsWith("%"))
            {
                length = cc.Length - 1;
                // A filter that is only "*" or "%" is not given the tail twice.
                if (length != i2)
                {
                    addTail = true;
                }
            }
            
            for (int i = i2; i < length; i++)
            {
                // The quote is doubled first, so it is never bracketed.
                if ('\'' == cc[i])
                {
                    sb.Append("''");
                }
                else if (null != specialChars[cc[i]])
                {
                    sb.Append("[");
                    sb.Append(cc[i]);
                    sb.Append("]");
                }
                else
                {
                    sb.Append(cc[i]);
                }
            }
            if (addTail)
            {
                // cc[length] is the trailing wildcard, which was left out of the loop.
                sb.Append(cc[length]);
            }
            return sb.ToString();

        }

        /// <summary>
        /// If the selection is over range, reprocess the filter to shortcut
        /// the quertion submitted.  That is to alter the filter for dp1461
        /// </summary>
        /// <param name="filter">the original filter for search assignment based on frequency</param>
        /// <returns>the new filter</returns>
        public static string ReprocessFilterWithFreq(string filter, bool isUHF)
        {
            StringBuilder sb = new StringBuilder();
            string part1 = "";
            string part2 = "";

            // This parsing depends on the exact text that the frequency filter template produces,
            // including the spacing in the fixed offsets 12 and 17; a changed template breaks it.
            int pos8 = filter.IndexOf("AND");
            int pos1 = filter.IndexOf("freq_max");
            if (pos8 < pos1)
            {
                // Anything before the frequency group is kept as part1.
                part1 = filter.Substring(0, filter.LastIndexOf("( (", pos1) - 1);
            }
            int pos2 = filter.IndexOf("AND", pos1);
            int pos3 = filter.IndexOf("AND", pos2 + 1);
            int pos4 = filter.IndexOf("AND", pos3 + 1);
            int pos5 = filter.IndexOf("AND", pos4 + 1);
            int pos6 = filter.IndexOf("AND", pos5 + 1);

            // A sixth AND means there are more conditions after the frequency group; they are kept
            // as part2.
            if (pos6 > -1)
            {
                part2 = filter.Substring(filter.IndexOf("))", pos5) + 3);
            }

            int len1 = 12;
            string freq1 = filter.Substring(pos1 + len1, pos2 - pos1 - len1);

            // The SQL text always uses a dot as decimal separator, so it is parsed invariantly.
            double freqVal1 = Double.Parse(freq1.Trim(), CultureInfo.InvariantCulture);
            int len2 = 17;
            string freq2 = filter.Substring(pos5 + len2, filter.IndexOf("))", pos5) - pos5 - len2);

            double freqVal2 = Double.Parse(freq2.Trim(), CultureInfo.InvariantCulture);

            if (part1.Length == 0 && part2.Length == 0)
            {
                // A full VHF or UHF band with no other conditions needs no filter at all.
                if ((freqVal1 == 174.0 && freqVal2 == 230.0) ||
                    (freqVal1 == 470.0 && freqVal2 == 862.0))
                {
                    return "";
                }
                part1 = " WHERE ";
            }
            else if (part1.Length == 0)
            {
                if ((freqVal1 == 174.0 && freqVal2 == 230.0) ||
                    (freqVal1 == 470.0 && freqVal2 == 862.0))
                {
                    // Drops part2's leading AND, so the rest can follow WHERE.
                    return " WHERE " + part2.Substring(part2.IndexOf("AND") + 3);
                }
                part1 = " WHERE ";
            }

            // The frequency span is turned into channel indices, and the filter is rebuilt on the
            // z channel columns.
            ArrayList l = isUHF ? ChannelUtilUHF.GetCompressedChIdxsList(freqVal1, freqVal2, false) : 
                ChannelUtilVHF_DP.GetChIdxsList(freqVal1, freqVal2, false);
            string part3 = PrepareSingleAndMultiChFilter(l, "z.ch_idx_ac",
                "z.multi_ac", "z.is_multi_all_ac", isUHF);
            sb.Append(part1);
            sb.Append(" ");
            sb.Append(part3);
            sb.Append(" ");
            sb.Append(part2);
            return sb.ToString();
        }

        /// <summary>
        /// Prepare the terrakey in filter
        /// </summary>
        public static string GetTerrakeyIn(List<int> tks)
        {
            // Returns "" for null or empty input, so no WHERE clause is emitted.
            if (tks == null || tks.Count == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" WHERE t.terrakey IN (");
            bool fl = true;
            foreach (int l in tks)
            {
                if (fl)
                {
                    fl = false;
                }
                else
                {
                    sb.Append(',');
                }
                sb.Append(l);
            }
            sb.Append(')');
            sb.Append(' ');
            return sb.ToString();

        }

    } // End of Class
}
