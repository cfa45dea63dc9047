/*
 * Rewrites a fixed-column index listing into one line per index, holding that index and the
 * distinct larger indexes linked to it. ReadAndRewrite skips everything before the line for index
 * 1, then parses each indexed line until it has handled the line whose index is maxLinkedIdx. With
 * a null writer, as RescanResultFile passes, the lines are parsed but nothing is written.
 */
using System;
using System.IO;
using brivodex.br.ge06.utils;
using System.Text;
using Iesi.Collections;

namespace brivodex.br.ge06
{
    public class ResultFileRewriter_synth_input2 : ResultFileRewriter
    {
        /// <summary>
        /// The index of the last line to process; its right-aligned text in seven characters marks
        /// the end of the listing.
        /// </summary>
        private int max;
        public ResultFileRewriter_synth_input2(int maxLinkedIdx, bool _isUHF)
            : base(_isUHF)
        {
            max = maxLinkedIdx;
        }

        protected override int ReadAndRewrite(StreamReader sr, StreamWriter sw)
        {
            String line = "";

            // lines to rewrite look like:
            //
            //      1      0                                               .              .
            //      2      0                                               .              .
            //      3      0                                               .              .
            //      4      0                                               .              .
            //      5      0                                               .              .
            //      6      0                                               .              .
            //      7      0                                               .              .
            //      8      0                                               .              .
            //      9      0                                               .              .
            //     10      0                                               .              .
            //     11      0                                               .              .
            //     12      0                                               .              .
            //     13      0                                               .              .
            //     14      0                                               .              .
            //     15      0                                               .              .
            //     16      0                                               .              .
            //     17      0                                               .              .
            //     18      0                                               .              .
            //     19      0                                               .              .
            //     20      0                                               .              .
            //     21      0                                               .              .
            //     22      0                                               .              .
            //     23      0                                               .              .
            //     24      0                                               .              .
            //     25      0                                               .              .


            String str_max = String.Format("{0,7}", max);
            bool gotPairIdx = false; //have we reached the line starting with idx = 1
            bool reachedEnd = false; //have we reached the last line of the file
            // reachedEnd is checked only when the next line is read, so the line that set it is
            // still processed and written.
            while ((line = sr.ReadLine()) != null && !reachedEnd)
            {
                if (!gotPairIdx)
                {
                    // Index 1 right-aligned in seven characters is six blanks followed by a 1, and
                    // no other index starts that way.
                    if (!line.StartsWith("      1"))
                    {
                        continue;
                    }
                    gotPairIdx = true;
                }

                if (line.StartsWith(str_max))
                {
                    reachedEnd = true;
                }

                // Lines shorter than 12 characters are skipped, because the count field at
                // columns 8 to 11 would be missing.
                if (line.Length >= 12)
                {
                    // A right-aligned index always has its last digit at index 6, so a blank there
                    // means the line holds no entry.
                    if (!line.Substring(6, 1).Equals(" "))
                    {
                        StringBuilder sb = new StringBuilder();
                        String idx_str = line.Substring(0, 7).Trim();
                        int idx = int.Parse(idx_str);
                        // When the count is 0 or less, the rest of the line is ignored and only
                        // the index is written.
                        String pir_val_str = line.Substring(8, 4).Trim();
                        int pir_val = int.Parse(pir_val_str);
                        if (sw != null)
                        {
                            sb.AppendFormat("{0,7}", idx);
                        }
                        SortedSet set = null;
                        if (pir_val > 0)
                        {
                            set = new SortedSet();
                            // Everything from index 12 on is split on single blanks, so a run of
                            // blanks produces empty parts, which are skipped. Example: index 3
                            // with count 2 and linked indexes 5 and 1 writes the index followed by
                            // 5, each right-aligned in seven characters, since 1 is not greater
                            // than 3.
                            String linkedStr = line.Substring(12);
                            String[] parts = linkedStr.Split(BLANK);
                            foreach (String part in parts)
                            {
                                if (part.Length > 0)
                                {
                                    int linkedIdx = int.Parse(part);
                                    if (linkedIdx > idx) //there are some weird things in these files  -  some lines have indexes less\greater than those in the index column
                                    {
                                        set.Add(linkedIdx);
                                    }
                                }
                            }
                            // The set drops repeated indexes and yields them in sorted order, so
                            // each larger linked index is written exactly once.
                            foreach (int linkedIdx in set)
                            {
                                sb.AppendFormat("{0, 7}", linkedIdx);
                            }
                        }
                        if (sw != null)
                        {
                            sw.WriteLine(sb.ToString());
                        }
                    }
                }
            }

            // Returns 0 whether or not anything was written.
            return 0;
        }

        protected static char[] BLANK = { ' ' };
    }  // end of class ResultFileRewriter_synth_input2
}
