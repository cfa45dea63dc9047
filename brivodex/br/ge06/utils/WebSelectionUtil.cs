/*
 * Builds a SQL condition that keeps rows whose t.freq_min to t.freq_max range overlaps a requested
 * range, writing each bound as invariant number text or NULL.
 */
using System.Globalization;

namespace brivodex.br.ge06.utils
{
    public static class WebSelectionUtil
    {
        /// <summary>
        /// Four ORed tests: row max in (min, max], row min in [min, max), row covering the request,
        /// row inside it. With 100 and 200, a row from 50 to 150 passes the first test, one from 50
        /// to 300 the third, and one from 50 to 100 only touches and fails all four.
        /// </summary>
        public static string getFreqRangeFilter(string freqMin, string freqMax)
        {
            string filter = "";
            filter = " (";
            filter += " ( t.freq_max >  ";
            filter += toSqlNumber(freqMin);
            filter += " AND t.freq_max <= ";
            filter += toSqlNumber(freqMax);
            filter += ")";


            filter += " OR ";
            filter += " ( t.freq_min >=  ";
            filter += toSqlNumber(freqMin);
            filter += " AND t.freq_min < ";
            filter += toSqlNumber(freqMax);
            filter += ")";

            filter += " OR ";
            filter += " ( t.freq_min <=  ";
            filter += toSqlNumber(freqMin);
            filter += " AND t.freq_max >= ";
            filter += toSqlNumber(freqMax);
            filter += ")";

            filter += " OR ";
            filter += " ( t.freq_min >=  ";
            filter += toSqlNumber(freqMin);
            filter += " AND t.freq_max <= ";
            filter += toSqlNumber(freqMax);
            filter += ")";


            filter += ")";


            return filter;
        }

        /// <summary>
        /// Bad, NaN or infinite input becomes NULL, and since every clause uses both bounds the
        /// condition is never true; "1,5" gives NULL, not 1.5.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            double number;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                return number.ToString("R", CultureInfo.InvariantCulture);
            }
            return "NULL";
        }
    }
}
