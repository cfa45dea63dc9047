/*
 * Gathers static helpers: the DAB service-type codes, power summation in dB, the DAB power for a
 * reference network and port class, conversion between dBW and kW, and the frequency bounds of a
 * spectrum mask. CalculatePower looks up a per-unit dBW figure, adjusts it for frequency, converts
 * it to kW with dBWTokW, multiplies it by BCnum and converts the total back with kWTodBW.
 * GetSpectMaskBounds uses its own half-width constants and asks
 * ChannelUtilVHF_DP.IsGeoAreaInTableA_3_1__3 which one applies to S and N masks. No state is kept
 * between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.utils;

namespace GE06UtilLib
{
    public static class GE06Util
    {
        /// <summary>
        /// Half-widths added on each side of the assignment frequency by GetSpectMaskBounds: 4.2
        /// for an 8 MHz channel, 3.7 for 7 MHz and 0.97 for T-DAB.
        /// </summary>
        const double BOUNDARY_DELTA_FOR_DVB_T_8_MHz = 4.2d;
        const double BOUNDARY_DELTA_FOR_DVB_T_7_MHz = 3.7d;
        const double BOUNDARY_DELTA_FOR_T_DAB = 0.97d;

        // Service type values used for DAB
        public static ArrayList getDABServiceTypeArrayList()
        {
            // Builds a new list on each call, so a caller can change it without affecting others.
            // The codes are those that getTriggerFSToProtectMobileOSFromT_DAB branches on, plus
            // FK, which getTriggerFSToProtectFixedServiceOS handles.
            ArrayList retList = new ArrayList();
            retList.Add("MU");

            retList.Add("M1");
            retList.Add("RA1");
            retList.Add("RA2");

            retList.Add("M2");

            retList.Add("XA");
            retList.Add("XM");
            retList.Add("MA");
            retList.Add("MT");
            retList.Add("FK");
            return retList;
        }

        // sum of power in dB
        public static double CalculatePowerSum(List<double> values)
        {
            // Converts each dB value to linear with 10^(v/10), adds them and converts back. For
            // example, 30 and 30 give 10*log10(2000), about 33.01. An empty list leaves sum at 0,
            // and Log10(0) gives negative infinity.
            double sum = 0;
            for (int i = 0; i < values.Count; i++)
            {
                sum = sum + System.Math.Pow(10, values[i] / 10);
            }

            sum = 10 * System.Math.Log10(sum);
            return sum;
        }

        #region "DAB Power Calculation"	
        // Calculate the DAB power, given frequency and assignment data.
        //   freq   the assignment frequency
        //   rpc    the radio port class
        //   rn     reference network
        //   dBW    the power calculated in dBW
        //   kW     the power calculated in kW
        public static void CalculatePower(
               double freq,
               string rpc, //receiving port class
               object rn,
               out double dBW, //EIRP power
               out double kW
        )
        {
            // Frequencies above 300 take the UHF figures and the reference frequency 650;
            // frequencies up to 300 take the VHF figures and 200.
            bool isUHF = (freq > 300);
            double powerdB = 0;
            double extraPowerdB = 0;
            bool isP4OrP5 = false;
            int BCnum = 0;
            double factor = 0;

            // rpc ending in 4 or 5 is tested before rn, so for these classes rn is never read.
            // Both classes throw ArgumentException above 300.
            if (rpc.EndsWith("4")) // 12.2kW program
            {
                BCnum = 7;
                isP4OrP5 = true;
                
                if (isUHF)
                {
                    throw new System.ArgumentException();
                }
                
                powerdB = 30;       //watts
                extraPowerdB = 20;  //watts
                factor = 30;
            }
            else if (rpc.EndsWith("5")) // 100W program
            {
                BCnum = 7;
                isP4OrP5 = true;
                
                if (isUHF)
                {
                    throw new System.ArgumentException();
                }
                
                powerdB = 39;       //watts
                extraPowerdB = 29;  //watts
                factor = 30;
            }
            else if (((string)rn).Trim().EndsWith("1")) // BC7
            {
                BCnum = 7;
                
                if (rpc.EndsWith("1"))
                {
                    powerdB = isUHF ? 42.8 : 34.1;
                    factor = 20;
                }
                else if (rpc.EndsWith("2"))
                {
                    powerdB = isUHF ? 49.7 : 36.2;
                    factor = 30;
                }
                else if (rpc.EndsWith("3"))
                {
                    powerdB = isUHF ? 52.4 : 40;
                    factor = 30;
                }
                else
                {
                    throw new System.ArgumentException();  //couldn't find the radio port class
                }
            }
            else if (((string)rn).Trim().EndsWith("2")) // BC3
            {
                BCnum = 3;
                
                if (rpc.EndsWith("1"))
                {
                    powerdB = isUHF ? 31.8 : 24.1;
                    factor = 20;
                }
                else if (rpc.EndsWith("2"))
                {
                    powerdB = isUHF ? 39 : 26.6;
                    factor = 30;
                }
                else if (rpc.EndsWith("3"))
                {
                    powerdB = isUHF ? 46.3 : 34.1;
                    factor = 30;
                }
                else
                {
                    throw new System.ArgumentException();  //couldn't find the radio port class
                }
            }
            else if (((string)rn).Trim().EndsWith("3")) // BC3 seemless
            {
                BCnum = 3;
                
                if (rpc.EndsWith("1"))
                {
                    powerdB = isUHF ? 31.8 : 24.1;
                    factor = 20;
                }
                else if (rpc.EndsWith("2"))
                {
                    powerdB = isUHF ? 44.9 : 32.5;
                    factor = 30;
                }
                else if (rpc.EndsWith("3"))
                {
                    powerdB = isUHF ? 52.2 : 40.1;
                    factor = 30;
                }
                else
                {
                    throw new System.ArgumentException();  //couldn't find the radio port class
                }
            }
            else if (((string)rn).Trim().EndsWith("4")) // BC3 without seemless
            {
                BCnum = 3;
                
                if (rpc.EndsWith("1"))
                {
                    powerdB = isUHF ? 29.4 : 22;
                    factor = 20;
                }
                else if (rpc.EndsWith("2"))
                {
                    powerdB = isUHF ? 37.2 : 24;
                    factor = 30;
                }
                else if (rpc.EndsWith("3"))
                {
                    powerdB = isUHF ? 44.8 : 32.5;
                    factor = 30;
                }
                else
                {
                    throw new System.ArgumentException();  //couldn't find the radio port class
                }
            }
            else
            {
                throw new System.ArgumentException();  //couldn't find the reference network class
            }

            // Scales the table figure by factor*log10(freq/reference). Example: rn ending 1, rpc
            // ending 2 and freq 220 give 30*log10(1.1), about 1.24 dB, so powerdB becomes 36.2 +
            // 1.24 = 37.44.
            double frequencyPowerAdjustmentFactordB = factor
                            * System.Math.Log10(freq / (isUHF ? 650 : 200));

            double extraPower = 0;

            if (isP4OrP5)
            { //20 dB lower emission for the second carrier
                extraPowerdB += frequencyPowerAdjustmentFactordB;
                extraPower = dBWTokW(extraPowerdB);
            }
            
            powerdB += frequencyPowerAdjustmentFactordB;

            double power = dBWTokW(powerdB);
            // Classes 4 and 5 total one unit at extraPowerdB plus BCnum - 1 = 6 units at powerdB.
            // For rpc ending 4 at 200, the adjustment is 0, so the result is 0.1 kW + 6 * 1 kW =
            // 6.1 kW, about 37.85 dBW. For the 37.44 dBW example, 7 * 5.55 kW gives about 38.8 kW,
            // or 45.9 dBW.
            if (isP4OrP5)
            {
                kW = extraPower + (BCnum - 1) * power;
            }
            else
            {
                kW = BCnum * power;
            }

            dBW = kWTodBW(kW);
        }

        /// <summary>
        /// Converts 10^(dB/10) watts to kW; 30 dBW gives 1 kW.
        /// </summary>
        public static double dBWTokW(double db)
        {
            return (System.Math.Pow(10.0, db / 10.0) / 1000.0);
        }

        /// <summary>
        /// The inverse of dBWTokW: 1 kW gives 30 dBW, 0 kW gives negative infinity and a negative
        /// input gives NaN.
        /// </summary>
        public static double kWTodBW(double kw)
        {
            return 10 * System.Math.Log10(kw * 1000);
        }
        #endregion

        /// <summary>
        /// Any frequency above 300 gets the 8 MHz half-width, whatever the mask. At or below 300,
        /// masks 1 to 3 get the T-DAB half-width; for example, mask "1" at 220 gives 219.03 to
        /// 220.97. S and N masks get 3.7 when the geo area passes the table check and 4.2
        /// otherwise. Any other mask throws ApplicationException.
        /// </summary>
        public static brivodex.br.ge06.utils.FreqRangeStr GetSpectMaskBounds(double freq_assgn, string spect_mask, string geo_area)
        {
            if (freq_assgn > 300)
                return (new brivodex.br.ge06.utils.FreqRangeStr(freq_assgn - BOUNDARY_DELTA_FOR_DVB_T_8_MHz, freq_assgn + BOUNDARY_DELTA_FOR_DVB_T_8_MHz));
            else if ((spect_mask == "1") || (spect_mask == "2") || (spect_mask == "3"))
                return (new brivodex.br.ge06.utils.FreqRangeStr(freq_assgn - BOUNDARY_DELTA_FOR_T_DAB, freq_assgn + BOUNDARY_DELTA_FOR_T_DAB));
            if ((spect_mask == "S") || (spect_mask == "N"))
            {
                if (ChannelUtilVHF_DP.IsGeoAreaInTableA_3_1__3(geo_area))
                    return (new brivodex.br.ge06.utils.FreqRangeStr(freq_assgn - BOUNDARY_DELTA_FOR_DVB_T_7_MHz, freq_assgn + BOUNDARY_DELTA_FOR_DVB_T_7_MHz));
                return (new brivodex.br.ge06.utils.FreqRangeStr(freq_assgn - BOUNDARY_DELTA_FOR_DVB_T_8_MHz, freq_assgn + BOUNDARY_DELTA_FOR_DVB_T_8_MHz));
            }
            else throw new System.ApplicationException("unknown spect mask: " + spect_mask);
        }
    }
}
