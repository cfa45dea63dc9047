using System;
using System.Text;

namespace GE06UtilLib
{
    public static class RandomName
    {
        /// <summary>
        /// Each call seeds a new Random from the clock, so calls made close together can return the
        /// same value. max is exclusive, so 1000..9999 yields at most 9998.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            Random random = new Random();
            return random.Next(min, max);
        }

        // builds a string of random upper case letters A-Z
        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            Random random = new Random();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // Maps NextDouble's [0,1) onto character codes 65..90, which are 'A' to 'Z'. The
                // lowerCase flag is applied only after the whole string is built.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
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
        /// "abcd1234XY". Because each part reseeds, the parts can share a seed.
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
