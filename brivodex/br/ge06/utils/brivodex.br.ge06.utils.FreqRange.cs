namespace brivodex.br.ge06.utils
{
	public class FreqRange
	{
		private double freqMin;
		private double freqMax;

		public FreqRange(double freqMin, double freqMax)
		{
			FreqMin = freqMin;
			FreqMax = freqMax;
		}

		public double FreqMin
		{
			get
			{ 
				return freqMin;
			}
			set
			{
				freqMin = value;
			}
		}

		public double FreqMax
		{
			get
			{ 
				return freqMax;
			}
			set
			{
				freqMax = value;
			}
		}

        /// <summary>
        /// <p>Return if the <code>freqRange</code> overlaps the white space.</p>
        /// </summary>
        public bool Overlaps(FreqRange freqRange2)
        {
			// Both bounds are inclusive, so ranges that only touch at one end, such as 470-478 and
			// 478-486, count as overlapping.
			return (FreqMax >= freqRange2.FreqMin && FreqMax <= freqRange2.FreqMax) ||
			    (FreqMin >= freqRange2.FreqMin && FreqMin <= freqRange2.FreqMax) ||
			    (FreqMin <= freqRange2.FreqMin && FreqMax >= freqRange2.FreqMax) ||
			    (FreqMin >= freqRange2.FreqMin && FreqMax <= freqRange2.FreqMax);
        }

        /// <param name="freq">the frequency to test</param>
        public bool Contains(double freq)
        {
            bool answer = false;
            if (freq >= FreqMin && freq <= FreqMax)
            {
                answer = true;
            }
            return answer;
        }

        // this is a hack to be able to use <; this works only in the case some tx has
        // the freqMax as a fraction, so that the tx freq steps pass just under 2400
        public bool ContainsOpenRight(double freq)
        {
            bool answer = false;
            // Unlike Contains, FreqMax itself is outside, so 2400 does not fall in a range of 2390
            // to 2400.
            if (freq >= FreqMin && freq < FreqMax)
            {
                answer = true;
            }
            return answer;
        }

        public override string ToString()
        {
			return FreqMin + "," + FreqMax;
        }
	}
}
