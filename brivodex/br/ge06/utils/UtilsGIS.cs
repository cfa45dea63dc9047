/*
 * Spherical geometry helpers for GeoPoint values: degree conversion, hemisphere-signed parsing,
 * great-circle distance and bearing, planar orientation and area, vertex pruning, and centroids.
 * GetCenterOfGravity drives the main path. It copies, orients and prunes each border, splits it
 * with SphericalTriangle.triangulate, and hands the triangles to triangle_calculation. That step
 * finds a center for each triangle through midPoint, intersect and comparison, and
 * poligon_centroid weights those centers by area. Centroids average Cartesian X, Y, Z and are
 * rescaled to the radius.
 */
using System;
using System.Collections.Generic;
using brivodex.br.sts;


namespace brivodex.br.ge06.utils {
    public class UtilsGIS {

        protected const int DEFAULT_MIN = 0;
        protected const string DEFAULT_MIN_D2 = "00";
        protected const int DEFAULT_SEC = 0;
        protected const string DEFAULT_SEC_D2 = "00";

        /// <summary>
        /// For comparison of trigonometric measures
        /// </summary>
        private const double epsilon = .00001;

        /// <summary>
        /// Earth radius in km; it scales unit-sphere distances and puts centroids back on the
        /// surface.
        /// </summary>
        public const double radius = 6373; //radius in km

        private const int unit = 72;

        public static double GetRadians(double degree) {
            return Math.PI / 180 * degree;
        }

        public static double GetDegree(double radian) {
            return 180 / Math.PI * radian;
        }

        /// <summary>
        /// Null or DBNull minutes and seconds read as 0, and any other value must be a boxed int or
        /// the unbox throws. E.g. 10, "S", 30, null gives 10.5, returned as -10.5, because only N
        /// or E keep the positive sign.
        /// </summary>
        public static double GetDegreesDecimal(int deg, string nsew, object _min, object _sec) {
            int min = (_min is DBNull || _min == null) ? 0 : (int)_min;
            int sec = (_sec is DBNull || _sec == null) ? 0 : (int)_sec; ;

            double dec = deg + (min * 60 + sec) / 3600.0;
            if (nsew.StartsWith("N") || nsew.StartsWith("E")) {
                return dec;
            } else {
                return -dec;
            }
        }

        /// <summary>
        /// Formats degrees, minutes and seconds with their hemisphere in the format currently
        /// chosen through CoordinateFormatterFactory.
        /// </summary>
        public static string FormatCoordinate(int deg, string nsew, int min, int sec, bool isLongitude) {
            return CoordinateFormatterFactory.GetFormatter().FormatCoordinate(deg, nsew, min, sec, isLongitude);
        }

        /// <summary>
        /// Averages the points as Cartesian vectors and scales the mean to length radius; an empty
        /// list, or a zero mean such as two antipodal points, gives NaN components.
        /// </summary>
        public static GeoPoint centroid(List<GeoPoint> data) {

            double X = 0;
            double Y = 0;
            double Z = 0;
            foreach (GeoPoint geo in data) {
                X += geo.X;
                Y += geo.Y;
                Z += geo.Z;
            }

            X /= data.Count;
            Y /= data.Count;
            Z /= data.Count;

            double magnitude = Math.Sqrt(X * X + Y * Y + Z * Z);
            X *= radius / magnitude;
            Y *= radius / magnitude;
            Z *= radius / magnitude;

            return GeoPoint.fromCartesian(X, Y, Z);
        }

        /// <summary>
        /// Weighted variant. GetCenterOfGravity passes negative weights so that reoriented borders
        /// are subtracted, and a total weight of zero yields infinite or NaN components.
        /// </summary>
        public static GeoPoint centroid(Dictionary<GeoPoint, double> ptsAndWeights) {
            double X = 0;
            double Y = 0;
            double Z = 0;
            double totalWeight = 0;

            foreach (KeyValuePair<GeoPoint, double> g in ptsAndWeights) {
                X += g.Key.X * g.Value;
                Y += g.Key.Y * g.Value;
                Z += g.Key.Z * g.Value;
                totalWeight += g.Value;
            }

            X /= totalWeight;
            Y /= totalWeight;
            Z /= totalWeight;

            double magnitude = Math.Sqrt(X * X + Y * Y + Z * Z);
            X *= radius / magnitude;
            Y *= radius / magnitude;
            Z *= radius / magnitude;

            GeoPoint retval = GeoPoint.fromCartesian(X, Y, Z);

            return retval;
        }

