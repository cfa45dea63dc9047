using System;
using System.IO;
using System.Globalization;

using brivodex.br.ge06.utils;

namespace brivodex.br.ge06
{
    /// <summary>
    /// The part of ResultFileRewriter that the incompatibility readers and the text exports share:
    /// the direction codes of the result files, the counter slots per direction, and the column
    /// reformatting of tab-delimited upload files.
    /// </summary>
    public partial class ResultFileRewriter
    {
        /// <summary>
        /// Direction of an incompatibility result file; the value is the number in the file name
        /// (read44, read54, read64, read74, read84).
        /// </summary>
        public class Field
        {
            public const int INCOMPAT_44 = ResultFileDefs.DIGITAL_WANTED_ANALOG_INTERFERING;
            public const int INCOMPAT_54 = ResultFileDefs.DIGITAL_INTERFERING_ANALOG_WANTED;
            public const int INCOMPAT_64 = ResultFileDefs.DIGITAL_WANTED_OS_INTERFERING;
            public const int INCOMPAT_74 = ResultFileDefs.DIGITAL_2_DIGITAL;
            public const int INCOMPAT_84 = ResultFileDefs.DIGITAL_INTERFERING_OS_WANTED;
        }

        // slot of a direction in the per-direction counters (incompats, read, incompatsHash...)
        protected const int TX44 = ReqUtil.IC_44;
        protected const int RX54 = ReqUtil.IC_54;
        protected const int TX64 = ReqUtil.IC_64;
        protected const int RX84 = ReqUtil.IC_84;
        protected const int UT = ReqUtil.IC_74;

        protected const string NULL_MARKER = "]^NULL^[";

        /// <summary>
        /// Rewrites one tab-delimited file in place: every column is reformatted by the style at its
        /// position (one style per column, in file order), then the lines are sorted. With noCR the
        /// lines end with "\n" only.
        /// </summary>
        public static void SortAndReformatTabDelimitedColumns(String fileName, ColumnReformatStyle[] styles, bool noCR)
        {
            String fileNameReformatted = fileName + ".reformat";
            FileStream fs_w = null;
            StreamWriter sw = null;
            FileStream fs_r = null;
            StreamReader sr = null;
            int lines = 0;

            try
            {
                if (File.Exists(fileNameReformatted))
                {
                    File.Delete(fileNameReformatted);
                }
                fs_w = new FileStream(fileNameReformatted, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs_w, System.Text.Encoding.Default);
                if (noCR) sw.NewLine = "\n";

                fs_r = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                while (sr.Peek() > -1)
                {
                    String line = sr.ReadLine();
                    String[] parts = line.Split(TAB);
                    if (parts.Length != styles.Length)
                    {
                        throw new ApplicationException("expected " + styles.Length + " columns, found " + parts.Length + " in file: " + fileName);
                    }
                    for (int i = 0; i < parts.Length; ++i)
                    {
                        if (i > 0)
                        {
                            sw.Write('\t');
                        }
                        ReformatColumn(fileName, sw, parts[i], styles[i]);
                    }
                    sw.WriteLine();
                    ++lines;
                }
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }

            sw = null; fs_w = null; sr = null; fs_r = null;
            try
            {
                fs_r = new FileStream(fileNameReformatted, FileMode.Open, FileAccess.Read);
                long bytes = fs_r.Length;
                sr = new StreamReader(fs_r, System.Text.Encoding.Default);

                fs_w = new FileStream(fileName, FileMode.Truncate, FileAccess.Write);
                sw = new StreamWriter(fs_w, System.Text.Encoding.Default);
                if (noCR) sw.NewLine = "\n";

                if (lines > 0)
                {
                    SortAndRewrite(sr, sw, lines, bytes);
                }
            }
            finally
            {
                if (sr != null) sr.Close();
                if (fs_r != null) fs_r.Close();
                if (sw != null) sw.Close();
                if (fs_w != null) fs_w.Close();
            }
            File.Delete(fileNameReformatted);
        }

