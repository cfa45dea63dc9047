
/*
 * Pairs a channel name with its minimum and maximum frequency as doubles; the constructor copies
 * them without comparing them.
 */
namespace brivodex.br.ge06.utils
{
    public struct ChannelAndFreqRange
    {
        public string Channel;
        public double FreqMin;//typically, Hz
        public double FreqMax;//typically, Hz
        public ChannelAndFreqRange(string ch, double f0, double f1){
            Channel = ch;
            FreqMin = f0;
            FreqMax = f1;
        }
    }
}
