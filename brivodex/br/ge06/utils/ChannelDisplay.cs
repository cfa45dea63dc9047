/*
 * Couples a channel name with a FreqRange built from the given minimum and maximum frequencies,
 * and exposes both as read-write properties.
 */
using System;

namespace brivodex.br.ge06.utils
{
    public class ChannelDisplay
    {
        String channelName;
        FreqRange frequencyRange;

        public ChannelDisplay(string name, double minFreq, double maxFreq)
        {
            ChannelName = name;
            // Wraps the two frequencies in a new FreqRange, passing minFreq first and maxFreq
            // second.
            FrequencyRange = new FreqRange(minFreq, maxFreq);
        }

        public String ChannelName
        {
            get { return channelName; }
            set
            {
                channelName = value;
            }
        }

        public FreqRange FrequencyRange
        {
            get { return frequencyRange; }
            set
            {
                frequencyRange = value;
            }
        }
    }
}
