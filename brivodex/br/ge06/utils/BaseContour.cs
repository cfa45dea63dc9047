/*
 * Holds an ordered list of GeoPoint vertices and exports it as interleaved float arrays, 2-by-n
 * System.Array grids, or per-point converted lists. Every export writes longitude before latitude.
 * The list passed to the list constructor, the m_Contour field, getGeoPointList and getBaseContour
 * all share one list instance, so a change made through any of them is seen by all.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils {
    public class BaseContour {

        /// <summary>
        /// Degrees-to-radians factor, pi/180; getArrayForIDWMInDeg divides by it to turn radian
        /// values into degrees.
        /// </summary>
        private float rad = 0.017453292f;

        public BaseContour() {
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later edits on either side show up
        /// in both.
        /// </summary>
        public BaseContour(List<GeoPoint> contour) {
            m_Contour = contour;
        }

        /// <summary>
        /// Will only copy every 2 values in the array. See CRD_FOR_IDWM
        /// </summary>
        /// <param name="crds"></param>
        public BaseContour(float[] crds) {
            // Reads values in pairs; with an odd length the integer division drops the last value,
            // e.g. 5 values give 2 points and crds[4] is ignored.
            m_Contour = new List<GeoPoint>(crds.Length / 2);
            for (int i = 0; i < crds.Length / 2; i++) {
                GeoPoint pt = new GeoPoint(crds[2 * i], crds[2 * i + 1]);
                m_Contour.Add(pt);
            }
        }

        /// <summary>
        /// Each point gives longitude then latitude, narrowed to float, so n points give 2n values:
        /// lon0, lat0, lon1, lat1 and so on.
        /// </summary>
        public float[] CRD_FOR_IDWM {
            get {
                int count = 2 * m_Contour.Count;
                float[] retval = new float[count];
                int i = 0;

                foreach (GeoPoint pt in m_Contour) {
                    retval[i++] = (float)pt.longitude;
                    retval[i++] = (float)pt.latitude;
                }
                return retval;


            }
        }

        /// <summary>
        /// Returns the live internal list, so edits through it and addPoint act on the same
        /// vertices.
        /// </summary>
        public List<GeoPoint> getGeoPointList() {
            return m_Contour;
        }

        /// <summary>
        /// The new contour wraps the same list instance, not a copy.
        /// </summary>
        public BaseContour getBaseContour() {
            return new BaseContour(m_Contour);
        }

        public List<GeoPoint> getListInDegree() {
            List<GeoPoint> retval = new List<GeoPoint>();
            for (int i = 0; i < m_Contour.Count; i++) {
                GeoPoint pt = m_Contour[i];
                retval.Add(pt.getPointInDegrees());
            }
            return retval;
        }

        public BaseContour getBaseContourInRadians() {
            List<GeoPoint> list = getListInRadians();
            return new BaseContour(list);
        }

        /// <summary>
        /// Returns a new list holding the same GeoPoint references in the same order; the points
        /// themselves are not converted.
        /// </summary>
        public List<GeoPoint> getListInRadians() {
            List<GeoPoint> retval = new List<GeoPoint>();
            for (int i = 0; i < m_Contour.Count; i++) {
                GeoPoint pt = m_Contour[i];
                retval.Add(pt);
            }
            return retval;
        }

        protected List<GeoPoint> m_Contour = new List<GeoPoint>();

        public int getNumberOfPoint() {
            return m_Contour.Count;
        }

        public void addPoint(GeoPoint geo_pt) {
            m_Contour.Add(geo_pt);
        }


        public GeoPoint getAt(int index) {
            return m_Contour[index];
        }

        /// <summary>
        /// Returns the array of coordinates, latitude and longitude, in degrees format.
        /// </summary>
        /// <returns></returns>
        public Array getArrayForIDWMInDeg() {
            // Row 0 of the 2-by-n grid holds longitudes and row 1 latitudes, each divided by rad;
            // e.g. a stored 0.5 becomes about 28.65.
            int n_point = this.getNumberOfPoint();
            Array _new_pathX = System.Array.CreateInstance(typeof(float), 2, n_point);
            for (int i = 0; i < n_point; i++) {
                float lon = (float)m_Contour[i].longitude;
                float lat = (float)m_Contour[i].latitude;
                lon /= rad;
                lat /= rad;
                _new_pathX.SetValue(lon, 0, i);
                _new_pathX.SetValue(lat, 1, i);
            }

            return _new_pathX;
        }

        /// <summary>
        /// Returns the array of coordinates, latitude and longitude, in radians format.
        /// </summary>
        /// <returns></returns>
        public Array getArrayForIDWMInRad() {
            // Same layout as getArrayForIDWMInDeg, but the stored values are copied unscaled.
            int n_point = getNumberOfPoint();
            Array _new_pathX = System.Array.CreateInstance(typeof(float), 2, n_point);
            for (int i = 0; i < n_point; i++) {
                float lon = (float)m_Contour[i].longitude;
                float lat = (float)m_Contour[i].latitude;
                _new_pathX.SetValue(lon, 0, i);
                _new_pathX.SetValue(lat, 1, i);
            }

            return _new_pathX;
        }

        /// <summary>
        /// Returns the array of coordinates, latitude and longitude
        /// </summary>
        /// <returns></returns>
        public Array getArrayForIDWM() {
            // Builds the same unscaled grid as getArrayForIDWMInRad.
            int n_point = getNumberOfPoint();
            Array _new_pathX = System.Array.CreateInstance(typeof(float), 2, n_point);
            for (int i = 0; i < n_point; i++) {
                float lon = (float)m_Contour[i].longitude;
                float lat = (float)m_Contour[i].latitude;
                _new_pathX.SetValue(lon, 0, i);
                _new_pathX.SetValue(lat, 1, i);
            }

            return _new_pathX;
        }
    }
}
