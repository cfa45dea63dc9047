/*
 * Pairs a ticket string with an integer count; the default value has a null ticket and a zero
 * count.
 */
namespace brivodex.br.ge06
{
    public struct ticketAndCounterStruct
    {
        public int count;
        public string ticket;
    }
}
