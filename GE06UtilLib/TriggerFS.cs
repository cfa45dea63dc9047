/*
 * Maps an assignment frequency, a broadcasting system, a service-type code and a station class to
 * a trigger field strength and a receiving antenna height, returned together as a
 * TriggerFSAndRxAntennaHeigth. getTriggerFSToProtectOS routes by the code's first letters: F goes
 * to the fixed-service table, A, B or XG go to the radionavigation table, and any other code goes
 * by BroadcastingSystem to the T-DAB, DVB-T or analogue mobile table. NB and FK codes compute the
 * value from frequency and bandwidth with a correction factor from getFactorAp11p4Or5 or
 * getFactorAp1p2; the other codes use constants. A combination with no match returns null, while
 * getTriggerFSToProtectBroadcasting returns 0 instead.
 */
using System;
using brivodex.br.ge06.utils;

namespace GE06UtilLib
{
	public class TriggerFSAndRxAntennaHeigth
	{
		double triggerFS;
		double rxAntennaHeigth;

		public TriggerFSAndRxAntennaHeigth()
		{}

		public TriggerFSAndRxAntennaHeigth(double triggerFS, double rxAntennaHeigth)
		{
			TriggerFS = triggerFS;
			RxAntennaHeigth = rxAntennaHeigth;
		}

		public double TriggerFS
		{
			get
			{
				return triggerFS;
			}
			set
			{
				triggerFS = value;
			}
		}

		public double RxAntennaHeigth
		{
			get
			{
				return rxAntennaHeigth;
			}
			set
			{
				rxAntennaHeigth = value;
			}
		}
	}

	public static class CoordFieldStrength
	{
		/// <summary>
		/// Codes must match exactly. M1, RA1 and RA2 also need class FB or ML; any other code or
		/// class returns null.
		/// </summary>
		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectMobileOSFromT_DAB(string systemType, string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;
			
			if( systemType == "MU")
			{
				ret = new TriggerFSAndRxAntennaHeigth(16, 10);
			}
			else if(systemType == "M1" || systemType == "RA1" || systemType == "RA2")
			{
                if (clsOfStation == "FB")
                {
                    ret = new TriggerFSAndRxAntennaHeigth(19, 20);
                }
                else if (clsOfStation == "ML")
                {
                    ret = new TriggerFSAndRxAntennaHeigth(27, 1.5);
                }
			}
			else if(systemType == "M2")
			{
				ret = new TriggerFSAndRxAntennaHeigth(48, 10);
			}
			else if(systemType == "XA")
			{
				ret = new TriggerFSAndRxAntennaHeigth(27, 10);
			}
			else if(systemType == "XM")
			{
				ret = new TriggerFSAndRxAntennaHeigth(30, 10);
			}
			else if(systemType == "MA")
			{
				ret = new TriggerFSAndRxAntennaHeigth(21, 10);
			}
			else if(systemType == "MT")
			{
				ret = new TriggerFSAndRxAntennaHeigth(5, 10);
			}
			return ret;
		}

