/*
 * Holds a circle as a GeoPoint center and a radius, and compares two circles by center first and
 * then by exact radius.
 */
using brivodex.br.ge06.utils;

namespace GE06UtilLib
{
    public class Circle
    {
        public double radius;
        public GeoPoint center;

        public Circle()
        { 
        }

        /// <summary>
        /// A null argument throws. Radii compare with exact double equality, so 10.0 and 10.0000001
        /// count as different.
        /// </summary>
        public bool isIdentical(Circle circle)
        {
            bool result = true;
            if (circle.center.IsIdentical(this.center))
            {
                if (circle.radius != this.radius)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
    }
}
