/*
 * Keeps a latitude/longitude bounding box whose four bounds are each stored in both radians and
 * degrees, with every setter refreshing the other unit. Maximize grows the box to cover another
 * one, and XGISExtent turns the degree bounds into a TatukGIS extent.
 */
using System;
using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
    public class LocationExtent
    {
        /// <summary>
        /// The starting values put every minimum above its maximum, an inverted empty box, so the
        /// first Maximize against a real extent takes that extent's bounds.
        /// </summary>
        double _latMax_rdn = -4;
        double _latMin_rdn = 4;
        double _longMax_rdn = -4;
        double _longMin_rdn = 4;

        double _latMax_deg = -200;
        double _latMin_deg = 200;
        double _longMax_deg = -200;
        double _longMin_deg = 200;

        public double latMax_rdn
        {
            get { return _latMax_rdn; }
            // Each radian setter also rewrites its degree twin through UtilsGIS.GetDegree, and
            // each degree setter does the reverse, so both units stay paired.
            set { _latMax_rdn = value; _latMax_deg = UtilsGIS.GetDegree(_latMax_rdn); }
        }
        public double latMin_rdn
        {
            get { return _latMin_rdn; }
            set { _latMin_rdn = value; _latMin_deg = UtilsGIS.GetDegree(_latMin_rdn); }
        }
        public double longMax_rdn
        {
            get { return _longMax_rdn; }
            set { _longMax_rdn = value; _longMax_deg = UtilsGIS.GetDegree(_longMax_rdn); }
        }
        public double longMin_rdn
        {
            get { return _longMin_rdn; }
            set { _longMin_rdn = value; _longMin_deg = UtilsGIS.GetDegree(_longMin_rdn); }
        }

        public double latMax_deg
        {
            get { return _latMax_deg; }
            set { _latMax_deg = value; _latMax_rdn = UtilsGIS.GetRadians(_latMax_deg); }
        }
        public double latMin_deg
        {
            get { return _latMin_deg; }
            set { _latMin_deg = value; _latMin_rdn = UtilsGIS.GetRadians(_latMin_deg); }
        }
        public double longMax_deg
        {
            get { return _longMax_deg; }
            set { _longMax_deg = value; _longMax_rdn = UtilsGIS.GetRadians(_longMax_deg); }
        }
        public double longMin_deg
        {
            get { return _longMin_deg; }
            set { _longMin_deg = value; _longMin_rdn = UtilsGIS.GetRadians(_longMin_deg); }
        }

        public TGIS_Extent XGISExtent
        {
            // Uses only the degree fields, passed as longitude min, latitude min, longitude max,
            // latitude max.
            get { return TGIS_Utils.GisExtent(_longMin_deg, _latMin_deg, _longMax_deg, _latMax_deg); }
        }


        /// <summary>
        /// Example: a fresh extent (longMin 200, longMax -200) against one spanning -50 to -40
        /// gives Min(200,-50)=-50 and Max(-200,-40)=-40.
        /// </summary>
        public void Maximize(LocationExtent other)
        {
            // Assigning through the degree properties also updates the radian fields.
            longMin_deg = Math.Min(longMin_deg, other.longMin_deg);
            longMax_deg = Math.Max(longMax_deg, other.longMax_deg);
            latMin_deg = Math.Min(latMin_deg, other.latMin_deg);
            latMax_deg = Math.Max(latMax_deg, other.latMax_deg);
        }
    }
}