		/// <summary>
		///  According to Table A.4-31, "factorAp11" of A.4.3.10.3 of GE06
		/// </summary>
		private static double getFactorAp11p4Or5(
			double freqAssgn, 
			string clsOfStation)
		{
			FreqRange range1 = new FreqRange(174, 230);
			FreqRange range2 = new FreqRange(470, 790);

			double ret = 0;
			// ML uses 12 up to 230 and 7 above. FB uses -10 from 790 up, interpolates from -6 to
			// -10 across 470 to 790 and from 5 to 3 across 174 to 230; for example, 630 gives -6 -
			// 4 * 160/320 = -8. Other classes, and FB frequencies in neither range, give 0.
			if (clsOfStation == "ML")
			{
				ret = (freqAssgn <= 230 ) ? 12 : 7;
			} 
			else if (clsOfStation == "FB")
			{
				if (freqAssgn >= 790)
				{
					ret = -10;
				}
				else if (range2.Contains(freqAssgn))
				{
                    StraightLine straightLine1 = new StraightLine(470, -6, 790, -10);
                    ret = straightLine1.InterpolateAt(freqAssgn);
				}
				else if (range1.Contains(freqAssgn))
				{
                    StraightLine straightLine1 = new StraightLine(174, 5, 230, 3);
                    ret = straightLine1.InterpolateAt(freqAssgn);
				}
			}
			return ret;
		}

		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectMobileOSFromAnalogue(
			string systemType,		//analogue
			double freqAssgn,
			double bandwidth,
			string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;

			FreqRange range1 = new FreqRange(174, 230);
			FreqRange range2 = new FreqRange(470, 582);
			
			// 174 to 230 gives 11, 470 to 582 gives 14 and every other frequency gives 28, all at
			// a height of 1.5.
			if(systemType == "NY")		// analogue
			{
				if( range1.Contains(freqAssgn))
				{
					ret = new TriggerFSAndRxAntennaHeigth(11, 1.5);
				}
				else if( range2.Contains(freqAssgn))
				{
					ret = new TriggerFSAndRxAntennaHeigth(14, 1.5);
				}
				else
				{
					ret = new TriggerFSAndRxAntennaHeigth(28, 1.5);
				}
			}
			return ret;
		}

		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectMobileOSFromDVB_T(
			string systemType,		// digital
			double freqAssgn,
			double bandwidth,
			string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;

			FreqRange range1 = new FreqRange(174, 230);
			FreqRange range2 = new FreqRange(470, 582);

			// NV and NB results also depend on the station class, and an unmatched class returns
			// null. NR and NS choose by whether the frequency lies in 174 to 230.
			if(systemType == "NV")		//DVB-T
			{
				if (clsOfStation == "FB")
				{
					ret = new TriggerFSAndRxAntennaHeigth(30, 20);
				}
				else if (clsOfStation == "ML")
				{
					ret = new TriggerFSAndRxAntennaHeigth(38, 1.5);
				}
			}
			else if(systemType == "NR")	//DVB-T
			{
				if(range1.Contains(freqAssgn) )
				{
					ret = new TriggerFSAndRxAntennaHeigth(50, 1.5);
				}
				else
				{
					ret = new TriggerFSAndRxAntennaHeigth(58, 1.5);
				}
			}
			else if(systemType == "NS")	// DVB-T
			{
				if(range1.Contains(freqAssgn) )
				{
					ret = new TriggerFSAndRxAntennaHeigth(45, 10);
				}
				else
				{
					ret = new TriggerFSAndRxAntennaHeigth(37, 10);
				}
			}
			else if(systemType == "NA" )	//DVB-T
			{
				ret = new TriggerFSAndRxAntennaHeigth(18, 20);
			}
			else if (systemType.StartsWith("NB"))			// DVB-T
			{
                double tmp_value = 0;

				double A_p_11_p4or5 = getFactorAp11p4Or5(freqAssgn, clsOfStation);

                // Example: NB with class FB at 600 and bandwidth 7.6 gives -37 + 55.56 + 8.81 - 6
                // - 7.63, about 13.75. Class FX always gets a factor of 0, because
                // getFactorAp11p4Or5 handles only FB and ML. A bandwidth of 0 gives negative
                // infinity.
                tmp_value = -37 + 20 * System.Math.Log10(freqAssgn) + 10 * System.Math.Log10(bandwidth)
                        - 6 + A_p_11_p4or5;

				if (clsOfStation == "FB" || clsOfStation == "FX")
				{
					ret = new TriggerFSAndRxAntennaHeigth(tmp_value, 20);
				}
				else if (clsOfStation == "ML")
				{
					ret = new TriggerFSAndRxAntennaHeigth(tmp_value, 1.5);
				}
			}
			else if(systemType == "NY")		//DVB-T
			{
				if(range1.Contains(freqAssgn) )
				{
					ret = new TriggerFSAndRxAntennaHeigth(38, 1.5);
				}
				else if(range2.Contains(freqAssgn) )
				{
					ret = new TriggerFSAndRxAntennaHeigth(41, 1.5);
				}
				else
				{
					ret = new TriggerFSAndRxAntennaHeigth(43, 1.5);
				}
			}
			return ret;
		}

