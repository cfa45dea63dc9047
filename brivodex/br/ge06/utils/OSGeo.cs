/*
 * Geometry of one OS notice in one of four shapes, chosen by constructor: zone, point, multipoint
 * or circle. Each constructor sets geo_type and only the fields that apply to that shape. The
 * getters throw InvalidOperationException when read for a shape that lacks the value. The
 * frequency bounds and the shape byte arrays are not set by any constructor.
 */
using System;

namespace brivodex.br.ge06.utils {
    public class OSGeo {
        public int terrakey;
        public int geo_type;

        /// <summary>
        /// Default of -200 until a caller sets a real bound.
        /// </summary>
        public double freq_min = -200;
        public double freq_max = -200;

        /// <summary>
        /// Zone: country only, with no coordinates, point number or radius.
        /// </summary>
        public OSGeo(int tk, int _geo_key, int _ant_key, bool _isTx, string _ctry) {
            geo_type = ReqUtil.GEO_ZONE;
            terrakey = tk;
            geo_key = _geo_key;
            ant_key = _ant_key;
            ctry = _ctry;            
            isTx = _isTx;
        }

        /// <summary>
        /// Point: the only shape that stores a site name, and it also keeps the country.
        /// </summary>
        public OSGeo(int tk, int _geo_key, int _ant_key, bool _isTx, int _geo_pt, string _ctry, string _site_name, double _longDec, double _latDec) {
            geo_type = ReqUtil.GEO_POINT;
            terrakey = tk;
            geo_key = _geo_key;
            ant_key = _ant_key;
            ctry = _ctry;
            longDec = _longDec;
            latDec = _latDec;
            site_name = _site_name;
            geo_pt = _geo_pt;
            isTx = _isTx;
        }

        /// <summary>
        /// Multipoint: there is no country, so reading Ctry throws.
        /// </summary>
        public OSGeo(int tk, int _geo_key, int _ant_key, bool _isTx, int _geo_pt, double _longDec, double _latDec) {
            geo_type = ReqUtil.GEO_MULTIPOINT;
            terrakey = tk;
            geo_key = _geo_key;
            ant_key = _ant_key;
            longDec = _longDec;
            latDec = _latDec;
            geo_pt = _geo_pt;
            isTx = _isTx;
        }

        /// <summary>
        /// Circle: the only shape with a radius.
        /// </summary>
        public OSGeo(int tk, int _geo_key, int _ant_key, bool _isTx, int _geo_pt, double _radius, double _longDec, double _latDec) {
            geo_type = ReqUtil.GEO_CIRCLE;
            terrakey = tk;
            geo_key = _geo_key;
            ant_key = _ant_key;
            radius = _radius;
            longDec = _longDec;
            latDec = _latDec;
            geo_pt = _geo_pt;
            isTx = _isTx;
        }


        private double radius;
        public double Radius
        {
            get
            {
                if (geo_type != ReqUtil.GEO_CIRCLE)
                {
                    throw new InvalidOperationException();
                }
                return radius;
            }
        }

        private double longDec;
        private double latDec;

        private string site_name;
        public string SiteName {
            get {
                if(geo_type != ReqUtil.GEO_POINT) {
                    throw new InvalidOperationException();
                }
                return site_name;
            }
        }

        private string ctry;
        public string Ctry {
            get {
                // Only zone and point constructors store a country.
                if (geo_type != ReqUtil.GEO_ZONE && geo_type != ReqUtil.GEO_POINT) {
                    throw new InvalidOperationException();
                }
                return ctry;
            }
        }

        /// <summary>
        /// Every shape except zone has a coordinate.
        /// </summary>
        public double LongDec {
            get {
                if (geo_type == ReqUtil.GEO_ZONE) {
                    throw new InvalidOperationException();
                }
                return longDec;
            }
        }

        public double LatDec {
            get {
                if (geo_type == ReqUtil.GEO_ZONE) {
                    throw new InvalidOperationException();
                }
                return latDec;
            }
        }


        public int geo_key;
        public int ant_key;

        private int geo_pt;
        /// <summary>
        /// A point number exists for every shape except zone.
        /// </summary>
        public int GeoPt {
            get {
                if (geo_type == ReqUtil.GEO_ZONE) {
                    throw new InvalidOperationException();
                }
                return geo_pt;
            }
        }

        public byte[] shpFromNotice;
        public byte[] shpFromFile;


        public bool isTx;
    }
}
