/*
 * Coordinates of one contour sub-area, kept both as strings and as degrees in typed lists.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
    public class SubAreaInfo2
    {
        public List<string> latitudesDDMMSS = new List<string>();
        public List<string> longitudesDDDMMSS = new List<string>();

        public List<double> latitudesDeg = new List<double>();
        public List<double> longitudesDeg = new List<double>();
            

        public int contourkey;
        public int pts;

        public SubAreaInfo2(int _contourkey)
        {
            contourkey = _contourkey;
        }

        public bool IsFullyClosed {
            get
            {
                // Compares the first and the pts-th string entries. pts must be between 1 and the
                // list count, or the lookup throws ArgumentOutOfRangeException.
                return latitudesDDMMSS[0].Equals(latitudesDDMMSS[pts - 1]) && longitudesDDDMMSS[0].Equals(longitudesDDDMMSS[pts - 1]);
            }
        }
        
    }
}
