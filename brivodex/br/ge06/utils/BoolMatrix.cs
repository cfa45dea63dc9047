/*
 * Models a square boolean matrix. BoolMatrix stores the size and diagonal flag. BoolMatrix32
 * allocates vSize rows of vSize bits each, and sets or reads single cells after checking that both
 * indices are below vSize. ToString prints every row as 0s and 1s. BoolMatrixUtil precomputes the
 * 32 single-bit UInt32 masks.
 */
using System;
using System.Collections;
using System.Text;

namespace brivodex.br.ge06.utils
{
    public abstract class BoolMatrix
    {
        public const int OP_AND = 1;
        public const int OP_OR = 2;
        public const int OP_FLIP = 3;
        public const int OP_NEGATE = 4;

        /// <summary>
        /// One BitArray per row: the vertical coordinate picks the row and the horizontal
        /// coordinate picks the bit. This stays null until a subclass constructor allocates it.
        /// </summary>
        public BitArray[] matrix;
        public int vSize;
        public bool hasDiagonal;

        public BoolMatrix(int _vSize, bool _hasDiagonal)
        {
            vSize = _vSize;
            hasDiagonal = _hasDiagonal;
        }

        /// <summary>
        /// The base version ignores the call, while getBit below throws, so only subclasses give
        /// cells real storage.
        /// </summary>
        public virtual void setBit(int vertical, int horizontal)
        {
        }

        public virtual bool getBit(int vertical, int horizontal)
        {
            throw new Exception("Invoking base class method");
        }
    }

    public class BoolMatrix32 : BoolMatrix
    {
        /// <summary>
        /// hasDiagonalFlip is only stored in hasDiagonal; allocation ignores it and always builds a
        /// full vSize by vSize grid.
        /// </summary>
        public BoolMatrix32(int _vSize, bool hasDiagonalFlip) :
            base(_vSize, hasDiagonalFlip)
        {
            matrix = new BitArray[vSize];
            for (int i = 0; i < vSize; i++)
            {
                matrix[i] = new BitArray(vSize);
            }
        }

        public override void setBit(int vertical, int horizontal)
        {
            // Rejects either index at or above vSize and reports the larger one, so with vSize 4
            // the pair (2,5) reports 5.
            if (vertical >= vSize || horizontal >= vSize)
                throw new ArgumentOutOfRangeException("index", Math.Max(vertical, horizontal), "must be less than " + vSize);
            matrix[vertical][horizontal] = true;
        }

        public override bool getBit(int vertical, int horizontal)
        {
            if (vertical >= vSize || horizontal >= vSize)
                throw new ArgumentOutOfRangeException("index", Math.Max(vertical, horizontal), "must be less than " + vSize);
            return matrix[vertical][horizontal];
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < vSize; i++)
            {
                // BitArray enumerates its bits in index order, so each row prints left to right
                // for horizontal 0 to vSize-1.
                foreach (bool b in matrix[i])
                {
                    sb.Append(b ? "1" : "0");
                }
                sb.Append("\n");
            }
            // Adds an extra newline, leaving a blank line after the last row.
            sb.Append("\n");
            return sb.ToString();
        }
    }

    public class BoolMatrixUtil
    {
        public static UInt32[] POWERS_OF_2_32;
        static BoolMatrixUtil()
        {
            POWERS_OF_2_32 = new UInt32[32];
            POWERS_OF_2_32[0] = 0x1;
            for (int i = 1; i < 32; i++)
            {
                // Each entry doubles the previous one, so entry i equals 1 << i and entry 31 is
                // 0x80000000.
                POWERS_OF_2_32[i] = POWERS_OF_2_32[i - 1] << 1;
            }
        }
    }
}
