/*
 * Fixed-capacity bit set of up to 192 bits, stored in three ulong words, with bit i held in word i
 * / 64 at position i % 64. Static tables of single-bit masks and their complements drive Set and
 * Get. And, Or, Xor and Not return new arrays of the same Length, built word by word through the
 * private constructor. Ordering, equality and hashing look only at the three words, not at Length.
 */
using System;

namespace brivodex.br.ge06.utils
{
    public class FastBitArray : IComparable
    {
        private const int MAX = 192;

        public static ulong[] POWERS_OF_2 = new ulong[64];
        public static ulong[] NEG_POWERS_OF_2 = new ulong[64];

        /// <summary>
        /// POWERS_OF_2[i] is 2 to the power i, with index 63 the top ulong bit. NEG_POWERS_OF_2[i]
        /// has every bit except i set, so an AND with it clears just that one bit.
        /// </summary>
        static FastBitArray()
        {
            POWERS_OF_2[0] = 1;
            for (int i = 1; i < POWERS_OF_2.Length; i++)
            {
                POWERS_OF_2[i] = 2 * POWERS_OF_2[i - 1];
            }

            for (int i = 0; i < POWERS_OF_2.Length; i++)
            {
                NEG_POWERS_OF_2[i] = ~POWERS_OF_2[i];
            }
        }

        private int size;
        private ulong[] data = new ulong[MAX / 64];

        /// <summary>
        /// The words start at zero from the field initializer; a size above 192 throws.
        /// </summary>
        public FastBitArray(int _size)
        {
            this.size = _size;

            if (size > MAX)
            {
                throw new ArgumentException("max size = " + MAX);
            }
        }

        public FastBitArray(FastBitArray ba)
        {
            this.size = ba.size;

            this.data[0] = ba.data[0];
            this.data[1] = ba.data[1];
            this.data[2] = ba.data[2];
        }

        private FastBitArray(int _size, ulong a, ulong b, ulong c)
        {
            this.size = _size;

            if (size > MAX)
            {
                throw new ArgumentException("max size = " + MAX);
            }

            data[0] = a;
            data[1] = b;
            data[2] = c;
        }

        public int Length
        {
            get { return size; }
        }

        public FastBitArray And(FastBitArray ba)
        {
            if (ba.size != size) throw new ArgumentException("not same Length");

            return new FastBitArray(size, data[0] & ba.data[0], data[1] & ba.data[1], data[2] & ba.data[2]);
        }

        public FastBitArray Or(FastBitArray ba)
        {
            if (ba.size != size) throw new ArgumentException("not same Length");

            return new FastBitArray(size, data[0] | ba.data[0], data[1] | ba.data[1], data[2] | ba.data[2]);
        }

        public FastBitArray Xor(FastBitArray ba)
        {
            if (ba.size != size) throw new ArgumentException("not same Length");

            return new FastBitArray(size, data[0] ^ ba.data[0], data[1] ^ ba.data[1], data[2] ^ ba.data[2]);
        }

        /// <summary>
        /// All 192 bits are inverted, including those at or beyond Length, and those extra bits
        /// then count in CompareTo, Equals, IsAnySet and GetHashCode.
        /// </summary>
        public FastBitArray Not()
        {
            return new FastBitArray(size, ~data[0], ~data[1], ~data[2]);
        }

        /// <summary>
        /// Example: i = 70 gives word 1, offset 6, so true ORs in 64 and false ANDs with its
        /// complement.
        /// </summary>
        public void Set(int i, bool val)
        {
            if (i >= size) throw new IndexOutOfRangeException();

            int comp = i / 64;
            int off = i % 64;
            if (val)
            {
                this.data[comp] |= POWERS_OF_2[off];
            }
            else
            {
                this.data[comp] &= NEG_POWERS_OF_2[off];
            }
        }

        public bool Get(int i)
        {
            if (i >= size) throw new IndexOutOfRangeException();

            int comp = i / 64;
            int off = i % 64;

            return (this.data[comp] & POWERS_OF_2[off]) != 0;
        }

        /// <summary>
        /// Words are compared as unsigned values starting at data[0], so bits 0 to 63 decide first.
        /// Sizes are not compared, and a non-FastBitArray argument throws.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (!(obj is FastBitArray)) throw new ArgumentException("not a FastBitArray");

            FastBitArray ba = (FastBitArray)obj;

            int res = data[0].CompareTo(ba.data[0]);
            if (res == 0) res = data[1].CompareTo(ba.data[1]);
            if (res == 0) res = data[2].CompareTo(ba.data[2]);
            return res;
        }

        /// <summary>
        /// This goes through CompareTo, so an argument of another type throws ArgumentException
        /// instead of returning false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.CompareTo(obj) == 0;
        }

        public bool IsAnySet()
        {
            return this.data[0] > 0 || this.data[1] > 0 || this.data[2] != 0;
        }

        public override int GetHashCode()
        {
            return this.data[0].GetHashCode() ^ this.data[1].GetHashCode() ^ this.data[2].GetHashCode();
        }

        /// <summary>
        /// Character i shows bit i, so bit 0 is leftmost: a Length of 4 with only bit 1 set gives
        /// 0100.
        /// </summary>
        public override string ToString()
        {
            char[] chars = new char[size];
            for (int i = 0; i < size; i++)
            {
                chars[i] = (this.Get(i) ? '1' : '0');
            }
            return new string(chars);
        }
    }
}
