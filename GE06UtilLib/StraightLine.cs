/*
 * Builds a line through two points for linear interpolation; equal x values give an infinite or
 * NaN slope.
 */
namespace GE06UtilLib
{
    public class StraightLine
    {
        double slope;
        double intercept;

        public StraightLine(double x1_, double y1_, double x2_, double y2_)
        {
            slope = (y2_ - y1_) / (x2_ - x1_);
            intercept = y1_ - slope * x1_;
        }

        public double InterpolateAt(double x)
        {
            return slope * x + intercept;
        }
    }
}
