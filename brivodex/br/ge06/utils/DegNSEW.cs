/*
 * Holds a coordinate as whole degrees, minutes and seconds plus a hemisphere letter, and can be
 * built from signed decimal degrees.
 */
using System;

namespace brivodex.br.ge06.utils {
    public struct DegNSEW {
        public int deg;
        public int min;
        public int sec;
        public string nsew;

        /// <summary>
        /// W or S gives -1 and anything else gives 1; a null nsew throws.
        /// </summary>
        public int sign {
            get {
                if (nsew.StartsWith("W") || nsew.StartsWith("S")) {
                    return -1;
                } else {
                    return 1;
                }
            }
        }

        public DegNSEW(int _deg, int _min, int _sec, string _nsew) {
            deg = _deg;
            min = _min;
            sec = _sec;
            nsew = _nsew;
        }

        public DegNSEW(double dec, bool isLongitude) {
            deg = (int)Math.Floor(Math.Abs(dec));
            double mintues = Math.Abs(Math.Abs(dec) - deg);
            // Rounds to whole seconds; e.g. 12.9999 gives 3599.64, which rounds to 3600 and is
            // then carried over to 13° 0' 0".
            int seconds = (int)Math.Round(mintues * 60 * 60);
            if (seconds == 3600) {
                deg++;
                seconds = 0;
            }
            min = seconds / 60;
            sec = seconds % 60;

            if (isLongitude) {
                nsew = (dec < 0) ? "W" : "E";
            } else {
                nsew = (dec < 0) ? "S" : "N";
            }
        }



    }
}
