using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils {
    /// <summary>
    /// Ear-clipping triangulation of an outline, plus per-triangle area, side medians and centre
    /// used for centre-of-gravity work. Vertices are in radians.
    /// </summary>
    public class SphericalTriangle {

        private const double EPSILON = 0.0000000001;

        public GeoPoint v1 = null;
        public GeoPoint v2 = null;
        public GeoPoint v3 = null;
        public bool detailsCalculated = false;
        public GeoPoint m1 = null;
        public GeoPoint m2 = null;
        public GeoPoint m3 = null;
        public GeoPoint center = null;
        public double area;
        public double max_dis;

        #region Private methods

        /// <summary>
        /// Tests whether the corner at V[v] between V[u] and V[w] can be cut off. It returns false
        /// for a reflex corner (negative planar cross product) or when any other remaining vertex
        /// lies inside the candidate triangle.
        /// </summary>
        static bool snip(List<GeoPoint> contour, int u, int v, int w, int n, int[] V) {
            int p;
            double Ax = contour[V[u]].longitude;
            double Ay = contour[V[u]].latitude;
            double Bx = contour[V[v]].longitude;
            double By = contour[V[v]].latitude;
            double Cx = contour[V[w]].longitude;
            double Cy = contour[V[w]].latitude;
            // The cross product uses longitude and latitude as plane coordinates. A negative value
            // means the turn is the wrong way for a counter-clockwise V, so the ear is rejected.
            if (((Bx - Ax) * (Cy - Ay) - (By - Ay) * (Cx - Ax)) < 0) {
                return false;
            }
            for (p = 0; p < n; p++) {
                if ((p == u) || (p == v) || (p == w)) {
                    continue;
                }
                double Px = contour[V[p]].longitude;
                double Py = contour[V[p]].latitude;
                // Building the test triangle inside the loop is only needed for the
                // isInsideTriangle call; it does not depend on p.
                SphericalTriangle testTriangle = new SphericalTriangle(
                    GeoPoint.fromRadians(Ax, Ay), GeoPoint.fromRadians(Bx, By), GeoPoint.fromRadians(Cx, Cy));
                if (testTriangle.isInsideTriangle(GeoPoint.fromRadians(Px, Py))) {
                    return false;
                }
            }
            return true;
        }

        #endregion

        public SphericalTriangle(GeoPoint _v1, GeoPoint _v2, GeoPoint _v3) {
            v1 = _v1;
            v2 = _v2;
            v3 = _v3;
        }

        /// <summary>
        /// Point-in-triangle test on longitude and latitude taken as plane coordinates. Points on
        /// an edge count as inside because the comparisons use &gt;= 0, and that holds only for
        /// counter-clockwise vertex order.
        /// </summary>
        public bool isInsideTriangle(GeoPoint g) {
            //Based on Barycentric Coordinate


            //Compute vectors        
            double ax = (v3.longitude - v2.longitude);
            double ay = (v3.latitude - v2.latitude);
            double bx = (v1.longitude - v3.longitude);
            double by = (v1.latitude - v3.latitude);
            double cx = (v2.longitude - v1.longitude);
            double cy = (v2.latitude - v1.latitude);
            double apx = g.longitude - v1.longitude;
            double apy = g.latitude - v1.latitude;
            double bpx = g.longitude - v2.longitude;
            double bpy = g.latitude - v2.latitude;
            double cpx = g.longitude - v3.longitude;
            double cpy = g.latitude - v3.latitude;

            //lets compute the cross product directly
            double aCROSSbp, cCROSSap, bCROSScp;

            aCROSSbp = ax * bpy - ay * bpx;
            cCROSSap = cx * apy - cy * apx;
            bCROSScp = bx * cpy - by * cpx;

            // All three edge cross products must be non-negative. Any negative value means g is on
            // the outer side of that edge.
            return ((aCROSSbp >= 0) && (bCROSScp >= 0) && (cCROSSap >= 0));
        }


        /// <param name="_contour">
        /// The bounds of the polygon must provide a clockwise, non-self intersecting polyline
        /// </param>
        public static List<SphericalTriangle> triangulate(List<GeoPoint> _contour) {
            return triangulate(_contour, null);
        }

        /// <param name="_contour">
        /// The bounds of the polygon must provide a clockwise, non-self intersecting polyline
        /// </param>
        public static List<SphericalTriangle> triangulate(List<GeoPoint> _contour, SphericalTriangleDebugger d) {
            //Clone
            List<GeoPoint> contour = new List<GeoPoint>(_contour);

            //Don't wrap around
            if (contour[0].longitude == contour[contour.Count - 1].longitude && contour[0].latitude == contour[contour.Count - 1].latitude) {
                // A closing point equal to the first would be a zero-length edge, and snip would
                // then see a duplicate vertex lying inside every triangle.
                contour.RemoveAt(contour.Count - 1);
            }

            //The bounds of the polygon must provide a clockwise, non-self intersecting polyline
            if (UtilsGIS.IsClockwise(contour)) {
                // After this step the contour is no longer clockwise, so the V fill below normally
                // takes the ascending branch.
                contour.Reverse();
            }


            List<SphericalTriangle> retval = new List<SphericalTriangle>();

            /* allocate and initialize list of Vertices in polygon */
            int i;
            int n = contour.Count;
            // Fewer than three points cannot form a triangle. Callers get null here, not an empty
            // list.
            if (n < 3) return null;
            int[] V = new int[n];

            /* we want a counter-clockwise polygon in V,          
             * so double check with the standard deviation
             * to see if the polygon is counter-clockwise
             * then fill in polygon accordingly
             */
            if (!UtilsGIS.IsClockwise(contour))
                for (i = 0; i < n; i++) V[i] = i;
            else
                for (i = 0; i < n; i++) V[i] = (n - 1) - i;


            int nv = n;

            /*  remove nv-2 Vertices, creating 1 triangle every time */
            int count = 2 * nv;   /* error detection */

            int m = 0;
            // va starts on the last index, so the first ear tested is centred on index 0.
            int va = nv - 1;

            // Each successful clip removes one vertex, so a simple polygon of n points yields
            // exactly n-2 triangles.
            while (nv > 2) {
                /* if we loop, it is probably a non-simple polygon */
                if (0 >= (count--)) {
                    List<GeoPoint> new_contour = new List<GeoPoint>();
                    int idx = 0;
                    // Rebuilds the remaining outline in V order from the nv entries still in V.
                    while (true) {
                        new_contour.Add(contour[V[idx]]);
                        if (idx >= nv - 1) {
                            break;
                        }
                        idx++;
                    }


                    if (new_contour.Count < 3) {
                        throw new ApplicationException("Triangulate: ERROR - not enough remaining points!");
                    }
                    List<GeoPoint> retained_border = UtilsGIS.RemoveRedundantPoints(new_contour);
                    // If cleaning removed nothing, retrying would loop again, so the method gives
                    // up here instead of recursing.
                    if (retained_border.Count == new_contour.Count) {
                        throw new ApplicationException("Triangulate: ERROR - probable bad polygon!");
                    }

                    // The triangles clipped so far are kept, and the cleaned remainder is
                    // triangulated recursively.
                    retval.AddRange(SphericalTriangle.triangulate(retained_border, d));

                    //Return that we are not finished
                    return retval;




                }

                /* three consecutive vertices in current polygon, <u,v,w> */
                int u = va;
                if (nv <= u) u = 0;     /* previous */
                // u, v and w are positions in V, not contour indices, and wrap to 0 at nv.
                va = u + 1; if (nv <= va) va = 0;     /* new v    */
                int v = va;
                int w = v + 1; if (nv <= w) w = 0;     /* next     */

                if (snip(contour, u, v, w, nv, V)) {
                    int a, b, c, s, t;

                    /* true names of the vertices */
                    a = V[u]; b = V[v]; c = V[w];

                    /* output Triangle */
                    SphericalTriangle st = new SphericalTriangle(contour[a], contour[b], contour[c]);
                    retval.Add(st);

                    if (d != null) {
                        d.Display(st);
                    }




                    m++;

                    /* remove v from remaining polygon */
                    for (s = v, t = v + 1; t < nv; s++, t++) V[s] = V[t]; nv--;

                    /* reset error detection counter */
                    count = 2 * nv;
                }
            }

            return retval;
        }

        /// <summary>
        /// Fills m1..m3, area and max_dis. triangle_calculation needs these before it can compute
        /// center.
        /// </summary>
        public void calculate() {
            double dist1, dist2, dist3;

            //Compute Medians
            m1 = UtilsGIS.midPoint(v1, v2, out dist1);
            m2 = UtilsGIS.midPoint(v2, v3, out dist2);
            m3 = UtilsGIS.midPoint(v3, v1, out dist3);

            //Compute Angles
            double AngleA = (Math.Cos(dist2 / 6373) - Math.Cos(dist3 / 6373) * Math.Cos(dist1 / 6373)) / (Math.Sin(dist3 / 6373) * Math.Sin(dist1 / 6373));
            if (AngleA > 1) AngleA = 1;
            else if (AngleA < -1) AngleA = -1;
            double b = Math.Acos(AngleA);

            double AngleB = (Math.Cos(dist3 / 6373) - Math.Cos(dist1 / 6373) * Math.Cos(dist2 / 6373)) / (Math.Sin(dist1 / 6373) * Math.Sin(dist2 / 6373));
            if (AngleB > 1) AngleB = 1;
            else if (AngleB < -1) AngleB = -1;

            double a = Math.Acos(AngleB);
            double AngleC = (Math.Cos(dist1 / 6373) - Math.Cos(dist2 / 6373) * Math.Cos(dist3 / 6373)) / (Math.Sin(dist2 / 6373) * Math.Sin(dist3 / 6373));

            if (AngleC > 1) AngleC = 1;
            else if (AngleC < -1) AngleC = -1;
            double c = Math.Acos(AngleC);
            
            //Compute Area
            area = (a + b + c - Math.PI) * 6373 * 6373;

            // Rounding can make the excess slightly negative for very thin triangles.
            if (area < 0) {
                area = 0;
            }

            //Compute the largest side            
            max_dis = dist1;
            if (dist2 > max_dis) {
                max_dis = dist2;
            }
            if (dist3 > max_dis) {
                max_dis = dist3;
            }
        }
    }
}
