/*
 * Holds five integer record counts: recorded, and parts 1, 2, 2B and 3.
 */
namespace brivodex.br.ge06
{
    public struct NumberOfRecordsForGivenNTFD_RR
    {
        public int NumberOfRecorded;
        public int NumberOfPart_1;
        public int NumberOfPart_2;
        public int NumberOfPart_2B;
        public int NumberOfPart_3;
    }
}