        /// <summary>
        /// According to Table A.4-32, "factorAp1p2" of A.4.3.10.3 of GE06
        /// </summary>
        private static double getFactorAp1p2(double freqAssgn)
        {
            double ret;

            if (freqAssgn <= 230)
            {
                ret = 1;
            }
            else
            {
                // Above 230 the factor falls by 10 per decade from -4 at 500; for example, 600
                // gives -4 - 0.79 = -4.79.
                ret = -4 - 10 * System.Math.Log10(freqAssgn/500);
            }
            return ret;
        }

		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectFixedServiceOS(
			string systemType, 
			double freqAssgn, 
			double bandwidth, 
			string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;

			if(systemType == "FF")		// analogue
			{
				ret = new TriggerFSAndRxAntennaHeigth(24, 37.5);
			}
			else if(systemType == "FH")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(13, 37.5);
			}
			else if ( systemType.StartsWith("FK") )		// digital
			{
                double tmp_value  = 0;

                double A_p_1_p2 = getFactorAp1p2(freqAssgn);

                // Example: an FK code at 600 with bandwidth 7.6 gives -37 + 55.56 + 8.81 - 6 -
                // 4.79, about 16.58, at a height of 37.5. Any code starting with FK matches, and
                // other F codes such as FX return null.
                tmp_value = -37
						+ 20 * System.Math.Log10(freqAssgn)  
						+ 10 * System.Math.Log10(bandwidth)
						- 6 + A_p_1_p2;

				ret = new TriggerFSAndRxAntennaHeigth(tmp_value, 37.5);
			}
			return ret;
		}

		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectRadioNavigationOSFromDVB_TOrAnalogue(
			string systemType, 
			double freqAssgn, 
			double bandwidth, 
			string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;
			
			// Codes must match exactly. AA8 also needs class AL or AM; any other code or class
			// returns null.
			if(systemType == "XG")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(-12, 7);
			}
			else if (systemType == "AB")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(13, 10);
			}
			else if (systemType == "BD")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(49, 10000);
			}
			else if (systemType == "BA")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(29, 10);
			}
			else if (systemType == "BC")		// digital
			{
				ret = new TriggerFSAndRxAntennaHeigth(71, 10000);
			}
			else if (systemType == "AA2")		// analogue
			{
				ret = new TriggerFSAndRxAntennaHeigth(21, 10);
			}
			else if (systemType == "AA8")		//analogue
			{
				if (clsOfStation == "AL" )
				{
					ret = new TriggerFSAndRxAntennaHeigth(42, 10000);
				}
				else if (clsOfStation == "AM" )
				{
					ret = new TriggerFSAndRxAntennaHeigth(36, 10);
				}
			}
			return ret;
		}

		public static TriggerFSAndRxAntennaHeigth getTriggerFSToProtectOS(
			BroadcastingSystem sys,
			double freqAssgn,		// in MHz
			double bandwidth,		// in MHz
			string systemType,
			string clsOfStation)
		{
			TriggerFSAndRxAntennaHeigth ret = null;

			// The prefix tests come before the system tests, so an F, A, B or XG code goes to
			// those tables whatever sys is. A code that the chosen table lacks, such as AC,
			// returns null rather than falling through. A null systemType throws here.
			if( systemType.StartsWith("F") )				// fixed service
			{
				ret = getTriggerFSToProtectFixedServiceOS(systemType, freqAssgn, bandwidth, clsOfStation);
			}
			else if (systemType.StartsWith("A") || systemType.StartsWith("B") || systemType.StartsWith("XG"))	// radiolocation and      
			{                                                               //  radionavigation system
				ret = getTriggerFSToProtectRadioNavigationOSFromDVB_TOrAnalogue(systemType, freqAssgn, bandwidth, clsOfStation);
			}
			else if(sys == BroadcastingSystem.T_DAB)
			{
				ret = getTriggerFSToProtectMobileOSFromT_DAB(systemType, clsOfStation);
			}
			else if(sys == BroadcastingSystem.DVB_T)
			{
				ret = getTriggerFSToProtectMobileOSFromDVB_T(systemType, freqAssgn, bandwidth, clsOfStation);
			}
			else if(sys == BroadcastingSystem.AnalogueTV)
			{
				ret = getTriggerFSToProtectMobileOSFromAnalogue(systemType, freqAssgn, bandwidth, clsOfStation);
			}
			return ret;
		}
		/// <summary>
		/// According to RA.1788
		/// </summary>
		/// <param name="freqAssgn">Assigment frequency in MHz </param>
		/// <param name="sys">BroadcastingSystem enum</param>
		/// <returns>TriggerFieldStrength in dBuV/m</returns>
		public static double getTriggerFSToProtectBroadcasting(double freqAssgn, BroadcastingSystem sys)
		{
			// Bands are 174 to 230 inclusive, then 470 to 582, 582 to 718 and 718 to 862, each
			// including its lower edge only; for example, 582 with DVB_T gives 23. Frequencies
			// outside these bands, including 862, and T_DAB above 230 return 0.
			double ret = 0;
			
			if (freqAssgn <= 230 && freqAssgn >= 174 )
			{
				if(sys == BroadcastingSystem.DVB_T)
				{
					ret = 17;
				}
				else if(sys == BroadcastingSystem.T_DAB)
				{
					ret = 12;
				}
				else if(sys == BroadcastingSystem.AnalogueTV)
				{
					ret = 10;
				}
			}
			else if(freqAssgn < 582 && freqAssgn >= 470 )
			{
				if(sys == BroadcastingSystem.DVB_T)
				{
					ret = 21;
				}
				else if(sys == BroadcastingSystem.AnalogueTV)
				{
					ret = 18;
				}
			}
			else if(freqAssgn < 718 && freqAssgn >= 582 )
			{
				if(sys == BroadcastingSystem.DVB_T)
				{
					ret = 23;
				}
				else if(sys == BroadcastingSystem.AnalogueTV)
				{
					ret = 20;
				}
			}
			else if(freqAssgn < 862 && freqAssgn >= 718 )
			{
				if(sys == BroadcastingSystem.DVB_T)
				{
					ret = 25;
				}
				else if(sys == BroadcastingSystem.AnalogueTV)
				{
					ret = 22;
				}
			}
			return ret;
		}
	}
}