        /// <summary>
        /// Crosses each point pair and then both results, the usual way to intersect two great
        /// circles. The result can be either of the two antipodal crossings, which is why
        /// comparison may flip it.
        /// </summary>
        public static GeoPoint intersect(GeoPoint p1, GeoPoint p2, GeoPoint p3, GeoPoint p4) {

            GeoPoint o1 = GeoPoint.CrossProduct(p1, p2);
            GeoPoint o2 = GeoPoint.CrossProduct(p3, p4);

            return GeoPoint.CrossProduct(o1, o2);
        }

        /// <summary>
        /// Gets the distance and azimuth from p1 to p2, then walks half that distance from p1 with
        /// Idwm.GEOPDAP. The full distance comes back through the out parameter.
        /// </summary>
        public static GeoPoint midPoint(GeoPoint p1, GeoPoint p2, out double distance) {
            double azimuth;
            Idwm.GEOPPDA(p1.longitude, p1.latitude, p2.longitude, p2.latitude, out distance, out azimuth);

            double dist = distance / 2;
            double lonD;
            double latD;
            Idwm.GEOPDAP(p1.longitude, p1.latitude, dist, azimuth, out lonD, out latD);

            return GeoPoint.fromRadians(lonD, latD);
        }

        /// <summary>
        /// For each triangle, calculate fills in the midpoints, area and longest side, and each
        /// pair of vertex-to-opposite-midpoint lines is intersected. comparison reduces the three
        /// crossings to the triangle's center field. The summed area is returned through areas_sum,
        /// and the centers are averaged with area weights.
        /// </summary>
        public static GeoPoint triangle_calculation(List<SphericalTriangle> data, out double areas_sum) {
            areas_sum = 0f;
            foreach (SphericalTriangle st in data) {
                st.calculate();

                double maximum_distance = st.max_dis;

                GeoPoint i1 = UtilsGIS.intersect(st.v1, st.m2, st.v2, st.m3);
                GeoPoint i2 = UtilsGIS.intersect(st.v2, st.m3, st.v3, st.m1);
                GeoPoint i3 = UtilsGIS.intersect(st.v3, st.m1, st.v1, st.m2);

                st.center = UtilsGIS.comparison(i1, i2, i3, st, maximum_distance);
                areas_sum += st.area;
            }

            GeoPoint cg_geometric = UtilsGIS.poligon_centroid(data, areas_sum);

            return cg_geometric;
        }

        /// <summary>
        /// Measures each crossing from dat.v1. A crossing farther away than the longest side is
        /// replaced by its antipode (longitude shifted by pi, latitude negated) and measured again.
        /// Only crossings strictly closer are kept: none throws, one is returned as is, and two or
        /// three are averaged.
        /// </summary>
        public static GeoPoint comparison(GeoPoint _p1, GeoPoint _p2, GeoPoint _p3, SphericalTriangle dat, double maximum_distance) {

            GeoPoint p1 = _p1;
            GeoPoint p2 = _p2;
            GeoPoint p3 = _p3;

            double distance1 = 0;
            double distance2 = 0;

            double dist1 = 0;
            double dist2 = 0;

            double dist3 = 0;
            double dist4 = 0;

            GeoPoint vi = dat.v1;
            GeoPoint vf = dat.v1;

            Idwm.GEOPPDA(vi.longitude, vf.latitude, p1.longitude, p1.latitude, out distance1, out distance2);
            Idwm.GEOPPDA(vi.longitude, vf.latitude, p2.longitude, p2.latitude, out dist1, out dist2);
            Idwm.GEOPPDA(vi.longitude, vf.latitude, p3.longitude, p3.latitude, out dist3, out dist4);

            List<GeoPoint> validGeosAtAll = new List<GeoPoint>();

            if (distance1 > maximum_distance) {
                double longitude = (p1.longitude <= 0) ? p1.longitude + Math.PI : p1.longitude - Math.PI;
                double latitude = -p1.latitude;
                p1 = GeoPoint.fromRadians(longitude, latitude);
                Idwm.GEOPPDA(vi.longitude, vf.latitude, longitude, latitude, out distance1, out distance2);
            }
            if (dist1 > maximum_distance) {
                double longitude = (p2.longitude <= 0) ? p2.longitude + Math.PI : p2.longitude - Math.PI;
                double latitude = -p2.latitude;
                p2 = GeoPoint.fromRadians(longitude, latitude);
                Idwm.GEOPPDA(vi.longitude, vf.latitude, longitude, latitude, out dist1, out dist2);
            }
            if (dist3 > maximum_distance) {
                double longitude = (p3.longitude <= 0) ? p3.longitude + Math.PI : p3.longitude - Math.PI;
                double latitude = -p3.latitude;
                p3 = GeoPoint.fromRadians(longitude, latitude);
                Idwm.GEOPPDA(vi.longitude, vf.latitude, longitude, latitude, out dist3, out dist4);
            }

            if (distance1 < maximum_distance) {
                validGeosAtAll.Add(p1);
            }

            if (dist1 < maximum_distance) {
                validGeosAtAll.Add(p2);
            }
            if (dist3 < maximum_distance) {
                validGeosAtAll.Add(p3);
            }

            if (validGeosAtAll.Count == 0) {
                throw new ApplicationException("There is no centroid");
            }
            if (validGeosAtAll.Count == 1) {
                return validGeosAtAll[0];
            }

            GeoPoint centr = centroid(validGeosAtAll);

            return centr;
        }

