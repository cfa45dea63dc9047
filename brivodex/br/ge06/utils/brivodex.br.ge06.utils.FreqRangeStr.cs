/*
 * Represents a closed frequency range so that it can be compared exactly. Each end is formatted at
 * eight decimals and split into an integer part and an eight-digit decimal string. Overlaps and
 * Contains compare those pieces instead of raw doubles. Merge collapses a list of overlapping
 * ranges, and equality and hashing use the "min,max" text built in the constructor.
 */
using System;

using System.Text;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
	public class FreqRangeStr
	{

        protected int freqMinInt;
        protected int freqMaxInt;
        protected string freqMinDecimals;
        protected string freqMaxDecimals;

        private double _freqMin;
        private double _freqMax;

        /// <summary>
        /// Always joins the pieces with '.', whatever separator the current culture used when
        /// formatting.
        /// </summary>
        public string FreqMin
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(freqMinInt);
                sb.Append('.');
                sb.Append(freqMinDecimals);
                return sb.ToString();
            }
        }

        public string FreqMax
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(freqMaxInt);
                sb.Append('.');
                sb.Append(freqMaxDecimals);
                return sb.ToString();
            }
        }

        protected string str = "";

        public FreqRangeStr(double __freqMin, double __freqMax)
        {

            _freqMin = __freqMin;
            _freqMax = __freqMax;

            // Formatting uses the current culture, so the separator may be '.' or ','; the split
            // below accepts both.
            String freqMin = _freqMin.ToString("F8");
            String freqMax = _freqMax.ToString("F8");

            // Rejects values that need a ninth decimal. 470.5 formats as "470.50000000" and
            // "470.500000000" and passes. 470.123456789 gives "470.12345679" plus "0" against
            // "470.123456789" and throws ArgumentException.
            if (_freqMin.ToString("F9") != freqMin + "0" ||
                _freqMax.ToString("F9") != freqMax + "0")
            {
                // precision is low
                throw new System.ArgumentException();
            }

            String[] freqMinNums = freqMin.Split(new char[] { '.', ',' });
            String[] freqMaxNums = freqMax.Split(new char[] { '.', ',' });

            freqMinInt = int.Parse(freqMinNums[0]);
            freqMaxInt = int.Parse(freqMaxNums[0]);
            freqMinDecimals = freqMinNums[1];
            freqMaxDecimals = freqMaxNums[1];


			StringBuilder sb = new StringBuilder();
			sb.Append(freqMinInt);
			sb.Append('.');
			sb.Append(freqMinDecimals);
			sb.Append(',');
			sb.Append(freqMaxInt);
			sb.Append('.');
			sb.Append(freqMaxDecimals);
			str = sb.ToString();
        }

        public virtual bool Overlaps(FreqRangeStr freqRange2)
        {
            // && binds tighter than ||, so this reads as (max reaches the other's min and min
            // reaches the other's max) or either range contains the other. Ends are inclusive, so
            // 470–478 and 478–486 overlap.
            return
         (freqMaxInt > freqRange2.freqMinInt ||
          (freqMaxInt == freqRange2.freqMinInt &&
           freqMaxDecimals.CompareTo(freqRange2.freqMinDecimals) >= 0))
         &&
         (freqMinInt < freqRange2.freqMaxInt ||
          (freqMinInt == freqRange2.freqMaxInt &&
           freqMinDecimals.CompareTo(freqRange2.freqMaxDecimals) <= 0))
         ||
            Contains(freqRange2) || freqRange2.Contains(this);
        }


        /// <summary>
        /// <p>Return if the <code>freqRange</code> is contained in the white space.</p>
        /// </summary>
        public virtual bool Contains(FreqRangeStr freqRange2)
        {
            // The decimal strings always have eight digits, so comparing them as strings follows
            // numeric order; this comparison is used only when the integer parts tie.
            return
             (freqMinInt < freqRange2.freqMinInt ||
              (freqMinInt == freqRange2.freqMinInt &&
               freqMinDecimals.CompareTo(freqRange2.freqMinDecimals) <= 0))
              &&
             (freqMaxInt > freqRange2.freqMaxInt ||
              (freqMaxInt == freqRange2.freqMaxInt &&
               freqMaxDecimals.CompareTo(freqRange2.freqMaxDecimals) >= 0));
        }

        /// <summary>
        /// <p>Return if the <code>freqRange</code> is contained in the white space.</p>
        /// </summary>
        public virtual bool Contains(double _freq)
        {
            // Follows the same precision rule as the constructor, so a value that needs a ninth
            // decimal throws instead of returning false.
            String freq = _freq.ToString("F8");
            if (_freq.ToString("F9") != freq + "0")
            {
                // precision is low
                throw new System.ArgumentException();
            }
            String[] nums = freq.Split(new char[] { '.', ',' });
            int freqInt = int.Parse(nums[0]);
            String freqDecimals = nums[1];

            return
             (freqInt > freqMinInt ||
              (freqInt == freqMinInt &&
               freqDecimals.CompareTo(freqMinDecimals) >= 0))
              &&
             (freqInt < freqMaxInt ||
              (freqInt == freqMaxInt &&
               freqDecimals.CompareTo(freqMaxDecimals) <= 0));
        }

        public override bool Equals(object obj)
        {
            // Two ranges are equal when their "min,max" texts match, so ranges built from the same
            // doubles are equal and share a hash.
            return obj is FreqRangeStr && str == obj.ToString();
        }

        public override int GetHashCode()
        {
            return str.GetHashCode();
        }

        public override string ToString()
        {
            return str;
        }

        /// <summary>
        /// <p>Merges <code>FreqRangeStr</code>s that contain themselves several times.</p>
        /// </summary>
        public static List<FreqRangeStr> Merge(List<FreqRangeStr> frs)
        {
            // An empty list throws; recursive calls always pass at least one range.
            if (frs.Count == 0)
            {
                throw new ArgumentException();
            }

            List<FreqRangeStr> mergedFrs = new List<FreqRangeStr>();
            mergedFrs.Add(frs[0]);

            for (int i = 1; i < frs.Count; i ++)
            {
                bool inserted = false;
                bool skip = false;

                for (int j = 0; j < mergedFrs.Count; j ++)
                {
                    // Because of the break, only the first overlapping merged range is handled for
                    // each input.
                    if (frs[i].Overlaps(mergedFrs[j]))
                    {
                        // if frs[i] is contains in mergedFrs[j], do nothing so as to not enter in loop 
                        if (mergedFrs[j].Contains(frs[i]))
                        {
                            skip = true;
                        }
                        else
                        {
                            mergedFrs[j] = FreqRangeStr.Merge(mergedFrs[j], frs[i]);
                            inserted = true;
                        }
                        break;
                    }
                }

                if (!skip && !inserted)
                {
                    // add as a new element in merged frs
                    mergedFrs.Add(frs[i]);
                }
            }

            // Passes repeat until one ends with as many ranges as it started with, because merging
            // can make ranges that were separate overlap. For example, 470–478, 486–494, 476–488
            // becomes 470–488 and 486–494 on the first pass and 470–494 on the second. The third
            // pass, with one range, returns it.
            if (mergedFrs.Count == frs.Count)
            {
                // list was not changed
                return mergedFrs;
            }
            else
            {
                // list must be re-processed in order to find more merge candidates
                return FreqRangeStr.Merge(mergedFrs);
            }
        }

        private static FreqRangeStr Merge(FreqRangeStr a, FreqRangeStr b)
        {
            // Rebuilds the range from the original doubles, so the combined range goes through the
            // same precision check.
            return new FreqRangeStr(Math.Min(a._freqMin, b._freqMin), Math.Max(a._freqMax, b._freqMax));
        }

        public bool Is8MHz
        {
            get
            {
                // Rounding the difference to eight decimals absorbs floating error in the
                // subtraction; 482 minus 474 gives "8.00000000" and returns true.
                string dif = (_freqMax - _freqMin).ToString("F8", System.Globalization.CultureInfo.InvariantCulture);
                return dif == "8.00000000";
            }
        }
    }

}