        /// <summary>
        /// Writes one column value in the given style. The value comes padded as the text export
        /// wrote it; NULL comes as the marker "]^NULL^[". NONE writes it unchanged; the other
        /// styles write the trimmed value in their format (invariant culture, '.' decimals) and keep
        /// the marker for NULL, except M1 (NULL as -1) and INT_ON_ZERO (NULL as 0); INT and the
        /// fixed-width styles do not accept NULL.
        /// LFMF_DATE leaves a value that is not a date as it is.
        /// </summary>
        private static void ReformatColumn(String fileName, StreamWriter sw, String part, ColumnReformatStyle style)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            String trimmed = part.Trim();
            bool isNull = trimmed == NULL_MARKER;
            switch (style)
            {
                case ColumnReformatStyle.NONE:
                    sw.Write(part);
                    return;
                case ColumnReformatStyle.DoubleAs2_0: ReformatDouble(fileName, sw, part, 2, 0); return;
                case ColumnReformatStyle.DoubleAs3_0: ReformatDouble(fileName, sw, part, 3, 0); return;
                case ColumnReformatStyle.DoubleAs5_1: ReformatDouble(fileName, sw, part, 5, 1); return;
                case ColumnReformatStyle.DoubleAs8_2: ReformatDouble(fileName, sw, part, 8, 2); return;
                case ColumnReformatStyle.DoubleAs8_3: ReformatDouble(fileName, sw, part, 8, 3); return;
                case ColumnReformatStyle.DoubleAs8_4: ReformatDouble(fileName, sw, part, 8, 4); return;
                case ColumnReformatStyle.DoubleAs10_5: ReformatDouble(fileName, sw, part, 10, 5); return;
                case ColumnReformatStyle.DoubleAs10_6: ReformatDouble(fileName, sw, part, 10, 6); return;
            }
            if (isNull)
            {
                switch (style)
                {
                    case ColumnReformatStyle.M1:
                        sw.Write("-1");
                        return;
                    case ColumnReformatStyle.INT_ON_ZERO:
                        sw.Write("0");
                        return;
                    case ColumnReformatStyle.INT_OR_NULL:
                    case ColumnReformatStyle.DOUBLE:
                    case ColumnReformatStyle.DEC:
                    case ColumnReformatStyle.EXP:
                    case ColumnReformatStyle.PREC_2:
                    case ColumnReformatStyle.LAT:
                    case ColumnReformatStyle.ANGLE:
                    case ColumnReformatStyle.GAIN:
                    case ColumnReformatStyle.LONG:
                    case ColumnReformatStyle.LFMF_DATE:
                        sw.Write(NULL_MARKER);
                        return;
                    default:
                        throw new ApplicationException("cannot write " + style + " (null) in file: " + fileName);
                }
            }
            if (trimmed.Length < 1)
            {
                throw new ApplicationException("cannot write " + style + " (too short) in file: " + fileName);
            }
            String s;
            switch (style)
            {
                case ColumnReformatStyle.INT:
                case ColumnReformatStyle.INT_OR_NULL:
                case ColumnReformatStyle.INT_ON_ZERO:
                case ColumnReformatStyle.M1:
                    s = int.Parse(trimmed, ci).ToString(ci);
                    break;
                case ColumnReformatStyle.LONG:
                    s = long.Parse(trimmed, ci).ToString(ci);
                    break;
                case ColumnReformatStyle.LFMF_TERRAKEY:
                    // right-aligned, so that the text sort of the lines is the numeric one
                    s = int.Parse(trimmed, ci).ToString(ci).PadLeft(10);
                    break;
                case ColumnReformatStyle.INT_PAD:
                    s = int.Parse(trimmed, ci).ToString("0000", ci);
                    break;
                case ColumnReformatStyle.DEG3:
                    s = int.Parse(trimmed, ci).ToString("000", ci);
                    break;
                case ColumnReformatStyle.DOUBLE:
                    s = double.Parse(trimmed, ci).ToString("R", ci);
                    break;
                case ColumnReformatStyle.DEC:
                    s = double.Parse(trimmed, ci).ToString("0.###############", ci);
                    break;
                case ColumnReformatStyle.EXP:
                    s = double.Parse(trimmed, ci).ToString("0.00000E+0", ci);
                    break;
                case ColumnReformatStyle.PREC_2:
                case ColumnReformatStyle.GAIN:
                    s = double.Parse(trimmed, ci).ToString("0.00", ci);
                    break;
                case ColumnReformatStyle.ANGLE:
                    s = double.Parse(trimmed, ci).ToString("0.0", ci);
                    break;
                case ColumnReformatStyle.LAT:
                    s = double.Parse(trimmed, ci).ToString("0.000000", ci);
                    break;
                case ColumnReformatStyle.PREC_14_8:
                    s = double.Parse(trimmed, ci).ToString("0.00000000", ci).PadLeft(14);
                    break;
                case ColumnReformatStyle.LFMF_DATE:
                    // the upload writes yyyy.MM.dd; the LF/MF files take dd.MM.yyyy. The callers
                    // also put this style on a column that holds no date (lfmf_terra's 18th,
                    // freq_assgn): such a value is written as it is.
                    DateTime d;
                    if (!DateTime.TryParseExact(trimmed, "yyyy.MM.dd", ci, DateTimeStyles.None, out d))
                    {
                        sw.Write(part);
                        return;
                    }
                    s = d.ToString("dd.MM.yyyy", ci);
                    break;
                case ColumnReformatStyle.Int32As1: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString(ci), 1); break;
                case ColumnReformatStyle.Int32As5: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString(ci), 5); break;
                case ColumnReformatStyle.Int32As7: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString(ci), 7); break;
                case ColumnReformatStyle.Int32As8: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString(ci), 8); break;
                case ColumnReformatStyle.Int32As8PaddedTo2: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString("00", ci), 8); break;
                case ColumnReformatStyle.Int32As8PaddedTo3: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString("000", ci), 8); break;
                case ColumnReformatStyle.Int32As8PaddedTo4: s = FitRight(fileName, style, int.Parse(trimmed, ci).ToString("0000", ci), 8); break;
                case ColumnReformatStyle.DoubleAs15_7e:
                    s = FitRight(fileName, style, double.Parse(trimmed, ci).ToString("0.0000000E+00", ci), 15);
                    break;
                case ColumnReformatStyle.DoubleAs15_7e_recalculateDegDecimal:
                    // the column holds radians; written as decimal degrees
                    s = FitRight(fileName, style, (double.Parse(trimmed, ci) * 180.0 / Math.PI).ToString("0.0000000E+00", ci), 15);
                    break;
                case ColumnReformatStyle.DoubleAs15_7e_recalculateRdn:
                    // the column holds decimal degrees; written as radians
                    s = FitRight(fileName, style, (double.Parse(trimmed, ci) * Math.PI / 180.0).ToString("0.0000000E+00", ci), 15);
                    break;
                default:
                    throw new ApplicationException("unknown column style " + style + " in file: " + fileName);
            }
            sw.Write(s);
        }

        private static String FitRight(String fileName, ColumnReformatStyle style, String s, int width)
        {
            if (s.Length > width)
            {
                throw new ApplicationException("cannot write " + style + " (too long) in file: " + fileName);
            }
            return s.PadLeft(width);
        }
    }
}