        /// <summary>
        /// Keys each triangle's center to its area, so calculate and comparison must already have
        /// set both.
        /// </summary>
        public static GeoPoint poligon_centroid(List<SphericalTriangle> vec, double areas_sum) {

            Dictionary<GeoPoint, double> ptsAndWeights = new Dictionary<GeoPoint, double>();
            foreach (SphericalTriangle st in vec) {
                ptsAndWeights.Add(st.center, st.area);
            }

            GeoPoint retGeo = UtilsGIS.centroid(ptsAndWeights);

            return retGeo;
        }

        /// <summary>
        /// Planar shoelace area, with longitude as x and latitude as y; it is not an area on the
        /// sphere.
        /// </summary>
        public static double GetArea(List<GeoPoint> list) {
            // Get the areas.
            double area = GetAreaSigned(list);

            return Math.Abs(area);
        }

        private static double GetAreaSigned(List<GeoPoint> list) {
            // Add the first point to the end.
            if (list == null || list.Count < 3) {
                throw new ArgumentException("Cannot evaluate point order for less than 3 points");
            }

            // An open ring has its first point appended to the caller's list for the sum, and it
            // is removed again before returning.
            bool addedDuplicate = false;
            if (list[0].longitude != list[list.Count - 1].longitude ||
                list[0].latitude != list[list.Count - 1].latitude) {
                list.Add(list[0]);
                addedDuplicate = true;
            }

            // Get the terms.
            double term = 0;
            // Counter-clockwise rings sum positive; e.g. (0,0),(1,0),(1,1),(0,1) sums 0+1+1+0 = 2,
            // which halves to 1.
            for (int i = 0; i < list.Count - 1; i++) {
                term += list[i].longitude * list[i + 1].latitude - list[i + 1].longitude * list[i].latitude;
            }
            term = term / 2d;

            // Remove pending duplicate.
            if (addedDuplicate) {
                list.RemoveAt(list.Count - 1);
            }

            return term;
        }

        /// <summary>
        /// A zero area, as with collinear points, counts as clockwise.
        /// </summary>
        public static bool IsClockwise(List<GeoPoint> list) {
            double area = GetAreaSigned(list);
            return area <= 0;
        }

