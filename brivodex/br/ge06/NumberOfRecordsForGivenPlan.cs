/*
 * Holds three integer record counts: recorded, pending, and pending affecting me.
 */
namespace brivodex.br.ge06
{
    public struct NumberOfRecordsForGivenPlan
    {
        public int NumberOfRecorded;
        public int NumberOfPending;
        public int NumberOfPendingAffectingMe;
    }
}
