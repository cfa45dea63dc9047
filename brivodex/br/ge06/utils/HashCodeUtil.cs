namespace brivodex.br.ge06.utils
{
    public class HashCodeUtil
    {
        public const int SEED = 23;

        private const int fODD_PRIME_NUMBER = 37;

        /// <summary>
        /// Return an <code>int</code> that encodes the current
        /// boolean.
        /// <P>
        /// Makes no effort to avoid possible collisions regarding
        /// the selection of value to represent <tt>true</tt>.
        /// </summary>
        public static int hash(int aSeed, bool aBoolean) {
            // Each step is 37 * seed + value. For example, SEED 23 followed by true gives 37*23+1
            // = 852.
            return firstTerm( aSeed )  + (aBoolean ? 1 : 0);
        }

        /// <summary>
        /// Return an <code>int</code> that encodes the current
        /// char.
        /// </summary>
        public static int hash(int aSeed, char aChar) {
            return firstTerm(aSeed) + aChar;
        }

        /// <summary>
        /// Return an <code>int</code> that encodes the current
        /// integer.
        /// </summary>
        public static int hash(int aSeed, int aInt) {
            // The int arithmetic can overflow and wrap around in an unchecked context; that is
            // acceptable for a hash.
            return firstTerm(aSeed) + aInt;
        }

        /// <summary>
        /// Computes an initial values for result.
        /// Objective is to have a relatively unique n within a single type.
        /// See <i>effective Java 2nd edition</i>
        /// </summary>
        private static int firstTerm(int aSeed) {
            return fODD_PRIME_NUMBER * aSeed;
        }
    }
}