        /// <summary>
        /// Reverses the list in place when it is counter-clockwise and returns whether it did so.
        /// </summary>
        public static bool ReorientClockwise(List<GeoPoint> list) {
            bool precedence = IsClockwise(list);
            if (!precedence) {
                list.Reverse();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each inner list is one border. A border that is not clockwise is reversed on a copy and
        /// its area weight is negated, so its centroid counts against the final weighted mean.
        /// </summary>
        public static GeoPoint GetCenterOfGravity(List<List<GeoPoint>> allotment) {
            Dictionary<GeoPoint, double> ptsAndWeights = new Dictionary<GeoPoint, double>();

            foreach (List<GeoPoint> border in allotment) {
                List<GeoPoint> clone = new List<GeoPoint>();
                clone.AddRange(border);

                double sign = 1;
                if (!UtilsGIS.IsClockwise(border)) {
                    ReorientClockwise(clone);
                    sign = -1;
                }

                clone = RemoveRedundantPoints(clone);

                List<SphericalTriangle> triangulatedFacets = SphericalTriangle.triangulate(clone);

                double areas_sum;
                GeoPoint retval = UtilsGIS.triangle_calculation(triangulatedFacets, out areas_sum);
                ptsAndWeights.Add(retval, areas_sum * sign);
            }

            return UtilsGIS.centroid(ptsAndWeights);
        }

        /// <summary>
        /// Closes the ring and appends the second point, so the loop over triples also visits the
        /// first vertex as a middle point. One middle vertex per pass is dropped when its incoming
        /// and outgoing azimuths differ by at most 1.5 from 0, 180 or 360, and the method recurses
        /// until none is found. E.g. with A,B,C on one line followed by D, B is at index 1, so B
        /// and its appended copy are removed.
        /// </summary>
        public static List<GeoPoint> RemoveRedundantPoints(List<GeoPoint> coordinates) {

            // Needs three points, or four when the last point repeats the first.
            if (coordinates.Count < 3) {
                throw new ArgumentException("too few points");
            }

            //clone input
            List<GeoPoint> clone = new List<GeoPoint>(coordinates);

            if (clone[0].longitude != clone[clone.Count - 1].longitude ||
                clone[0].latitude != clone[clone.Count - 1].latitude) {
                clone.Add(clone[0]);
            } else if (coordinates.Count < 4) {
                throw new ArgumentException("too few points in spite of repeated starting point");
            }

            clone.Add(clone[1]);

            double distanciaIJ = 0, azimuteIJ = 0;
            double distanciaJK = 0, azimuteJK = 0;
            double ij_K;

            double min_ij = 1.5;

            List<int> list_to_exclude = new List<int>();

            int i;

            for (i = 0; i < clone.Count - 2; i++) {

                Idwm.GEOPPDA(clone[i].longitude, clone[i].latitude,
                    clone[i + 1].longitude, clone[i + 1].latitude,
                    out distanciaIJ, out azimuteIJ);

                Idwm.GEOPPDA(clone[i + 1].longitude, clone[i + 1].latitude,
                    clone[i + 2].longitude, clone[i + 2].latitude,
                    out distanciaJK, out azimuteJK);

                ij_K = Math.Abs(azimuteIJ - azimuteJK);

                if (ij_K <= min_ij || (180 - min_ij <= ij_K && ij_K <= 180 + min_ij) || (360 - min_ij <= ij_K)) {
                    // Index 1 reappears at the end as the appended copy, and index Count-2 is the
                    // closing copy of index 0, so both copies are listed for removal.
                    if (i + 1 == 1) {
                        list_to_exclude.Add(1);
                        list_to_exclude.Add(clone.Count - 1);
                        break;
                    } else if (i + 1 == clone.Count - 2) {
                        list_to_exclude.Add(0);
                        list_to_exclude.Add(clone.Count - 2);
                        break;
                    } else {
                        list_to_exclude.Add(i + 1);
                        break;
                    }
                }
            }

            int j;
            // Removing from the back keeps the lower listed indices valid.
            for (j = list_to_exclude.Count - 1; j >= 0; j--) {
                clone.RemoveAt(list_to_exclude[j]);
            }

            List<GeoPoint> retval = new List<GeoPoint>();

            Dictionary<string, int> dic = new Dictionary<string, int>();

            string key;
            // Drops repeated coordinates by their longitude_latitude text and keeps the first;
            // this removes the helper copies and leaves an open ring.
            foreach (GeoPoint gpt in clone) {
                key = gpt.longitude + "_" + gpt.latitude;
                if (!dic.ContainsKey(key)) {
                    dic.Add(key, 0);
                    retval.Add(gpt);
                }
            }

            if (list_to_exclude.Count == 0) {
                return retval;
            } else {
                // Fewer than three survivors give an empty list instead of a further pass.
                if (retval.Count < 3) {
                    return new List<GeoPoint>();
                }
                return RemoveRedundantPoints(retval);
            }

        }

        /// <summary>
        /// Haversine distance between radian coordinates, scaled to km, plus the initial bearing in
        /// degrees clockwise from north within (0, 360]. E.g. from (0,0) to (0.1,0), alpha is 0 and
        /// acos gives pi/2. The eastward branch then sets 3pi/2, and 360 - 270 gives 90.
        /// </summary>
        public static void GEOPPDA (double lon1, double lat1, double lon2, double lat2,
            ref double dist, ref double azm) {

            //distance
            dist = (2 * Math.Asin(Math.Sqrt(
                Math.Pow(Math.Sin((lat1 - lat2) / 2), 2.0) +
                Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin((lon1 - lon2) / 2), 2.0))
                ));

            //azimuth
            if (Math.Cos(lat1) < epsilon) // Endpoint a pole
            {
                // From the north pole the bearing becomes 180 after conversion; from the south
                // pole it becomes 360.
                if (lat1 > 0) {
                    azm = Math.PI;
                } else {
                    azm = 0;
                }
            } else {
                double alpha = (Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(dist)) / (Math.Sin(dist) * Math.Cos(lat1));
                
                // Rounding can push alpha just past ±1, where Acos would return NaN.
                if (alpha > 1) {
                    alpha = 1;
                } else if (alpha < -1) {
                    alpha = -1;
                }

                if (Math.Sin(lon2 - lon1) < 0) {
                    azm = Math.Acos(alpha);
                } else {
                    azm = 2 * Math.PI - Math.Acos(alpha);
                }
            }

            // A value within epsilon of a full turn is folded to 0, which the conversion turns
            // into 360.
            if (azm >= 2 * Math.PI - epsilon) {
                azm = 0;
            }

            azm = 360 - (180 * azm / Math.PI);

            dist *= UtilsGIS.radius;

        }

        /// <summary>
        /// Inverse of GEOPPDA: moves _dist km from a radian start along a bearing in degrees. The
        /// bearing is mirrored to 2pi minus its radian value so that the step lon1 - TC goes east
        /// for bearings under 180.
        /// </summary>
        public static void GEOPDAP(double lon1, double lat1, double _dist, double _azm, ref double lon2, ref double lat2) {
            double dist = _dist / UtilsGIS.radius;
            double azm = 2 * Math.PI - (_azm * Math.PI / 180);

            lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(dist) + Math.Cos(lat1) * Math.Sin(dist) * Math.Cos(azm));
            double TC = Math.Atan2(Math.Sin(azm) * Math.Sin(dist) * Math.Cos(lat1),
                                    Math.Cos(dist) - Math.Sin(lat1) * Math.Sin(lat2));
            // Shifts by pi, takes the remainder by 2pi and shifts back; this lands in [-pi, pi)
            // when the left operand of % is not negative.
            lon2 = (lon1 - TC + Math.PI) % (2 * Math.PI) - Math.PI;
        }

