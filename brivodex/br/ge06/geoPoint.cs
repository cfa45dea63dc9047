/*
 * Holds a latitude and longitude pair as two public double fields.
 */
namespace brivodex.br.ge06
{
    public struct geoPoint
    {
        public double latitude, longitude;
    }
}
