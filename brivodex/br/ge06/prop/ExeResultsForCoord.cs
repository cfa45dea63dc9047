/*
 * Bundles three float arrays and an integer error field into one value type.
 */
namespace brivodex.br.ge06.prop
{
    public struct ExeResultsForCoord
    {
        public float[] fsvals;
        public float[] distances;
        public float[] contourpts_deg;
        public int ierror;
    }
}
