
/*
 * Holds a distance plus the bearing from A to B and from B to A.
 */
namespace brivodex.br.ge06.utils
{
    public struct DistanceAndBearing
    {
        public double dist;
        public double bearingAB;
        public double bearingBA;
    }
}
