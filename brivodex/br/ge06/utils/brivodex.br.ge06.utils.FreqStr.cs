/*
 * Wraps a frequency as an integer part and an eight-digit decimal string, built the same way as
 * FreqRangeStr's ends, so values sort and compare exactly. Equality and hashing use the formatted
 * text.
 */
using System;


namespace brivodex.br.ge06.utils
{
	public class FreqStr : IComparable, IComparable<FreqStr>
	{

        protected int freqInt;
        protected string freqDecimals;
        protected string str = "";

        public FreqStr(double _freq)
        {
            str = _freq.ToString("F8");
            // Values that need a ninth decimal throw ArgumentException.
            if (_freq.ToString("F9") != str + "0")
            {
                // precision is low
                throw new System.ArgumentException();
            }
            String[] nums = str.Split(new char[] { '.', ',' });
            freqInt = int.Parse(nums[0]);
            freqDecimals = nums[1];
        }

        public override bool Equals(object obj)
        {
            return obj is FreqStr && str == obj.ToString();
        }

        public override int GetHashCode()
        {
            return str.GetHashCode();
        }

        public override string ToString()
        {
            return str;
        }

        #region IComparable Membros

        public int CompareTo(object obj)
        {
            if (obj is FreqStr)
            {
                return CompareTo((FreqStr)obj);
            }
            // Any argument other than a FreqStr, including null, throws.
            throw new Exception("The method or operation is not implemented.");
        }

        public int CompareTo(FreqStr other)
        {
            // Integer parts decide first; only on a tie are the equal-length decimal strings
            // compared, so 474.5 sorts before 475.0.
            int i = freqInt.CompareTo(other.freqInt);
            if (i != 0)
            {
                return i;
            }
            return freqDecimals.CompareTo(other.freqDecimals);
        }
        #endregion
    }
}
