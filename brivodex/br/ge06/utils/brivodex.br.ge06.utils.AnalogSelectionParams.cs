/*
 * Extends the inherited selection checks with an optional area and an optional ERP filter. The
 * area is given by two longitude/latitude pairs. The ERP filter is given either as a min/max range
 * or as a single low limit. Every numeric field starts at -5000 and counts as set only when it
 * exceeds the inherited MAGIC_HIGH. IsValid appends a message to the inherited sb for each
 * inconsistent combination.
 */
namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// <p>Selection params that include geographical location and ERP.</p>
	/// </summary>
	public class AnalogSelectionParams : OSSelectionParams
	{

		protected double locLon = -5000d;
		protected double locLat = -5000d;
		protected double locLon2 = -5000d;
		protected double locLat2 = -5000d;

        protected double erpMin = -5000d;
        protected double erpMax = -5000d;

		protected double erpLowLimit = -5000d;

        public AnalogSelectionParams(AdmGeoBase _agb)
            : base(_agb)
        {

		}

		public double LocationLonDeg
		{
			get
			{
				return locLon;
			}
			set
			{
				locLon = value;
			}
		}

		public double LocationLatDeg
		{
			get
			{
				return locLat;
			}
			set
			{
				locLat = value;
			}
		}

        public double LocationLonDeg2
        {
            get
            {
                return locLon2;
            }
            set
            {
                locLon2 = value;
            }
        }

        public double LocationLatDeg2
        {
            get
            {
                return locLat2;
            }
            set
            {
                locLat2 = value;
            }
        }

		public double ErpMin
		{
			get
			{
				return erpMin;
			}
			set
			{
				erpMin = value;
			}
		}

		public double ErpMax
		{
			get
			{
				return erpMax;
			}
			set
			{
				erpMax = value;
			}
		}

        public double ErpLowLimit
        {
            get
            {
                return erpLowLimit;
            }
            set
            {
                erpLowLimit = value;
            }
        }

		/// <summary>
		/// Requires all four coordinates, so setting only one pair still reports no location.
		/// </summary>
		public bool HasLocation
		{
			get
			{
                return locLon > AnalogSelectionParams.MAGIC_HIGH && locLat > AnalogSelectionParams.MAGIC_HIGH && locLon2 > AnalogSelectionParams.MAGIC_HIGH && locLat2 > AnalogSelectionParams.MAGIC_HIGH;
			}
		}

        /// <summary>
        /// True for a complete range or for a low limit alone; a lone erpMin or erpMax does not
        /// count.
        /// </summary>
        public bool HasErp
        {
			get
			{
                return (erpMin > AnalogSelectionParams.MAGIC_HIGH && erpMax > AnalogSelectionParams.MAGIC_HIGH) || erpLowLimit > AnalogSelectionParams.MAGIC_HIGH;
			}
		}

        /// <summary>
        /// Tells the range form from the low-limit form once HasErp holds.
        /// </summary>
        public bool IsErpRange
        {
			get
			{
                return erpMin > AnalogSelectionParams.MAGIC_HIGH && erpMax > AnalogSelectionParams.MAGIC_HIGH;
			}
		}

		/// <summary>
		/// <p>Return <code>true</code> if the values are valid, <code>false</code> otherwise.</p>
		/// </summary>
		public override bool IsValid()
		{
			// The base result is kept aside and combined at the end with the message check.
			bool firstPart = base.IsValid();
            // Coordinates must come in matching kinds: if either longitude is set, both latitudes
            // must be, and the next test checks the reverse.
            if (locLon > AnalogSelectionParams.MAGIC_HIGH || locLon2 > AnalogSelectionParams.MAGIC_HIGH)
			{
                if (locLat < AnalogSelectionParams.MAGIC_HIGH || locLat2 < AnalogSelectionParams.MAGIC_HIGH)
				{
					sb.Append("locLat/locLat2 not initialized\n");
				}
			}
            if (locLon < AnalogSelectionParams.MAGIC_HIGH || locLon2 < AnalogSelectionParams.MAGIC_HIGH)
			{
                if (locLat > AnalogSelectionParams.MAGIC_HIGH || locLat2 > AnalogSelectionParams.MAGIC_HIGH)
				{
					sb.Append("locLon/locLon2 not initialized\n");
				}
			}

            // A range needs both ends, so a set erpMin with an unset erpMax adds a message, and
            // the next test checks the reverse.
            if (erpMin > AnalogSelectionParams.MAGIC_HIGH && erpMax < AnalogSelectionParams.MAGIC_HIGH)
			{
				sb.Append("erpMax not initialized\n");
			}
            if (erpMax > AnalogSelectionParams.MAGIC_HIGH && erpMin < AnalogSelectionParams.MAGIC_HIGH)
			{
				sb.Append("erpMin not initialized\n");
			}
            // With both ends set, erpMin 10 and erpMax 5 adds this message; equal ends pass.
            if (erpMin > AnalogSelectionParams.MAGIC_HIGH && erpMax > AnalogSelectionParams.MAGIC_HIGH && erpMax < erpMin)
            {
                sb.Append("erpMax less than erpMin\n");
            }

            // The range and the low limit exclude each other: setting erpLowLimit together with
            // either range end adds a conflict message.
            if (erpMin > AnalogSelectionParams.MAGIC_HIGH || erpMax > AnalogSelectionParams.MAGIC_HIGH)
			{
                if (erpLowLimit > AnalogSelectionParams.MAGIC_HIGH)
				{
					sb.Append("erpLowLimit in conflict with erpMin/erpMax\n");
				}
			}


			// Any message in sb, whether from this class or from the base, makes the result false.
			return firstPart && sb.Length == 0;

		}
    }
}
