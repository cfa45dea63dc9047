using System;
using System.Text;

namespace GE06UtilLib
{
    public static class RandomName
    {
        private static readonly Random sharedRandom = new Random();

        private static double NextSharedDouble()
        {
            lock (sharedRandom)
            {
                return sharedRandom.NextDouble();
            }
        }

        /// <summary>
        /// Each call draws from one shared Random, so calls made close together do not repeat a
        /// seed. max is exclusive, so 1000..9999 yields at most 9998.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            lock (sharedRandom)
            {
                return sharedRandom.Next(min, max);
            }
        }

        // builds a string of random upper case letters A-Z
        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // Maps NextDouble's [0,1) onto character codes 65..90, which are 'A' to 'Z'. The
                // lowerCase flag is applied only after the whole string is built.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * NextSharedDouble() + 65)));
                builder.Append(ch);
            }
            if (lowerCase)
            {
                return builder.ToString().ToLower();
            }
            return builder.ToString();
        }

        /// <summary>
        /// Four lower case letters, a four digit number and two upper case letters, for example
        /// "abcd1234XY". All parts draw from one shared Random.
        /// </summary>
        public static string GetFileName()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(RandomString(4, true));
            builder.Append(RandomNumber(1000, 9999));
            builder.Append(RandomString(2, false));
            return builder.ToString();
        }
    }
}