        /// <summary>
        /// NaN gives positive infinity, 360 counts as 0, and other values outside [0, 360) throw.
        /// When the two values lie within 0.5 on either side of north, the gap across north is
        /// used: 359.8 and 0.1 give 0.3.
        /// </summary>
        public static double DiffAzm(double _calculated, double _expected) {
            if (double.IsNaN(_calculated)) {
                return double.PositiveInfinity;
            } else if (double.IsNaN(_expected)) {
                return double.PositiveInfinity;
            }

            double calculated = _calculated;
            double expected = _expected;

            if (_calculated == 360) {
                calculated = 0;
            }

            if (_expected == 360) {
                expected = 0;
            }

            if (calculated < 0 || calculated >= 360) {
                throw new ArgumentException();
            } else if (expected < 0 || expected >= 360) {
                throw new ArgumentException();
            }

            if ((calculated > 360 - .5 && expected < .5) ||
                (expected > 360 - .5 && calculated < .5)) {

                double _dc = calculated > 180 ? 360 - calculated : calculated;
                double _de = expected > 180 ? 360 - expected : expected;
                return _dc + _de;
            } else {
                return Math.Abs(calculated - expected);
            }

        }

        /// <summary>
        /// Passes the points' extent, widened by 0.01 on each side, to Idwm.GEOMAP as longitude min
        /// and max, then latitude min and max.
        /// </summary>
        public static void InitGEOMAPFromPoints(List<GeoPoint> list) {
            if (list == null || list.Count == 0) {
                throw new ArgumentException();
            }

            double min_lat = double.MaxValue;
            double max_lat = double.MinValue;
            double min_lon = double.MaxValue;
            double max_lon = double.MinValue;
            foreach (GeoPoint pt in list) {
                if (pt.latitude > max_lat) {
                    max_lat = pt.latitude;
                }
                if (pt.latitude < min_lat) {
                    min_lat = pt.latitude;
                }

                if (pt.longitude > max_lon) {
                    max_lon = pt.longitude;
                }
                if (pt.longitude < min_lon) {
                    min_lon = pt.longitude;
                }
            }

            Idwm.GEOMAP(min_lon - .01, max_lon + .01,
                min_lat - .01, max_lat + .01);
        }

        /// <summary>
        /// Gives longitude then latitude as floats, 2n values for n points, in the same layout as
        /// BaseContour.CRD_FOR_IDWM.
        /// </summary>
        public static float[] CRD_FOR_IDWM(List<GeoPoint> pts) {
            int count = 2 * pts.Count;
            float[] retval = new float[count];
            int i = 0;

            foreach (GeoPoint pt in pts) {
                retval[i++] = (float)pt.longitude;
                retval[i++] = (float)pt.latitude;
            }
            return retval;
        }
    }

}
