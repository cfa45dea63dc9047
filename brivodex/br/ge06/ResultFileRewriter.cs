/*
 * Rewrites, sorts and reshapes text result files on disk. ReadAndRewriteResultFile and
 * RescanResultFile find a single input file by pattern and stream it through the virtual
 * ReadAndRewrite, which subclasses override. The first writes into an output file that several
 * passes can share through the tables2files map, and the second reads with no writer at all. The
 * static helpers sort a file by line, drop repeated lines or strip trailing tab-separated columns,
 * each working through a .temp copy that replaces the original only after the pass completes.
 * SortAndRewrite is the shared sorter and switches to a run-and-merge sort once the input passes
 * its memory limit.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
    public partial class ResultFileRewriter
    {
        protected bool isUHF;
        /// <summary>
        /// Holds the output table names: the entry at index 1 is used when isUHF is true and index
        /// 0 otherwise. Nothing here assigns it, so it must be set before a rewrite that passes a
        /// tables2files map.
        /// </summary>
        protected String[] TABLE;

        public ResultFileRewriter(bool _isUHF)
        {
            isUHF = _isUHF;
        }

        /// <summary>
        /// Returns whatever ReadAndRewrite returns, which is 0 unless a subclass overrides it. The
        /// filter must match exactly one file in dir; otherwise the method throws before any output
        /// is opened.
        /// </summary>
        public virtual int ReadAndRewriteResultFile(String dir, String filter, String newFile, Hashtable tables2files)
        {
            String[] files = null;
            if (filter != null)
            {
                files = Directory.GetFiles(dir, filter);
            }
            if (files.Length != 1)
            {
                    throw new Exception("file doesn't exist or ambiguous: " + Path.Combine(dir, filter));
            }

            FileStream fs_w = null, fs_r = null;
            StreamWriter sw = null;
            StreamReader sr = null;

            try
            {
                if (files[0] != null)
                {
                    // An existing output file is discarded unless tables2files already maps this
                    // object's table to a file. The first rewrite for a table therefore starts
                    // fresh, and later ones sharing the map append. Example: with two calls
                    // sharing one map and table name, the first deletes a stale file, creates and
                    // registers a new one, and the second finds it registered and appends.
                    if (File.Exists(newFile))
                    {
                        if ((tables2files != null && tables2files[TABLE[isUHF ? 1 : 0]] == null)
                            || tables2files == null)
                        {
                            File.Delete(newFile);
                        }
                    }
                    if (File.Exists(newFile))
                    {
                        fs_w = new FileStream(newFile, FileMode.Append, FileAccess.Write);
                    }
                    else
                    {
                        fs_w = new FileStream(newFile, FileMode.Create, FileAccess.Write);
                        // Registering the table here is what makes later calls for the same table
                        // append instead of delete; Hashtable.Add throws if the key is already
                        // present.
                        if (tables2files != null)
                        {
                            tables2files.Add(TABLE[isUHF ? 1 : 0], newFile);
                        }
                    }
                    sw = new StreamWriter(fs_w, System.Text.Encoding.Default);

                    fs_r = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                    return this.ReadAndRewrite(sr, sw);
                }

                return 0;
            }
            finally
            {
                // Everything is closed in the finally block, so the writer is flushed and the
                // input released even when ReadAndRewrite throws.
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }
        }

        /// <summary>
        /// Passes the file through ReadAndRewrite with a null writer, so overrides must check sw
        /// before writing; the returned value is dropped.
        /// </summary>
        public virtual void RescanResultFile(String dir, String filter)
        {
            String[] files = null;
            if (filter != null)
            {
                files = Directory.GetFiles(dir, filter);
            }
            if (files.Length != 1)
            {
                throw new Exception("file doesn't exist or ambiguous: " + Path.Combine(dir, filter));
            }

            FileStream fs_r = null;
            StreamReader sr = null;

            try
            {
                if (files[0] != null)
                {
                    fs_r = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                    this.ReadAndRewrite(sr, null);
                }
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
            }
        }

        /// <summary>
        /// The default reads nothing and reports 0; subclasses supply the parsing and the writing.
        /// </summary>
        protected virtual int ReadAndRewrite(StreamReader sr, StreamWriter sw)
        {
            return 0;
        }

        protected virtual void Rewrite(StreamWriter sw, Object[] objs)
        {
        }

        //-------------------------------------------------------------------------------------------
        //-------------------------------------------------------------------------------------------
        // sort and/or re-format file
        //-------------------------------------------------------------------------------------------
        //-------------------------------------------------------------------------------------------

        public static void SortAndRewriteResultFile(String dir, String filter)
        {
            String[] files = null;
            if (filter != null)
            {
                files = Directory.GetFiles(dir, filter);
            }
            if (files.Length == 1)
            {
                // A file with fewer than two lines is already in order and is left untouched.
                int lines = ResultFileReader.CountLines(files[0]);
                if (lines < 2) return;

                FileStream fs_w = null;
                StreamWriter sw = null;
                FileStream fs_r = null;
                StreamReader sr = null;
                String resultFile2 = files[0] + ".temp";

                try
                {
                    if (files[0] != null)
                    {
                        if (File.Exists(resultFile2))
                        {
                            File.Delete(resultFile2);
                        }

                        fs_w = new FileStream(resultFile2, FileMode.Create, FileAccess.Write);
                        sw = new StreamWriter(fs_w, System.Text.Encoding.Default);

                        fs_r = new FileStream(files[0], FileMode.Open, FileAccess.Read);
                        long bytes = fs_r.Length;
                        sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                        SortAndRewrite(sr, sw, lines, bytes);

                        // The streams are closed and nulled before the size check, so the temp
                        // file is fully flushed and the finally block does not close them a second
                        // time.
                        if (sr != null) sr.Close();
                        sr = null;
                        if (fs_r != null) fs_r.Close();
                        fs_r = null;
                        if (sw != null) sw.Close();
                        sw = null;
                        if (fs_w != null) fs_w.Close();
                        fs_w = null;

                        // The sorted copy must have exactly as many bytes as the input, or the
                        // method throws and the original is not replaced. This holds when every
                        // input line, the last one included, ends in the newline the writer emits
                        // and the text round-trips through the encoding.
                        if (ResultFileRewriter.GetFileSize(resultFile2) != bytes)
                        {
                            throw new Exception("no longer the same size after sort");
                        }

                        // The original is deleted, and the sorted copy moved into its place, only
                        // after the size check passes.
                        File.Delete(files[0]);
                        File.Move(resultFile2, files[0]);
                    }
                }
                finally
                {
                    if (sr != null) sr.Close();
                    if (fs_r != null) fs_r.Close();
                    if (sw != null) sw.Close();
                    if (fs_w != null) fs_w.Close();
                }
            }
            else
            {
                throw new Exception("file doesn't exist or ambiguous: " + Path.Combine(dir, filter));
            }
        } //SortAndRewriteResultFile()

        /// <summary>
        /// Sorts the file, then keeps only the first line of each run of equal lines; this removes
        /// every duplicate because sorting puts equal lines next to each other. Example: the lines
        /// b, a, b become a, b.
        /// </summary>
        public static void RemoveDuplicateLines(String fileName)
        {
            int lines = ResultFileReader.CountLines(fileName);
            if (lines < 2) return;

            FileStream fs_w = null;
            StreamWriter sw = null;
            FileStream fs_r = null;
            StreamReader sr = null;
            String fileNameNEW = fileName + ".temp";

            if (File.Exists(fileNameNEW))
            {
                File.Delete(fileNameNEW);
            }

            long bytes;

            try
            {
                fs_w = new FileStream(fileNameNEW, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs_w, System.Text.Encoding.Default);

                fs_r = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                bytes = fs_r.Length;
                sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                SortAndRewrite(sr, sw, lines, bytes);

                if (sr != null) sr.Close();
                sr = null;
                if (fs_r != null) fs_r.Close();
                fs_r = null;
                if (sw != null) sw.Close();
                sw = null;
                if (fs_w != null) fs_w.Close();
                fs_w = null;

                if (ResultFileRewriter.GetFileSize(fileNameNEW) != bytes)
                {
                    throw new Exception("no longer the same size after sort");
                }
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }

            String prl = null;

            try
            {
                // The original is truncated and refilled from the sorted temp copy, which is
                // deleted at the end.
                fs_w = new FileStream(fileName, FileMode.Truncate, FileAccess.Write);
                sw = new StreamWriter(fs_w, System.Text.Encoding.Default);

                fs_r = new FileStream(fileNameNEW, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                while (sr.Peek() > -1)
                {
                    String line = sr.ReadLine();
                    // prl holds the last line written, and a line equal to it is skipped.
                    if ((prl == null) || (prl.CompareTo(line) != 0))
                    {
                        sw.WriteLine(line);
                        prl = line;
                    }
                }

                if (sr != null) sr.Close();
                sr = null;
                if (fs_r != null) fs_r.Close();
                fs_r = null;
                if (sw != null) sw.Close();
                sw = null;
                if (fs_w != null) fs_w.Close();
                fs_w = null;

                File.Delete(fileNameNEW);
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }

        } //RemoveDuplicateLines()


        /// <summary>
        /// Drops the last count tab-separated columns from every line by cutting at the count-th
        /// tab from the right. Example: with count 2, the line a, b, c, d joined by tabs has its
        /// last tab at index 5; the loop steps back to the tab at index 3, so a and b with their
        /// tab are written. A count of 0 or 1 removes one column.
        /// </summary>
        public static void RemoveColumnsFromRightSideTabDelimited(String fileName, int count)
        {
            FileStream fs_w = null;
            StreamWriter sw = null;
            FileStream fs_r = null;
            StreamReader sr = null;
            String fileNameNew = fileName + ".temp";

            try
            {
                if (File.Exists(fileNameNew))
                {
                    File.Delete(fileNameNew);
                }

                fs_w = new FileStream(fileNameNew, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs_w, System.Text.Encoding.Default);

                fs_r = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                while (sr.Peek() > -1)
                {
                    String line = sr.ReadLine();
                    int idx = line.LastIndexOf('\t');
                    for (int i = 1; i < count; ++i)
                    {
                        if (idx > -1)
                        {
                            idx = line.LastIndexOf('\t', idx - 1);
                        }
                    }
                    // A line with fewer tabs than count stops the pass with an exception, and the
                    // original is replaced only after every line has been written.
                    if (idx > -1)
                    {
                        sw.WriteLine(line.Substring(0, idx));
                    }
                    else
                    {
                        throw new ApplicationException("no columns to remove");
                    }
                }

                if (sr != null) sr.Close();
                sr = null;
                if (fs_r != null) fs_r.Close();
                fs_r = null;
                if (sw != null) sw.Close();
                sw = null;
                if (fs_w != null) fs_w.Close();
                fs_w = null;
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }

            File.Delete(fileName);
            File.Move(fileNameNew, fileName);
        }

        /// <summary>
        /// Writes every line of sr to sw in the default string order. Input up to 100,000,000 bytes
        /// is sorted in memory. Larger input is split into runs of lines; each run is sorted and
        /// written to its own temporary file, and the runs are then merged. The lines and bytes
        /// arguments must describe the stream, because they size the runs.
        /// </summary>
        protected static void SortAndRewrite(StreamReader sr, StreamWriter sw, int lines, long bytes)
        {
            //allow for up to 100MB in RAM, up to this point:
            int MAX_BYTES = 100000000;
            // chunks is bytes divided by MAX_BYTES, rounded up, and linesAtATime is lines divided
            // by chunks, also rounded up. Example: 250,000,000 bytes and 1,000 lines give 3 chunks
            // of 334 lines each, so the runs hold 334, 334 and 332 lines.
            int chunks = (int)(bytes / MAX_BYTES);
            if (chunks * MAX_BYTES < bytes) chunks++;

            int linesAtATime = lines / chunks;
            if (linesAtATime * chunks < lines) linesAtATime++;

            if (linesAtATime * chunks < lines)
            {
                throw new ApplicationException("error in logic");
            }

            // A single chunk is sorted in memory and needs no temporary files.
            if (chunks == 1)
            {
                List<String> list = new List<String>();
                while (sr.Peek() > -1)
                {
                    String account = sr.ReadLine();
                    list.Add(account);
                }
                list.Sort();
                foreach (String str in list)
                {
                    sw.WriteLine(str);
                }
                return;
            }

            String[] fileNames = new String[chunks];
            FileStream[] fss = new FileStream[chunks];
            StreamWriter[] sws = new StreamWriter[chunks];
            StreamReader[] srs = new StreamReader[chunks];

            try
            {
                // n counts the lines in the run being filled, and idx is that run's slot.
                int n = 0;
                int idx = 0;
                List<String> list = new List<String>();
                while (sr.Peek() > -1)
                {
                    String account = sr.ReadLine();
                    list.Add(account);
                    ++n;
                    if (n == linesAtATime)
                    {
                        // Path.GetRandomFileName gives a bare name, so the run files are created
                        // in the current working directory.
                        fileNames[idx] = Path.GetRandomFileName();
                        fss[idx] = new FileStream(fileNames[idx], FileMode.Create, FileAccess.Write);
                        sws[idx] = new StreamWriter(fss[idx], System.Text.Encoding.Default);

                        list.Sort();
                        foreach (String str in list)
                        {
                            sws[idx].WriteLine(str);
                        }

                        sws[idx].Close();
                        sws[idx] = null;
                        fss[idx].Close();
                        fss[idx] = null;

                        n = 0;
                        ++idx;
                        list = new List<String>();
                    }
                }
                // The lines left over after the last full run become the final run.
                if (n > 0)
                {
                    fileNames[idx] = Path.GetRandomFileName();
                    fss[idx] = new FileStream(fileNames[idx], FileMode.Create, FileAccess.Write);
                    sws[idx] = new StreamWriter(fss[idx], System.Text.Encoding.Default);

                    list.Sort();
                    foreach (String str in list)
                    {
                        sws[idx].WriteLine(str);
                    }

                    sws[idx].Close();
                    sws[idx] = null;
                    fss[idx].Close();
                    fss[idx] = null;
                }
                list = null;

                // The merge expects one run per chunk; if fewer runs were written, the last slot
                // is still empty and this throws.
                if (fileNames[chunks - 1] == null)
                {
                    throw new ApplicationException("not all expected files were created");
                }
                for (idx = 0; idx < chunks; ++idx)
                {
                    fss[idx] = new FileStream(fileNames[idx], FileMode.Open, FileAccess.Read);
                    srs[idx] = new StreamReader(fss[idx], System.Text.Encoding.Default);
                }

                // slist holds the next unwritten line of each open run, mapped to that run's
                // index, so its first entry is the smallest pending line.
                SortedList<String, int> slist = new SortedList<String, int>(new DuplicateKeyComparer());
                bool[] needsReload = new bool[chunks];
                for (idx = 0; idx < chunks; ++idx)
                {
                    needsReload[idx] = true;
                }

                // Each run contributes its first line, and a run file with no lines is closed at
                // once.
                for (idx = 0; idx < chunks; ++idx)
                {
                    if (srs[idx].Peek() > -1)
                    {
                        // The comparer never reports two keys as equal, so the same line text
                        // pending from two chunks at once is held as two separate entries.
                        slist.Add(srs[idx].ReadLine(), idx);
                    }
                    else
                    {
                        srs[idx].Close();
                        srs[idx] = null;
                        fss[idx].Close();
                        fss[idx] = null;
                        needsReload[idx] = false;
                    }
                }
                // Each step writes the smallest pending line, removes it by position and refills
                // from the run it came from; an exhausted run is closed and never refilled. The
                // loop ends when every run is drained.
                while (slist.Count > 0)
                {
                    // Only the run that supplied the written line is flagged, so the loop below
                    // reads at most one new line per step.
                    if (srs[slist.Values[0]] != null)
                    {
                        needsReload[slist.Values[0]] = true;
                    }
                    sw.WriteLine(slist.Keys[0]);
                    slist.RemoveAt(0);
                    for (idx = 0; idx < chunks; ++idx)
                    {
                        if (needsReload[idx])
                        {
                            if (srs[idx].Peek() > -1)
                            {
                                slist.Add(srs[idx].ReadLine(), idx);
                                needsReload[idx] = false;
                            }
                            else
                            {
                                srs[idx].Close();
                                srs[idx] = null;
                                fss[idx].Close();
                                fss[idx] = null;
                                needsReload[idx] = false;
                            }
                        }
                    }
                }
            }
            finally
            {
                for (int i = 0; i < chunks; ++i)
                {
                    if (sws[i] != null) { sws[i].Close(); sws[i] = null; }
                    if (srs[i] != null) { srs[i].Close(); srs[i] = null; }
                    if (fss[i] != null) { fss[i].Close(); fss[i] = null; }
                    // The run files are deleted whether the merge finished or threw.
                    File.Delete(fileNames[i]);
                }
            }
        }

        /// <summary>
        /// Treats equal strings as greater, so SortedList.Add accepts repeated keys. As a
        /// consequence, a lookup by key never finds a match, which is why entries are removed by
        /// position.
        /// </summary>
        private class DuplicateKeyComparer : IComparer<String>
        {
            public int Compare(String x, String y)
            {
                int result = Comparer<String>.Default.Compare(x, y);
                return result == 0 ? 1 : result;
            }
        }

        /// <summary>
        /// Opens the file only to read its length, for the before-and-after size checks.
        /// </summary>
        public static long GetFileSize(String file)
        {
            FileStream fs_r = null;
            try
            {
                fs_r = new FileStream(file, FileMode.Open, FileAccess.Read);
                return fs_r.Length;
            }
            finally
            {
                if (fs_r != null) fs_r.Close();
                fs_r = null;
            }
        }

        protected static char[] TAB = { '\t' };
        /// <summary>
        /// Indexed by the number of decimals, from 0 to 6, to scale a value and then split off its
        /// fractional digits.
        /// </summary>
        protected static double[] DECIMALS_XPLIER = { 1, 10, 100, 1000, 10000, 100000, 1000000 };
        protected static int[] DECIMALS_DIVISOR = { 1, 10, 100, 1000, 10000, 100000, 1000000 };

        /// <summary>
        /// Applies per-file column styles: each key is a file name under dir and is passed with its
        /// styles to the single-file overload.
        /// </summary>
        public static void SortAndReformatTabDelimitedColumns(String dir, Dictionary<string, ColumnReformatStyle[]> forceWidthsForUpload, bool noCR)
        {
            foreach (KeyValuePair<string, ColumnReformatStyle[]> kvp in forceWidthsForUpload)
            {
                ResultFileRewriter.SortAndReformatTabDelimitedColumns(Path.Combine(dir, kvp.Key), kvp.Value, noCR);
            }
        }

        //----------------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------------
        // double formatting
        //----------------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------------
        private static void ReformatDouble(String fileName, StreamWriter sw, String part, int width, int decimals)
        {
            String trimmed = part.Trim();
            // Writes a number right-aligned in width characters with exactly decimals digits after
            // the point; the null marker text is written without being parsed.
            if (trimmed != "]^NULL^[")
            {
                part = trimmed;
                if (part.Length < 1)
                {
                    throw new ApplicationException("cannot write DoubleAs" + width + "_" + decimals + " (too short)  in file: " + fileName);
                }
                // Parsing uses the current culture. The value is scaled to an integer, rounded
                // away from zero, and split into integer and fraction parts by the divisor.
                // Example: 1.05 with 2 decimals becomes 105, giving fraction 5 and integer part 1,
                // and the zero loop pads the result to 1.05.
                double dbl = double.Parse(part);
                bool wasNeg = (dbl < 0);
                int iDbl = (int)System.Math.Round(dbl * DECIMALS_XPLIER[decimals], 0, MidpointRounding.AwayFromZero);
                String fraction = "" + (Math.Abs(iDbl) % DECIMALS_DIVISOR[decimals]);
                part = "" + (iDbl / DECIMALS_DIVISOR[decimals]) + (decimals > 0 ? "." : "");
                for (int j = 0; j < decimals - fraction.Length; ++j)
                {
                    part += "0";
                }
                if (decimals > 0) part += fraction;
                // Integer division truncates toward zero, so a value between -1 and 0 loses its
                // sign. For example, -0.25 with 1 decimal rounds to -3, which gives 0 and fraction
                // 3, and the sign is put back here to make -0.3.
                if (wasNeg && !part.StartsWith("-"))
                {
                    part = "-" + part;
                }

                // A result wider than width throws rather than being cut; a narrower one is
                // left-padded with spaces.
                if (part.Length > width)
                {
                    throw new ApplicationException("cannot write DoubleAs" + width + "_" + decimals + " (too long) in file: " + fileName);
                }
                for (int j = 0; j < width - part.Length; ++j)
                {
                    sw.Write(' ');
                }
                sw.Write(part);
            }
            else
            {
                // The null marker keeps its untrimmed text. If it is wider than width, only its
                // first width characters are written; otherwise it is left-padded the same way a
                // number is.
                while (part.Length > width)
                {
                    sw.Write(part.Substring(0, width));
                    return;
                }
                while (part.Length < width)
                {
                    part = " " + part;
                }
                sw.Write(part);
            }
        }


    } //end of class ResultFileRewriter
}
